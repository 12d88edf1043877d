/*
 * Lists the trade parties of the current trip point and closes with the tapped one as its result;
 * the parameter carries nothing and Prepare ignores it.
 */
using System.Collections.ObjectModel;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class TpaListViewModelParameter { }

    /// <summary>
    /// Choix de l'intervenant du site courant à qui rattacher un colis ajouté ; rend l'intervenant choisi
    /// </summary>
    public class TpaListViewModel : MvxViewModel<TpaListViewModelParameter, TradeParties>
    {
        private readonly IMvxNavigationService _navigationService;
        private MvxAsyncCommand<TradeParties> _itemClickedCommand;

        public TpaListViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public override void Prepare(TpaListViewModelParameter parameter) { }

        /// <summary>
        /// Filled once when the view model is constructed, from the trip point current at that
        /// moment; a null tradeParties array gives an empty list instead of an exception.
        /// </summary>
        public ObservableCollection<TradeParties> ListeItems { get; } = new ObservableCollection<TradeParties>(WSContextOBC.Instance.CurrentTripPoint.tradeParties ?? new TradeParties[0]);

        public MvxAsyncCommand<TradeParties> ItemClickedCommand => _itemClickedCommand ??= new MvxAsyncCommand<TradeParties>(tp => _navigationService.Close(this, tp));
    }
}
