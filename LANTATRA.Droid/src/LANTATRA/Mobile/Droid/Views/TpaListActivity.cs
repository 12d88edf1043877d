/*
 * Shows the TPA list for TpaListViewModel in portrait with the app theme, supplying only its
 * layout resource.
 */
using Android.App;
using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Mobile.Droid.Views
{
    [Activity(
       Theme = "@style/AppTheme",
       ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TpaListActivity : BaseActivity<TpaListViewModel>
    {
        protected override int LayoutResource => Resource.Layout.activity_TpaListActivity;
    }
}
