/*
 * Declares the trip-fetch view model: an MvvmCross view model with scan-mode switching, scan
 * listeners and an async Validate; the generic form only adds type parameters.
 */
using System.Threading.Tasks;
using LANTATRA.Mobile.Core.Interface;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public interface IBaseGetTripViewModel : IMvxViewModel, IMvxNotifyPropertyChanged, IScanModeSwitchable, IScanDitListenerViewModel, IBarcodeReadListenerViewModel
    {
        Task<bool> Validate();
    }

    public interface IBaseGetTripViewModel<TParam, GenericTrip> : IBaseGetTripViewModel
    {
    }
}
