/*
 * Portrait maintenance screen on AppTheme, built on BaseScanActivity with MaintenanceViewModel and
 * the activity_maintenance layout.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Mobile.Droid.Views
{
    [Activity(Theme = "@style/AppTheme",
          ScreenOrientation = ScreenOrientation.Portrait)]
    public class MaintenanceActivity : BaseScanActivity<MaintenanceViewModel>
    {
        protected override int LayoutResource => Resource.Layout.activity_maintenance;

    }
}
