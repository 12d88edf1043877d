// Stands in for the Android SDK's Android.App notification types and PendingIntent (a plain device, nothing drawn): posted notifications are kept by the device's NotificationManager.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Service.Notification;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        public const string ExtraTitle = "android.title";
        public const string ExtraText = "android.text";

        public Bundle Extras { get; } = new Bundle();
        public string ChannelId { get; internal set; }
        public string Group { get; internal set; }
        public int Number { get; internal set; }
        public int Color { get; internal set; }
        public int Icon { get; internal set; }
        public int BadgeIconType { get; internal set; }
        public NotificationFlags Flags { get; internal set; }
    }

    [Flags]
    public enum NotificationFlags
    {
        OngoingEvent = 2,
        GroupSummary = 512
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
    }

    public enum NotificationImportance
    {
        Low = 2
    }

    public class NotificationManager : Java.Lang.Object
    {
        private readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();
        private readonly List<StatusBarNotification> _active = new List<StatusBarNotification>();

        public NotificationChannel GetNotificationChannel(string channelId)
        {
            lock (_active)
                return _channels.TryGetValue(channelId, out var channel) ? channel : null;
        }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (_active)
                _channels[channel.Id] = channel;
        }

        public StatusBarNotification[] GetActiveNotifications()
        {
            lock (_active)
                return _active.ToArray();
        }

        // From API 26 a notification on a channel that was never created is not shown.
        public void Notify(int id, Notification notification)
        {
            lock (_active)
            {
                if ((int)Build.VERSION.SdkInt >= 26 && (notification.ChannelId == null || !_channels.ContainsKey(notification.ChannelId)))
                    return;
                _active.RemoveAll(n => n.Id == id);
                _active.Add(new StatusBarNotification(id, notification));
            }
        }

        public void Cancel(int id)
        {
            lock (_active)
                _active.RemoveAll(n => n.Id == id);
        }
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(Intent intent)
        {
            IntentSender = new IntentSender(intent);
        }

        public IntentSender IntentSender { get; }

        /// <summary>
        /// Both requestCode and flags are ignored, and the caller's Intent is held as it is, so
        /// extras added later (as Commit adds them) appear on it; Android keeps its own copy, and
        /// UpdateCurrent or a different request code picks out which pending intent is used.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x8000000
    }
}
