/*
 * Drives the Android app screen by screen through a Driver against the shared server fixture,
 * covering the start, login, site choice, sync dialog, maintenance gate, language choice and
 * restoring a saved trip. Each test starts the app on its own data folder unless it passes one in
 * to simulate a restart. The app builds its own service contexts at start, so Dispose points the
 * shared contexts back at the fixture's server for the tests that follow. The helpers Start, Login
 * and Menu wrap the driver steps that the tests repeat, and Alert reads the message of the latest
 * alert dialog. Tests that change the server's state do so under a lock on that state, because the
 * server's threads read it too.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using LANTATRA.Droid.Views;
using LANTATRA.Example;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Mobile.Droid.Views;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using Milerix.Harmonie;
using MvvmCross;
using MvvmCross.Navigation;
using Server;
using SQLite;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>The start, login, site choice, sync dialog, maintenance, language and saved-trip jobs, run as the app runs (example/Driver)</summary>
    [Collection("server")]
    public class SessionJobTests : IDisposable
    {
        /// <summary>
        /// The server is shared with the other test classes in the "server" collection, so any
        /// change to its state here is undone before the test ends.
        /// </summary>
        readonly StandInServer _server;
        /// <summary>
        /// Each test instance gets a new driver, which starts its own app run.
        /// </summary>
        readonly Driver _d = new Driver();

        public SessionJobTests(ServerFixture fixture) { _server = fixture.Server; }

        // the app made its own contexts at its start: the shared ones are made again for the other tests
        public void Dispose() => ServerFixture.PointContexts(_server.BaseUrl);

        /// <summary>Taps the toolbar menu's item with that code</summary>
        void Menu(string code)
        {
            const string menu = "ToolbarVM.SpinnerMenu.ItemsSource";
            // The spinner list is found by its binding name, and the item is found by its Code. If
            // no item has that code, FindIndex gives -1, and that value goes to Pick unchanged.
            _d.Pick(_d.Lists().Single(l => l.Name == menu).Items.Cast<ToolbarSpinnerHolder.ToolbarSpinnerItemModel>().ToList().FindIndex(i => i.Code == code), menu);
        }

        /// <summary>
        /// Earlier dialogs stay in the list, so the last one is taken. The result is null when no
        /// alert has been shown.
        /// </summary>
        static string Alert => Device.Dialogs.OfType<AlertDialog>().LastOrDefault()?.Message;

        void Start(string dir = null)
        {
            // A new folder means a first install; passing the same folder again simulates the
            // app's next start on the same data.
            _d.Start(dir ?? TestSupport.NewDir(), _server.BaseUrl);
            _d.Run("OkCommand");                                         // the geolocation disclaimer
        }

        void Login(string user, string password)
        {
            // Set writes a bound property by its name, and Run executes a bound command by its
            // name.
            _d.Set("Login", user);
            _d.Set("Password", password);
            _d.Run("LoginCommand");
        }

        [Fact]
        public void TheStartLaysOutTheFilesAndDatabaseThenShowsTheGeolocationDisclaimer()
        {
            // There is no OkCommand here, because this test inspects the disclaimer screen itself.
            _d.Start(TestSupport.NewDir(), _server.BaseUrl);

            Assert.IsType<WarningTrackingOBCActivity>(_d.Activity);
            Assert.IsType<WarningTrackingOBCViewModel>(_d.ViewModel);
            foreach (string folder in new[] { "db", "logOBC", "snd", "rcv", "arc", "file", "documents", "templates" })
                Assert.True(Directory.Exists(Path.Combine(Device.FilesDir, folder)), folder);
            // Only a subset of the tables is checked; the database may hold more.
            using (var db = new SQLiteConnection(Path.Combine(Device.FilesDir, "db", "LANTATRA.sqlite")))
                Assert.Subset(db.QueryScalars<string>("SELECT name FROM sqlite_master WHERE type = 'table'").ToHashSet(),
                    new[] { "PDA_OBCEVENT", "LIBHRT", "REF_PARAMETERS" }.ToHashSet());
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void LoginRefusesEmptyFieldsAndAWrongPasswordThenSyncsToTheMenuAndAScannedLoginToo()
        {
            Start();
            // Empty fields are refused without any dialog.
            _d.Run("LoginCommand");
            Assert.Empty(Device.Dialogs);
            Login("jdupont", "wrong");
            // A wrong password shows the French error message and leaves the user on the login
            // screen.
            Assert.Equal("Utilisateur ou mot de passe incorrect", Alert);
            _d.Answer("ok");
            Assert.IsType<LoginViewModelOBC>(_d.ViewModel);

            Login("jdupont", "jd2024");                                  // the first sync, then the welcome
            // The welcome message is expected to end with the user's full name as the server
            // returns it.
            Assert.EndsWith("Jean Dupont", Alert);
            _d.Answer("ok");
            Assert.IsType<OBCMenuViewModel>(_d.ViewModel);              // one site: no choice
            Assert.Equal("LYO", WSContextOBC.Instance.CurrentSite.id);
            Assert.NotEmpty(SyncHelper.Instance.Conf.GetDefaultProject().DeviceId);
            // The log file is expected on the server once the first sync has run.
            Assert.Contains(_server.State.sync.Files.Keys, k => k.Path.StartsWith("snd/logLantatra_") && k.Path.EndsWith(".txt"));   // the start's log dump

            // Logging out asks for confirmation, which is answered with ok.
            _d.Back();                                                   // log out
            _d.Answer("ok");
            Assert.IsType<LoginViewModelOBC>(_d.ViewModel);
            // Exactly one activity is still alive, so logging out does not stack login screens on
            // top of each other.
            Assert.Single(Device.Activities.Where(a => !a.IsFinishing));
            // A scan of the form "login_password" logs the user in. No answer is given afterwards,
            // yet the menu is expected.
            _d.Scan("jdupont_jd2024");
            Assert.IsType<OBCMenuViewModel>(_d.ViewModel);
        }

        [Fact]
        public void TwoSitesAreOfferedAndBackFromTheChoiceOrTheMenuLogsOut()
        {
            Start();
            Login("mmartin", "mm2024");
            _d.Answer("ok");
            // This user has two sites, listed in this order, so the site choice screen is shown
            // instead of the menu.
            Assert.Equal(new[] { "LYO", "PAR" }, ((ChoixSiteViewModel<OBCMenuViewModel, LoginViewModelOBC>)_d.ViewModel).ListeItems.Select(s => s.id));
            _d.Back();
            _d.Answer("ok");
            Assert.IsType<LoginViewModelOBC>(_d.ViewModel);
            // Going back from the site choice closes the Dock session as well.
            Assert.False(WSContextDock.Instance.HasSession);

            Login("mmartin", "mm2024");
            _d.Answer("ok");
            // Index 1 is the second site, PAR, and it is expected to be set in both the Dock and
            // OBC contexts.
            _d.Pick(1);
            Assert.IsType<OBCMenuViewModel>(_d.ViewModel);
            Assert.Equal(("PAR", "PAR"), (WSContextDock.Instance.CurrentSite.id, WSContextOBC.Instance.CurrentSite.id));
            _d.Back();
            _d.Answer("ok");
            Assert.IsType<LoginViewModelOBC>(_d.ViewModel);
            Assert.False(WSContextOBC.Instance.HasSession);
        }

        [Fact]
        public void TheMenuSyncDialogClosesWhenDoneAndShowsTheErrorWithARetryWhenTheServerRefuses()
        {
            _d.LogIn(_server.BaseUrl);
            var project = SyncHelper.Instance.Conf.GetDefaultProject();
            var lastSync = project.LastSync;

            var busy = new ManualResetEventSlim();                       // a slow server: the next step still sees the sync's end
            // The worker takes the state lock and signals only after that, so Wait guarantees the
            // lock is already held when the sync starts.
            ThreadPool.QueueUserWorkItem(_ => { lock (_server.State) { busy.Set(); Thread.Sleep(500); } });
            busy.Wait();
            Menu("SYNC");
            // No fragment is left, which means the sync dialog closed on its own once the sync
            // finished.
            Assert.Null(_d.Fragment);
            Assert.True(project.LastSync > lastSync);

            string device;
            // The device entry is kept so it can be restored after the refused sync.
            lock (_server.State)
            {
                device = _server.State.sync.Devices[project.DeviceId];
                _server.State.sync.Devices.Remove(project.DeviceId);    // the server no longer knows the device
            }
            // The server refuses the unknown device, so the dialog stays open with the error text
            // and a visible retry button.
            Menu("SYNC");
            var dialog = Assert.IsType<HarmonieSyncDialogViewModel>(_d.ViewModel);
            Assert.Equal("Erreur de synchronisation", dialog.TxtViewExtented);
            Assert.Equal(MvvmCross.UI.MvxVisibility.Visible, dialog.BtnSyncVisibility);
            // The device is restored before the retry, so the retry succeeds and the dialog closes
            // back onto the menu.
            lock (_server.State)
                _server.State.sync.Devices[project.DeviceId] = device;
            _d.Run("BtnSyncClicked");                                    // again
            Assert.Null(_d.Fragment);
            Assert.IsType<OBCMenuViewModel>(_d.ViewModel);
        }

        [Fact]
        public void MaintenanceRefusesAWrongGateAnswerAndBehindItShowsTheDeviceAndSendsTheDatabase()
        {
            Start();
            // The maintenance item works before login but is behind a password prompt. The wrong
            // answer "1234" leaves the user on the login screen.
            Menu("MAINTENANCE_PROTECTED");
            Assert.StartsWith("PASSWORD REQUIRED", Device.Dialogs.OfType<AlertDialog>().Single().Title);
            _d.Answer("ok", "1234");
            Assert.IsType<LoginViewModelOBC>(_d.ViewModel);

            // The navigation goes straight to the maintenance screen on the device's UI thread,
            // skipping the password prompt. WaitIdle then waits until the screen is shown.
            Device.Run(() => Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<MaintenanceViewModel>());
            _d.WaitIdle();
            var maintenance = Assert.IsType<MaintenanceViewModel>(_d.ViewModel);
            Assert.Equal(Android.OS.Build.Model, maintenance.Model.Value);
            Assert.Contains("WS OBC", maintenance.AppVersion.Value);
            Assert.Equal("LANTATRA_Protocol_1.0.0.xml", maintenance.HarmonieProtocolVersion.Value);
            _d.Run("SendDatabaseCommand");
            _d.Answer("ok");                                             // then the sync dialog: a device id, then the file
            string device = SyncHelper.Instance.Conf.GetDefaultProject().DeviceId;
            lock (_server.State)
                Assert.Contains(_server.State.sync.Files.Keys, k => k.Device == device && k.Path.StartsWith("snd/LANTATRA.") && k.Path.EndsWith(".sqlite"));
            Assert.Contains("Sync done", Device.Toasts);
        }

        [Fact]
        public void TheLanguageChosenInTheMenuTranslatesTheAppFromTheSyncedTexts()
        {
            _d.LogIn(_server.BaseUrl);
            // English is the language after login until another one is chosen.
            Assert.Equal(LangageType.EN, TraductionHelper.CurrentLangage);

            Menu("FR");
            Assert.Equal(LangageType.FR, TraductionHelper.CurrentLangage);
            // The chosen language item is also marked selected in the toolbar spinner.
            Assert.True(((OBCMenuViewModel)_d.ViewModel).ToolbarVM.SpinnerMenu.ItemsSource.Single(i => i.Code == "FR").IsSelected);
            _d.Back();
            var confirm = Device.Dialogs.OfType<AlertDialog>().Single();
            // The logout confirmation is expected in French, both its message and its positive
            // button, using texts that came from the sync.
            Assert.Equal(("Se déconnecter ?\nLe voyage en cours est gardé.", "Valider"), (confirm.Message, confirm.GetButton((int)Android.Content.DialogButtonType.Positive).Text));
        }

        [Fact]
        public void ASavedTripIsRestoredAtTheNextLoginOnlyWithItsPasswordAndItsBackupCanBeDeleted()
        {
            string dir = TestSupport.NewDir();
            _d.LogIn(_server.BaseUrl, dir);
            WSContextOBC.Instance.CurrentTrip = WSContextOBC.Instance.GetOBCTripMissionByTrip("T700").Trips[0];   // as the trip's departure does
            // Starting the trip is expected to save it, which is what the next start detects as a
            // trip file.
            WSContextOBC.Instance.CurrentTrip.TripStart();

            // The same folder is used, so the saved trip is still there.
            Start(dir);                                                  // the next start
            Assert.True(((LoginViewModelOBC)_d.ViewModel).HasTripFile);
            // A wrong password is refused and the trip is not restored.
            Login("jdupont", "wrong");
            Assert.NotNull(Alert);
            _d.Answer("ok");
            Assert.IsType<LoginViewModelOBC>(_d.ViewModel);
            Login("jdupont", "jd2024");
            // The right password goes straight to the restored trip's stop list, with no dialog to
            // answer.
            Assert.IsType<PointListViewModel>(_d.ViewModel);
            Assert.Equal("T700", WSContextOBC.Instance.CurrentTrip.tripFileNo);

            Start(dir);
            // Deleting the backup is confirmed with ok, and afterwards no saved trip remains
            // either on screen or on disk.
            _d.Run("BackupFilesClick");
            _d.Answer("ok");
            Assert.False(((LoginViewModelOBC)_d.ViewModel).HasTripFile);
            Assert.False(OBCTripMission.HasSerialize());
        }
    }
}
