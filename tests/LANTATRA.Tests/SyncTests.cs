/*
 * Runs the sync engine on its own, without the UI, on a newly installed device folder against the
 * shared server. The constructor installs the device on an empty folder and creates the app
 * database under it. StartEngine then creates the SyncHelper singleton and points its connection
 * at the server; each test must call it before it syncs. The tests check what the server recorded,
 * the local tables and the files that remain.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using LANTATRA.Entity;
using LANTATRA.Protocol;
using LANTATRA.Repository.Assistants;
using Milerix.Harmonie;
using Milerix.Harmonie.FromJava;
using Server;
using SQLite;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>The sync engine on a freshly installed device, against the stand-in server, started as Content.InitHarmonie does</summary>
    [Collection("server")]
    public class SyncTests
    {
        readonly StandInServer _server;
        readonly string _db;

        public SyncTests(ServerFixture fixture)
        {
            _server = fixture.Server;
            // Installing on a new folder gives each test a device with no files and no device id.
            Device.Install(typeof(SyncHelper).Assembly, TestSupport.NewDir());
            TempFileHelper.Register();
            // This is the database the engine reads from and writes to; EtatSync reads it back.
            _db = Path.Combine(Device.FilesDir, "db", "LANTATRA.sqlite");
            AssistantDataBase.Init(_db, true);
        }

        async Task<SyncHelper> StartEngine()
        {
            // The SQLitePCL bundle must be initialised before the engine opens its own SQLite
            // files.
            SQLitePCL.Batteries_V2.Init();
            // The trailing separator is added to the folder path passed to the engine.
            await SyncHelper.CreateInstanceAsync(Device.FilesDir + Path.DirectorySeparatorChar, true);
            // The URL is set after creation, so the engine talks to the test server instead of a
            // configured one.
            SyncHelper.Instance.Project.ActiveConnection.ServerURL = _server.BaseUrl;
            return SyncHelper.Instance;
        }

        static string Write(string relativePath, string text)
        {
            var path = Path.Combine(Device.FilesDir, relativePath);
            // Missing folders are created first, and the full path is returned so the test can
            // later check whether the file still exists.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        PDA_OBCEVENT AddEvent()
        {
            // The comment contains a tab, a newline and accented letters to check they reach the
            // server unchanged. ETAT_SYNC starts at 130, which is 128 + 2.
            var ev = new PDA_OBCEVENT
            {
                ID_EVENT = Guid.NewGuid(), ID_TOURNEE = Guid.NewGuid(), TRIPFILENO = "T700", USR_LOGIN = "jdupont", EVENT_TYPE = 1,
                TRIP_KEY = 7001, EVENT_KEY = 101, EVENT_COMMENT = "Colis\tabîmé\nà l'arrivée", CASHEDINAMOUNT_GOODS = 45.5,
                EVENT_UTCDATE = new DateTime(2024, 5, 1, 8, 30, 0), ETAT_SYNC = 130
            };
            Assert.True(new AssistantOBCEvent().AddEvent(ev));
            return ev;
        }

        int EtatSync(Guid id)
        {
            // Find looks the row up by its primary key, through a fresh connection, so the value
            // read is the one the sync wrote.
            using (var conn = new SQLiteConnection(_db, false))
                return conn.Find<PDA_OBCEVENT>(id).ETAT_SYNC;
        }

        [Fact]
        public async Task FirstSyncOfANewDeviceGetsItsIdAndFillsTheServerTables()
        {
            var sync = await StartEngine();
            Assert.True(string.IsNullOrEmpty(sync.Project.DeviceId));

            await sync.StartAsync();

            // The first sync is expected to return a device id and to fill the parameter,
            // translation, parcel config and barcode tables.
            Assert.Equal(ErrorCodes.SendReceiveOk, sync.LastErrorCode);
            string id = sync.Project.DeviceId;
            Assert.False(string.IsNullOrEmpty(id));
            Assert.Equal(_server.BaseUrl, AssistantParameters.GetString("CHATURLBASE", null));
            Assert.Equal(_server.State.appKey, AssistantParameters.GetString("APIKEY", null));
            Assert.Equal(800, AssistantParameters.GetInt("PICTURESIZE", 0));
            Assert.True(new AssistantTraduction().TryGetTranslation("CONFIRM_DISCONNECT", "FR", "ViaAndroid", out string text));
            Assert.Equal("Se déconnecter ?\nLe voyage en cours est gardé.", text);
            Assert.True(AssistantParcelConfig.HasConfigAnoOnOBC("ACC3"));
            // The barcode singleton has to reload, or it would not see the rules the sync wrote.
            AssistantCabConfig.Instance.Init();
            Assert.Equal(EntityCABConfiguration.CAB_TYPE.CONTAINER, AssistantCabConfig.Instance.TestBarcode("C7001").CABTYPE);

            // the id is kept in the saved configuration
            await SyncHelper.CreateInstanceAsync(Device.FilesDir, true);
            Assert.Equal(id, SyncHelper.Instance.Project.DeviceId);
        }

        [Fact]
        public async Task AMissingConfigurationFileLoadsAsNone()
        {
            await StartEngine();
            // A configuration file that does not exist loads as null instead of throwing.
            Assert.Null(await Configuration.LoadConfigurationFile("HRTCONFIG.xml9"));
        }

        [Fact]
        public void TheDeviceReadsItsProcessorAndMemoryFromProc()
        {
            var cpu = new CpuInfo();
            cpu.Refresh();
            Assert.NotEmpty(cpu.processor);
            Assert.True(cpu.bogoMIPS > 0);
            var mem = new MemInfo();
            mem.Refresh();
            Assert.True(mem.memTotal > 0 && mem.vmallocTotal > 0);
        }

        [Fact]
        public async Task EventsGpsAndFilesAreUploadedThenMarkedOrRemoved()
        {
            var sync = await StartEngine();
            // The first sync obtains a device id before anything is queued for sending.
            await sync.StartAsync();
            var ev = AddEvent();
            // The GPS line is separated by semicolons, and the server is expected to receive it
            // separated by tabs.
            string gps = Write("gps/track.gps", "2024-05-01T10:00:00;45.7640;4.8357;0;10;5;12.5;1;gps\n");
            string photo = Write("snd/7001/photo.jpg", "jpeg bytes");

            await sync.StartAsync();

            Assert.Equal(ErrorCodes.SendReceiveOk, sync.LastErrorCode);
            // The uploaded row is found by ID_EVENT, which is sent as text.
            var row = _server.State.sync.Rows.Single(r => r.Values["ID_EVENT"] == ev.ID_EVENT.ToString());
            Assert.Equal(("PDA_OBCEVENT", "IN", sync.Project.DeviceId), (row.Table, row.Operation, row.Device));
            Assert.Equal(ev.EVENT_COMMENT, row.Values["EVENT_COMMENT"]);
            // The amount 45.5 arrives as "45.5", and the date arrives in a compact form without
            // separators.
            Assert.Equal("45.5", row.Values["CASHEDINAMOUNT_GOODS"]);
            Assert.Equal("20240501T083000", row.Values["EVENT_UTCDATE"]);
            // 130 & 2 was 2 before the sync; after a successful send, the bit with value 2 is
            // expected to be cleared.
            Assert.Equal(0, EtatSync(ev.ID_EVENT) & 2);
            Assert.Contains(_server.State.sync.Gps, g => g.Device == sync.Project.DeviceId && g.Line.Contains("45.7640\t4.8357"));
            Assert.Equal("jpeg bytes", System.Text.Encoding.UTF8.GetString(_server.State.sync.Files[(sync.Project.DeviceId, "snd/7001/photo.jpg")]));
            // Files that were sent are deleted locally, and the GPS folder is left empty.
            Assert.False(File.Exists(photo));
            Assert.False(File.Exists(gps));
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(gps)));
        }

        [Fact]
        public async Task ARefusedSyncLeavesEverythingToSendAndForgetsTheUnknownDeviceId()
        {
            var sync = await StartEngine();
            // The server does not know this device id, so it refuses the sync.
            sync.Project.DeviceId = "4242";
            var ev = AddEvent();
            string gps = Write("gps/track.gps", "2024-05-01T10:00:00;45.7640;4.8357;0;10;5;12.5;1;gps\n");

            await sync.StartAsync();

            Assert.Equal(ErrorCodes.SendOrReceiveFailed, sync.LastErrorCode);
            // Nothing is marked as sent: ETAT_SYNC stays at 130, the GPS file remains and the
            // server has no row.
            Assert.Equal(130, EtatSync(ev.ID_EVENT));
            Assert.True(File.Exists(gps));
            Assert.DoesNotContain(_server.State.sync.Rows, r => r.Values["ID_EVENT"] == ev.ID_EVENT.ToString());
            // The refused id is cleared so the next sync asks for a new one, and the error count
            // becomes 1.
            Assert.Equal(string.Empty, sync.Project.DeviceId);
            Assert.Equal(1, sync.Project.SyncErrors);
        }
    }
}
