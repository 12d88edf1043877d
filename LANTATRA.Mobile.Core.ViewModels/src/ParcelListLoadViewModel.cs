/*
 * Drives the dock screen for loading a trip's parcels, with all trip state shared through the
 * WSContextDock singleton. Counters come from the cached LastCount unless a refresh is forced.
 * Scans go to OnDockParcelAction.LoadParcel, and quantity operations open
 * LoadingOperationbyQttViewModel. Ending the load fetches fresh counters, warns when parcels
 * remain or unexpected ones were found, and calls TripEndLoading after confirmation. It can then
 * perform a trip check-out before clearing the navigation stack back to OBCMenuViewModel.
 * Web-service calls run through Task.Run inside IDialogHelper.ExecuteAsync, and a WSAbortException
 * becomes a translated alert.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using MvvmCross.Navigation;
using MvvmCross.ViewModels;

using Acr.UserDialogs;
using MvvmCross;


using LANTATRA.Legacy;
using LANTATRA.WSCalls.Dock.ralrovik;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.WSCalls.Dock;

using System.Resources;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.OnClickCommands;
using LANTATRA.Repository;
using LANTATRA.WSCalls.Common;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.ViewModels.OperationbyQtt;



namespace LANTATRA.Mobile.Core.ViewModels
{
	public class ParcelListLoadViewModel : BaseParcelListViewModel
    {
		public ParcelListLoadViewModel(
			IMvxNavigationService navigationService, IDrawableHelper drawableHelper) : base(navigationService, drawableHelper)
		{
		}





		public override bool GetCounterImpl(out int todo, out int done, out int total, bool bForce)
		{
			if (bForce || (WSContextDock.Instance.LastCount == null))
			{
				try
				{
					WSContextDock.Instance.GetTripLoadingCounters(out todo, out done, out total);
					return true;
				}
				catch
				{
					;
				}
				// Reached only after a failed call; the out parameters must still be assigned
				// before returning.
				todo = 0;
				done = 0;
				total = 0;
				return false;
			}
			else
			{
				todo = WSContextDock.Instance.LastCount.nbRemainingParcels.GetValueOrDefault();
				done = WSContextDock.Instance.LastCount.nbLoadedParcels.GetValueOrDefault();
				total = todo + done;
				return true;
			}
		}

		/// <summary>
		/// Returns true only when TripEndLoading succeeds; the check-out outcome does not change
		/// the result.
		/// </summary>
		public override async Task<bool> DoEnd()
		{
			WSContextDock wsd = WSContextDock.Instance;
			TripInfo trip = wsd.CurrentTrip;
			TripLoadCounters loadCounters = null;

			// The counter fetch runs off the UI thread; an abort leaves loadCounters null, so the
			// method stops right after with false.
			await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
			{
				await Task.Run(async () =>
				{
					try
					{
						loadCounters = wsd.GetTripLoadingCounters();
					}
					catch (WSAbortException)
					{
						await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MSG_WSABORTEXCEPTION_MSG"), null, null, null);
						loadCounters = null;
					}
				});
			});
			if (loadCounters == null)
				return false;

			int nbAllRemainingParcels = 0, nbLoadedParcels = 0, nbAllUnexpectedParcels = 0;

			// Remaining parcels come from the trip-level value and stay 0 when it is not flagged
			// as specified.
			if (loadCounters.nbRemainingParcelsSpecified)
				nbAllRemainingParcels = loadCounters.nbRemainingParcels.Value;



			nbAllUnexpectedParcels = 0;

			// Unexpected counts are summed only for units whose Specified flag is set; units with
			// 2 and 1 unexpected give 3, which raises the warning even when nothing remains.
			foreach (TripLuLoadCounters luCounters in loadCounters.loadingUnits)
			{

				nbLoadedParcels += luCounters.nbLoadedParcels.GetValueOrDefault();

				if (luCounters.nbUnexpectedParcelsSpecified)
					nbAllUnexpectedParcels += luCounters.nbUnexpectedParcels.Value;
			}

			if (nbAllRemainingParcels != 0 || nbAllUnexpectedParcels != 0)
			{
				string sMessage = TraductionHelper.TranslateOrDefault("MSG_ENDOFCH");
				try
				{
					// The translated text may use {0} for the trip file number and {1} for the
					// remaining count; malformed placeholders leave the raw text in place.
					sMessage = string.Format(sMessage, trip.tripFileNo, nbAllRemainingParcels);
				}
				catch (FormatException) { }
				if (!(await UserDialogs.Instance.ConfirmAsync(sMessage)))
					return false;
			}

			// This second confirmation is always asked, whether or not the warning was shown.
			if (!(await UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("END_OF_CH_CONFIRM"))))
				return false;


			bool bRet = false;
			// bRet stays false on an abort, so the abort alert is followed by the
			// LastResponseMessage alert in the else branch.
			await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
			{
				await Task.Run(async () =>
				{
					try
					{
						bRet = WSContextDock.Instance.TripEndLoading("", 0);
					}
					catch (WSAbortException)
					{
						await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MSG_WSABORTEXCEPTION_MSG"), null, null, null);
					}
				});
			});
			if (bRet)
			{
				if (await UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("END_OF_CH_CHECKOUT")))
				{
					int iCheckout = 0;

					try
					{
						// Needs MdDelayCodes to hold at least one entry, because First() throws on
						// an empty sequence and only WSAbortException is caught here.
						TripCheckOutInfo checkOut = new TripCheckOutInfo(wsd.CurrentTrip);



						checkOut.checkOutDetails.checkOutTime = WSExtensionCommon.DateToWexLogString(System.DateTime.Now);
						checkOut.gateKeySpecified = false;
						checkOut.checkOutDetails.delayReasonKeySpecified = false;
						checkOut.plateNo = string.Empty;
						checkOut.realisedKmsSpecified = false;
						checkOut.checkOutDetails.delayReasonKey = wsd.MdDelayCodes.First().key;
						// The delay-reason flag is cleared a few lines up, then set again once the
						// first delay code is assigned.
						checkOut.checkOutDetails.delayReasonKeySpecified = true;


						bool checkedOut = true;
						await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
						{
							await Task.Run(() =>
							{
								checkedOut = wsd.TripCheckOut(checkOut);
							});
						});
						// Success shows a translated text; failure shows the server's
						// LastResponseMessage as is.
						if (checkedOut)
							await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("CHECKOUT_OK").StringFormatNoFail(string.Empty), null, null, default);
						else
						{
							// No module generique de translation.
							await UserDialogs.Instance.AlertAsync(wsd.LastResponseMessage, null, null, default);
						}
					}
					catch (WSAbortException)
					{
						// The flag defers the abort alert until after the catch block.
						iCheckout = 1;
					}
					if (iCheckout == 1)
					{
						await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MSG_WSABORTEXCEPTION_MSG"), null, null, null);
					}
				}
				// Whether check-out was declined, refused or aborted, the trip is finished: the
				// end alert shows, the "ClearStack" command returns to OBCMenuViewModel, and this
				// view model is closed.
				await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("END_OF_DCCH"), null, null, null);
				await _navigationService.Navigate<OBCMenuViewModel>(new MvxBundle(new Dictionary<string, string> { { "NavigationCommand", "ClearStack" } }));
				await _navigationService.Close(this);
			}
			else
				await UserDialogs.Instance.AlertAsync(wsd.LastResponseMessage, null, null, null);

			return bRet;
		}

		internal override Task<OnDockParcelActionResult> DoParcel(string readerData, long? key, bool bManual)
		{
			return OnDockParcelAction.LoadParcel(readerData, key, bManual
											   , null); 
		}

		public override Task Initialize()
		{
			return base.Initialize();
		}

		/// <summary>
		/// The end action requires the user's "WS.TWS.TRIPENDLOADING" permission.
		/// </summary>
		protected override bool CanPerfomEnd() => UserPerformers.Instance.CanPerform("WS.TWS.TRIPENDLOADING");
		public override LANTATRA.Mobile.Core.ViewModels.Common.IToolbarViewModel ToolbarVM
		{
			get
			{
				// The toolbar is built on first access and cached, so its titles reflect
				// CurrentTripLoading at that moment.
				return _toolbarVM ?? (
					_toolbarVM = new LANTATRA.Mobile.Core.ViewModels.Common.ToolbarViewModel
					{
						ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Load),
						LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Violet),
						Title1 = WSContextDock.Instance.CurrentTripLoading.tripFileNo,
						Title2 = WSContextDock.Instance.CurrentTripLoading.programId,
					});
			}
		}

		public override string EndBtnLabel => TraductionHelper.TranslateOrDefault("MSG_ENDOFCHTITLE");

		/// <summary>
		/// Always returns true, so the back press is consumed; declining the prompt keeps the user
		/// on this screen.
		/// </summary>
		public override async Task<bool> OnBackAsync()
		{
			ConfirmConfig confirmConfig = new ConfirmConfig
			{
				Message = TraductionHelper.TranslateOrDefault("CONFIRM_STOPCH", "Êtes-vous certain de vouloir arrêter de charger ce voyage ?")
			};

			//User leaves loading menu
			if (await UserDialogs.Instance.ConfirmAsync(confirmConfig))
			{
				await _navigationService.Navigate<OBCMenuViewModel>(new MvxBundle(new Dictionary<string, string> { { "NavigationCommand", "ClearStack" } }));
				await _navigationService.Close(this);
			}
			return true;
		}

		internal override async Task<PostResult> DoOperation(OperationInfo operation, bool bManual)
		{
			// A null result (closed without a value) and false both map to FAILURE; bManual is not
			// passed on here.
			bool? result = await _navigationService.Navigate<LoadingOperationbyQttViewModel, OperationbyQttParameter, bool?>(new OperationbyQttParameter { OperationByQttDock = operation, Brand = operation.consigneeId, Name = operation.consigneeName, City = operation.HuType });
			return (result != null && result.Value) ? PostResult.SUCCESS : PostResult.FAILURE;
		}
	}
}
