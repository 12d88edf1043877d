/*
 * Lists the current trip point's operations that still have cash to collect, lets the user tick
 * the ones being paid, and compares the cash and cheque amounts typed in against the ticked total.
 * A tick can come from the row click command, from select-all or from a row's own IsChecked
 * setter, and each one calls Refresh so the view re-reads TotalValue, RestDue and the rest-due
 * background. CashedIn and BankCheque keep their text without the currency and feed RestDue.
 * Validate marks every ticked operation as cashed with the device position and closes the screen,
 * but only when the typed amounts cover the ticked total.
 */
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Milerix.Interface;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class CashOnDeliveryViewModel : ToolBaredMvxViewModel
    {
        private MvxCommand<Order> _itemClickedCommand;

        private bool _selectAll;

        private MvxAsyncCommand _validateCommand;

        public ObservableCollection<Order> ListeItems
        {
            // Filled by Initialize; each row is an Order holding this view model, so a change to
            // its check state can call Refresh.
            get; set; } = new ObservableCollection<Order>();

        public override IToolbarViewModel ToolbarVM
        {
            get
            {
                // Built on the first read and cached in _toolbarVM, so later reads return the same
                // toolbar.
                if (_toolbarVM == null)
                {
                    ToolbarViewModel toolbar = new ToolbarViewModel();
                    toolbar.Title1 = TraductionHelper.TranslateOrDefault("CASH_ON_DELIVERY", "CASH ON DELIVERY");
                    toolbar.LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Orange);
                    toolbar.ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Cash);
                    _toolbarVM = toolbar;
                }
                return _toolbarVM;
            }
        }

        public MvxCommand<Order> ItemClickedCommand
        {
            get
            {
                return this._itemClickedCommand ?? (this._itemClickedCommand = new MvxCommand<Order>(this.OnItemClicked));
            }
        }

        public string TotalLabel
        {
            get
            {
                return TraductionHelper.TranslateOrDefault("TOTAL", "TOTAL");
            }
        }

        public string CollectedAmountLbl
        {
            get
            {
                return TraductionHelper.TranslateOrDefault("COLLECTEDAMOUNTLBL", "Collected Amount");
            }
        }

        public string CashLbl
        {
            get
            {
                return TraductionHelper.TranslateOrDefault("CASHLBL", "Cash");
            }
        }

        public string BankCheckLbl
        {
            get
            {
                return TraductionHelper.TranslateOrDefault("BANKCHECKLBL", "Bank check");
            }
        }

        public string RestDueLbl
        {
            get
            {
                return TraductionHelper.TranslateOrDefault("RESTDUELBL", "Rest due");
            }
        }

        public string SelectAllLbl
        {
            get
            {
                return TraductionHelper.TranslateOrDefault("SELECT_ALL_LBL", "Select All");
            }
        }

        /// <summary>
        /// Initialize sets this to the currency of each collectable operation it adds, so it ends
        /// with the last one's currency; it stays null when none is found.
        /// </summary>
        public string Currency
        {
            get; set;
        }

        private IEnumerable<Order> CheckedItems
        {
            get
            {
                // A deferred query that runs again on each read, so TotalValue reflects the
                // current check states.
                return from a in this.ListeItems
                       where a.IsChecked
                       select a;
            }
        }

        public CurrencyData<double> TotalValue
        {
            get
            {
                // Sums the double value of each ticked row's cost; with nothing ticked the total
                // is 0.
                return new CurrencyData<double>(CheckedItems.Sum((Order a) => (double)a.Cost), this.Currency);
            }
        }

        private string _cashedIn = string.Empty;

        public string CashedIn
        {
            get
            {
                // Shows the stored amount, a space and the currency, e.g. "12.5 EUR"; the setter
                // strips the currency again, so a value bound back from the view does not pile up
                // suffixes.
                return string.Concat(this._cashedIn, " ", this.Currency ?? string.Empty);
            }
            set
            {
                // Trace: with Currency "EUR", the input "12.3456 EUR" becomes "12.3456"; the dot
                // is at index 2 and the length 7 exceeds 5, so the text is cut to "12.34", leaving
                // at most two decimals.
                this._cashedIn = value.Replace(this.Currency ?? "", string.Empty).Trim();
                int separatorIndex = this._cashedIn.IndexOf('.');
                if (-1 == separatorIndex)
                {
                    // A comma is looked for only when there is no dot, so "1,234.567" is cut after
                    // the dot to "1,234.56".
                    separatorIndex = this._cashedIn.IndexOf(',');
                }
                if (-1 != separatorIndex && this._cashedIn.Length > separatorIndex + 3)
                {
                    this._cashedIn = this._cashedIn.Substring(0, separatorIndex + 3);
                }
                // RestDue and its background depend on this amount, so they are raised here too.
                this.RaisePropertyChanged("CashedIn");
                this.RaisePropertyChanged("RestDue");
                this.RaisePropertyChanged("RestDueBackgroundDrawableId");
            }
        }

        private string _bankCheque = string.Empty;

        public string BankCheque
        {
            get
            {
                return string.Concat(this._bankCheque, " ", this.Currency ?? string.Empty);
            }
            set
            {
                // Same currency stripping and two-decimal cut as CashedIn, applied to the cheque
                // amount.
                this._bankCheque = value.Replace(this.Currency ?? "", string.Empty).Trim();
                int separatorIndex = this._bankCheque.IndexOf('.');
                if (-1 == separatorIndex)
                {
                    separatorIndex = this._bankCheque.IndexOf(',');
                }
                if (-1 != separatorIndex && this._bankCheque.Length > separatorIndex + 3)
                {
                    this._bankCheque = this._bankCheque.Substring(0, separatorIndex + 3);
                }
                this.RaisePropertyChanged("BankCheque");
                this.RaisePropertyChanged("RestDue");
                this.RaisePropertyChanged("RestDueBackgroundDrawableId");
            }
        }

        public CurrencyData<double> RestDue
        {
            get
            {
                // Rebuilt on each read from the stored text, which has no currency suffix.
                CurrencyData<double> currencyData = new CurrencyData<double>(this._cashedIn);
                CurrencyData<double> currencyData1 = new CurrencyData<double>(this._bankCheque);
                // Capped at 0. With a ticked total of 50, cash 30 and cheque 10, the result is
                // -10; with cash 60 it is min(10, 0) = 0. Overpayment never shows as a positive
                // rest, and 0 means the total is covered.
                return new CurrencyData<double>(Math.Min((double)currencyData + (double)currencyData1 - (double)TotalValue, 0d), this.Currency);
            }
        }

        public bool SelectAll
        {
            get
            {
                return this._selectAll;
            }
            set
            {
                this.SetProperty<bool>(ref this._selectAll, value, "SelectAll");
                // Each IsChecked assignment already refreshes through its row; the Refresh after
                // the loop also runs when ListeItems is empty.
                foreach (Order listeItem in this.ListeItems)
                {
                    listeItem.IsChecked = value;
                }
                this.Refresh();
            }
        }

        public MvxAsyncCommand ValidateCommand
        {
            get
            {
                return this._validateCommand ?? (this._validateCommand = new MvxAsyncCommand(this.Validate));
            }
        }

        public CashOnDeliveryViewModel(IDrawableHelper drawableHelper) : base(drawableHelper)
        {
        }

        public void Refresh()
        {
            this.RaisePropertyChanged("TotalValue");
            this.RaisePropertyChanged("RestDue");
            this.RaisePropertyChanged("RestDueBackgroundDrawableId");
        }

        private async Task Validate()
        {
            // A negative rest due means the ticked total is not yet covered, so nothing is
            // recorded and the screen stays open.
            if ((double)this.RestDue >= 0)
            {
                // One position is read for the whole batch and passed to each ticked operation.
                Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude);
                foreach (Order order in this.ListeItems)
                {
                    if (!order.IsChecked)
                    {
                        continue;
                    }
                    order.CachOperation.CashDone(latitude, longitude);
                }
                await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Close(this);
            }
        }

        public int RestDueBackgroundDrawableId
        {
            get
            {
                // The drawable is chosen by whether the ticked total is covered, that is, a rest
                // due of 0, or not.
                return this._drawableHelper.GetDrawable(DrawableCategory.CashOnDelivery, (double)this.RestDue >= 0);
            }
        }

        public override Task Initialize()
        {
            // Reads the current trip point from the shared OBC context; rows are appended to
            // ListeItems, not replacing what it holds.
            Operation[] pointOperations = WSContextOBC.Instance.CurrentTripPoint.pointOperations;
            if (pointOperations != null)
            {
                foreach (Operation operation in pointOperations)
                {
                    // Only operations that have cash to collect and are not yet marked done get a
                    // row; null entries are skipped.
                    if (operation != null && operation.HasCashTodo && !operation.IsCashDone)
                    {
                        this.ListeItems.Add(new Order(this)
                        {
                            CachOperation = operation,
                            Cost = new CurrencyData<double>(operation.Montant, operation.Currency)
                        });
                        this.Currency = operation.Currency;
                    }
                }
            }
            return base.Initialize();
        }

        private void OnItemClicked(Order item)
        {
            // Toggling goes through the IsChecked setter, which already refreshes the parent
            // before this call.
            item.IsChecked = !item.IsChecked;
            this.Refresh();
        }

        public class Order : MvxViewModel
        {
            private bool _isChecked;

            private readonly CashOnDeliveryViewModel _parentVM;

            public CurrencyData<double> Cost { get; set; } = new CurrencyData<double>(0, "FAKE");

            public string Label
            {
                get
                {
                    // Reads from CachOperation, which Initialize sets on each row it creates.
                    return this.CachOperation.tpaId;
                }
            }

            public bool IsChecked
            {
                get
                {
                    return this._isChecked;
                }
                set
                {
                    // Each change notifies the owning view model so its totals and rest due
                    // update.
                    this.SetProperty<bool>(ref this._isChecked, value, "IsChecked");
                    this._parentVM.Refresh();
                }
            }

            public Operation CachOperation
            {
                get; set;
            }

            public Order(CashOnDeliveryViewModel parentVM)
            {
                this._parentVM = parentVM;
            }
        }
    }
}
