/*
 * Drives the WSContextDock singleton through login, master data, trip loading and unloading,
 * against the server shared by the "server" collection. Before each test the constructor opens a
 * session, marks it connected, picks the single site and loads master data. Begin then starts
 * loading or unloading the first loading unit of a trip and makes it CurrentTrip. Later scan and
 * counter calls take no trip argument. Results are read back from the Last* properties each call
 * leaves behind.
 */
using System.Collections.Generic;
using System.Linq;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.Dock.ralrovik;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>The dock jobs through WSContextDock, against the stand-in server</summary>
    [Collection("server")]
    public class DockServiceTests
    {
        /// <summary>
        /// The same instance serves every test, so the constructor sets its login, site and master
        /// data again each time.
        /// </summary>
        readonly WSContextDock _dock = WSContextDock.Instance;

        public DockServiceTests(ServerFixture server)
        {
            Assert.True(_dock.GetSession("jdupont", "jd2024"));
            _dock.Connected = true;
            // Single fails the setup unless this login has exactly one site.
            _dock.CurrentSite = _dock.AvailableSites.Single();
            _dock.GetMasterData();
        }

        /// <summary>
        /// CurrentTrip is set only after the start call succeeds. The scan and counter calls that
        /// follow take no trip argument.
        /// </summary>
        TripInfo Begin(string tripFileNo, bool loading = true)
        {
            var trip = _dock.GetTripInfo(tripFileNo);
            Assert.True(loading ? _dock.TripStartLoading(trip, trip.loadingUnits[0]) : _dock.TripStartUnloading(trip, trip.loadingUnits[0]));
            _dock.CurrentTrip = trip;
            return trip;
        }

        /// <summary>
        /// Fills a list with the trips of site MKR, either those to load or those being loaded, and
        /// returns their file numbers.
        /// </summary>
        List<string> Trips(bool toLoad)
        {
            var trips = new List<TripInfo>();
            if (toLoad) _dock.GetTripsToLoad("MKR", trips); else _dock.GetTripsLoading("MKR", trips);
            return trips.Select(t => t.tripFileNo).ToList();
        }

        [Fact]
        public void LoginChecksThePasswordAndGivesSitesRightsAndMasterData()
        {
            // A wrong password fails and leaves the server's message in LastResponseMessage.
            Assert.False(_dock.GetSession("mmartin", "jd2024"));
            Assert.Equal("Utilisateur ou mot de passe incorrect", _dock.LastResponseMessage);

            Assert.True(_dock.GetSession("mmartin", "mm2024"));
            Assert.Equal("Marie Martin", _dock.CurrentUserName);
            // This login has two sites. Master data is fetched only after the second one is
            // chosen.
            Assert.Equal(new[] { "LYO", "PAR" }, _dock.AvailableSites.Select(s => s.id));
            _dock.CurrentSite = _dock.AvailableSites[1];
            _dock.GetMasterData();
            Assert.Equal(new[] { "Colis cassé", "Colis mouillé", "Colis ouvert" }, _dock.MdDamageCodes.Select(d => d.name));
            Assert.Equal(21, _dock.MdDelayCodes.First().key);
            Assert.Equal(new[] { "WS.TWS.TRIPENDLOADING" }, _dock.GetUserPerformers());
        }

        [Fact]
        public void ScansAreCheckedAgainstTheTripAndCounted()
        {
            // V100 must first appear among the trips to load or loading. After Begin it must be
            // listed as loading.
            Assert.Contains("V100", Trips(true).Concat(Trips(false)));
            var trip = Begin("V100");
            Assert.InRange(trip.EstimatedTimeOfDeparture, System.DateTime.Now, System.DateTime.Now.AddHours(3));
            Assert.Contains("V100", Trips(false));
            var list = _dock.GetParcelsToLoad();
            Assert.Equal(new[] { "C1", "C1", "C2" }, list.parcels.Select(p => p.consignee.id));

            // The first scan of P1001 leaves one loaded and two remaining of the three parcels
            // listed above.
            Assert.True(_dock.ParcelLoad("P1001", null, false) != null && _dock.LastResponseOk);
            Assert.Equal((1, 2), (_dock.LastCount.nbLoadedParcels, _dock.LastCount.nbRemainingParcels));
            // Scanning the same barcode again is reported as already scanned. An unknown barcode
            // fails with the server's message.
            _dock.ParcelLoad("P1001", null, false);
            Assert.True(_dock.LastResponseAlreadyScanned);
            _dock.ParcelLoad("X0000", null, false);
            Assert.Equal((false, "Colis inconnu : X0000"), (_dock.LastResponseOk, _dock.LastResponseMessage));
            // P1003 needs a second label. The first scan asks for more, and P1003B completes it
            // and returns the parcel of consignee C2.
            _dock.ParcelLoad("P1003", null, false);
            Assert.True(_dock.LastResponseNeedMoreCAB);
            Assert.Equal("C2", _dock.ParcelLoad("P1003B", null, false).parcelInfo[0].consignee.id);
            Assert.True(_dock.LastResponseOk);
            // P9001 is not in the trip's list, yet it is accepted and counted as an unexpected
            // parcel on the loading unit.
            Assert.Equal("C4", _dock.ParcelLoad("P9001", null, false).parcelInfo[0].consignee.id);

            // After the scans three parcels are loaded (P1001, P1003, P9001) out of four in total,
            // with one still to do.
            _dock.GetTripLoadingCounters(out int todo, out int done, out int total);
            Assert.Equal((1, 3, 4), (todo, done, total));
            Assert.Equal(1, _dock.GetTripLoadingCounters().loadingUnits[0].nbUnexpectedParcels);
            Assert.Equal(new[] { "P1001", "P1003", "P9001" }, _dock.GetParcelsToLoad().loadedParcels.Select(p => p.barcode));
        }

        [Fact]
        public void UnloadingScansCountsAndEnds()
        {
            Begin("V200", false);
            Assert.Equal(new[] { "P2001", "P2002" }, _dock.GetParcelsToUnload().Single().parcels.Select(p => p.barcode));
            _dock.ParcelUnload("P2001", null, false);
            // Unloading P2001 leaves one of the two parcels to do.
            Assert.Equal(1, _dock.LastCount.nbUnloadedParcels);
            _dock.GetTripUnloadingCounters(out int todo, out int done, out int total);
            Assert.Equal((1, 1, 2), (todo, done, total));
            var ops = new List<OperationInfo>();
            _dock.GetOperationsToUnLoad(ops);
            Assert.True(_dock.OperationUnload(ops.Single(), 2));

            // Once unloading has ended, starting it again on the same trip is refused.
            Assert.True(_dock.TripEndUnloading("", 0));
            Assert.False(_dock.TripStartUnloading(_dock.CurrentTrip, null));
        }
    }
}
