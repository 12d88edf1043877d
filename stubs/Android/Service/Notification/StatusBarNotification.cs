// Stands in for the Android SDK's Android.Service.Notification.StatusBarNotification (a plain device): a posted notification with its id; the group key is the notification's group.
namespace Android.Service.Notification
{
    public class StatusBarNotification : Java.Lang.Object
    {
        internal StatusBarNotification(int id, App.Notification notification)
        {
            Id = id;
            Notification = notification;
        }

        public int Id { get; }

        public App.Notification Notification { get; }

        public string GroupKey => Notification.Group;
    }
}
