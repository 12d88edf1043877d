/*
 * Exercises LocationServiceOBC and its GPS file logging on a test Android device, along with the
 * grouped notifications it shows. The constructor installs the device on a new files directory,
 * opens the app database and registers a device id. Tests then start the service in foreground or
 * background, push fixes through Device, and check what reached the tracking server, the sync GPS
 * lines and the .gps files. A foreground start shows a tracking notification, and stopping removes
 * it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Repository.Assistants;
using LANTATRA.Services;
using Milerix.Harmonie;
using Milerix.Location;
using Milerix.Location.CallBack;
using Milerix.Notifier;
using MvvmCross;
using Server;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>Location tracking with the app's LocationServiceOBC, started and stopped as the trip screens do</summary>
    [Collection("server")]
    public class LocationTests
    {
        readonly StandInServer _server;

        public LocationTests(ServerFixture fixture)
        {
            _server = fixture.Server;
            Device.Install(typeof(SyncHelper).Assembly, TestSupport.NewDir());
            TempFileHelper.Register();
            AssistantDataBase.Init(Path.Combine(Device.FilesDir, "db", "LANTATRA.sqlite"), true);
            // The device id helper is registered in the MvvmCross container and returns 7 as both
            // number and text.
            Mvx.IoCProvider.RegisterSingleton<IDeviceIdHelper>(new DeviceIdHelper());
        }

        class DeviceIdHelper : IDeviceIdHelper
        {
            public string DeviceIDStr => "7";
            public int DeviceID => 7;
        }

        [Fact]
        public async Task PositionsGoToTheTrackingServerAndToTheNextSyncWhileTheNotificationIsShown()
        {
            // SQLite needs its native provider set up before the sync project opens its database.
            SQLitePCL.Batteries_V2.Init();
            await SyncHelper.CreateInstanceAsync(Device.FilesDir + Path.DirectorySeparatorChar, true);
            var sync = SyncHelper.Instance;
            // The sync project is pointed at the test server before the first sync starts.
            sync.Project.ActiveConnection.ServerURL = _server.BaseUrl;
            await sync.StartAsync();
            var service = new LocationServiceOBC();

            Device.Run(() => service.StartRequestingLocationUpdates(true));                 // ConfirmDepartureActivity
            // The service is started twice, as two screens do. The second call carries the trip
            // label in InfoSup, and the tracking entry's Id must match it below.
            Device.Run(() => { service.InfoSup = "T 711"; service.StartRequestingLocationUpdates(true); });   // PointListActivity
            // While tracking in the foreground, exactly one non-summary notification is shown,
            // titled "Suivi GPS".
            Assert.Equal("Suivi GPS", Device.Notifications.Single(n => !n.Flags.HasFlag(NotificationFlags.GroupSummary)).Extras.GetString(Notification.ExtraTitle));
            Device.PushLocation(45.7640, 4.8357, 12.5f);
            Device.WaitIdle();
            // Tracking reaches the server asynchronously. The test polls every 50 ms, for up to
            // 100 tries (5 s), before stopping.
            for (int i = 0; i < 100 && !_server.State.Tracking.Any(t => t.Id == "T 711" && t.Kind == "TrackingOBC"); i++)
                await Task.Delay(50);
            Device.Run(() => service.StopRequestionLocationUpdates());                        // OBCMenuActivity
            // Stopping removes every notification, the group summary included.
            Assert.Empty(Device.Notifications);
            // A second sync sends the GPS lines written while tracking.
            await sync.StartAsync();

            var tracked = _server.State.Tracking.Single(t => t.Id == "T 711" && t.Kind == "TrackingOBC");
            // Values come back as text with trailing zeros dropped, so 45.7640 becomes "45.764".
            Assert.Equal(("45.764", "4.8357", "12.5"), (tracked.Values["lat"], tracked.Values["lon"], tracked.Values["speed"]));
            var gps = _server.State.sync.Gps.Where(g => g.Device == sync.Project.DeviceId).Select(g => g.Line).ToList();
            // This device's sync lines start with a GPSF line carrying the trip label, then a GPSL
            // line with the position. The gps directory is empty once they have been sent.
            Assert.Equal("GPSF\tT 711", gps[0]);
            Assert.StartsWith("GPSL\t", gps[1]);
            Assert.Contains(";45.764;4.8357;", gps[1]);
            Assert.Empty(Directory.GetFiles(Path.Combine(Device.FilesDir, "gps")));
        }

        [Fact]
        public void TheGroupSummaryStaysWhileANotificationOfTheGroupRemains()
        {
            Device.Run(() =>
            {
                // Two grouped notifications are shown and one is removed. The summary stays with
                // the remaining one, so two are shown; removing the last one also removes the
                // summary.
                MilerixNotifier.Notif(MilerixNotifier.BASENOTIF_ID + 1, MilerixNotifier.GetGroupedNotificationBuilder());
                MilerixNotifier.Notif(MilerixNotifier.BASENOTIF_ID + 2, MilerixNotifier.GetGroupedNotificationBuilder());
                MilerixNotifier.RemoveNotif(MilerixNotifier.BASENOTIF_ID + 2);
            });
            Assert.Equal(2, Device.Notifications.Count);
            Device.Run(() => MilerixNotifier.RemoveNotif(MilerixNotifier.BASENOTIF_ID + 1));
            Assert.Empty(Device.Notifications);
        }

        [Fact]
        public void TheFirstPositionIsLoggedByDistance()
        {
            string gps = Path.Combine(Device.FilesDir, "gps");
            // The first fix is written to a .gps file under gps even though no distance has been
            // travelled before it.
            var callback = new TimedDistanceHarmonieFileCallback(gps, Path.Combine(Device.FilesDir, "gpstmp"), 0, 50);
            callback.OnLocationCallBack(new RTPosition("gps") { Latitude = 45.7640, Longitude = 4.8357 });
            callback.SetStarted(false);
            Assert.Contains(";45.764;4.8357;", File.ReadAllText(Directory.GetFiles(gps, "*.gps").Single()));
        }

        [Fact]
        public async Task StartedInBackgroundItOnlyKeepsTheFixUntilATripStartsItInForeground()
        {
            await SyncHelper.CreateInstanceAsync(Device.FilesDir + Path.DirectorySeparatorChar, true);
            var service = new LocationServiceOBC();
            string gps = Path.Combine(Device.FilesDir, "gps");

            // A background start keeps the fix for GetCurrentLocation but shows no notification.
            Device.Run(() => service.StartRequestingLocationUpdates(false));                // MaintenanceViewModel
            Device.PushLocation(45.7640, 4.8357);
            Device.WaitIdle();
            // The fix time is compared with UtcNow and must be less than a minute old.
            service.GetCurrentLocation(out double lat, out double lon, out DateTime time);
            Assert.Equal((45.7640, 4.8357), (lat, lon));
            Assert.InRange(DateTime.UtcNow - time, TimeSpan.Zero, TimeSpan.FromMinutes(1));
            Assert.Empty(Device.Notifications);

            // Switching to foreground shows the notification. The file then holds only the fix
            // pushed after this call.
            Device.Run(() => service.StartRequestingLocationUpdates(true));
            Assert.NotEmpty(Device.Notifications);
            Device.PushLocation(45.7700, 4.8400, 3f);
            Device.WaitIdle();
            Device.Run(() => service.StopRequestionLocationUpdates());

            var fields = File.ReadAllText(Directory.GetFiles(gps, "*.gps").Single()).TrimEnd('\n').Split(';');
            // Fields 1 and 2 hold the rounded lat and lon, and field 6 holds the pushed speed 3.
            // Fields 4, 5, 7 and 8 are expected as 0, 0, 1 and "gps".
            Assert.Equal(new[] { "45.77", "4.84", "0", "0", "3", "1", "gps" }, new[] { fields[1], fields[2], fields[4], fields[5], fields[6], fields[7], fields[8] });
            // Field 0 is the UTC time as yyyy-MM-ddTHH:mm:ss, and field 3 is the same instant in
            // Unix seconds.
            Assert.Equal(fields[0], DateTimeOffset.FromUnixTimeSeconds(long.Parse(fields[3])).UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ss"));
            // Stopping after the foreground start leaves the service not started.
            Assert.False(service.IsStarted);
        }
    }
}
