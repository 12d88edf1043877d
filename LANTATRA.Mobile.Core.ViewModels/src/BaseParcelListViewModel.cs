/*
 * Drives a parcel list screen for a dock operation, which can show either a scan-mode list or a
 * camera-mode view of the same consignees. Initialize copies the consignees from the navigation
 * parameter into a working list and computes the first counters. Each barcode read goes from
 * OnAnalysedBarCode to HandleParcel, which calls the subclass's DoParcel and then marks the parcel
 * done, adds unknown parcels under a consignee, and refreshes the counters and the grouped list.
 * Operations go through HandleOperation and DoOperation in the same way. Subclasses supply the
 * end, parcel, operation, counter and back behaviour through the abstract members.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using LANTATRA.Entity;
using LANTATRA.Legacy;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.Model;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.Repository;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.Dock.ralrovik;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.UI;

namespace LANTATRA.Mobile.Core.ViewModels
{
    /// <summary>
    /// Abstract parent that both nested mode view models reach through ParentVM, so every list,
    /// counter and command reads the same Consignees snapshot held here.
    /// </summary>
    public abstract class BaseParcelListViewModel :
        Common.ToolbaredScaneableViewModel<
            BaseParcelListViewModel.ScanModeViewModel,
            BaseParcelListViewModel.CameraModeViewModel,
            BaseParcelListViewModel,
            ParcelListParameter>,
        IScanModeSwitchable<BaseParcelListViewModel.ScanModeViewModel, BaseParcelListViewModel.CameraModeViewModel, BaseParcelListViewModel>,
        IBaseParcelListViewModel,
        ISwipeableItem<IGenericParcel>,
        ISwipenDetailParcel,
        IBackViewModel
    {
        #region class Scanmode

        /// <summary>
        /// Builds the grouped consignee list for scan mode, optionally filtered to unfinished
        /// items, and carries each group's open or closed state across rebuilds.
        /// </summary>
        public class ScanModeViewModel : BaseScanModeViewModel<BaseParcelListViewModel>
        {
            private bool _showRemaining;
            private MvxAsyncCommand<ParcelInfo> _itemclickedcommand;

            /// <summary>
            /// create the commande associated to item click inside list
            /// </summary>
            public MvxAsyncCommand<ParcelInfo> ItemClickedCommand
            {
                get
                {
                    // Created on first read and reused afterwards, so every binding gets the same
                    // command instance.
                    return _itemclickedcommand ?? (_itemclickedcommand = new MvxAsyncCommand<ParcelInfo>(OnItemClicked));
                }
            }

            /// <summary>
            /// command executed when click on item
            /// </summary>
            public async Task OnItemClicked(IGenericParcel item)
            {
                // The reader stays paused while the detail page is open, so scans are not applied
                // to this list behind it. It resumes only once the awaited navigation returns its
                // bool result.
                this.ParentVM.PauseBarcodeReader();

                await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<ParcelInformationViewModel, ParcelInformationViewModelParameter, bool>(new ParcelInformationViewModelParameter() { ParcelInfo = item, ParentVM = this.ParentVM });

                this.ParentVM.ResumeBarcodeReader();
            }

            /// <summary>
            /// Build a new scanmode VM
            /// </summary>
            /// <param name="parentVM">the parent VM used to get the informations</param>
            public ScanModeViewModel(BaseParcelListViewModel parentVM)
                : base(parentVM) { }

            /// <summary>
            /// Holds the last collection returned by ListeClients. Its only use is to copy IsOpened
            /// flags onto the next rebuild.
            /// </summary>
            private ObservableCollection<ConsigneeWithParcel> _cachedListeClients;

            /// <summary>
            /// Rebuilt from ParentVM.Consignees on every read, so each read returns a new
            /// collection. Unfiltered, it wraps the parent's own consignee objects. Filtered, it
            /// builds copies that hold only parcels not Done. For example, a consignee with 3
            /// parcels, 1 of them done, becomes a copy with 2 parcels, and a consignee whose IsDone
            /// is true is left out.
            /// </summary>
            public ObservableCollection<ConsigneeWithParcel> ListeClients
            {
                get
                {
                    ObservableCollection<ConsigneeWithParcel> ret = null;

                    if (!this.ShowRemaining)
                        ret = new ObservableCollection<ConsigneeWithParcel>(this.ParentVM.Consignees);
                    else
                    {
                        ret = new ObservableCollection<ConsigneeWithParcel>();
                        foreach (var consignee in ParentVM.Consignees)
                        {
                            if (!consignee.IsDone)
                            {
                                var filtered = new ConsigneeWithParcel(consignee, consignee.Parcels.Where(a => !a.Done));
                                filtered.ShowRemaining(this.ShowRemaining);
                                ret.Add(filtered);
                            }
                        }
                    }

                    // Groups are matched by ConsigneeId. A group with no match in the previous
                    // list starts closed. In unfiltered mode this writes IsOpened on the parent's
                    // shared objects.
                    if (_cachedListeClients != null)
                        foreach (var consignee in ret)
                        {
                            var target = _cachedListeClients.FirstOrDefault(c => c.ConsigneeId == consignee.ConsigneeId);
                            consignee.IsOpened = target != null && target.IsOpened;
                        }

                    // Replaced on every read, so open state follows whichever collection was
                    // handed out last.
                    _cachedListeClients = ret;

                    return ret;
                }
            }

            /// <summary>
            /// Remaining applied actions label
            /// </summary>
            public string RemainingLbl => TraductionHelper.TranslateOrDefault("REMAINING_LBL", "Remaining");

            /// <summary>
            /// Should parcels with pending actions displayed
            /// </summary>
            public bool ShowRemaining
            {
                get { return _showRemaining; }
                set
                {
                    // The list and counter are refreshed here because Compteur switches format on
                    // ShowRemaining.
                    SetProperty(ref _showRemaining, value);
                    RaisePropertyChanged(() => ListeClients);
                    ParentVM.UpdateCompteur();
                }
            }

            /// <summary>
            /// Get the data to be displayed (overridability)
            /// </summary>
            /// <returns>The data to be displayed</returns>
            public List<Object> GetData
            {
                get
                {
                    // Reads ListeClients, so each call also rebuilds the list and replaces the
                    // open-state cache.
                    return ListeClients.Cast<Object>().ToList();
                }
            }
        }

        #endregion

        #region class Camera mode

        /// <summary>
        /// Camera-mode counterpart that exposes item navigation and a count of operation items
        /// still to do.
        /// </summary>
        public class CameraModeViewModel : BaseCameraModeViewModel<BaseParcelListViewModel>
        {
            private MvxAsyncCommand<ParcelInfo> _itemclickedcommand;

            public CameraModeViewModel(BaseParcelListViewModel parentVM)
                : base(parentVM) { }

            /// <summary>
            /// create the commande associated to item click inside list
            /// </summary>
            public MvxAsyncCommand<ParcelInfo> ItemClickedCommand
            {
                get
                {
                    return _itemclickedcommand ?? (_itemclickedcommand = new MvxAsyncCommand<ParcelInfo>(OnItemClicked));
                }
            }

            /// <summary>
            /// command executed when click on item
            /// </summary>
            public async Task OnItemClicked(ParcelInfo item)
            {
                // Unlike scan mode, no reader pause happens here, and navigation waits for no
                // result.
                await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<ParcelInformationViewModel, ParcelInformationViewModelParameter>(new ParcelInformationViewModelParameter() { ParcelInfo = item, ParentVM = this.ParentVM });
            }

            private int _OpByQte
            {
                get
                {
                    // Recomputed on each read by counting, across all consignees, the parcels that
                    // are operations and not yet done.
                    return ParentVM.Consignees.Sum(x => x.Parcels.Count(y => y.IsOperation && !y.Done));
                }
            }

            public string OpByQte => $"{TraductionHelper.TranslateOrDefault("OPERATION_QTY")} => {_OpByQte}";

            /// <summary>
            /// Hidden when no pending operation items remain.
            /// </summary>
            public MvxVisibility OpByQteVisibility => _OpByQte <= 0 ? MvxVisibility.Collapsed : MvxVisibility.Visible;

        }

        #endregion

        #region Fields

        protected readonly IMvxNavigationService _navigationService;

        private ScanModeViewModel _scanmodevm;

        private CameraModeViewModel _cameramodevm;

        public override CameraModeViewModel CameraModeVM
        {
            get
            {
                // Created lazily with this instance as parent and reused afterwards.
                return _cameramodevm ?? (_cameramodevm = new CameraModeViewModel(this));
            }
        }

        public override ScanModeViewModel ScanModeVM
        {
            get
            {
                // Created lazily with this instance as parent and reused afterwards.
                return _scanmodevm ?? (_scanmodevm = new ScanModeViewModel(this));
            }
        }

        #endregion

        #region Command

        private MvxAsyncCommand _EndCommand;
        public MvxAsyncCommand EndCommand
        {
            get
            {
                // CanPerfomEnd is passed as the command's can-execute check, and DoEnd supplies
                // the action.
                return _EndCommand ?? (_EndCommand = new MvxAsyncCommand(DoEnd, CanPerfomEnd));
            }
        }

        #endregion COmmand

        #region events

        public delegate void ListParcelLoadedEvent(ObservableCollection<ConsigneeWithParcel> items);
        public event ListParcelLoadedEvent parcelLoaded;

        protected virtual void OnListParcelLoaded(ObservableCollection<ConsigneeWithParcel> items)
        {
            // Does nothing when no handler is subscribed.
            parcelLoaded?.Invoke(items);
        }

        #endregion

        #region abstract methods

        public abstract Task<Boolean> DoEnd();
        /// <summary>
        /// HandleParcel reads SUCCESS, FAILURE, NeedMoreCAB, AlreadyScanned and ReturnedParcel from
        /// this result. A null result only triggers the final list refresh. bManual receives
        /// HandleParcel's force flag.
        /// </summary>
        internal abstract Task<OnDockParcelActionResult> DoParcel(string readerData, long? key, bool bManual);

        internal abstract Task<PostResult> DoOperation(OperationInfo operation, bool bManual);
        protected abstract Boolean CanPerfomEnd();

        public abstract String EndBtnLabel { get; }

        /// <summary>
        /// Returning false makes GetCounter discard these outputs and sum the consignee counters
        /// instead.
        /// </summary>
        public abstract bool GetCounterImpl(out int todo, out int done, out int total, bool bForce);

        public abstract Task<Boolean> OnBackAsync();

        #endregion

        #region methods

        /// <summary>
        /// Navigation is started without awaiting it, so the returned task is already complete
        /// before the detail page finishes.
        /// </summary>
        public Task OnItemClicked(IGenericParcel item)
        {
            _navigationService.Navigate<ParcelInformationViewModel, ParcelInformationViewModelParameter>(new ParcelInformationViewModelParameter()
            {
                ParcelInfo = item,
                ParentVM = this
            });

            return Task.CompletedTask;
        }
 
        #endregion

        #region Properties

        public ParcelListParameter Parameter
        {
            get { return base.Parameter; }
        }

        /// <summary>
        /// A list built from Parameter.Consignees values that shares its elements with the
        /// dictionary. It is rebuilt whenever the dictionary may have gained a consignee.
        /// </summary>
        protected List<ConsigneeWithParcel> Consignees { get; set; }

        /// <summary>
        /// Colis reçus à l'instant
        /// </summary>
        public ObservableCollection<IGenericParcel> LastScannedParcel { get; set; } = new ObservableCollection<IGenericParcel>();

        #endregion

        #region Init

        /// <summary>
        /// Clears the shared dock context's queued parcel events and reserves, then resets barcode
        /// parsing, so that nothing from an earlier load is carried over.
        /// </summary>
        public override Task Initialize()
        {
            // on a un nouveau chargement donc en profite pour nettoyer les évènements queue
            WSContextDock.Instance.CurrentParcelEvents.Clear();
            WSContextDock.Instance.CurrentReserves.Clear();

            // reset barcode parser
            WSContextDock.Instance.ResetBarcodeParseKey();

            // Must be set before GetCounter, which sums over Consignees.
            this.Consignees = Parameter.Consignees.Values.ToList();
            // bForce is true only here, at initial load. UpdateCompteur passes false.
            this.GetCounter(out Todo, out Done, out Total, true);
            return base.Initialize();
        }

        #endregion constructor

        #region Constructor
        /// <summary>
        /// Build the new base parcel list VM with proper navigation service
        /// </summary>
        /// <param name="navigationService">Navigation service</param>
        /// <param name="drawableHelper">Drawable helper</param>
        protected BaseParcelListViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper)
            : base(drawableHelper)
        {
            _navigationService = navigationService;
        }

        #endregion

        #region Compteurs

        /// <summary>
        /// These three fields are filled through out parameters by GetCounter and read by Compteur.
        /// </summary>
        private int Todo;
        private int Done;
        private int Total;

        /// <summary>
        /// Evaluated on each read, so callers must raise a change for it to refresh.
        /// </summary>
        public MvxVisibility PerfomEndVisibility => CanPerfomEnd() ? MvxVisibility.Visible : MvxVisibility.Collapsed;

        /// <summary>
        /// Recomputes the counter fields, then notifies Compteur. Views bound to anomaly values are
        /// not notified here.
        /// </summary>
        public void UpdateCompteur()
        {
            GetCounter(out Todo, out Done, out Total, false);
            RaisePropertyChanged(() => this.Compteur);
        }

        public String Compteur
        {
            get
            {
                // Remaining or camera mode shows only the to-do count. Otherwise it shows done
                // over total, so Done 4 and Total 10 gives "4/10".
                if (this.ScanModeVM.ShowRemaining || UseCamera)
                {
                    return string.Format("{0}", Todo);
                }
                return string.Format("{0}/{1}", Done, Total);
            }
        }

        public MvxVisibility CptrAnomalyVisibility => _CptrAnomaly <= 0 ? MvxVisibility.Collapsed : MvxVisibility.Visible;

        public bool GetCounter(out int todo, out int done, out int total, bool bForce)
        {
            var countersRead = GetCounterImpl(out todo, out done, out total, bForce);
            if (countersRead)
            {
                var qTodo = Consignees.Sum(c => c.NbOpByQtyTodo);
                var qDone = Consignees.Sum(c => c.NbOpByQtyDone);

                todo += qTodo;
                done += qDone;
                total += (qTodo + qDone);
            }
            else
            {
                total = Consignees.Sum(c => c.Total);
                todo = Consignees.Sum(c => c.Todo);
                done = Consignees.Sum(c => c.Done);
            }

            return countersRead;
        }

        public String CptrAnomaly
        {
            get
            {
                return string.Format("({0})", _CptrAnomaly);
            }
        }

        private int _CptrAnomaly
        {
            get
            {
                // Recounted on each read across all parcels of all consignees.
                return Consignees.Sum(c => c.Parcels.Count(p => p.HasAnomaly));
            }
        }

        #endregion

        #region Gestion des scans

        public override async Task<ScanResult> OnAnalysedBarCode(string barcode, EntityCABConfiguration.CAB_TYPE cabType)
        {
            #region recuperation du parcelinfo associé
            //to find the associated parcel if available
            IGenericParcel parcelInfo = Consignees.SelectMany(consi => consi.Parcels).FirstOrDefault(parcel => parcel.barcode.Trim() == barcode.Trim());

            await HandleParcel(barcode, null, parcelInfo);
            #endregion

            // The base handler runs only after the parcel has been processed, and the scan result
            // is Silent whatever the outcome.
            await base.OnAnalysedBarCode(barcode, cabType);

            return ScanResult.Silent;
        }

        /// <summary>
        /// Envoyer le colis ou l'opération à traiter => on doit rafraichir nos tableaux de bords
        /// </summary>
        public async Task<PostResult> HandleOperation(IGenericParcel operation, bool bManual)
        {
            // The `as` cast passes null to DoOperation when the item is not an OperationInfo.
            PostResult result = await DoOperation(operation as OperationInfo, bManual);
            if (result == PostResult.SUCCESS)
            {
                // The item is marked done only on SUCCESS, but the list below is refreshed for any
                // result.
                if (operation != null)
                {
                    operation.SetDone();
                }

                UpdateCompteur();
            }

            ScanModeVM.RaisePropertyChanged(() => ScanModeVM.ListeClients);

            return result;
        }

        /// <summary>
        /// Envoyer le colis ou l'opération à traiter => on doit rafraichir nos tableaux de bords
        /// </summary>
        public async Task HandleParcel(string barcode, long? key, IGenericParcel parcelInfo, bool force = false)
        {
            // Forcing applies only to a ParcelInfo. Without a swipe configuration for its product,
            // two confirmations are required, and refusing either one returns before DoParcel, so
            // no list refresh happens.
            if (force && parcelInfo is ParcelInfo p)
            {
                var result = true;
                if (!AssistantParcelConfig.HasConfigSwipe(p.soldProductId, p.Product))
                {
                    result = await UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("SWIPE_FORCE_1"));
                    if (result)
                    {
                        result = await UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("SWIPE_FORCE_2"));
                    }
                }

                if (!result)
                {
                    return;
                }
            }

            var opr = await DoParcel(barcode, key, force);
            if (opr != null && opr.SUCCESS)
            {
                // lu par un autre code barre (le second d'un colis) : le colis rendu est peut-être déjà dans la liste
                if (parcelInfo == null && opr.ReturnedParcel != null)
                    parcelInfo = Consignees.SelectMany(c => c.Parcels).FirstOrDefault(p => p.barcode == opr.ReturnedParcel.barcode);
                // If the parcel is still not in the list, it is added, using the returned parcel
                // or else a placeholder under the "surprise" consignee.
                if (parcelInfo == null)
                {
                    var newParcel = opr.ReturnedParcel;
                    if (newParcel == null)
                        newParcel = new ParcelInfo()
                        {
                            barcode = barcode,
                            parcelNo = barcode,
                            consignee = new ObjectRefNamed()
                            {
                                id = "surprise",
                                name = TraductionHelper.TranslateOrDefault("ADDITIONAL_CONSIGNEES", "Additional consignees")
                            }
                        };

                    // Empty names and ids are filled in so the parcel can be grouped. The id falls
                    // back to the name, so unnamed and unidentified consignees share one group.
                    if (string.IsNullOrEmpty(newParcel.consignee.name))
                    {
                        newParcel.consignee.name = TraductionHelper.TranslateOrDefault("ADDITIONAL_CONSIGNEES", "Additional consignees");
                    }

                    if (string.IsNullOrEmpty(newParcel.consignee.id))
                    {
                        newParcel.consignee.id = newParcel.consignee.name;
                    }

                    if (string.IsNullOrEmpty(newParcel.arrPlatformId))
                    {
                        newParcel.arrPlatformId = TraductionHelper.TranslateOrDefault("ADDITIONAL_CONSIGNEES", "Additional consignees");
                    }

                    // A new consignee is added to the shared dictionary, and the snapshot is
                    // rebuilt so counters and lists include it.
                    if (!Parameter.Consignees.ContainsKey(newParcel.consignee.id))
                    {
                        Parameter.Consignees[newParcel.consignee.id] = new ConsigneeWithParcel(newParcel.consignee.id, newParcel.consignee.name);
                        this.Consignees = Parameter.Consignees.Values.ToList();
                    }

                    Parameter.Consignees[newParcel.consignee.id].Parcels.Add(newParcel);
                    parcelInfo = newParcel;
                }

                parcelInfo.SetDone();
                // A new one-item collection is assigned so bindings see the change through the
                // raised notification.
                LastScannedParcel = new ObservableCollection<IGenericParcel>(new IGenericParcel[] { parcelInfo });
                this.RaisePropertyChanged(() => LastScannedParcel);

                UpdateCompteur();
            }
            else if (opr != null)
            {
                if (opr.FAILURE && opr.NeedMoreCAB)
                {
                    // Records that another barcode is needed to identify the parcel.
                    NeedMoreCab = true;
                }

                // An already-scanned parcel is shown again as the last scan only when it was found
                // in the list.
                if (opr.FAILURE && opr.AlreadyScanned && parcelInfo != null)
                {
                    LastScannedParcel = new ObservableCollection<IGenericParcel>(new IGenericParcel[] { parcelInfo });
                    this.RaisePropertyChanged(() => LastScannedParcel);
                }
            }

            // Refresh consignee regardless of the outcome => anomalies can add new parcels
            this.Consignees = Parameter.Consignees.Values.ToList();
            // Forces a rebuild of the grouped list through its getter.
            ScanModeVM.RaisePropertyChanged(() => ScanModeVM.ListeClients);
        }

        #endregion

        #region Swipe handling

        /// <summary>
        /// Swiping right has no effect.
        /// </summary>
        public void OnItemSwipedRight(IGenericParcel item)
        {
        }

        public void OnItemSwipedLeft(IGenericParcel item)
        {
            SwipeForAnomaly(item);
        }

        /// <summary>
        /// Only done items open the anomaly page. Counters, the anomaly count and its visibility,
        /// and the list refresh only when the page returns true.
        /// </summary>
        public virtual async void SwipeForAnomaly(IGenericParcel item)
        {
            if (item.Done)
            {
                var res = await _navigationService.Navigate<AnomalyLoadViewModel, AnomalyParameter, bool>(new AnomalyParameter() { Item = item });
                if (res)
                {
                    UpdateCompteur();

                    this.RaisePropertyChanged(() => CptrAnomaly);
                    this.RaisePropertyChanged(() => CptrAnomalyVisibility);

                    ScanModeVM.RaisePropertyChanged(() => ScanModeVM.ListeClients);
                }
            }
        }

        #endregion
    }
}
