// Stands in for the Android SDK's Android.Content.Context (a plain device): every context of the app shares the device's folders, package, services and receivers.
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string WifiService = "wifi";
        public const string InputMethodService = "input_method";
        public const string PowerService = "power";
        public const string NotificationService = "notification";
        public const string LocationService = "location";
        public const string BatteryService = "batterymanager";

        public Java.IO.File FilesDir => new Java.IO.File(Device.FilesDir);

        public Java.IO.File CacheDir => new Java.IO.File(Device.CacheDir);

        public string PackageName => Device.PackageName;

        public PackageManager PackageManager => Device.Packages;

        public AssetManager Assets { get; } = new AssetManager();

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public Resources Resources { get; } = new Resources();

        public Context ApplicationContext => Device.App;

        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Device.Register(receiver, filter, this);
            // Always gives null; on Android, the call returns the current sticky broadcast that
            // matches the filter, such as the battery status, when there is one.
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver receiver) => Device.Unregister(receiver);

        public void SendBroadcast(Intent intent) => Device.Broadcast(intent);

        public Java.Lang.Object GetSystemService(string name) => Device.Service(name);

        public Drawable GetDrawable(int id) => ResourceTable.Drawable(id);

        public void StartActivity(Intent intent) => UiThread.Post(() => Device.StartActivity(intent));

        public Permission CheckSelfPermission(string permission) => Device.IsGranted(permission) ? Permission.Granted : Permission.Denied;
    }
}
