/*
 * Main menu screen. After the base creation, it stops location updates through the location
 * service resolved from the MvvmCross container, if one is returned.
 */
using Android.App;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.ViewModels;
using MvvmCross;
using Milerix.Interface;

namespace LANTATRA.Droid.Views
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.AdjustPan, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/AppTheme")]
    public class OBCMenuActivity : BaseActivity<OBCMenuViewModel>
    {
        protected override int LayoutResource => Resource.Layout.OBCMenu;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            
            ILocationService ls = Mvx.IoCProvider.Resolve<ILocationService>();

            if (ls != null)
            {
               // Location updates are stopped each time this menu is created.
               ls.StopRequestionLocationUpdates();
            }
        }
    }
}
