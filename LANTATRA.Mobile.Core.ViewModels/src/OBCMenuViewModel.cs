/*
 * Main menu of the driver app: the load, trip and unload commands each restore the dock and OBC
 * web-service sessions first, then open the matching trip-search screen with its trip type.
 * Initialize sets the device time, saves the user group for the current user and site, and starts
 * background sync. Going back asks for confirmation, then ends both sessions, deletes the
 * serialized trip file and opens the login screen with a cleared stack. The toolbar shows the
 * device id and the current user id.
 */
using Acr.UserDialogs;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Milerix.Interface;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels
{
    /// <summary>
    /// LE MENU POCKET DRIVER
    /// </summary>
    public class OBCMenuViewModel : ToolBaredMvxViewModel, IBackViewModel
    {

        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Commands are created on first access and cached in these fields.
        /// </summary>
        private MvxAsyncCommand _loadCommand;
        private MvxAsyncCommand _tripCommand;
        private MvxAsyncCommand _unLoadCommand;

        /// <summary>
        /// Essayer de se reconnecter que l'au server (OBC et Dock)
        /// </summary>
        /// <returns>True si on réussi à se reconnecter au server, sinon false</returns>
        private async Task<bool> TryToReconnect()
        {
            // A SetTime failure is ignored so that reconnection still goes ahead.
            try
            {
                Mvx.IoCProvider.Resolve<IZebraProfile>().SetTime();
            }
            catch { /* on essaye juste, on ne cherche pas pourquoi */ }
            try
            {
                await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
                {
                    await Task.Run(() =>
                    {
                        // Re connexion la dock si besoin
                        if (!WSContextDock.Instance.HasSession)
                        {
                            // Reuses the credentials stored for the current user, and runs only
                            // when there is no session.
                            WSContextDock.Instance.GetSession(WSContextDock.Instance.CurrentUserId, WSContextDock.Instance.CurrentUserPassword);
                        }

                        // Re connexion a l'OBC si besoin
                        if (!WSContextOBC.Instance.HasSession)
                        {
                            WSContextOBC.Instance.GetSession(WSContextOBC.Instance.CurrentUserId, WSContextOBC.Instance.CurrentUserPassword);
                        }
                    });
                });
            }
            catch (WSAbortException ex)
            {
                // The error is only logged; the HasSession check below decides the outcome, so a
                // failed reconnect ends in the alert. Other exception types propagate.
                LogHelper.Error("ERR", ex);
            }
            // Both sessions are required. If either is missing, the user is alerted and false
            // makes the calling command return without navigating.
            if (!WSContextDock.Instance.HasSession || !WSContextOBC.Instance.HasSession)
            {
                await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("WSCONNECTERROR"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Command du bouton "Load"
        /// </summary>
        public MvxAsyncCommand LoadCommand => _loadCommand ?? (_loadCommand = new MvxAsyncCommand(Load, CanLoad));

        private async Task Load()
        {
            var pret = await TryToReconnect();
            if (!pret) { return; }

            // The third type argument declares WSAbortException as the result type of the target
            // view model; the result is not used here.
            await _navigationService.Navigate<GetTripLoadViewModel, GetTripLoadParameter, WSAbortException>(new GetTripLoadParameter() { TripType = ETripType.Load });
        }

        private bool CanLoad()
        {
            // Returns true, so the command is always enabled, as are the other two.
            return true;
        }

        /// <summary>
        /// Command du bouton "Trip"
        /// </summary>
        public MvxAsyncCommand TripCommand => _tripCommand ?? (_tripCommand = new MvxAsyncCommand(Trip, CanStartTrip));

        private async Task Trip()
        {
            var pret = await TryToReconnect();
            if (!pret) { return; }

            await _navigationService.Navigate<GetTripJourneyViewModel, GetTripJourneyParameter, WSAbortException>(new GetTripJourneyParameter() { TripType = ETripType.Journey });
        }

        private bool CanStartTrip()
        {
            return true;
        }

        /// <summary>
        ///  Command du bouton "UnLoad"
        /// </summary>
        public MvxAsyncCommand UnLoadCommand => _unLoadCommand ?? (_unLoadCommand = new MvxAsyncCommand(Unload, CanUnLoad));

        private async Task Unload()
        {
            var pret = await TryToReconnect();
            if (!pret) { return; }

            await _navigationService.Navigate<GetTripUnloadViewModel, GetTripUnloadParameter, WSAbortException>(new GetTripUnloadParameter() { TripType = ETripType.Unload });
        }

        private bool CanUnLoad()
        {
            return true;
        }

        /// <summary>
        /// Built once on first access, so later changes to the user id do not update it. Title1
        /// falls back to an empty string when the device id is null.
        /// </summary>
        public override IToolbarViewModel ToolbarVM => _toolbarVM ?? (_toolbarVM = new ToolbarViewModel()
            {
                Title1 = Mvx.IoCProvider.Resolve<IDeviceIdHelper>().DeviceIDStr ?? "",
                Title2 = WSContextOBC.Instance.CurrentUserId
            });

        /// <summary>
        /// Constructeur
        /// </summary>
        public OBCMenuViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper) : base(drawableHelper)
        {
            _navigationService = navigationService;
        }

        public async override Task Initialize()
        {
            try
            {
                Mvx.IoCProvider.Resolve<IZebraProfile>().SetTime();
            }
            catch { /* on essaye juste, on ne cherche pas pourquoi */ }
            // Reads CurrentSite.id, so a current site must already be set. The user group is saved
            // before background sync starts, and base initialization runs last.
            await Mvx.IoCProvider.Resolve<IMvxHarmonieTask>().SaveUserGroup(WSContextOBC.Instance.CurrentUserId, WSContextOBC.Instance.CurrentSite.id);
            await Mvx.IoCProvider.Resolve<IMvxHarmonieTask>().HarmonieStartBackgroundSync();
            await base.Initialize();
        }

        public async Task<bool> OnBackAsync()
        {
            bool result = await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig()
            {
                Title = TraductionHelper.TranslateOrDefault("DISCONNECT_TITLE", "Déconnexion"),
                Message = TraductionHelper.TranslateOrDefault("CONFIRM_DISCONNECT", "Êtes-vous certain de vouloir vous déconnecter ?"),
            });
            if (result)
            {
                try
                {
                    // arrêt des sessions
                    WSContextDock.Instance.EndSession();
                    // Both sessions end inside one try, so a WSAbortException from the dock call
                    // skips the OBC call. In either case logout continues.
                    WSContextOBC.Instance?.EndSession();
                }
                catch (WSAbortException)
                {
                    // pas très important
                }
                // effacement du fichier de voyage
                OBCTripMission.DeleteSerialize();

                // The "ClearStack" bundle is passed to the login view model, and this menu is then
                // closed.
                await _navigationService.Navigate<LoginViewModelOBC>(new MvxBundle(new Dictionary<string, string>() { { "NavigationCommand", "ClearStack" } }));

                await _navigationService.Close(this);
            }
            // Returns true whether or not the user confirmed.
            return true;
        }
    }
}
