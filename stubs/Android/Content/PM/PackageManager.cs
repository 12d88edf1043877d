// Stands in for the Android SDK's Android.Content.PM package manager types (a plain device): only the app's own package is installed.
using System;
using Android.App;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureCamera = "android.hardware.camera";

        public PackageInstaller PackageInstaller { get; } = new PackageInstaller();

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Device.PackageName)
                throw new NameNotFoundException(packageName);
            // Only the name and versions are filled in, and the flags are ignored; on Android,
            // flags such as Activities also fill the matching lists of the package info.
            return new PackageInfo { PackageName = packageName, VersionName = Device.VersionName, VersionCode = Device.VersionCode };
        }

        public bool HasSystemFeature(string name) => Device.SystemFeatures.Contains(name);

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }
}
