/*
 * Portrait, keyboard-hidden warning-tracking screen for WarningTrackingOBCViewModel; the Content
 * singleton is initialised with the application context before the inherited OnCreate runs.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Views;

namespace LANTATRA.Mobile.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
    public class WarningTrackingOBCActivity : WarningTrackingActivity<WarningTrackingOBCViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            Content.Instance.Init(Application.Context);
            base.OnCreate(bundle);
        }
    }
}
