/*
 * Declares the portrait screen for PointListViewModel. It starts location updates before the base
 * OnCreate runs, tagging them with the current trip's file number. It requests updates again on
 * each resume. It does nothing on a successful scan, and it ignores the hardware back button.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;

using AndroidX.AppCompat.App;

using LANTATRA.Droid.Views;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Mobile.Droid.Common;
using LANTATRA.Mobile.Droid.Views.Adapter;
using LANTATRA.WSCalls.OBC;

using MvvmCross;

namespace LANTATRA.Mobile.Droid.Views.PointList
{
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class PointListActivity : BaseScanSwitchableActivity<PointListViewModel>
    {
        protected override int LayoutResource
        {
            get
            {
                return Resource.Layout.ob_detailswitcher_parcel_list;
            }
        }

        #region Method
        protected override void OnCreate(Bundle bundle)
        {
            var locationService = Mvx.IoCProvider.Resolve<Milerix.Interface.ILocationService>();
            // InfoSup is set from the current trip before updates start. CurrentTrip must already
            // be set when this screen is created.
            locationService.InfoSup = WSContextOBC.Instance.CurrentTrip.tripFileNo;
            locationService.StartRequestingLocationUpdates(true);
            base.OnCreate(bundle);
        }

        protected override void OnScanHandlerSucceeded()
        {
        }

        /// <summary>
        /// Location updates are requested again on every resume, before the base class resumes.
        /// </summary>
        protected override void OnResume()
        {
            var locationService = Mvx.IoCProvider.Resolve<Milerix.Interface.ILocationService>();
            locationService.StartRequestingLocationUpdates(true);
            base.OnResume();
        }
        #endregion

        public override void OnBackPressed()
        {
            //  hide back hard button
        }

    }
}
