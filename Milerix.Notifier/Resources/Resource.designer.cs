// Resource ids of Milerix.Notifier, written by hand in step with Resources/ (what aapt would generate).
namespace Milerix.Notifier
{
    public partial class Resource
    {
        public partial class Color
        {
            public const int RTNotification_color = 0x7F0500F0;
        }

        public partial class Drawable
        {
            public const int ic_notif_icon = 0x7F0700F0;
        }

        public partial class String
        {
            public const int RTNotificationTitle = 0x7F1000F0;
            public const int RTNotificationContent = 0x7F1000F1;
        }
    }
}
