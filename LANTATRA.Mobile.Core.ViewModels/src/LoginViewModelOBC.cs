/*
 * Drives the OBC login screen, where typed or scanned credentials either restore a trip saved on
 * the device or log in to the dock and OBC web services. When a saved trip file exists, the
 * credentials are only checked against the restored mission and the point list opens. Otherwise
 * both sessions are requested on a background task. On success, a sync dialog is handed
 * ReadyAfterSyncInit, which sets the device id, locale and connected flags, then opens the site
 * chooser or loads master data and opens the menu. Initialize clears both connected flags first.
 */
using Acr.UserDialogs;
using LANTATRA.Legacy;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.DorveTec;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class LoginViewModelOBC : ToolBaredMvxViewModel, IBackViewModel, IBarcodeReadListenerViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        public string Login
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        /// <summary>
        /// Computed on each read from the saved trip state and has no change notification of its
        /// own, so code that deletes the file must raise it.
        /// </summary>
        public bool HasTripFile => OBCTripMission.HasSerialize();

        public MvxAsyncCommand BackupFilesClick
        {
            get
            {
                // A new command object is created on every read.
                return new MvxAsyncCommand(OnBackupFilesClick);
            }
        }

        private async Task OnBackupFilesClick()
        {
            ConfirmConfig confirmConfig = new ConfirmConfig()
            {
                CancelText = TraductionHelper.TranslateOrDefault("BTN_CANCEL", "CANCEL"),
                OkText = TraductionHelper.TranslateOrDefault("BTN_OK", "OK"),
                Message = TraductionHelper.TranslateOrDefault("DELETEBACKUPFILESTEXT", "Delete trip backup file?") ?? ""
            };
            // The file is deleted only after the user confirms, and HasTripFile is raised so bound
            // views update.
            if (await UserDialogs.Instance.ConfirmAsync(confirmConfig))
            {
                OBCTripMission.DeleteSerialize();
                RaisePropertyChanged("HasTripFile");
            }
        }

        public MvxAsyncCommand LoginCommand
        {
            get
            {
                return new MvxAsyncCommand(loginorRestore);
            }
        }

        public string VersionLbl
        {
            get
            {
                return Mvx.IoCProvider.Resolve<IMaintenanceDataHelper>().AppVersion;
            }
        }

        private async Task loginorRestore()
        {
            await loginorRestore(false);
        }

        private async Task loginorRestore(bool byScan)
        {
            // Both values are trimmed before use; a null field stays null.
            string login = Login == null ? null : Login.Trim();
            string password = Password == null ? null : Password.Trim();
            // Returns only when both are empty; a blank login with a non-empty password still goes
            // on to restore or log in.
            if (string.IsNullOrEmpty(login) && string.IsNullOrEmpty(password))
            {
                return;
            }
            // A saved trip takes priority: no web service session is requested while the file
            // exists.
            if (HasTripFile)
            {
                await restoreImpl(login, password);
                return;
            }
            await loginImpl(login, password, byScan);
        }

        public void Ready()
        {
            // Sets the same title text the toolbar gets when first built, again on each
            // appearance.
            ToolbarVM.Title1 = string.Concat("LANTATRA OBC ", Mvx.IoCProvider.Resolve<IDeviceIdHelper>().DeviceIDStr);
        }

        public override IToolbarViewModel ToolbarVM
        {
            get
            {
                if (_toolbarVM == null)
                {
                    // Devices reported as MDM get a plain toolbar; others get the login-specific
                    // toolbar type with the same title.
                    if (Mvx.IoCProvider.Resolve<IDeviceCapabilities>().IsMDMDevice())
                    {
                        _toolbarVM = new ToolbarViewModel
                        {
                            Title1 = string.Concat("LANTATRA OBC ", Mvx.IoCProvider.Resolve<IDeviceIdHelper>().DeviceIDStr)
                        };
                    }
                    else
                    {
                        _toolbarVM = new ToolbarLoginOBCViewModel
                        {
                            Title1 = string.Concat("LANTATRA OBC ", Mvx.IoCProvider.Resolve<IDeviceIdHelper>().DeviceIDStr)
                        };
                    }
                }
                return _toolbarVM;
            }
        }

        public LoginViewModelOBC(IMvxNavigationService navigationService, IDrawableHelper drawableHelper) : base(drawableHelper)
        {
            _navigationService = navigationService;
        }

        public Task<bool> OnBackAsync()
        {
            return Task.FromResult<bool>(false);
        }

        public async Task<bool> HandleScannedBarCode(string cab, ScannedBarCodeSource source)
        {
            bool handled;
            try
            {
                // Trace: "user_pass" splits into two parts and logs in as if typed, with byScan
                // set. "user" gives one part and "a_b_c" gives three, so the whole scanned text
                // only fills Login and no login is attempted.
                string[] parts = cab.Split(new char[] { '_', '|', '#', '/' });
                if (2 != parts.Length)
                {
                    Login = cab;
                    RaisePropertyChanged("Login");
                    handled = true;
                }
                else
                {
                    Login = parts[0];
                    Password = parts[1];
                    // When a web service login follows, byScan true skips the welcome alert.
                    await loginorRestore(true);
                    handled = true;
                }
            }
            catch (Exception)
            {
                // Any failure, including one from the login itself, shows a generic alert and
                // reports the code as not handled.
                await ShowMessage("Une erreur s'est produite");
                handled = false;
            }
            return handled;
        }

        public override async Task Initialize()
        {
            WSContextDock.Instance.Connected = false;
            WSContextOBC.Instance.Connected = false;
            await base.Initialize();
        }

        private async Task loginImpl(string login, string password, bool byScan)
        {
            bool loggedDock = false;
            bool loggedOBC = false;
            IDialogHelper dialogHelper = Mvx.IoCProvider.Resolve<IDialogHelper>();
            try
            {
                // Both session calls run on one background task inside the dialog helper; the dock
                // session is requested before the OBC one.
                await dialogHelper.ExecuteAsync(async () => await Task.Run(() =>
                {
                    loggedDock = WSContextDock.Instance.GetSession(login, password);
                    loggedOBC = WSContextOBC.Instance.GetSession(login, password);
                }));
            }
            catch (Exception exception)
            {
                // The exception is only logged. A flag set before it keeps its value, so a dock
                // success followed by an OBC failure still counts as logged in.
                LogHelper.Error("ERR", exception, "An error occured while logging");
            }
            // Non-short-circuit OR: one successful session is enough to continue.
            if (loggedDock | loggedOBC)
            {
                // The remaining setup is passed to the sync dialog as an Action; that dialog
                // decides when it runs.
                await _navigationService.Navigate<HarmonieSyncNoContinueDialogViewModel, Action>(async () => await ReadyAfterSyncInit(byScan, loggedDock, loggedOBC, dialogHelper));
            }
            else
            {
                // With no dock response at all, the translated unavailable text is shown;
                // otherwise the dock's last message is shown.
                string message = !WSContextDock.Instance.HasLastResponse ? TraductionHelper.TranslateOrDefault("WS_UNAVAILABLE") : WSContextDock.Instance.LastResponseMessage;
                await UserDialogs.Instance.AlertAsync(message, null, null, null);
            }
        }

        private async Task ReadyAfterSyncInit(bool byScan, bool loggedDock, bool loggedOBC, IDialogHelper dialogHelper)
        {
            if (!byScan)
            {
                await UserDialogs.Instance.AlertAsync(string.Concat(TraductionHelper.TranslateOrDefault("MSG_WELCOME", "Welcome"), " ", WSContextDock.Instance.CurrentUserName), null, null, null);
            }
            // Both contexts get the same device id and the current UI language before their
            // connected flags are set.
            int deviceID = Mvx.IoCProvider.Resolve<IDeviceIdHelper>().DeviceID;
            WSContextDock.Instance.HarmonieDeviceId = deviceID;
            WSContextOBC.Instance.HarmonieDeviceId = deviceID;
            WSContextDock.Instance.ChooseLocale(TraductionHelper.CurrentLangage.ToString());
            WSContextOBC.Instance.ChooseLocale(TraductionHelper.CurrentLangage.ToString());
            UserDialogsTranslator.ChooseLocale();
            WSContextDock.Instance.Connected = loggedDock;
            WSContextOBC.Instance.Connected = loggedOBC;
            // Unless each context has exactly one site, the site chooser opens; only in the
            // one-site case are sites set and master data loaded here.
            if (WSContextDock.Instance.AvailableSites.Count != 1 || WSContextOBC.Instance.AvailableSites.Count != 1)
            {
                await _navigationService.Navigate<ChoixSiteViewModel<OBCMenuViewModel, LoginViewModelOBC>>();
            }
            else
            {
                WSContextDock.Instance.CurrentSite = WSContextDock.Instance.AvailableSites[0];
                WSContextOBC.Instance.CurrentSite = WSContextOBC.Instance.AvailableSites[0];
                try
                {
                    // Dock, performer, OBC and NTruck master data load in that order on one
                    // background task; the menu opens only if none of them throws.
                    await dialogHelper.ExecuteAsync(async () => await Task.Run(() =>
                    {
                        WSContextDock.Instance.GetMasterData();
                        UserPerformers.Instance.LoadAllPerformers();
                        WSContextOBC.Instance.GetOBCMasterData();
                        WSContextNTruck.Instance.GetMasterData();
                    }));
                    await _navigationService.Navigate<OBCMenuViewModel>();
                }
                catch (WSAbortException exception)
                {
                    // Only WSAbortException is caught here, and after the alert the user stays on
                    // this screen.
                    await UserDialogs.Instance.AlertAsync(string.Concat(TraductionHelper.TranslateOrDefault("WSABORTEXCEPTION_MSG", "Erreur"), exception.Message), null, null, null);
                    LogHelper.Error("ERR", exception);
                }
            }
        }

        private async Task restoreImpl(string login, string password)
        {
            try
            {
                // Cleared before restoring, so the OBC flag is false if the restore throws.
                WSContextOBC.Instance.Connected = false;
                await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () => await Task.Run(() =>
                {
                    WSContextOBC.Instance.RestoreOBCTripMission();
                    LogHelper.Info("InfosTourneeReload", WSContextOBC.Instance.CurrentTrip.LogInfoTrip());
                    LogHelper.Info("Qte", WSContextOBC.Instance.CurrentTrip.GetTotalParcel());
                }));
            }
            catch (Exception exception)
            {
                // Any restore failure shows an alert and returns before the credential check.
                await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MSG_MILKRUNCHECKFAILED") ?? "", null, null, null);
                LogHelper.Error("RestoreOBCTripMission", exception);
                return;
            }
            // The restored mission's stored user id and password must both equal the trimmed
            // input; both contexts are then marked connected, and no session is requested here.
            if (WSContextOBC.Instance.CurrentMission.userId == login && WSContextOBC.Instance.CurrentMission.userPassword == password)
            {
                WSContextDock.Instance.Connected = true;
                WSContextOBC.Instance.Connected = true;
                await _navigationService.Navigate<PointListViewModel>();
            }
            else
            {
                // Each mismatch plays its own failure sound and alert, so a wrong login and a
                // wrong password give two alerts, the password one first.
                if (WSContextOBC.Instance.CurrentMission.userPassword != password)
                {
                    ConfirmationHelper.Instance.PlayKO();
                    await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MSG_WRONGPASSWORD") ?? "", null, null, null);
                }
                if (WSContextOBC.Instance.CurrentMission.userId != login)
                {
                    ConfirmationHelper.Instance.PlayKO();
                    await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MSG_UNKNOWNLOGIN") ?? "", null, null, null);
                }
            }
        }

        public override void ViewAppearing()
        {
            // Ready runs before the base hook on every appearance.
            Ready();
            base.ViewAppearing();
        }

        internal static async Task ShowMessage(string msg)
        {
            await UserDialogs.Instance.AlertAsync(new AlertConfig()
            {
                Message = msg
            }, null);
        }
    }
}
