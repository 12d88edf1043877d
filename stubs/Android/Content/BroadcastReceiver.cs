// Stands in for the Android SDK's Android.Content.BroadcastReceiver (a plain device): intents are delivered on the UI thread.
namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }

        public abstract void OnReceive(Context context, Intent intent);
    }
}
