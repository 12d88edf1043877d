/*
 * Posts ongoing notifications on one low-importance channel, grouped under a single summary
 * notification. Callers get a pre-styled builder from GetGroupedNotificationBuilder, which first
 * makes sure the channel exists and the summary is showing. They then post that builder with Notif
 * under their own ID. RemoveNotif cancels one notification, then drops the summary once no other
 * group member remains. All state lives in the system's list of active notifications, read through
 * NotificationManager.
 */
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using AndroidX.Core.Content;
using AndroidX.Core.App;
using Android.Widget;

namespace Milerix.Notifier
{
    public class MilerixNotifier
    {
        public static readonly string CHANNEL_ID = "RTNOTIFCHANNEL";
        public static readonly string GROUP_KEY = "RTNOTIFGROUP";
        /// <summary>
        /// ID reserved for the group summary; posting a child under this ID would replace the
        /// summary.
        /// </summary>
        public static readonly int BASENOTIF_ID = 1234;

        private static void InitializeGroupSummaryNotification()
        {
            // On Zebra devices below API 24 no summary is posted, so children there show without
            // one.
            if ((int)Android.OS.Build.VERSION.SdkInt < 24 && string.Compare(Android.OS.Build.Brand, "Zebra", ignoreCase: true) == 0)
                return;

            var notificationManager = Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;

            var baseNotif = notificationManager.GetActiveNotifications().Where(n => n.Id == BASENOTIF_ID && n.Notification.Group == GROUP_KEY);

            // Return early when the summary is already active, so each new builder request doesn't
            // repost it.
            if (baseNotif.Any())
                return;

            var notifBuilder = new NotificationCompat.Builder(Application.Context, CHANNEL_ID)
                                    .SetSmallIcon(Resource.Drawable.ic_notif_icon)
                                    .SetOngoing(true)
                                    .SetColor(ContextCompat.GetColor(Application.Context, Resource.Color.RTNotification_color))
                                    .SetGroup(GROUP_KEY)
                                    .SetGroupSummary(true)
                                    .SetBadgeIconType(NotificationCompat.BadgeIconNone);

            Notif(BASENOTIF_ID, notifBuilder);
        }

        private static void CreateNotificationChannel()
        {
            // Notification channels exist only from API 26; below that, the channel ID passed to
            // the builders is ignored.
            if ((int)Android.OS.Build.VERSION.SdkInt < 26)
                return;

            NotificationManager notifManager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
            // The channel is created only once; later calls find it and leave it unchanged.
            if (notifManager.GetNotificationChannel(CHANNEL_ID) == null)
            {
                NotificationChannel notificationChannel = new NotificationChannel(CHANNEL_ID, "Notification", NotificationImportance.Low);

                notifManager.CreateNotificationChannel(notificationChannel);
            }
        }

        public static NotificationCompat.Builder GetGroupedNotificationBuilder()
        {
            CreateNotificationChannel();

            InitializeGroupSummaryNotification();

            // The builder is returned unposted, so the caller must pass it to Notif with an ID
            // other than BASENOTIF_ID.
            return new NotificationCompat.Builder(Application.Context, CHANNEL_ID)
                                    .SetContentTitle(Application.Context.Resources.GetString(Resource.String.RTNotificationTitle))
                                    .SetContentText(Application.Context.Resources.GetString(Resource.String.RTNotificationContent))
                                    .SetColor(ContextCompat.GetColor(Application.Context, Resource.Color.RTNotification_color))
                                    .SetSmallIcon(Resource.Drawable.ic_notif_icon)
                                    .SetOngoing(true)
                                    .SetGroup(GROUP_KEY)
                                    .SetBadgeIconType(NotificationCompat.BadgeIconNone)
                                    .SetNumber(0);
        }

        private static void RemoveGroupSummaryNotification()
        {
            var notificationManager = Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;

            var count = notificationManager.GetActiveNotifications().Where(n => n.Notification.Group == GROUP_KEY).Count();

            // The count includes the summary itself. After the last child is cancelled, only the
            // summary remains, so the count is 1 and the summary is cancelled.
            if (count <= 1)
            {
                notificationManager.Cancel(BASENOTIF_ID);
            }
        }

        public static void Notif(int notificationID, NotificationCompat.Builder notificationBuilder)
        {
            var notificationManager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);

            notificationManager.Notify(notificationID, notificationBuilder.Build());
        }

        public static void RemoveNotif(int notificationID)
        {
            var notificationManager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);

            notificationManager.Cancel(notificationID);

            // Runs after Cancel so the removed notification is no longer counted as a group
            // member.
            RemoveGroupSummaryNotification();
        }
    }
}
