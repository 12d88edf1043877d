/*
 * Launcher screen that gets the app's runtime permissions before initializing shared content and
 * opening a profile manager. If any permission is missing, OnCreate asks for all of them;
 * otherwise it initializes right away. The permission callback initializes only when every result
 * is granted, and otherwise shows a toast and closes the screen. NoHistory keeps the screen off
 * the back stack, and OnStop closes the profile manager opened during init.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using LANTATRA.Droid.Zebra;
using LANTATRA.Mobile.Core;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Droid
{
    [Activity(MainLauncher = true, Icon = "@mipmap/ic_launcher", Theme = "@style/Theme.Splash", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashScreen : MvvmCross.Platforms.Android.Views.MvxSplashScreenActivity
    {
        /// <summary>
        /// Request code checked in OnRequestPermissionsResult to tell this request apart from
        /// others.
        /// </summary>
        private readonly int REQUEST_PERMISSIONS = 45678;
        public SplashScreen() : base(Resource.Layout.SplashScreen)
        {
        }

        private ZEBRA_ProfileManager ProfileManager;

        protected override async void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            var permissions = new List<string>
            {
                Android.Manifest.Permission.WakeLock,
                Android.Manifest.Permission.ReadPhoneState,
                Android.Manifest.Permission.Camera,
                Android.Manifest.Permission.Flashlight,
                Android.Manifest.Permission.AccessCoarseLocation,
                Android.Manifest.Permission.AccessFineLocation,
                Android.Manifest.Permission.AccessWifiState,
            };
            // POST_NOTIFICATIONS exists only from API 33 (Tiramisu), so it is requested only on
            // those versions.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Tiramisu)
            {
                permissions.Add(Android.Manifest.Permission.PostNotifications);
            }

            if (permissions.Any(p => ContextCompat.CheckSelfPermission(this, p) != Permission.Granted))
            {
                // The whole list is requested, including entries already granted, so the callback
                // gets a result for each one.
                ActivityCompat.RequestPermissions(this, permissions.ToArray(), REQUEST_PERMISSIONS);
            }
            else
            {
                await DoInit();
            }
        }
        public override async void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == REQUEST_PERMISSIONS)
            {
                if (grantResults.All(r => r == Permission.Granted))
                {
                    await DoInit();
                }
                else
                {
                    Toast.MakeText(this, "C'est trop injuste", ToastLength.Long).Show();
                    Finish();
                }
            }
            else
            {
                // Results for other request codes go to the base activity's handling.
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }
        }

        private async Task DoInit()
        {
            // Content is initialized first and awaited; any failure while creating or opening the
            // profile manager is swallowed, so init still completes.
            await Content.Instance.Init(global::Android.App.Application.Context);
            try
            {
                ProfileManager = new ZEBRA_ProfileManager();
                ProfileManager.OpenProfileManager(ZEBRA_ProfileManager.ProfileType.start);
            }
            catch
            {
            }
        }

        protected override void OnStop()
        {
            // The manager is null when init never ran or its constructor threw.
            ProfileManager?.CloseProfileManager();
            base.OnStop();
        }

    }

}
