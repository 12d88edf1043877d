/*
 * Base view model for screens where the user types or scans a trip number and the trip is then
 * looked up. The scan and camera sub view models are created lazily with this instance as their
 * parent. Setting Trip refreshes the validate command, and a scanned barcode sets Trip and goes
 * through the same Validate path. Validate rejects a blank trip, hands the lookup to the subclass
 * ValidateImpl and alerts when that fails. Subclasses also supply InitializeImpl and GetAllTrips,
 * and can fill trip lists through GetGenericTrips.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LANTATRA.Entity;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.Dock.ralrovik;
using LANTATRA.WSCalls.OBC;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Plugin.PictureChooser;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels {
    public abstract class BaseGetTripViewModel<TParam, GenericTrip> : ToolbaredScaneableViewModel<BaseGetTripViewModel<TParam, GenericTrip>.ScanModeViewModel, BaseGetTripViewModel<TParam, GenericTrip>.CameraModeViewModel, BaseGetTripViewModel<TParam, GenericTrip>, TParam, WSAbortException>, IBaseGetTripViewModel<TParam, GenericTrip>, IBaseGetTripViewModel
        where TParam : BaseGetTripParameter<GenericTrip> {
        protected readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Created on first access and then cached. Passing this as parent lets its Validate and
        /// CanValidate read Trip.
        /// </summary>
        public override ScanModeViewModel ScanModeVM => _scanmodevm ?? (_scanmodevm = new ScanModeViewModel(this));

        public override CameraModeViewModel CameraModeVM => _cameramodevm ?? (_cameramodevm = new CameraModeViewModel(this));
        /// <summary>
        /// Delegates to the scan view model, so the barcode path and the validate command share the
        /// same checks and alerts.
        /// </summary>
        public Task<bool> Validate() => ScanModeVM.Validate();

        private string _trip;
        private string _tripType;
        private ScanModeViewModel _scanmodevm;
        private CameraModeViewModel _cameramodevm;

        protected const string tripCriteria = "MKR";
        public string TripType {
            get => _tripType;
            set {
                SetProperty(ref _tripType, value);
            }
        } 
        public string TripLbl => TraductionHelper.TranslateOrDefault("TRIP_LBL", "Trip");

        public string Trip {
            get => _trip;
            set {
                SetProperty(ref _trip, value);
                // Re-evaluates CanValidate, so the validate command becomes enabled once Trip is
                // non-empty and disabled when Trip is cleared.
                ScanModeVM.ValidateCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Returns true only when the trip was found and handled. Validate calls it only after Trip
        /// is non-blank, and a false result triggers the not-found alert.
        /// </summary>
        internal abstract Task<bool> ValidateImpl();

        protected BaseGetTripViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper) : base(drawableHelper) {
            _navigationService = navigationService;
        }
        /// <summary>
        /// InitializeImpl runs first. If it throws WSAbortException, this view model is closed with
        /// the exception as its result. base.Initialize is awaited in both cases.
        /// </summary>
        public async override Task Initialize() {
            try {

                InitializeImpl();
            } catch (WSAbortException ex) {
                await _navigationService.Close(this, ex);
            }
            await base.Initialize();

        }

        protected abstract void InitializeImpl();

        /// <summary>
        /// Assigning Trip also refreshes the command. The scan result is OK only when the full
        /// validation returns true.
        /// </summary>
        public async override Task<ScanResult> OnAnalysedBarCode(string barcode, EntityCABConfiguration.CAB_TYPE cabType) {
            Trip = barcode;
            return await Validate() ? ScanResult.OK : ScanResult.KO;
        }


        /// <summary>
        /// Built on first access from Parameter's logo and colour, so Parameter must be set before
        /// a subclass touches ToolbarVM in InitializeImpl. Title1 stays empty until the subclass
        /// sets it.
        /// </summary>
        public override IToolbarViewModel ToolbarVM => _toolbarVM ?? (_toolbarVM = new ToolbarViewModel {
            ResourceLogo = _drawableHelper.GetDrawable(Enums.DrawableCategory.HeaderLogo, Parameter.HeaderLogo),
            LogoBackgroundColor = MvxCompatColor.ParseHexString(Parameter.HeaderLogoColor),
            Title1 = string.Empty,
            Title2 = WSContextOBC.Instance.CurrentUserId
        });

        /// <summary>
        /// ViewModel du scan
        /// </summary>
        public class ScanModeViewModel : BaseScanModeViewModel<BaseGetTripViewModel<TParam,GenericTrip>> {
            public ScanModeViewModel(BaseGetTripViewModel<TParam,GenericTrip> parentvm) : base(parentvm) { }



            private MvxAsyncCommand _validateCommand;
            public MvxAsyncCommand ValidateCommand => _validateCommand ?? (_validateCommand = new MvxAsyncCommand(Validate, CanValidate));
          
            /// <summary>
            /// A blank trip alerts without calling ValidateImpl. Only a failed lookup plays the KO
            /// sound, and the alert then adds the entered trip after a line break.
            /// </summary>
            public async Task<bool> Validate() {
                if (string.IsNullOrWhiteSpace(ParentVM.Trip)) {
                    await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("NOTRIPSELECTED", "Veuillez saisir un numéro de voyage"));
                    return false;
                }

                if (await ParentVM.ValidateImpl())
                    return true;

                ConfirmationHelper.Instance.PlayKO();
                await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("TRIP_NOTFOUND", "Voyage non trouvé")
                    + "\r\n" + ParentVM.Trip);

                return false;
            }

            /// <summary>
            /// Uses IsNullOrEmpty, so a whitespace-only trip enables the command, and Validate then
            /// shows the missing-trip alert.
            /// </summary>
            private bool CanValidate() {
                return !string.IsNullOrEmpty(ParentVM.Trip);
            }
        }

        public class CameraModeViewModel : BaseCameraModeViewModel<BaseGetTripViewModel<TParam, GenericTrip>> {
            public CameraModeViewModel(BaseGetTripViewModel<TParam, GenericTrip> parentvm) : base(parentvm) {
            }
        }

        protected abstract List<TripInfo> GetAllTrips();

        /// <summary>
        /// Runs act on a fresh list. A WSAbortException is logged and swallowed, which keeps the
        /// items added before it; other exceptions propagate. Nulls are removed in either case. For
        /// example, if act adds a, null and b and then aborts, the method returns a and b.
        /// </summary>
        protected List<T> GetGenericTrips<T>(Action<List<T>> act) {
            var lst = new List<T>();
            try {
                act.Invoke(lst);
            } catch(WSAbortException ex) {
                LogHelper.Error("ERR", ex, "{0}.\n{1}", TraductionHelper.TranslateOrDefault("WSABORTEXCEPTION_TITLE", "Erreur"), 
                    TraductionHelper.TranslateOrDefault("WSABORTEXCEPTION_MSG", "Erreur"));
            } finally {
                lst.RemoveAll(a => a == null);
            }
            return lst;
        }
    }

}
