/*
 * Shared base for the trip-scan screens. It sets the layout to GetTripScanView and leaves the
 * post-scan hook empty, so scan handling is left to its base class and the view model.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using LANTATRA.Droid.Barcode;
using LANTATRA.Droid.Barcode.DataWedge;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.WSCalls;
using MvvmCross;
using MvvmCross.Droid.Support.Fragment;
using Milerix.Harmonie;
using static LANTATRA.Mobile.Core.ViewModels.BaseParcelListViewModel;

namespace LANTATRA.Droid.Views
{
    public abstract class BaseGetTripActivity<TViewModel> : BaseScanSwitchableActivity<TViewModel>
        where TViewModel : class, IBaseGetTripViewModel, MvvmCross.ViewModels.IMvxNotifyPropertyChanged
    {
        /// <summary>
        /// Every trip screen that derives from this class uses this same layout.
        /// </summary>
        protected override int LayoutResource => Resource.Layout.GetTripScanView;

        protected override void OnScanHandlerSucceeded()
        {
            // nothing to do 
        }
    }
}
