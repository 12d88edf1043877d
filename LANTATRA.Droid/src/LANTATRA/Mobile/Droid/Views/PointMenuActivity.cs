/*
 * Portrait point menu screen on AppTheme showing PointMenuViewModel in activity_pointmenu. The
 * empty OnBackPressed override never calls the base, so pressing back has no effect on this
 * screen.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Mobile.Droid.Views
{
    [Activity(Theme = "@style/AppTheme",
              ScreenOrientation = ScreenOrientation.Portrait,
              WindowSoftInputMode = SoftInput.AdjustPan)]
    public class PointMenuActivity : BaseActivity<PointMenuViewModel>
    {
        protected override int LayoutResource => Resource.Layout.activity_pointmenu;

        public override void OnBackPressed()
        {
            // Do Nothing
        }
    }
}
