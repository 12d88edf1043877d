/*
 * Checks the tracking client against the server's tracking API. A provider with the wrong key has
 * its position refused. With the right key, starting the trip, sending a position and sending an
 * event are all accepted, and the server records them in that order.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LANTATRA.DorveTec.Tracking;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>The tracking client against the stand-in server's tracking API</summary>
    [Collection("server")]
    public class TrackingTests
    {
        readonly ServerFixture _server;

        public TrackingTests(ServerFixture server) { _server = server; }

        [Fact]
        public async Task TripStartPositionsAndEventsNeedTheServersKey()
        {
            // The using block disposes each provider once its calls are done.
            using (var bad = TrackingProviderOBC.GetTrackingProvider(_server.Server.BaseUrl, "wrong-key", 7))
                Assert.False(await bad.SendPosition("T 702", 4.83, 45.76, 12.5f, DateTime.UtcNow));

            using (var tracking = TrackingProviderOBC.GetTrackingProvider(_server.Server.BaseUrl, "stand-in-tracking-key", 7))
            {
                Assert.True(await tracking.StartTrip("T 702", 7021, "SUP1", "PRG-TOUR", "QR-345-ST", "LYO", "LYO", "TL1"));
                Assert.True(await tracking.SendPosition("T 702", 4.83, 45.76, 12.5f, DateTime.UtcNow));
                Assert.True(await tracking.SendEvent("T 702", 4.83, 45.76, DateTime.UtcNow, "ARR", "Arrivée", "TRIP_PT", "Point", "Boulangerie", "", ""));
            }
            // The shared server keeps tracking entries from other tests, so only this trip's
            // entries are taken.
            var kept = _server.Server.State.Tracking.Where(t => t.Id == "T 702").ToList();
            Assert.Equal(new[] { "StartOBC", "TrackingOBC", "EventTracking" }, kept.Select(t => t.Kind));
            // The server stores every value as text, including the trip key and the latitude.
            Assert.Equal(("7021", "45.76", "ARR"), (kept[0].Values["tripFileKey"], kept[1].Values["lat"], kept[2].Values["reasonId"]));
        }
    }
}
