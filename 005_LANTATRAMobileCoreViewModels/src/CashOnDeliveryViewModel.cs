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
        private MvxCommand<CashOnDeliveryViewModel.Order> _itemClickedCommand;

        private bool _selectAll;

        private MvxAsyncCommand _validateCommand;

        public ObservableCollection<CashOnDeliveryViewModel.Order> ListeItems
        {
            get; set; } = new ObservableCollection<CashOnDeliveryViewModel.Order>();

        public override IToolbarViewModel ToolbarVM
        {
            get
            {
                IToolbarViewModel _toolbarVM = this._toolbarVM;
                IToolbarViewModel toolbarViewModel = _toolbarVM;
                if (_toolbarVM == null)
                {
                    ToolbarViewModel title1 = new ToolbarViewModel();
                    title1.Title1 = TraductionHelper.TranslateOrDefault("CASH_ON_DELIVERY", "CASH ON DELIVERY");
                    title1.LogoBackgroundColor = MvxCompatColor.ParseHexString("#F0801B");
                    title1.ResourceLogo = (int)_drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Cash);
                    IToolbarViewModel toolbarVM = title1;
                    this._toolbarVM = title1;
                    toolbarViewModel = toolbarVM;
                }
                return toolbarViewModel;
            }
        }

        public MvxCommand<CashOnDeliveryViewModel.Order> ItemClickedCommand
        {
            get
            {
                return this._itemClickedCommand ?? (this._itemClickedCommand = new MvxCommand<CashOnDeliveryViewModel.Order>(new Action<CashOnDeliveryViewModel.Order>(this.OnItemClicked)));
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

        public string Currency
        {
            get; set;
        }

        private IEnumerable<CashOnDeliveryViewModel.Order> CheckedItems
        {
            get
            {
                return from a in this.ListeItems
                       where a.IsChecked
                       select a;
            }
        }

        public CurrencyData<double> TotalValue
        {
            get
            {
                return new CurrencyData<double>(CheckedItems.Sum((Order a) => (double)a.Cost), this.Currency);
            }
        }

        private string _cashedIn = string.Empty;

        public string CashedIn
        {
            get
            {
                string str = this._cashedIn;
                string str1 = " ";
                string str2 = this.Currency;
                if (str2 == null)
                {
                    str2 = string.Empty;
                }
                return string.Concat(str, str1, str2);
            }
            set
            {
                this._cashedIn = value.Replace(this.Currency ?? "", string.Empty).Trim();
                int num = this._cashedIn.IndexOf('.');
                if (-1 == num)
                {
                    num = this._cashedIn.IndexOf(',');
                }
                if (-1 != num && this._cashedIn.Length > num + 3)
                {
                    this._cashedIn = this._cashedIn.Substring(0, num + 3);
                }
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
                string str = this._bankCheque;
                string str1 = " ";
                string str2 = this.Currency;
                if (str2 == null)
                {
                    str2 = string.Empty;
                }
                return string.Concat(str, str1, str2);
            }
            set
            {
                this._bankCheque = value.Replace(this.Currency ?? "", string.Empty).Trim();
                int num = this._bankCheque.IndexOf('.');
                if (-1 == num)
                {
                    num = this._bankCheque.IndexOf(',');
                }
                if (-1 != num && this._bankCheque.Length > num + 3)
                {
                    this._bankCheque = this._bankCheque.Substring(0, num + 3);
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
                CurrencyData<double> currencyData = new CurrencyData<double>(this._cashedIn);
                CurrencyData<double> currencyData1 = new CurrencyData<double>(this._bankCheque);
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
                foreach (CashOnDeliveryViewModel.Order listeItem in this.ListeItems)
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
                return this._validateCommand ?? (this._validateCommand = new MvxAsyncCommand(new Func<Task>(this.Validate), null, false));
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
            if ((double)this.RestDue >= 0)
            {
                double num;
                double num1;
                Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out num, out num1);
                foreach (CashOnDeliveryViewModel.Order order in this.ListeItems)
                {
                    if (!order.IsChecked)
                    {
                        continue;
                    }
                    order.CachOperation.CashDone(num, num1);
                }
                await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Close(this, default(System.Threading.CancellationToken));
            }
        }

        public int RestDueBackgroundDrawableId
        {
            get
            {
                return (int)this._drawableHelper.GetDrawable(DrawableCategory.CashOnDelivery, (double)this.RestDue >= 0);
            }
        }

        public override Task Initialize()
        {
            Operation[] pointOperations = WSContextOBC.Instance.CurrentTripPoint.pointOperations;
            if (pointOperations != null)
            {
                foreach (Operation operation in pointOperations)
                {
                    if (operation != null && operation.HasCashTodo && !operation.IsCashDone)
                    {
                        this.ListeItems.Add(new CashOnDeliveryViewModel.Order(this)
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

        private void OnItemClicked(CashOnDeliveryViewModel.Order item)
        {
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
