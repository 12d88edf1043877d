/*
 * Declares the parcel-list view model: an MvvmCross view model with both scan-mode switching
 * forms, scan and barcode listeners, parcel swiping and parcel detail, plus a read-only
 * ParcelListParameter.
 */
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.WSCalls.Common;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public interface IBaseParcelListViewModel :  IMvxViewModel, IMvxNotifyPropertyChanged,
        IScanModeSwitchable<BaseParcelListViewModel.ScanModeViewModel, BaseParcelListViewModel.CameraModeViewModel, BaseParcelListViewModel>, IScanModeSwitchable,
        IScanDitListenerViewModel, IBarcodeReadListenerViewModel, ISwipeableItem<IGenericParcel>, ISwipenDetailParcel
    {
        ParcelListParameter Parameter { get; }

    }
}
