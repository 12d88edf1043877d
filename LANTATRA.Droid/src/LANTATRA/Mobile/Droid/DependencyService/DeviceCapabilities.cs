/*
 * Answers shared code's questions about the device through IDeviceCapabilities: whether it has a
 * barcode reader (decided by brand), whether it has a camera and camera permission, and whether
 * one given package is installed. Each check reads Android state when it is called. Most checks
 * swallow exceptions and return false instead of failing.
 */
using Android;
using Android.App;
using Android.Content.PM;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Logger;
using MvvmCross;
using Application = Android.App.Application;

namespace LANTATRA.Mobile.Droid.DependencyService
{
    public class DeviceCapabilities : IDeviceCapabilities
    {
        private static class DeviceEnum
        {
            public enum Brand
            {
                Zebra,
                HonneyWell
            }

            public enum Modele
            {
                TC51,
                TC56,
                TC75,
                CT50,
                CT60
            }
        }


        /// <summary>
        /// Build.Brand is compared, ignoring case, with the name of DeviceEnum.Brand.Zebra, so only
        /// that brand yields true; any exception is logged and ends as false.
        /// </summary>
        public bool HasBarcodeReader()
        {
            // si l'appareil est zebra, on a un barecode reader !!!
            try
            {
                var brand = Android.OS.Build.Brand;
                if (string.Compare(brand, DeviceEnum.Brand.Zebra.ToString(), true) == 0)
                {
                    return true;
                }
            }
            catch (System.Exception e)
            {
                LogHelper.Error(e);
            }

            return false;
        }

        public bool HasCamera()
        {
            try
            {
                return Application.Context.PackageManager.HasSystemFeature(PackageManager.FeatureCamera);
            }
            catch
            {

            }
            return false;
        }

        public bool HasCameraPermission()
        {
            var permission = ContextCompat.CheckSelfPermission(Application.Context, Manifest.Permission.Camera);
            return permission == Permission.Granted;
        }

        /// <summary>
        /// Asks for camera and flashlight through the activity currently on top, found via
        /// MvvmCross. The call returns at once, and the user's answer goes to that activity's
        /// OnRequestPermissionsResult with this request code. Any failure, such as no top activity,
        /// is silently ignored.
        /// </summary>
        public void AskCameraPermission()
        {
            try
            {
                var activity = Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity;
                ActivityCompat.RequestPermissions(activity, new[] { Manifest.Permission.Camera, Manifest.Permission.Flashlight }, 12236);
            }
            catch
            {
            }
        }

        public bool IsMDMDevice()
        {
            var mdmIsInstalled = false;

            try
            {
                // GetPackageInfo throws when the package is not installed, so reaching the next
                // line means it exists; the returned info itself is not used.
                Application.Context.PackageManager.GetPackageInfo("fr.milerix.a4wdpc", 0);
                mdmIsInstalled = true;
            }
            catch
            {
                mdmIsInstalled = false;
            }

            return mdmIsInstalled;
        }
    }
}
