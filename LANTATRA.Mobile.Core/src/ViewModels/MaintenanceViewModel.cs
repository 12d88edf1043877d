/*
 * Backs a maintenance screen that shows device, app, sync and environment details as label/value
 * pairs and runs administrative commands on request. Initialize must run before the info getters
 * are read, because it resolves the maintenance data helper, starts location updates, captures the
 * GPS text once and fills the environment spinner. Most destructive or sensitive commands ask for
 * confirmation first, and profile, deploy and reveal actions also demand a numeric password
 * checked against the Password object. Commands that change what must reach the server put files
 * into the send folder or reset sync state, then open the Harmonie sync dialog, whose completion
 * shows a "Sync done" toast.
 */
using Acr.UserDialogs;
using Microsoft.AppCenter.Crashes;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.UI;
using MvvmCross.ViewModels;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Repository;
using LANTATRA.WSCalls.DorveTec;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using Milerix.Interface;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels
{
    /// <summary>
    /// View model for the maintenance screen; it also handles back navigation and receives scanned
    /// barcodes, which it only echoes in an alert.
    /// </summary>
    public class MaintenanceViewModel : MvxViewModel, IBackViewModel, IBarcodeReadListenerViewModel
    {
        readonly IMvxNavigationService _navigationService;
        EmptyToolbarViewModel _toolbarViewModel;
        /// <summary>
        /// Resolved in the constructor; used for the profile listing, applying profiles, setting
        /// the time and rebooting.
        /// </summary>
        private IZebraProfile zebraProfile;

        /// <summary>
        /// Set from the UI; ApplySelectedCommand does nothing while it is null or its XML is null
        /// or empty.
        /// </summary>
        public IZebraLocalProfile SelectedProfile { get; set; }
        public MvxAsyncCommand ApplySelectedProfileCommand => new MvxAsyncCommand(ApplySelectedCommand);
        /// <summary>
        /// Applies the selected local profile in four gated steps: the profile must have XML, the
        /// user must enter a numeric password that Password.Verify accepts, and then confirm the
        /// dialog. Cancelling or a wrong password returns silently. Only then is the progress
        /// indicator started and ApplyLocalProfile run on a thread-pool thread so the UI thread
        /// stays free.
        /// </summary>
        private async Task ApplySelectedCommand()
        {
            if (this.SelectedProfile == null || string.IsNullOrEmpty(this.SelectedProfile.XML))
                return;
            PromptResult promptResult = await UserDialogs.Instance.PromptAsync(new PromptConfig()
            {
                InputType = InputType.Number,
                Title = this.PasswordTitle
            });
            if (!promptResult.Ok || !this.Password.Verify(promptResult.Value))
                return;
            if (await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig()
            {
                OkText = TraductionHelper.TranslateOrDefault("BTN_OK", "OK", null),
                CancelText = TraductionHelper.TranslateOrDefault("BTN_CANCEL", "CANCEL", null),
                Title = "Profile",
                Message = TraductionHelper.TranslateOrDefault("APPLYPROFILE_CONFIRM", "Êtes-vous sûr de vouloir appliquer le profil ? ", null)
            }))
            {
                await Mvx.IoCProvider.Resolve<IDialogHelper>().StartProgress();
                await Task.Run(() => zebraProfile.ApplyLocalProfile(this.SelectedProfile));
            }
        }

        /// <summary>
        /// Builds a new collection from zebraProfile.LocalProfiles on every read, so each binding
        /// read reflects the current list.
        /// </summary>
        public ObservableCollection<IZebraLocalProfile> ProfileList => new ObservableCollection<IZebraLocalProfile>(zebraProfile.LocalProfiles);
        public MvxAsyncCommand ApplyServerTime => new MvxAsyncCommand(ApplyServerTimeCommand);
        /// <summary>
        /// Starts the progress indicator, then runs SetTime on a background thread; no confirmation
        /// or password is asked.
        /// </summary>
        private async Task ApplyServerTimeCommand()
        {
            await Mvx.IoCProvider.Resolve<IDialogHelper>().StartProgress();
            await Task.Run(() => zebraProfile.SetTime());
        }

        /// <summary>
        /// Generated once per view model instance by the provider; the same object supplies the
        /// device and key shown in PasswordTitle and verifies every password prompt.
        /// </summary>
        private IHarmoniePassword Password = Mvx.IoCProvider.Resolve<IHarmoniePasswordProvider>().GeneratePassword();

        public MaintenanceViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
            // Resolved here rather than in Initialize so that ProfileList and the profile commands
            // can use it as soon as the instance exists.
            zebraProfile = Mvx.IoCProvider.Resolve<IZebraProfile>();
        }

        /// <summary>
        /// Created lazily on first read and then reused.
        /// </summary>
        public IToolbarViewModel ToolbarVM => _toolbarViewModel ?? (_toolbarViewModel = new EmptyToolbarViewModel
        {
            Title1 = TraductionHelper.TranslateOrDefault("MSG_MAINTENANCETITLE", null, null),

        });

        public string CurrentDate
        {
            get
            {
                return DateTime.Now.DateToWexLogString();
            }
        }
        public KeyValuePair<string, string> User
        {
            get
            {
                return new KeyValuePair<string, string>("User", WSContextDock.Instance.CurrentUserName);
            }
        }
        public KeyValuePair<string, string> Model
        {
            get
            {
                // This and the similar getters read through maintenanceDataHelper, which is
                // assigned only in Initialize, so reading them earlier throws a
                // NullReferenceException.
                return new KeyValuePair<string, string>("Model", this.maintenanceDataHelper.Model);
            }
        }
        public KeyValuePair<string, string> Device
        {
            get
            {
                return new KeyValuePair<string, string>("Device", this.maintenanceDataHelper.Device);
            }
        }
        public KeyValuePair<string, string> Fabricant
        {
            get
            {
                return new KeyValuePair<string, string>("Manufacturer", this.maintenanceDataHelper.Fabricant);
            }
        }
        public KeyValuePair<string, string> PDA
        {
            get
            {
                return new KeyValuePair<string, string>("DEVICE ID", this.maintenanceDataHelper.PDA);
            }
        }
        public KeyValuePair<string, string> AndroidVersion
        {
            get
            {
                return new KeyValuePair<string, string>("Android", this.maintenanceDataHelper.AndroidVersion);
            }
        }
        public KeyValuePair<string, string> AppVersion
        {
            get
            {
                return new KeyValuePair<string, string>("App ver.", this.maintenanceDataHelper.AppVersion);
            }
        }
        public KeyValuePair<string, string> HarmonieVersion
        {
            get
            {
                return new KeyValuePair<string, string>("Harmonie ver.", this.maintenanceDataHelper.HarmonieVersion);
            }
        }
        public KeyValuePair<string, string> HarmonieClientVersion
        {
            get
            {
                return new KeyValuePair<string, string>("Harmonie Client ver.", this.maintenanceDataHelper.HarmonieClientVersion);
            }
        }
        public KeyValuePair<string, string> HarmonieSerial
        {
            get
            {
                return new KeyValuePair<string, string>("Serial", this.maintenanceDataHelper.HarmonieSerial);
            }
        }
        public KeyValuePair<string, string> HarmonieProtocolVersion
        {
            get
            {
                return new KeyValuePair<string, string>("Protocol ver.", this.maintenanceDataHelper.HarmonieProtocolVersion);
            }
        }
        public KeyValuePair<string, string> LastSyncDate
        {
            get
            {
                return new KeyValuePair<string, string>("Last sync", this.maintenanceDataHelper.LastSync);
            }
        }
        public KeyValuePair<string, string> Environment
        {
            get
            {
                return new KeyValuePair<string, string>("Env.", this.maintenanceDataHelper.Environment);
            }
        }

        public KeyValuePair<string, string> DatabaseSize
        {
            get
            {
                // Recomputed on every read by walking DbPath and all its subdirectories and
                // summing file lengths.
                DirectoryInfo dbFolder = new DirectoryInfo(Mvx.IoCProvider.Resolve<IFileHelper>().DbPath);

                long size = 0;
                foreach (FileInfo file in dbFolder.GetFiles("*", SearchOption.AllDirectories))
                {
                    size += file.Length;
                }
                // Bytes are divided twice by 1024 and shown with two decimals; for example
                // 3,145,728 bytes gives 3.0 and the text "3.00 MB".
                double size_mb = size / 1024.0 / 1024.0;
                return new KeyValuePair<string, string>("DB size", $"{size_mb:F2} MB");
            }
        }

        public KeyValuePair<string, string> Memory
        {
            get
            {
                return new KeyValuePair<string, string>("Memory", this.maintenanceDataHelper.Memoire);
            }
        }
        public KeyValuePair<string, string> Network
        {
            get
            {
                return new KeyValuePair<string, string>("Network", this.maintenanceDataHelper.Network);
            }
        }
        public KeyValuePair<string, string> Wifi
        {
            get
            {
                return new KeyValuePair<string, string>("Wifi", this.maintenanceDataHelper.Wifi);
            }
        }
        public KeyValuePair<string, string> Gps
        {
            get
            {
                // Returns the text captured during Initialize, not a live reading.
                return new KeyValuePair<string, string>("GPS", this._gps);
            }
        }
        public KeyValuePair<string, string> Culture
        {
            get
            {
                return new KeyValuePair<string, string>("Current culture", CultureInfo.CurrentCulture.Name);
            }
        }
        /// <summary>
        /// Always reports "PROD".
        /// </summary>
        public KeyValuePair<string, string> APK_Type => new KeyValuePair<string, string>("Type APK", "PROD");
        /// <summary>
        /// Reads the current position once and formats it; a latitude of exactly 0 is treated as no
        /// fix. For example longitude 1.5 and latitude 3.25 give "X=1.5 ; Y=3.25", with the decimal
        /// separator taken from the current culture.
        /// </summary>
        private string GetGps()
        {
            double latitude;
            double longitude;
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out latitude, out longitude);
            if (0 != latitude)
                return $"X={longitude} ; Y={latitude}";
            return "No fix";
        }

        private string _gps;
        private IMaintenanceDataHelper maintenanceDataHelper;
        private bool wasGpsStarted;


		/// <summary>
		/// Order matters here: the helper is resolved first because the spinner loop and every info
		/// getter use it, and location updates are started before base.Initialize so that GetGps
		/// runs afterwards.
		/// </summary>
		public override async Task Initialize()
        {
            this.maintenanceDataHelper = Mvx.IoCProvider.Resolve<IMaintenanceDataHelper>();
            try
            {
                ILocationService service = Mvx.IoCProvider.Resolve<ILocationService>();
                // Remembers whether the location service was already running before this screen
                // started it.
                this.wasGpsStarted = service.IsStarted;
                service.StartRequestingLocationUpdates(false);
                await base.Initialize();
                this._gps = this.GetGps();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The spinner is built only after the GPS step succeeds; if that step throws,
            // SpinnerEnv stays null.
            SpinnerEnv = new AdminSpinnerHolder(this);
            SpinnerEnv.ItemsSource = new ObservableCollection<ToolbarSpinnerHolder.ToolbarSpinnerItemModel>();

            IDrawableHelper drawableHelper = Mvx.IoCProvider.Resolve<IDrawableHelper>();

            // One spinner item per Harmonie connection: the value becomes the label and the
            // integer key becomes the item's string identifier, all sharing the gears icon.
            foreach (KeyValuePair<int, string> harConn in this.maintenanceDataHelper.HarmonieConn)
            {
                this.SpinnerEnv.ItemsSource.Add(new ToolbarSpinnerHolder.ToolbarSpinnerItemModel(SpinnerEnv,
                    harConn.Value,
                    harConn.Key.ToString(),
                    drawableHelper.GetDrawable(DrawableCategory.Common, CommonDrawable.Gears)));
            }

            // Marks the currently active connection as the selected entry.
            SpinnerEnv.SelectedConn = this.maintenanceDataHelper.HarmonieActiveConn;

        }


        public MvxAsyncCommand SynchroCommand => new MvxAsyncCommand(OnSynchroClicked);

        private async Task OnSynchroClicked()
        {
            await synchro();
        }

        /// <summary>
        /// Shared final step of the sync-related commands: opens the Harmonie sync dialog and
        /// passes Ready as the callback.
        /// </summary>
        private async Task synchro()
        {
            await this._navigationService.Navigate<HarmonieSyncDialogViewModel, Action>(() => this.Ready());
        }

        /// <summary>
        /// Called by the sync dialog through the callback passed in synchro.
        /// </summary>
        public void Ready()
        {
            Acr.UserDialogs.UserDialogs.Instance.Toast(new Acr.UserDialogs.ToastConfig("Sync done"));
        }

        public MvxAsyncCommand SyncPhotosCommand => new MvxAsyncCommand(SyncPhotos);

        /// <summary>
        /// Asks the Harmonie task to copy pending pictures into the send area (argument true)
        /// before opening the sync dialog; no confirmation is asked.
        /// </summary>
        private async Task SyncPhotos()
        {
            Mvx.IoCProvider.Resolve<IMvxHarmonieTask>().CopyToSnd(true);
            await synchro();
        }

        /// <summary>
        /// Queries the waiting-file count anew on every read, so the text is current only when the
        /// binding refreshes it.
        /// </summary>
        public string FileToSend
        {
            get
            {
                return $"File(pictures) to send => {Mvx.IoCProvider.Resolve<IMvxHarmonieTask>().NbFileWaitingToSend()}";
            }
        }

        public MvxAsyncCommand FullSyncCommand => new MvxAsyncCommand(FullSync);

        /// <summary>
        /// After confirmation, the last-sync marker is reset before the sync dialog opens, so the
        /// sync that follows starts without it.
        /// </summary>
        private async Task FullSync()
        {

            if (!await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig()
            {
                OkText = TraductionHelper.TranslateOrDefault("BTN_OK", "OK", null),
                CancelText = TraductionHelper.TranslateOrDefault("BTN_CANCEL", "CANCEL", null),
                Title = "Full sync",
                Message = TraductionHelper.TranslateOrDefault("FULLSYNC_CONFIRM", "Êtes-vous sûr de vouloir forcer une synchro full ? ", null)
            })) return;



			await Mvx.IoCProvider.Resolve<IMvxHarmonieTask>().ResetLastSync();


            await synchro();
        }

        public MvxAsyncCommand ForceDeployCommand => new MvxAsyncCommand(ForceDeploy);

        /// <summary>
        /// Requires the numeric password and a confirmation, then removes HRTCONFIG.xml from the
        /// app folder if present. The sync dialog opens whether or not the file existed.
        /// </summary>
        private async Task ForceDeploy()
        {
            PromptResult promptResult = await UserDialogs.Instance.PromptAsync(new PromptConfig()
            {
                InputType = InputType.Number,
                Title = this.PasswordTitle
            });
            if (!promptResult.Ok || !this.Password.Verify(promptResult.Value))
                return;
            if (!await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig()
            {
                OkText = TraductionHelper.TranslateOrDefault("BTN_OK", "OK", null),
                CancelText = TraductionHelper.TranslateOrDefault("BTN_CANCEL", "CANCEL", null),
                Title = "Force Deploy",
                Message = TraductionHelper.TranslateOrDefault("FORCEDEPLOY_CONFIRM", "Confirmez-vous la suppression du fichier de configuration: HRTCONFIG.xml?", null)
            }))
                return;

            if (File.Exists(Path.Combine(Mvx.IoCProvider.Resolve<IFileHelper>().AppPath, "HRTCONFIG.xml")))
            {
                File.Delete(Path.Combine(Mvx.IoCProvider.Resolve<IFileHelper>().AppPath, "HRTCONFIG.xml"));
            }
            await synchro();
        }

        public MvxAsyncCommand<int> ChangeEnvCommand => new MvxAsyncCommand<int>(ChangeEnv);

        /// <summary>
        /// Invoked with the connection key chosen in the spinner. After confirmation it stores the
        /// new active connection, deletes the database file and reboots the device; storing the
        /// connection comes first so it is saved before the database is removed and the reboot
        /// happens.
        /// </summary>
        internal async Task ChangeEnv(int selectedConn)
        {
            if (!await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig()
            {
                OkText = TraductionHelper.TranslateOrDefault("BTN_OK", "OK", null),
                CancelText = TraductionHelper.TranslateOrDefault("BTN_CANCEL", "CANCEL", null),
                Title = "Changement d'environnement",
                Message = $"Confirmez-vous le changement d'environnement?"
            }))
                return;

            await this.maintenanceDataHelper.SetHarmonieActiveConn(selectedConn);
            File.Delete(Mvx.IoCProvider.Resolve<IFileHelper>().DbFilePath);
            zebraProfile.Reboot();
        }

        public MvxCommand CloseCommand => new MvxCommand(CloseApp);

        /// <summary>
        /// Ends the whole process with exit code 0 rather than navigating back.
        /// </summary>
        private void CloseApp()
        {
            System.Environment.Exit(0);
        }

        public MvxAsyncCommand RevealPrivateCommand => new MvxAsyncCommand(RevealPrivate);

        /// <summary>
        /// Password-protected with no extra confirmation; a wrong or cancelled password returns
        /// silently, otherwise an alert confirms completion.
        /// </summary>
        private async Task RevealPrivate()
        {
            PromptResult promptResult = await UserDialogs.Instance.PromptAsync(new PromptConfig()
            {
                InputType = InputType.Number,
                Title = this.PasswordTitle
            });
            if (!promptResult.Ok || !this.Password.Verify(promptResult.Value))
                return;

            await Mvx.IoCProvider.Resolve<IMvxHarmonieTask>().RevealPrivate();
            await UserDialogs.Instance.AlertAsync("RevealPrivate DONE");
        }

        public MvxAsyncCommand SendHarmonieLogsCommand => new MvxAsyncCommand(SendHarmonieLogs);

        /// <summary>
        /// After confirmation, copies each file directly inside LogPath into SndPath under the same
        /// name, overwriting existing copies, then opens the sync dialog. Subdirectories of LogPath
        /// are not included because GetFiles is called without a search option.
        /// </summary>
        private async Task SendHarmonieLogs()
        {
            if (!await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig()
            {
                OkText = TraductionHelper.TranslateOrDefault("BTN_OK", "OK", null),
                CancelText = TraductionHelper.TranslateOrDefault("BTN_CANCEL", "CANCEL", null),
                Title = "Harmonie",
                Message = TraductionHelper.TranslateOrDefault("SENDLOG_CONFIRM", "Confirmez-vous l'envoi des logs Harmonie?", null)
            }))
            {
                return;
            }

            var dinfo = new DirectoryInfo(Mvx.IoCProvider.Resolve<IFileHelper>().LogPath);

            foreach (var fileInfo in dinfo.GetFiles())
            {
                var newfilename = Path.Combine(Mvx.IoCProvider.Resolve<IFileHelper>().SndPath, Path.GetFileName(fileInfo.Name));
                if (File.Exists(fileInfo.FullName))
                {
                    File.Copy(fileInfo.FullName, newfilename, true);
                }
            }
            await synchro();
        }

        public MvxAsyncCommand SendDatabaseCommand => new MvxAsyncCommand(SendDatabase);

        /// <summary>
        /// After confirmation, copies the database into the send folder under a timestamped name,
        /// then opens the sync dialog even if no database file was found.
        /// </summary>
        private async Task SendDatabase()
        {
            if (!await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig()
            {
                OkText = TraductionHelper.TranslateOrDefault("BTN_OK", "OK", null),
                CancelText = TraductionHelper.TranslateOrDefault("BTN_CANCEL", "CANCEL", null),
                Title = "Base de données",
                Message = TraductionHelper.TranslateOrDefault("SENDDB_CONFIRM", "Confirmez-vous l'envoi de la base de données Harmonie?", null)
            }))
            {
                return;
            }

            var dbfilename = Mvx.IoCProvider.Resolve<IFileHelper>().DbFilePath;
            // The name keeps the database file's base name and adds the local time; a database
            // named data.db becomes "<SndPath>/data.<yyyyMMddHHmmss>.sqlite", so repeated sends
            // normally do not overwrite each other.
            var sndfilename = $"{Mvx.IoCProvider.Resolve<IFileHelper>().SndPath}/{Path.GetFileNameWithoutExtension(Mvx.IoCProvider.Resolve<IFileHelper>().DbFilePath)}.{DateTime.Now:yyyyMMddHHmmss}.sqlite";
            if (File.Exists(dbfilename))
            {
                File.Copy(dbfilename, sndfilename, true);
            }
            await synchro();
        }

        public MvxAsyncCommand TestConnectivityCommand => new MvxAsyncCommand(TestConnectivity);

        /// <summary>
        /// Runs an immediately invoked async lambda that returns true only when all three checks
        /// pass, then shows an online or offline toast.
        /// </summary>
        private async Task TestConnectivity()
        {
            if (await new Func<Task<bool>>(async () =>
            {
                HttpResponseMessage resp = null;
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(maintenanceDataHelper.ServerUrl);
                    try
                    {
                        // Any exception from the request, such as an unreachable host, is caught
                        // below and reported as offline.
                        resp = await client.GetAsync("?queryServerState=1");

                    }
                    catch(Exception e)
                    {
                        return false;
                    }
                }
                if (resp == null || resp.IsSuccessStatusCode == false)
                {
                    return false;
                }
                var respInfo = await resp.Content.ReadAsStringAsync();

                // A 2xx response alone is not enough; the body must also contain this status text.
                if (respInfo.Contains("Harmonie Server Running Status") == false)
                {
                    return false;
                }
                return true;
            })())
            {
                
                Acr.UserDialogs.UserDialogs.Instance.Toast("Server is online");
            }
            else
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Server is offline");
            }
        }


        public MvxAsyncCommand DeleteBackupFiles => new MvxAsyncCommand(OnDeleteBackupFilesClicked);

        /// <summary>
        /// After confirmation, deletes the serialized trip mission and truck context data and
        /// closes the screen. Any exception, including one from the dialog, is shown in an alert
        /// instead of being propagated.
        /// </summary>
        private async Task OnDeleteBackupFilesClicked()
        {
            try
            {
                if (!await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig()
                {
                    CancelText = TraductionHelper.TranslateOrDefault("BTN_CANCEL", "CANCEL", null),
                    OkText = TraductionHelper.TranslateOrDefault("BTN_OK", "OK", null),
                    Message = $"{TraductionHelper.TranslateOrDefault("DELETEBACKUPFILESTEXT", null, null)} ?"
                }))
                {
                    return;
                }
                OBCTripMission.DeleteSerialize();
                NTruckContext.DeleteSerialize();
                await this._navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await UserDialogs.Instance.AlertAsync(ex.Message);
            }
        }

        /// <summary>
        /// Hidden for the NTRUCK app type and on devices without a barcode reader; otherwise
        /// visible. Both services are resolved on every read.
        /// </summary>
        public MvxVisibility EMDKToolsVisibility
        {
            get
            {
                if (Mvx.IoCProvider.Resolve<IAppLANTATRAType>().CATappType == CATappType.NTRUCK)
                    return MvxVisibility.Collapsed;
                if (!Mvx.IoCProvider.Resolve<IDeviceCapabilities>().HasBarcodeReader())
                    return MvxVisibility.Collapsed;
                return MvxVisibility.Visible;
            }
        }

        /// <summary>
        /// Closes this screen and reports the back press as handled.
        /// </summary>
        public async Task<bool> OnBackAsync()
        {
            await this._navigationService.Close(this);
            return true;
        }

        /// <summary>
        /// Shows the scanned text in an alert and always reports it handled, whatever the source.
        /// </summary>
        public async Task<bool> HandleScannedBarCode(string cab, ScannedBarCodeSource source = ScannedBarCodeSource.Maintenance)
        {
            await UserDialogs.Instance.AlertAsync(new AlertConfig()
            {
                Message = cab
            });

            return true;
        }

        public string DeleteBackupFilesText => TraductionHelper.TranslateOrDefault("DELETEBACKUPFILESTEXT", null, null);


        /// <summary>
        /// Appends the device and current key from Password to the translated title, in the form
        /// "&lt;title&gt; &lt;device&gt;-&lt;key&gt;".
        /// </summary>
        public string PasswordTitle => $"{TraductionHelper.TranslateOrDefault("PASSWORDREQUIRED", null, null)} {Password.currentDevice}-{this.Password.currentKey}";

        public MvxAsyncCommand ApplyProfileCommand => new MvxAsyncCommand(ApplyProfile);


        /// <summary>
        /// Unlike ApplySelectedCommand, it asks for no password or confirmation;
        /// ApplyDeviceProfiles runs on a background thread inside the dialog helper's ExecuteAsync
        /// wrapper.
        /// </summary>
        public async Task ApplyProfile()
        {
            await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
            {
                await Task.Run(() => this.zebraProfile.ApplyDeviceProfiles());
            });
        }

        /// <summary>
        /// Filled in Initialize; it stays null until then.
        /// </summary>
        public AdminSpinnerHolder SpinnerEnv { get; set; }

        /// <summary>
        /// Always collapsed, so the environment spinner is never shown through this binding.
        /// </summary>
        public MvxVisibility SpinnerEnvVisibility => MvxVisibility.Collapsed;
    }
}
