/*
 * Runs the delivery side of a trip-point stop. It groups the current trip point's DC operations,
 * their parcels and parcels added on site into per-consignee lists. It then handles scans,
 * quantity operations, anomaly swipes and a bulk force of everything still open. All state is read
 * from and written to the shared WSContextOBC.Instance, which holds the current trip point,
 * mission and parcel, and the overrides plug these delivery rules into
 * BaseDeliveryPickupViewModel. A location is read before each batch of writes so that the saved
 * records carry coordinates.
 */
using Acr.UserDialogs;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.Model;
using LANTATRA.Mobile.Core.Resources.values;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Mobile.Core.ViewModels.OperationbyQtt;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Milerix;
using Milerix.Interface;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels
{
	public class DeliveryViewModel : BaseDeliveryPickupViewModel
	{
		public DeliveryViewModel(
			IMvxNavigationService navigationService,
			IDrawableHelper drawableHelper
			) : base(navigationService, drawableHelper)
		{ }

		/// <summary>
		/// Built on first read and cached in _toolbarVM, so later changes to the trip point's name
		/// or city do not reach the toolbar; it uses the delivery logo on the customer colour.
		/// </summary>
		public override IToolbarViewModel ToolbarVM => _toolbarVM ??= new ToolbarViewModel()
		{
			ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Delivery),
			LogoBackgroundColor = MvxCompatColor.ParseHexString(ColorRessource.MilkRunCustomerColor),
			Title1 = WSContextOBC.Instance.CurrentTripPoint.pointName,
			Title2 = WSContextOBC.Instance.CurrentTripPoint.pointCity,
		};

		public override Task Initialize()
		{
			// Each DC operation adds either its parcels, under the group that GetConsignee returns
			// for the first parcel's consigneeName, or, as a quantity operation without parcels,
			// itself under an empty name. Operations with neither are left out; for example, an
			// operation with three parcels for consignee X adds three items to X.
			var consignees = new List<ConsigneeWithParcel>();
			foreach (var operation in WSContextOBC.Instance.CurrentTripPoint.DCOperations())
			{
				var parcelsForOperation = operation.GetParcels();
				if (parcelsForOperation.Any())
				{
					var cwp = GetConsignee(consignees, operation, parcelsForOperation.First().consigneeName);
					foreach (var parcel in parcelsForOperation) cwp.Parcels.Add(parcel);
				}
				else if (operation.IsQuantityOperation)
				{
					var cwp = GetConsignee(consignees, operation, "");
					cwp.Parcels.Add(operation);
				}
			}
			// Parcels added on site are grouped by OperationXaccountId; when no group has that id,
			// a new one uses the id as both id and display name.
			foreach (var addedparcel in WSContextOBC.Instance.CurrentTripPoint.AddedDcParcel)
			{
				var consignee = consignees.FirstOrDefault(p => p.ConsigneeId == addedparcel.OperationXaccountId);
				if (consignee == null)
				{
					consignee = new ConsigneeWithParcel
					{
						ConsigneeId = addedparcel.OperationXaccountId,
						ConsigneeName = addedparcel.OperationXaccountId
					};
					consignees.Add(consignee);
				}

				consignee.Parcels.Add(addedparcel);
			}
			// The list is assigned before base.Initialize runs, so it is in place when the base
			// continues.
			Consignees = consignees;
			return base.Initialize();

		}

		public override bool CanPerfomForce()
		{
			return WSContextOBC.Instance.CurrentTripPoint.ForceAllAllowed(WSContextOBC.Instance.CurrentTripPoint.DCOperations());
		}

		public override async Task<bool> DoForceAll()
		{


			// Precheck over every DC parcel: one non-null, undone parcel whose cash is not done
			// aborts with an alert and false, before any prompt or write.
			foreach (var item in WSContextOBC.Instance.CurrentTripPoint.DCParcels())
			{
				if (item != null && !item.Done && !WSContextOBC.Instance.CurrentTripPoint.IsCashDoneForParcel(item))
				{
					await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MILKRUN_DO_CASH"));
					return false;
				}
			}
			// When the user declines, nothing is written, yet the notifications below still run
			// and true is returned.
			if (await UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("MILKRUN_DC_FORCE_ALL")))
			{

				// One location reading is shared by all records written in this pass.
				Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude);
				// Every write below sits between SetTransaction(true) and SetTransaction(false).
				WSContextOBC.Instance.CurrentMission.SetTransaction(true);

				// Only quantity operations not yet done are completed; the pass is skipped when
				// pointOperations is null.
				if (WSContextOBC.Instance.CurrentTripPoint.pointOperations != null)
				{
					foreach (var operation in WSContextOBC.Instance.CurrentTripPoint.DCOperations())
					{
						if (operation.IsQuantityOperation && !operation.IsQuantityDone)
						{
							operation.QuantityOperationDone(latitude, longitude);
							operation.SetDone();
						}
					}
				}

				foreach (var item in WSContextOBC.Instance.CurrentTripPoint.DCParcels())
				{
					if (item != null && !item.Done)
					{
						// The forced flag is set on the parcel before SaveConstatLivraison is
						// called with force true.
						item.IsForcedDC = true;
#pragma warning disable CS8604 // Existence possible d'un argument de référence null.
						ParcelConstat.SaveConstatLivraison(item, true, latitude, longitude);
#pragma warning restore CS8604 // Existence possible d'un argument de référence null.
					}
				}
				WSContextOBC.Instance.CurrentMission.SetTransaction(false);
			}
			// Counters, to-do list and client list are re-raised so bound views show the new
			// states.
			RaisePropertyChanged(nameof(Compteur));
			RaisePropertyChanged(nameof(Todo));
			ScanModeVM.RaisePropertyChanged(nameof(ScanModeVM.ListeClients));
			return true;
		}

		protected override async Task<bool?> ProcessCurrentOperation(Operation operation, bool bManual)
		{
			// Opens the delivery quantity screen for the operation with the stop's grouping, name
			// and city; that screen's bool? result is passed back unchanged.
			return await _navigationService.Navigate<DeliveryOperationbyQttViewModel, OperationbyQttParameter, bool?>(
								new OperationbyQttParameter
								{
									OperationByQttMilkRun = operation,
									Brand = WSContextOBC.Instance.CurrentTripPoint.TripPointRegroup,
									Name = WSContextOBC.Instance.CurrentTripPoint.pointName,
									City = WSContextOBC.Instance.CurrentTripPoint.pointCity,
									Manual = bManual,
								});
		}
		protected override async Task<bool> ProcessCurrentColis(bool bForce = false)
		{

			// Steps run in order: site check, force test, cash check, then writes; any of the
			// first three returns false before anything is saved.
			Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude);
			var colis = WSContextOBC.Instance.CurrentParcel as iParcel;
			// A parcel not among this stop's DC parcels is rejected as wrong site.
			if (!WSContextOBC.Instance.CurrentTripPoint.HasDCParcel(colis.parcelKey.Value))
			{
				ConfirmationHelper.Instance.PlayKO();
				await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MILKRUN_WRONG_SITE"));
				return false;
			}

			// TestForce is consulted only for parcels not yet done; a done parcel still faces the
			// cash check, then goes straight to the OK sound.
			if (!colis.Done && !await TestForce(bForce, colis))
			{
				return false;
			}
			if (!WSContextOBC.Instance.CurrentTripPoint.IsCashDoneForParcel(colis))
			{
				ConfirmationHelper.Instance.PlayKO();
				await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MILKRUN_DO_CASH"));
				return false;
			}

			if (!colis.Done)
			{
				colis.IsReadDC = true;
				ParcelConstat.SaveConstatLivraison(colis, bForce,
						latitude, longitude);
				// The container's own record is already saved at this point; a true
				// isContainerCheckAtEnd then stops with a scan-all alert before the children,
				// while null or false lets every non-null child be marked read and saved with the
				// same force flag and location.
				if (colis is Parcel parcel && parcel.IsRealContainer())
				{
					if (parcel.isContainerCheckAtEnd != null)
					{
						if (parcel.isContainerCheckAtEnd == true)
						{
							ConfirmationHelper.Instance.PlayKO();
							await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MILKRUN_SCAN_ALL"));
							return false;
						}
					}
					foreach (var childParcel in parcel.containerParcels)
					{
						if (childParcel != null)
						{
							childParcel.IsReadDC = true;
							ParcelConstat.SaveConstatLivraison(childParcel,
								bForce, latitude, longitude);
						}
					}

				}
			}
			ConfirmationHelper.Instance.PlayOK();
			return true;

		}

		/// <summary>
		/// Records an unknown barcode as an added DC parcel for the given trade parties at the
		/// current location, and returns true in every case; these added parcels are what
		/// Initialize groups by account id.
		/// </summary>
		public override bool DoNewParcel(string barcode, TradeParties tp)
		{
			Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude);
			WSContextOBC.Instance.CurrentTripPoint.AddDCParcel(barcode, tp, latitude, longitude);
			return true;
		}

		/// <summary>
		/// Only parcels open the delivery anomaly screen, and operations are ignored; once that
		/// screen closes, the last scanned parcel and client list are re-raised.
		/// </summary>
		public override async void SwipeForAnomaly(IGenericParcel item)
		{
			if (!item.IsOperation)
			{
				await _navigationService.Navigate<AnomalyDeliveryViewModel, AnomalyParameter>(
							new AnomalyParameter
							{
								Item = item
							});
				RaisePropertyChanged(nameof(LastScannedParcel));
				ScanModeVM.RaisePropertyChanged(nameof(ScanModeVM.ListeClients));
			}
		}
	}
}
