using System;
using System.Threading.Tasks;
using LANTATRA.Mobile.Core.Common;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels
{
    /// <summary>
    /// Avertissement sur la géolocalisation, premier écran : l'accepter demande la localisation en
    /// arrière-plan si elle n'est pas accordée, puis mène à l'identification
    /// </summary>
    public abstract class WarningTrackingViewModel : MvxViewModel
    {
        protected readonly IMvxNavigationService _navigationService;
        private MvxAsyncCommand _okCommand;
        private MvxAsyncCommand _cancelCommand;

        protected WarningTrackingViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// La vue demande alors la permission, et appelle GoToLogin quand elle est accordée
        /// </summary>
        public event EventHandler ShowAppPermissions;

        /// <summary>
        /// Localisation en arrière-plan accordée (renseigné par la vue)
        /// </summary>
        public bool IsBackGroundEnabled { get; set; }

        public string LabelDisclaimer => TraductionHelper.GetLocalTranslation(nameof(WarningTrackingViewModel), nameof(LabelDisclaimer));
        public string LabelOk => TraductionHelper.GetLocalTranslation(nameof(WarningTrackingViewModel), nameof(LabelOk));
        public string LabelCancel => TraductionHelper.GetLocalTranslation(nameof(WarningTrackingViewModel), nameof(LabelCancel));

        public MvxAsyncCommand OkCommand => _okCommand ??= new MvxAsyncCommand(Accept);

        /// <summary>
        /// Refuser ferme l'écran, donc l'application
        /// </summary>
        public MvxAsyncCommand CancelCommand => _cancelCommand ??= new MvxAsyncCommand(() => _navigationService.Close(this));

        private Task Accept()
        {
            if (IsBackGroundEnabled)
                return GoToLogin();
            ShowAppPermissions?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }

        public abstract Task GoToLogin();
    }
}
