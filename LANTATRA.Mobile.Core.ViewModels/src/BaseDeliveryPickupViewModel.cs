/*
 * Drives a stop screen where scanned parcels of the current trip are processed and counted per
 * consignee. A scanned barcode is looked up in the shared trip context and stored as its current
 * parcel. Subclass hooks then process it, it is marked done or flagged, and bound counters and
 * lists are refreshed by name. An unknown barcode can be added to the trip after confirmation and
 * a trade-party choice. Two nested child view models for list scanning and camera scanning read
 * the parent's Consignees, which subclasses must fill before any counter or list is read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using LANTATRA.Entity;
using static LANTATRA.Entity.EntityCABConfiguration;
using LANTATRA.Legacy;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.Model;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.UI;

namespace LANTATRA.Mobile.Core.ViewModels
{
	/// <summary>
	/// Subclasses supply the Consignees list and the forcing, processing, anomaly-swipe and
	/// new-parcel hooks; this base handles lookup, state changes and UI refresh.
	/// </summary>
	public abstract class BaseDeliveryPickupViewModel : ToolbaredScaneableViewModel<
		BaseDeliveryPickupViewModel.ScanModeViewModel,
		BaseDeliveryPickupViewModel.CameraModeViewModel, BaseDeliveryPickupViewModel>, IBaseDeliveryPickupViewModel
	{
		/// <summary>
		/// List-style scan mode that shows consignees with their parcels, optionally filtered to
		/// unfinished work.
		/// </summary>
		public class ScanModeViewModel : BaseScanModeViewModel<BaseDeliveryPickupViewModel>
		{
			private bool _showRemaining;
			/// <summary>
			/// Last list handed out, kept so each consignee's expanded or collapsed state survives
			/// the rebuild done on every read.
			/// </summary>
			private ObservableCollection<ConsigneeWithParcel> _cachedListeClients;

			public ScanModeViewModel(BaseDeliveryPickupViewModel parentvm) : base(parentvm)
			{
			}

			public async Task OnItemClicked(IGenericParcel item)
			{
				await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<ParcelInformationViewModel, ParcelInformationViewModelParameter>(new ParcelInformationViewModelParameter { ParcelInfo = item, ParentVM = ParentVM });

			}

			/// <summary>
			/// Builds a new collection on every get, so each ListeClients change notification
			/// yields a fresh list.
			/// </summary>
			public ObservableCollection<ConsigneeWithParcel> ListeClients
			{
				get
				{
					var result = new ObservableCollection<ConsigneeWithParcel>();
					if (ShowRemaining)
					{
						// Remaining mode builds new consignee copies holding only parcels not yet
						// done, and skips consignees that are already done.
						foreach (var consignee in ParentVM.Consignees.Where(c => !c.IsDone))
						{
							var newConsignee = new ConsigneeWithParcel(consignee.ConsigneeId, consignee.ConsigneeName, consignee.Parcels.Where(a => !a.Done));
							newConsignee.ShowRemaining(ShowRemaining);
							result.Add(newConsignee);
						}
					}
					else
					{
						// The full view reuses the parent's consignee instances rather than
						// copying them.
						result = new ObservableCollection<ConsigneeWithParcel>(ParentVM.Consignees);
					}

					// IsOpened is matched by ConsigneeId against the previous list; a consignee
					// absent from it is collapsed, and on the first read IsOpened is left as set.
					if (_cachedListeClients != null)
					{
						foreach (var consignee in result)
						{
							var cached = _cachedListeClients.FirstOrDefault(c => c.ConsigneeId == consignee.ConsigneeId);
							consignee.IsOpened = cached != null && cached.IsOpened;
						}
					}

					_cachedListeClients = result;
					return result;
				}
			}

			public string RemainingLbl => TraductionHelper.TranslateOrDefault("REMAINING_LBL", "Remaining");

			public bool ShowRemaining
			{
				get => _showRemaining;
				set
				{
					// Switching mode rebuilds the list and changes the parent's counter format, so
					// both are notified.
					SetProperty(ref _showRemaining, value);
					RaisePropertyChanged("ListeClients");
					ParentVM.RaisePropertyChanged("Compteur");
				}
			}

			public string Brand => WSContextOBC.Instance.CurrentTripPoint.TripPointRegroup;

			public string Name => WSContextOBC.Instance.CurrentTripPoint.pointName;
			public string City => WSContextOBC.Instance.CurrentTripPoint.pointCity;

			public string NbPackage
			{
				get
				{
					return ParentVM.Compteur;
				}
			}
		}

		/// <summary>
		/// Camera scan mode; its item click does nothing and it adds a count of operations still to
		/// do.
		/// </summary>
		public class CameraModeViewModel :
			BaseCameraModeViewModel<BaseDeliveryPickupViewModel>
		{
			public CameraModeViewModel(BaseDeliveryPickupViewModel parentvm) : base(parentvm)
			{
			}

			private MvxAsyncCommand<iParcel> _itemclickedcommand;

			public MvxAsyncCommand<iParcel> ItemClickedCommand => _itemclickedcommand ?? (_itemclickedcommand = new MvxAsyncCommand<iParcel>(OnItemClicked));

			public Task OnItemClicked(iParcel item)
			{
				return Task.CompletedTask;
			}
			/// <summary>
			/// Counts unfinished entries flagged as operations across all consignees.
			/// </summary>
			int _OpByQte
			{
				get
				{
					return ParentVM.Consignees.Sum(x => x.Parcels.Count(y => y.IsOperation && !y.Done));
				}
			}
			public string OpByQte
			{
				get
				{
					// For a count of 1 this gives "1 operation by quantity" and for 3 gives "3
					// operations by quantity"; a count of 0 also hides the label.
					string plural = _OpByQte > 1 ? "s" : string.Empty;
					return $"{_OpByQte} operation{plural} by quantity";
				}
			}
			public MvxVisibility OpByQteVisibility => _OpByQte > 0 ? MvxVisibility.Visible : MvxVisibility.Hidden;
		}

		private ScanModeViewModel _scanmodevm;

		public override ScanModeViewModel ScanModeVM => _scanmodevm ?? (_scanmodevm = new ScanModeViewModel(this));

		private CameraModeViewModel _cameramodevm;

		public override CameraModeViewModel CameraModeVM => _cameramodevm ?? (_cameramodevm = new CameraModeViewModel(this));

		protected IMvxNavigationService _navigationService;

		protected List<ConsigneeWithParcel> Consignees { get; set; }

		/// <summary>
		/// Finds the consignee whose ConsigneeId equals op.tpaId, or creates one and appends it to
		/// the given list. consigneeName is used only when a new consignee is created.
		/// </summary>
		protected static ConsigneeWithParcel GetConsignee(List<ConsigneeWithParcel> consignees, Operation op, string consigneeName)
		{
			var result = consignees.FirstOrDefault(p => p.ConsigneeId == op.tpaId);
			if (result == null)
			{
				result = new ConsigneeWithParcel { ConsigneeId = op.tpaId, ConsigneeName = consigneeName };
				consignees.Add(result);
			}
			return result;
		}

		public int Total => Consignees.Sum(c => c.Total);
		public int Todo => Consignees.Sum(c => c.Todo);
		public int Done => Consignees.Sum(c => c.Done);

		public string Compteur
		{
			get
			{
				if (ScanModeVM.ShowRemaining || UseCamera)
					return $"{Todo}";
				return $"{Done}/{Total}";
			}
		}

		public MvxVisibility CptrAnomalyVisibility => _CptrAnomaly > 0 ? MvxVisibility.Visible : MvxVisibility.Hidden;
		public string CptrAnomaly => $"({_CptrAnomaly})";

		/// <summary>
		/// Number of parcels flagged with an anomaly, displayed in parentheses as "(2)" and hidden
		/// when zero.
		/// </summary>
		int _CptrAnomaly
		{
			get
			{
				return Consignees.Sum(c => c.Parcels.Count(p => p.HasAnomaly));
			}
		}

		public MvxVisibility PerfomForceVisibility => CanPerfomForce() ? MvxVisibility.Visible : MvxVisibility.Hidden;
		private MvxAsyncCommand _ForceCommand;

		/// <summary>
		/// Created lazily; its can-execute check is the same CanPerfomForce that drives the
		/// button's visibility.
		/// </summary>
		public MvxAsyncCommand ForceCommand => _ForceCommand ?? (_ForceCommand = new MvxAsyncCommand(DoForceAll, CanPerfomForce));

		public abstract bool CanPerfomForce();
		public abstract Task<bool> DoForceAll();

		public string ForceBtnLabel => TraductionHelper.TranslateOrDefault("MILKRUN_DC_FORCE_ALL_BTN");

		public ObservableCollection<iParcel> LastScannedParcel { get; set; } = new ObservableCollection<iParcel>();

		public Task OnItemClicked(IGenericParcel item)
		{
			return Task.CompletedTask;
		}

		protected BaseDeliveryPickupViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper) : base(drawableHelper)
		{
			_navigationService = navigationService;
		}

		public abstract void SwipeForAnomaly(IGenericParcel item);

		/// <summary>
		/// Returns true without any dialog unless forcing is requested and the parcel has no swipe
		/// configuration. In that case both confirmations must be accepted; a refusal of either
		/// returns false and plays the KO sound.
		/// </summary>
		protected static async Task<bool> TestForce(bool bForce, iParcel colis)
		{
			bool bIsForcing = true;
			if (bForce && !AssistantParcelConfig.HasConfigSwipe(colis.OperationXaccountId, colis.sprId))
			{
				bIsForcing = await UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("SWIPE_FORCE_1"));
				if (bIsForcing)
					bIsForcing = await UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("SWIPE_FORCE_2"));
			}
			if (!bIsForcing)
				ConfirmationHelper.Instance.PlayKO();
			return bIsForcing;
		}

		protected abstract Task<bool> ProcessCurrentColis(bool bForce);

		protected abstract Task<bool?> ProcessCurrentOperation(Operation operation, bool bManual);

		/// <summary>
		/// A null result from ProcessCurrentOperation leaves the entry unchanged, true marks it
		/// done and false flags an anomaly. The result is SUCCESS in every case. An item that is
		/// not an Operation reaches the hook as null because of the as cast.
		/// </summary>
		public async Task<PostResult> HandleOperation(IGenericParcel operation, bool bManual)
		{
			var succesOperation = await ProcessCurrentOperation(operation as Operation, bManual);
			if (succesOperation.HasValue)
			{
				if (succesOperation.Value)
					operation.SetDone();
				else
					operation.SetHasAnomaly();
			}
			RaisePropertyChanged("Compteur");
			ScanModeVM.RaisePropertyChanged("ListeClients");
			return PostResult.SUCCESS;
		}

		/// <summary>
		/// Marks the parcel done only when it is found and ProcessCurrentColis succeeds. A found
		/// parcel becomes the last scanned one even when processing fails.
		/// </summary>
		public async Task HandleParcel(string barcode, long? key, IGenericParcel parcelInfo, bool force = false)
		{
			WSContextOBC.Instance.CurrentParcel = WSContextOBC.Instance.CurrentTrip.FindParcel(barcode);
			bool bCurrentParcelOk = WSContextOBC.Instance.CurrentParcel != null;
			if (bCurrentParcelOk)
				bCurrentParcelOk = await ProcessCurrentColis(force);
			if (bCurrentParcelOk)
				WSContextOBC.Instance.CurrentParcel.SetDone();
			if (WSContextOBC.Instance.CurrentParcel != null)
				LastScannedParcel = new ObservableCollection<iParcel>(new[] { (iParcel)WSContextOBC.Instance.CurrentParcel });
			RaisePropertyChanged("LastScannedParcel");
			RaisePropertyChanged("Compteur");
			RaisePropertyChanged("Todo");
			ScanModeVM.RaisePropertyChanged("ListeClients");
		}

		public override async Task<ScanResult> OnAnalysedBarCode(string barcode, CAB_TYPE cabType)
		{
			// The current parcel is set before the null check, so subclass hooks read this scan's
			// parcel, or null.
			WSContextOBC.Instance.CurrentParcel = WSContextOBC.Instance.CurrentTrip.FindParcel(barcode);
			if (WSContextOBC.Instance.CurrentParcel == null)
			{
				var addToTrip = await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("MILKRUN_CH_PARCEL_ADD", "Colis non prévu dans le voyage, voulez-vous l’ajouter ?"));
				if (!addToTrip)
					return ScanResult.Silent;

				TradeParties tp = null;
				// Exactly one trade party on the stop is used directly; otherwise the user picks
				// from a list, and a null result from that screen ends the scan silently.
				if (WSContextOBC.Instance.CurrentTripPoint.tradeParties != null
					&& WSContextOBC.Instance.CurrentTripPoint.tradeParties.Length == 1)
				{
					tp = WSContextOBC.Instance.CurrentTripPoint.tradeParties[0];
				}
				else
				{
					tp = await _navigationService.Navigate<TpaListViewModel, TpaListViewModelParameter, TradeParties>(new TpaListViewModelParameter());
				}

				// DoNewParcel runs only when a trade party was obtained. The parcel is marked done
				// only if CurrentParcel is non-null once DoNewParcel returns.
				if (tp != null && DoNewParcel(barcode, tp))
				{
					if (WSContextOBC.Instance.CurrentParcel != null)
					{
						WSContextOBC.Instance.CurrentParcel.SetDone();
						LastScannedParcel = new ObservableCollection<iParcel>(new[] { (iParcel)WSContextOBC.Instance.CurrentParcel });
					}
					RaisePropertyChanged("LastScannedParcel");
					RaisePropertyChanged("Compteur");
					// The list notification follows the awaited Initialize, so the list is raised
					// only after it completes.
					await Initialize();

					ScanModeVM.RaisePropertyChanged("ListeClients");
				}
				else
					return ScanResult.Silent;

				// The base scan handling runs only after the parcel was added; the OK sound and a
				// confirmation alert follow.
				await base.OnAnalysedBarCode(barcode, cabType);

				ConfirmationHelper.Instance.PlayOK();
				await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MILKRUN_CH_PARCEL_ADDED"));
				return ScanResult.Silent;
			}

			// A parcel already in the trip goes straight to HandleParcel with forcing off.
			await this.HandleParcel(barcode, null, null);
			await base.OnAnalysedBarCode(barcode, cabType);
			// Every path returns Silent, so any feedback comes from the dialogs and sounds played
			// here.
			return ScanResult.Silent;
		}

		public abstract bool DoNewParcel(string barcode, TradeParties tp);

		public virtual void OnItemSwipedRight(IGenericParcel item) { }

		/// <summary>
		/// Entries flagged as operations ignore a left swipe; only parcels reach SwipeForAnomaly.
		/// </summary>
		public virtual void OnItemSwipedLeft(IGenericParcel item)
		{
			if (item.IsOperation)
				return;
			SwipeForAnomaly(item);
		}
	}
}
