using System.Threading.Tasks;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.WSCalls.Common;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class ParcelInformationViewModelParameter
    {
        public IGenericParcel ParcelInfo { get; set; }

        /// <summary>
        /// La liste d'où vient le colis, qui traite ce que le détail demande
        /// </summary>
        public ISwipenDetailParcel ParentVM { get; set; }
    }

    /// <summary>
    /// Détail d'un colis ou d'une opération d'une liste ; il en permet les mêmes gestes que la liste :
    /// le traiter à la main (force) ou y saisir une anomalie. Rend vrai quand l'un d'eux a été fait.
    /// </summary>
    public class ParcelInformationViewModel : MvxViewModel<ParcelInformationViewModelParameter, bool>
    {
        private readonly IMvxNavigationService _navigationService;
        private ParcelInformationViewModelParameter _parameter;
        private bool _dialogVisible = true;
        private MvxAsyncCommand _forceCommand;
        private MvxAsyncCommand _anomalyCommand;
        private MvxAsyncCommand _closeCommand;

        public ParcelInformationViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public override void Prepare(ParcelInformationViewModelParameter parameter)
        {
            _parameter = parameter;
        }

        public IGenericParcel ParcelInfo => _parameter.ParcelInfo;

        public bool DialogVisible
        {
            get => _dialogVisible;
            private set => SetProperty(ref _dialogVisible, value);
        }

        public MvxAsyncCommand ForceCommand => _forceCommand ??= new MvxAsyncCommand(async () =>
        {
            await Close(true);
            if (ParcelInfo.IsOperation)
                await _parameter.ParentVM.HandleOperation(ParcelInfo, true);
            else
                await _parameter.ParentVM.HandleParcel(ParcelInfo.barcode, ParcelInfo.GenericKey, ParcelInfo, true);
        });

        public MvxAsyncCommand AnomalyCommand => _anomalyCommand ??= new MvxAsyncCommand(async () =>
        {
            await Close(true);
            _parameter.ParentVM.SwipeForAnomaly(ParcelInfo);
        });

        public MvxAsyncCommand CloseCommand => _closeCommand ??= new MvxAsyncCommand(() => Close(false));

        private Task Close(bool done)
        {
            DialogVisible = false;
            return _navigationService.Close(this, done);
        }
    }
}
