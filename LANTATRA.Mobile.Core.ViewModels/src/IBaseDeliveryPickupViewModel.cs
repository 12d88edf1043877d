/*
 * Combines, for delivery and pickup screens, the MvvmCross view-model contracts with scan-mode
 * switching between its scan and camera view models, parcel swiping and parcel detail.
 */
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.WSCalls.Common;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public interface IBaseDeliveryPickupViewModel : IMvxViewModel, IMvxNotifyPropertyChanged,
        IScanModeSwitchable<BaseDeliveryPickupViewModel.ScanModeViewModel, BaseDeliveryPickupViewModel.CameraModeViewModel, BaseDeliveryPickupViewModel>,
        ISwipeableItem<IGenericParcel>, ISwipenDetailParcel
    {
    }
}
