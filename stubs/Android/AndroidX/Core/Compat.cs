// Stands in for AndroidX.Core ContextCompat, ActivityCompat and NotificationCompat (a plain device, nothing drawn).
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;

namespace AndroidX.Core.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static Permission CheckSelfPermission(Context context, string permission) => context.CheckSelfPermission(permission);

        // The colour's ARGB value, read from the app's values/*.xml.
        public static int GetColor(Context context, int id) => ResourceTable.Color(id);
    }
}

namespace AndroidX.Core.App
{
    public class ActivityCompat : Content.ContextCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
    }

    public class NotificationCompat : Java.Lang.Object
    {
        public const int BadgeIconNone = 0;

        public class Builder : Java.Lang.Object
        {
            private readonly Notification _notification = new Notification();

            public Builder(Context context, string channelId)
            {
                _notification.ChannelId = channelId;
            }

            public Builder SetContentTitle(string title) => Extra(Notification.ExtraTitle, title);

            public Builder SetContentText(string text) => Extra(Notification.ExtraText, text);

            public Builder SetSmallIcon(int icon) => Set(n => n.Icon = icon);

            public Builder SetColor(int argb) => Set(n => n.Color = argb);

            public Builder SetOngoing(bool ongoing) => Flag(NotificationFlags.OngoingEvent, ongoing);

            public Builder SetGroup(string groupKey) => Set(n => n.Group = groupKey);

            public Builder SetGroupSummary(bool isGroupSummary) => Flag(NotificationFlags.GroupSummary, isGroupSummary);

            public Builder SetBadgeIconType(int icon) => Set(n => n.BadgeIconType = icon);

            public Builder SetNumber(int number) => Set(n => n.Number = number);

            /// <summary>
            /// Every Build call returns the one Notification this builder keeps changing, while the
            /// Android builder makes a new Notification on each call.
            /// </summary>
            public Notification Build() => _notification;

            private Builder Extra(string key, string value) => Set(n => n.Extras.PutString(key, value));

            private Builder Flag(NotificationFlags flag, bool on) => Set(n => n.Flags = on ? n.Flags | flag : n.Flags & ~flag);

            private Builder Set(System.Action<Notification> change)
            {
                change(_notification);
                return this;
            }
        }
    }
}
