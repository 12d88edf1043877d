using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using Milerix.Interface;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace LANTATRA.Mobile.Core.ViewModels.OperationbyQtt
{
    public class OperationbyQttParameter
    {
        /// <summary>
        /// Opération de quai (chargement, déchargement)
        /// </summary>
        public WSCalls.Dock.ralrovik.OperationInfo OperationByQttDock { get; set; }

        /// <summary>
        /// Opération d'un site de la tournée (livraison, enlèvement)
        /// </summary>
        public WSCalls.OBC.ralrovik.Operation OperationByQttMilkRun { get; set; }

        public string Brand { get; set; }
        public string Name { get; set; }
        public string City { get; set; }
        public bool Manual { get; set; }
    }

    /// <summary>
    /// Saisie de la quantité d'une opération à la quantité. Rend vrai pour une opération faite, faux pour
    /// une opération non faite, rien sur un retour. Par défaut (opération d'un site de la tournée), Positif
    /// la déclare faite à la position courante si une quantité est saisie, Négatif la déclare non faite.
    /// </summary>
    public abstract class BaseOperationbyQttViewModel : ToolBaredMvxViewModel<OperationbyQttParameter, bool?>
    {
        protected readonly IMvxNavigationService _navigationService;
        private string _quantity;
        private MvxCommand _positiveCommand;
        private MvxCommand _negativeCommand;

        protected BaseOperationbyQttViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper)
            : base(drawableHelper)
        {
            _navigationService = navigationService;
        }

        public string Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
        }

        public MvxCommand PositiveCommand => _positiveCommand ??= new MvxCommand(Positive);
        public MvxCommand NegativeCommand => _negativeCommand ??= new MvxCommand(Negative);

        protected virtual void Positive()
        {
            if (string.IsNullOrEmpty(Quantity))
                return;
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude);
            Parameter.OperationByQttMilkRun.QuantityOperationDone(latitude, longitude);
            _navigationService.Close(this, true);
        }

        protected virtual void Negative()
        {
            if (Parameter.OperationByQttMilkRun != null)
            {
                Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude);
                Parameter.OperationByQttMilkRun.QuantityOperationCanceled(latitude, longitude);
            }
            _navigationService.Close(this, false);
        }
    }
}
