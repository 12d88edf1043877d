// Stands in for the Android SDK's Android.OS.Environment (a plain device): the shared storage is the "sdcard" folder under the device's data folder.
using System.IO;

namespace Android.OS
{
    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(App.Device.SdcardDir);

        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(Path.Combine(App.Device.SdcardDir, type));
    }
}
