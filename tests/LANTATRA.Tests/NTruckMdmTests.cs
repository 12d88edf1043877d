/*
 * Sends a departure event through the WSContextNTruck singleton to the test server. It checks that
 * the event is kept for a known trip and refused for an unknown one. Master data is loaded first
 * because the event's reason is picked from MdReasonInfos.
 */
using System.Linq;
using System.Threading.Tasks;
using LANTATRA.WSCalls.DorveTec;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>The NTruck service through WSContextNTruck, against the stand-in server</summary>
    [Collection("server")]
    public class NTruckMdmTests
    {
        readonly ServerFixture _server;

        public NTruckMdmTests(ServerFixture server) { _server = server; }

        [Fact]
        public async Task DepartureEventsReachTheServerForAKnownTrip()
        {
            var ntruck = WSContextNTruck.Instance;
            ntruck.GetMasterData();
            Assert.Equal(3, ntruck.MdReasonInfos.Count);
            var reason = ntruck.MdReasonInfos.Single(r => r.statusId == "PCS_PIC" && r.reasonId == "TRCK");

            // The server keeps the reason, the comment and the picture name with the event under
            // trip T701.
            Assert.True(await ntruck.RegistrerDOCKTripEvent(7011, "T701", reason, "120", "photo1.jpg"));
            var kept = Assert.Single(_server.Server.State.NTruckEvents["T701"]);
            Assert.Equal(("TRCK", "120", "photo1.jpg"), (kept.reason.reasonId, kept.comment, kept.pictureUrl));

            // An unknown trip returns false and leaves the server's message in
            // LastResponseMessage.
            Assert.False(await ntruck.RegistrerDOCKTripEvent(7011, "T999", reason, "120"));
            Assert.Equal("Voyage inconnu : T999", ntruck.LastResponseMessage);
        }
    }
}
