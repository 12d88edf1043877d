/*
 * Site-selection screen: a plain BaseActivity with the ChoixSiteView layout and a view model typed
 * with the menu and login view models. It has no scanning.
 */
using Android.App;
using LANTATRA.Droid.Barcode.DataWedge;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Mobile.Droid.Views;

namespace LANTATRA.Droid.Views
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.AdjustPan, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ChoixSiteActivity : BaseActivity<ChoixSiteViewModel<OBCMenuViewModel, LoginViewModelOBC>>
    {
        protected override int LayoutResource => Resource.Layout.ChoixSiteView;
    }
}
