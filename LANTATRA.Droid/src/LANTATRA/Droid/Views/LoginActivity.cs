/*
 * Login screen, built on the scanning base so DataWedge scans reach the login view model. Both
 * OnCreate overloads initialise the shared content instance with the application context before
 * the base creation runs. The back button sends the user to the home screen instead of closing the
 * activity. The resume, pause and destroy overrides only log and call the base.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using LANTATRA.Droid.Barcode.Scandit;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Mobile.Droid.Views;
using LANTATRA.Repository.Assistants;
using MvvmCross;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using ScanditBarcodePicker.Android;

namespace LANTATRA.Droid.Views
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = Android.Views.SoftInput.StateAlwaysHidden)]
    public class LoginActivity : BaseScanActivity<LoginViewModelOBC>
    {
        protected override int LayoutResource => Resource.Layout.LoginView;
        readonly int REQUEST_PERMISSIONS = 45678;

        protected override void OnCreate(Bundle bundle)
        {
            // Init runs before base.OnCreate, so it is done before the base sets the layout and
            // checks the dock connection.
            LANTATRA.Mobile.Droid.Content.Instance.Init(Android.App.Application.Context);
            
            base.OnCreate(bundle);
        }

        /// <summary>
        /// The base OnBackPressed is not called, so the view-model back handling in BaseActivity is
        /// bypassed on this screen.
        /// </summary>
        public override void OnBackPressed()
        {
            // show the home screen instead of closing the app
            var intent = new Intent(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryHome);
            intent.SetFlags(ActivityFlags.NewTask);
            StartActivity(intent);
        }

        public override void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            LogHelper.Debug("LASER", "LoginActivity.OnCreate");

            // This overload is the one Android calls for activities that persist their state
            // across reboots. It repeats the same initialisation.
            LANTATRA.Mobile.Droid.Content.Instance.Init(Android.App.Application.Context);
            
            base.OnCreate(savedInstanceState, persistentState);
        }

        protected override void OnResume()
        {
            LogHelper.Debug("LASER", "LoginActivity.OnResume");
            base.OnResume();
        }

        protected override void OnPause()
        {
            LogHelper.Debug("LASER", "LoginActivity.OnPause");
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            LogHelper.Debug("LASER", "LoginActivity.OnDestroy");
            base.OnDestroy();
        }
    }
}
