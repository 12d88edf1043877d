/*
 * The NeedMoreCab flag with its bound visibility and label; IScanModeSwitchable repeats the same
 * three members.
 */
using MvvmCross.UI;

namespace LANTATRA.Mobile.Core.Interface
{
    public interface IMultiScanViewModel
    {
        bool NeedMoreCab { get; set; }
        MvxVisibility NeedMoreCabVisibility { get; }
        string NeedMoreCabLbl { get; }
    }
}
