/*
 * Runs the pickup side of a trip-point stop along the same lines as the delivery screen. It groups
 * picking operations, their parcels and on-site added picking parcels into per-shipper lists, and
 * handles scans, quantity operations, anomaly swipes and a bulk force. State is shared through
 * WSContextOBC.Instance. Unlike delivery, scans and the bulk force make no cash check, the bulk
 * force asks no confirmation, and container children get no separate handling.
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
	public class PickupViewModel : BaseDeliveryPickupViewModel
	{
		public PickupViewModel(
			IMvxNavigationService navigationService,
			IDrawableHelper drawableHelper
			) : base(navigationService, drawableHelper)
		{ }

		/// <summary>
		/// Cached on first read in _toolbarVM; it shows the pickup logo on the shipper colour with
		/// the stop's name and city.
		/// </summary>
		public override IToolbarViewModel ToolbarVM => _toolbarVM ??= new ToolbarViewModel()
		{
			ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Pickup),
			LogoBackgroundColor = MvxCompatColor.ParseHexString(ColorRessource.MilkRunShipperColor),
			Title1 = WSContextOBC.Instance.CurrentTripPoint.pointName,
			Title2 = WSContextOBC.Instance.CurrentTripPoint.pointCity,
		};

		public override Task Initialize()
		{
			// Same grouping as delivery, over picking operations: parcels go to the group named
			// after the first parcel's consigneeName, and quantity operations without parcels go
			// in themselves under an empty name.
			var shippers = new List<ConsigneeWithParcel>();
			foreach (var operation in WSContextOBC.Instance.CurrentTripPoint.PickingOperations())
			{
				var parcelsForOperation = operation.GetParcels();
				if (parcelsForOperation.Any())
				{
					var cwp = GetConsignee(shippers, operation, parcelsForOperation.First().consigneeName);
					foreach (var parcel in parcelsForOperation) cwp.Parcels.Add(parcel);
				}
				else if (operation.IsQuantityOperation)
				{
					var cwp = GetConsignee(shippers, operation, "");
					cwp.Parcels.Add(operation);
				}
			}
			// On-site picking parcels join the group whose id equals their OperationXaccountId;
			// otherwise a new group uses that id as both id and name.
			foreach (var addedparcel in WSContextOBC.Instance.CurrentTripPoint.AddedPickingParcel)
			{
				var consignee = shippers.FirstOrDefault(p => p.ConsigneeId == addedparcel.OperationXaccountId);
				if (consignee == null)
				{
					consignee = new ConsigneeWithParcel
					{
						ConsigneeId = addedparcel.OperationXaccountId,
						ConsigneeName = addedparcel.OperationXaccountId
					};
					shippers.Add(consignee);
				}

				consignee.Parcels.Add(addedparcel);
			}
			Consignees = shippers;
			return base.Initialize();
		}
		public override bool CanPerfomForce()
		{
			// Force is offered according to ForceAllAllowed applied to this stop's picking
			// operations only.
			return WSContextOBC.Instance.CurrentTripPoint.ForceAllAllowed(WSContextOBC.Instance.CurrentTripPoint.PickingOperations());
		}
		/// <summary>
		/// Runs synchronously with no cash precheck and no prompt, and hands back an already
		/// completed true task.
		/// </summary>
		public override Task<bool> DoForceAll()
		{
			Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude);
			// Every write below sits between SetTransaction(true) and SetTransaction(false).
			WSContextOBC.Instance.CurrentMission.SetTransaction(true);
			// Only unfinished quantity operations are completed, and this pass is skipped when
			// pointOperations is null.
			if (WSContextOBC.Instance.CurrentTripPoint.pointOperations != null)
			{
				foreach (var operation in WSContextOBC.Instance.CurrentTripPoint.PickingOperations())
				{
					if (operation.IsQuantityOperation && !operation.IsQuantityDone)
					{
						operation.QuantityOperationDone(latitude, longitude);
						operation.SetDone();
					}
				}
			}

			foreach (var item in WSContextOBC.Instance.CurrentTripPoint.PickingParcels())
			{
				if (item != null && !item.Done)
				{
					// The forced pickup flag is set before SaveConstatEnlevement records the
					// parcel with force true.
					item.IsForcedPicking = true;
#pragma warning disable CS8604 // Existence possible d'un argument de référence null.
					ParcelConstat.SaveConstatEnlevement(item, true,
							latitude, longitude);
#pragma warning restore CS8604 // Existence possible d'un argument de référence null.
				}
			}
            WSContextOBC.Instance.CurrentMission.SetTransaction(false);
            // Counters, to-do list and client list are re-raised after the writes.
            RaisePropertyChanged(nameof(Compteur));
			RaisePropertyChanged(nameof(Todo));
			ScanModeVM.RaisePropertyChanged(nameof(ScanModeVM.ListeClients));
			return Task.FromResult(true);
		}

		protected override async Task<bool?> ProcessCurrentOperation(Operation operation, bool bManual)
		{
			// Opens the pickup quantity screen for the operation and returns its bool? result.
			return await _navigationService.Navigate<PickupOperationbyQttViewModel, OperationbyQttParameter, bool?>(
								new OperationbyQttParameter
								{
									OperationByQttMilkRun = operation,
									Brand = WSContextOBC.Instance.CurrentTripPoint.TripPointRegroup,
									Name = WSContextOBC.Instance.CurrentTripPoint.pointName,
									City = WSContextOBC.Instance.CurrentTripPoint.pointCity,
									Manual = bManual
								});

		}
		protected override async Task<bool> ProcessCurrentColis(bool bForce)
		{
			// Steps run in order: site check, then, for undone parcels only, TestForce, marking
			// read and saving.
			Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude);
			var colis = WSContextOBC.Instance.CurrentParcel as iParcel;
            // A parcel not among this stop's picking parcels is rejected as wrong site.
            if (!WSContextOBC.Instance.CurrentTripPoint.HasPickingParcel(colis.parcelKey.Value))
			{
				ConfirmationHelper.Instance.PlayKO();
				await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MILKRUN_WRONG_SITE"));
				return false;
			}

			// Parcels already done skip the force test and save and go straight to the OK sound.
			if (!colis.Done)
			{
				if (!await TestForce(bForce, colis))
				{
					return false;
				}

				colis.IsReadPicking = true;
				ParcelConstat.SaveConstatEnlevement(
						colis, bForce, latitude, longitude);
			}
			ConfirmationHelper.Instance.PlayOK();
			return true;
		}

		public override bool DoNewParcel(string barcode, TradeParties tp)
		{
			Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude);
			// Records an unknown barcode as an added picking parcel at the current location; it
			// returns true in every case.
			WSContextOBC.Instance.CurrentTripPoint.AddPickingParcel(barcode, tp, latitude, longitude);
			return true;
		}

		/// <summary>
		/// Only parcels open the pickup anomaly screen; after it closes, the last scanned parcel
		/// and client list are re-raised.
		/// </summary>
		public override async void SwipeForAnomaly(IGenericParcel item)
		{
			if (!item.IsOperation)
			{
				await _navigationService.Navigate<AnomalyPickupViewModel, AnomalyParameter>(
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
