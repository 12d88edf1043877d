/*
 * Drives the dock screen for unloading a trip's parcels, mirroring the loading screen with
 * unloading counters, UnLoadParcel and UnLoadingOperationbyQttViewModel. Ending the unload fetches
 * counters summed per loading unit and warns when parcels remain or unexpected ones were found.
 * After confirmation it calls TripEndUnloading and returns to OBCMenuViewModel with a cleared
 * stack. It has no check-out step.
 */
using System;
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
	public class ParcelListUnloadViewModel : BaseParcelListViewModel
    {
		public ParcelListUnloadViewModel(
			IMvxNavigationService navigationService, IDrawableHelper drawableHelper) : base(navigationService, drawableHelper)
		{
		}





		/// <summary>
		/// Same cached-or-forced logic as loading; done comes from nbUnloadedParcels, and any
		/// failure yields zeros and false.
		/// </summary>
		public override bool GetCounterImpl(out int todo, out int done, out int total, bool bForce)
		{
			if (bForce || (WSContextDock.Instance.LastCount == null))
			{
				try
				{
					WSContextDock.Instance.GetTripUnloadingCounters(out todo, out done, out total);
					return true;
				}
				catch
				{
					;
				}
				todo = 0;
				done = 0;
				total = 0;
				return false;
			}
			else
			{
				todo = WSContextDock.Instance.LastCount.nbRemainingParcels.GetValueOrDefault();
				done = WSContextDock.Instance.LastCount.nbUnloadedParcels.GetValueOrDefault();
				total = todo + done;
				return true;
			}
		}

		/// <summary>
		/// Returns true only after TripEndUnloading succeeds and navigation completes; a declined
		/// prompt, a refused end or a WSAbortException returns false.
		/// </summary>
		public override async Task<bool> DoEnd()
		{
			WSContextDock wsd = WSContextDock.Instance;
			TripInfo trip = wsd.CurrentTrip;
			TripUnloadCounters unloadCounters = null;

			// An abort during the fetch is alerted inside the task and leaves unloadCounters null.
			await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
			{
				await Task.Run(async () =>
				{
					try
					{
						unloadCounters = wsd.GetTripUnloadingCounters();
					}
					catch (WSAbortException)
					{
						await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MSG_WSABORTEXCEPTION_MSG"), null, null, null);
						unloadCounters = null;
					}
				});
			});
			if (unloadCounters == null)
				return false;

			int iRet = 0;

			try
			{
				int nbAllRemainingParcels = 0, nbAllUnexpectedParcels = 0,nbAllUnloadedParcels = 0;
				// Each count is summed over the units only where its Specified flag is set; units
				// with 4 and 0 remaining give 4, which triggers the warning.
				foreach (TripLuUnloadCounters luCounters in unloadCounters.loadingUnits)
				{
					if (luCounters.nbRemainingParcelsSpecified)
						nbAllRemainingParcels += luCounters.nbRemainingParcels.Value;

					if (luCounters.nbUnexpectedParcelsSpecified)
						nbAllUnexpectedParcels += luCounters.nbUnexpectedParcels.Value;

					if (luCounters.nbUnloadedParcelsSpecified)
						nbAllUnloadedParcels += luCounters.nbUnloadedParcels.Value;
				}

				if (nbAllRemainingParcels != 0 || nbAllUnexpectedParcels != 0)
				{
					string sMessage = TraductionHelper.TranslateOrDefault("MSG_ENDOFDC");
					try
					{
						// {0} is the trip file number and {1} the remaining count; a
						// FormatException keeps the untranslated-format text.
						sMessage = string.Format(sMessage, trip.tripFileNo, nbAllRemainingParcels);
					}
					catch (FormatException) { }
					if (!(await UserDialogs.Instance.ConfirmAsync(sMessage)))
						return false;
				}

				if (!(await UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("END_OF_DC_CONFIRM"))))
					return false;

				// Called directly rather than through Task.Run and the dialog helper; an abort
				// here reaches the outer catch.
				if (!wsd.TripEndUnloading("", 0))
				{
					await UserDialogs.Instance.AlertAsync(wsd.LastResponseMessage, null, null, null);
					return false;
				}

				await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("END_OF_DCCH"), null, null, null);
				await _navigationService.Navigate<OBCMenuViewModel>(new MvxBundle(new Dictionary<string, string> { { "NavigationCommand", "ClearStack" } }));
				await _navigationService.Close(this);
			}
			catch (WSAbortException)
			{
				// The flag defers the abort alert until after the catch and makes the method
				// return false.
				iRet = 1;
			}
			if (iRet == 1)
			{
				await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MSG_WSABORTEXCEPTION_MSG"), null, null, null);
			}
			return iRet == 0;
		}

		internal override Task<OnDockParcelActionResult> DoParcel(string readerData, long? key, bool bManual)
		{
			return OnDockParcelAction.UnLoadParcel(readerData, key, bManual
											   , null);
		}

		internal override async Task<PostResult> DoOperation(OperationInfo operation, bool bManual)
		{
			// Unlike loading, this passes bManual on and fills Brand with the consignee name and
			// Name with the goods description.
			bool? result = await _navigationService.Navigate<UnLoadingOperationbyQttViewModel, OperationbyQttParameter, bool?>(new OperationbyQttParameter { OperationByQttDock = operation, Brand = operation.consigneeName, Name = operation.gdsDescription, City = operation.HuType, Manual = bManual });
			return (result != null && result.Value) ? PostResult.SUCCESS : PostResult.FAILURE;
		}
		public override Task Initialize()
		{
			return base.Initialize();
		}

		/// <summary>
		/// The end action requires the user's "WS.TWS.TRIPENDUNLOADING" permission.
		/// </summary>
		protected override bool CanPerfomEnd() => UserPerformers.Instance.CanPerform("WS.TWS.TRIPENDUNLOADING");
		public override LANTATRA.Mobile.Core.ViewModels.Common.IToolbarViewModel ToolbarVM
		{
			get
			{
				// The toolbar is built once on first access, with titles taken from
				// CurrentTripUnloading at that time.
				return _toolbarVM ?? (
					_toolbarVM = new LANTATRA.Mobile.Core.ViewModels.Common.ToolbarViewModel
					{
						ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Unload),
						LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Rose),
						Title1 = WSContextDock.Instance.CurrentTripUnloading.tripFileNo,
						Title2 = WSContextDock.Instance.CurrentTripUnloading.programId,
					});
			}
		}

		public override string EndBtnLabel => TraductionHelper.TranslateOrDefault("MSG_ENDOFDCTITLE");


		/// <summary>
		/// Always returns true, so back is handled here; only a confirmed prompt leaves for the
		/// menu.
		/// </summary>
		public override async Task<bool> OnBackAsync()
		{
			ConfirmConfig confirmConfig = new ConfirmConfig
			{
				Message = TraductionHelper.TranslateOrDefault("CONFIRM_STOPDC", "Êtes-vous certain de vouloir arrêter de décharger ce voyage ?")
			};

			//User leaves unloading menu
			if (await UserDialogs.Instance.ConfirmAsync(confirmConfig))
			{
				await _navigationService.Navigate<OBCMenuViewModel>(new MvxBundle(new Dictionary<string, string> { { "NavigationCommand", "ClearStack" } }));
				await _navigationService.Close(this);
			}
			return true;
		}
	}


}
