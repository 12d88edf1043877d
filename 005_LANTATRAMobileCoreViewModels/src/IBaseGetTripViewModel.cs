using System.Threading.Tasks;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.WSCommon;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public interface IBaseGetTripViewModel : IMvxViewModel, IScanModeSwitchable, IScanDitListenerViewModel, IBarcodeReadListenerViewModel
    {
        Task<bool> Validate();
    }
}
