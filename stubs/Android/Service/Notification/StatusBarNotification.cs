// Stands in for the Android SDK's Android.Service.Notification.StatusBarNotification (a plain device): a posted notification with its id; the group key is the system's, as Android builds it: "user|package|g:group" for a grouped notification, the notification's own key ("user|package|id|tag|uid") else.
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

        public string GroupKey => "0|" + App.Device.PackageName + "|" + (Notification.Group != null ? "g:" + Notification.Group : Id + "|null|0");
    }
}
