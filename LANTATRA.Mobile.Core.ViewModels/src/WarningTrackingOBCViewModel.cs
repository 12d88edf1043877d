/*
 * A warning-tracking screen whose GoToLogin opens LoginViewModelOBC and only then closes itself,
 * awaiting each navigation step in turn.
 */
using MvvmCross.Navigation;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class WarningTrackingOBCViewModel : WarningTrackingViewModel
    {
        public WarningTrackingOBCViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {

        }

        public override async Task GoToLogin()
        {
            await _navigationService.Navigate<LoginViewModelOBC>();
            await _navigationService.Close(this);
        }
    }
}
