/*
 * Tracks whether background location access is granted, storing the result in the view model's
 * IsBackGroundEnabled, and asks for it when the view model raises ShowAppPermissions. The check
 * runs when the view model is set and again before each request. A granted request rechecks and
 * moves on to login; a refused one shows a toast.
 */
using System;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.Core.App;
using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Views
{
    public abstract class WarningTrackingActivity<TViewModel> : BaseActivity<WarningTrackingViewModel>
    {
        private const int REQUEST_PERMISSIONS = 2469;

        protected override int LayoutResource => Resource.Layout.activity_warning_tracking;

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // Removing first keeps a single subscription even if OnViewModelSet runs more than
            // once.
            ViewModel.ShowAppPermissions -= OpenPermissionSettings;
            ViewModel.ShowAppPermissions += OpenPermissionSettings;
            CheckBackGroundPermission();
        }

        private void CheckBackGroundPermission()
        {
            // API level 29 is where background location became a separate permission; older
            // versions count as granted.
            if ((int)Build.VERSION.SdkInt >= 29)
            {
                ViewModel.IsBackGroundEnabled = CheckSelfPermission(Manifest.Permission.AccessBackgroundLocation) == Permission.Granted;
            }
            else
                ViewModel.IsBackGroundEnabled = true;
        }

        private void OpenPermissionSettings(object sender, EventArgs e)
        {
            CheckBackGroundPermission();
            if (!ViewModel.IsBackGroundEnabled)
                ActivityCompat.RequestPermissions(this, new string[] { Manifest.Permission.AccessBackgroundLocation }, REQUEST_PERMISSIONS);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == REQUEST_PERMISSIONS)
            {
                // All is also true for an empty array, so an empty result leads to GoToLogin as
                // well.
                if (grantResults.All(r => r == Permission.Granted))
                {
                    CheckBackGroundPermission();
                    ViewModel.GoToLogin();
                    return;
                }
                Toast.MakeText(this, "Permission denied", ToastLength.Long).Show();
            }
            else
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }
        }
    }
}
