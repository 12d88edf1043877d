/*
 * Runs a driver's trip through the WSContextOBC singleton against the test server and checks what
 * the server receives. Each test opens a new database and turns web calls on. Login then opens a
 * session, picks the single site and loads the master data whose codes the trip calls use. Each
 * trip, stop, parcel and cash step below sends its events in order and marks its PDA_OBCEVENT row
 * as called. Ending the trip closes the mission on the server.
 */
using System.Linq;
using LANTATRA.Protocol;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using SQLite;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>The driver's trip through WSContextOBC, against the stand-in server</summary>
    [Collection("server")]
    public class ObcServiceTests
    {
        readonly ServerFixture _server;
        readonly WSContextOBC _obc = WSContextOBC.Instance;
        /// <summary>
        /// Each test instance gets its own database file from TempFileHelper.
        /// </summary>
        readonly string _db = TempFileHelper.Register().DbFilePath;

        public ObcServiceTests(ServerFixture server)
        {
            _server = server;
            Assert.True(AssistantDataBase.Init(_db, false));
            // With doWS true, events are sent to the server as well as stored.
            _obc.doWS = true;
        }

        void Login()
        {
            Assert.True(_obc.GetSession("jdupont", "jd2024"));
            _obc.Connected = true;
            _obc.CurrentSite = _obc.AvailableSites.Single();
            _obc.GetOBCMasterData();
        }

        [Fact]
        public void LoginGivesTheSiteAndTheMasterData()
        {
            // A wrong password fails with the server's message.
            Assert.False(_obc.GetSession("jdupont", "mm2024"));
            Assert.Equal("Utilisateur ou mot de passe incorrect", _obc.LastResponseMessage);
            Login();
            Assert.Equal(("Jean Dupont", "LYO"), (_obc.CurrentUserName, _obc.CurrentSite.id));
            // Master data gives the ten trip event codes in this order. Parcel codes can be
            // filtered by status, and operation codes are found by status and reason.
            Assert.Equal(new[] { "DET", "EDE", "ARR", "EOS", "DEV", "UGP", "CGP", "IND", "INP", "TRCK" }, _obc.MdTripEventCodes.Select(e => e.reasonId));
            Assert.Equal(new[] { "ABS", "REF" }, _obc.MdParcelEventCodes.FindAllByStatusId("PCS_NOD").Select(e => e.reasonId));
            Assert.Equal(301, _obc.MdOperationEventCodes.FindByStatusReasonId("TRIP_PT", "COD").key);
            Assert.Equal(3, _obc.MdDamagesCodes.Count);
        }

        [Fact]
        public void EveryEventOfATripReachesTheServer()
        {
            Login();
            // An unknown trip number yields an empty trip list, not a failure.
            Assert.Empty(_obc.GetOBCTripMissionByTrip("T999").Trips);
            _obc.CurrentTrip = Assert.Single(_obc.GetOBCTripMissionByTrip("T700").Trips);
            var trip = _obc.CurrentTrip;
            var stop = _obc.CurrentTripPoint = trip.tripPoints[0];
            Assert.Equal(new[] { "D7001", "D7002" }, stop.DCParcels().Select(p => p.barcodeId));

            trip.TripStart(120);
            trip.SaveConstatDepart(45.76, 4.83);
            stop.AddConstatIdentificationSite("MANUAL", 45.76, 4.83);
            ParcelConstat.SaveConstatLivraison(trip.FindParcel("D7001"), false, 45.76, 4.83);
            stop.pointOperations[0].CashDone(45.76, 4.83);
            trip.SaveConstatFinTournee(180, 45.76, 4.83);

            var events = _server.Server.State.ObcEvents;
            // Six events arrive in call order. Ending the trip sends both a trip event and an
            // end-of-trip event, both with key 102.
            Assert.Equal(new[] { "TripEventInfo", "PointEventInfo", "TripParcelEventInfo", "OperationEventInfo", "TripEventInfo", "EndObcTripEventInfo" },
                events.Select(e => e.GetType().Name));
            Assert.Equal(new long?[] { 101, 103, 201, 301, 102, 102 }, events.Select(e => e.eventKey));
            // The realized distance is the end reading minus the start: 180 - 120 = 60.
            Assert.Equal(60, ((EndObcTripEventInfo)events[5]).realizedKm);
            using (var conn = new SQLiteConnection(_db, false))
                Assert.All(conn.Table<PDA_OBCEVENT>().ToList(), row => Assert.Equal(1, row.WS_CALLED));

            var mission = _server.Server.State.obc.missions[0];
            // The cash step records 45.5 as already cashed in on the server, and the mission is
            // marked ended.
            Assert.Equal((true, 45.5), (mission.ended, mission.mission.tripPoints[0].pointOperations[0].operationCodGoods.amountAlreadyCashedIn));
            // An ended trip is no longer offered, and any further event for it is refused with the
            // server's message.
            Assert.Empty(_obc.GetOBCTripMissionByTrip("T700").Trips);
            Assert.False(_obc.RegisterOBCTripEvent(new TripEventInfo { tripKey = 7001, tripKeySpecified = true, eventKey = 101, eventKeySpecified = true }));
            Assert.Equal("La tournée T700 est terminée", _obc.LastResponseMessage);
        }
    }
}
