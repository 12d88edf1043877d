/*
 * Yes/no dialog view model that MvvmCross navigation opens with a message string and closes with a
 * nullable bool result. Valider closes it with true; Annuler and the back button close it with
 * false. The skip checkbox binds to IsSkipableLocal, which forwards to a static flag shared by
 * every instance.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.ViewModels;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.Common.UserDialogExt
{
    public class SkipableDialogViewModel : MvxViewModel<string, bool?>, IBackViewModel
    {
        private MvvmCross.Navigation.IMvxNavigationService _navigationService;
        public string Message { get; set; }

        /// <summary>
        /// Button labels fall back to the code itself when no translation exists.
        /// </summary>
        public string BTN_YES { get { return TraductionHelper.TranslateOrDefault("YES", "YES"); } }

        public string BTN_NO { get { return TraductionHelper.TranslateOrDefault("NO", "NO"); } }


        public string SkipChckBoxMessage
        {
            get
            {
                return TraductionHelper
                    .TranslateOrDefault("SkipChckBoxMessage", "Ne plus afficher");
            }
        }

        /// <summary>
        /// Instance wrapper that lets the view bind to the static IsSkipable; setting it on one
        /// dialog changes it for all of them.
        /// </summary>
        public bool IsSkipableLocal { get => IsSkipable; set => IsSkipable = value; }
        public static bool IsSkipable { get; set; }

        private bool _dialogVisible;
        public bool DialogVisible
        {
            get { return _dialogVisible; }
            set
            {
                _dialogVisible = value;
                RaisePropertyChanged(() => DialogVisible);
            }
        }

        public IMvxCommand ClickValider { get; set; }

        public IMvxCommand ClickAnnuler { get; set; }

        public SkipableDialogViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
            ClickValider = new MvxAsyncCommand(OnClickValider);
            ClickAnnuler = new MvxAsyncCommand(OnClickRefuser);
        }

        private async Task OnClickValider()
        {
            await _navigationService.Close(this, true);
        }

        private async Task OnClickRefuser()
        {
            await _navigationService.Close(this, false);
        }

        /// <summary>
        /// Back is handled as a refusal, closing with false, and then reports true.
        /// </summary>
        public async Task<bool> OnBackAsync()
        {
            await OnClickRefuser();
            return true;
        }

        private MvxCommand _closeCommand;

        /// <summary>
        /// Prepare receives the navigation parameter, which is the message text the dialog shows.
        /// </summary>
        public override void Prepare(string parameter)
        {
            Message = parameter;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            base.ViewDestroy(viewFinishing);
        }
    }
}
