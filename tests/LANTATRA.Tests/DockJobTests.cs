using System;
using System.Linq;
using Android.App;
using Android.Content;
using LANTATRA.Example;
using LANTATRA.Mobile.Core.ViewModels;
using Server;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>Dock loading and unloading run as a dock user runs them, scans through the DataWedge broadcast and the synced barcode rules.
    /// Each test has the server's dock trips as its data file gives them, and leaves the others theirs.</summary>
    [Collection("server")]
    public class DockJobTests : IDisposable
    {
        readonly StandInServer _server;
        readonly DockData _others;

        public DockJobTests(ServerFixture fixture)
        {
            _server = fixture.Server;
            _others = _server.State.dock;
            _server.State.dock = ServerState.Load(StandInServer.DefaultDataFile).dock;
        }

        public void Dispose() => _server.State.dock = _others;

        Driver LogIn() => new Driver().LogIn(_server.BaseUrl);

        static AlertDialog Dialog => Device.Dialogs.OfType<AlertDialog>().LastOrDefault();

        static string Consignees(BaseParcelListViewModel list) => string.Join(" ", list.ScanModeVM.ListeClients.Select(c => c.ConsigneeId + " " + c.Compteur));

        [Fact]
        public void LoadingScansParcelsByConsigneeAndEndsWithTheCheckOut()
        {
            var d = LogIn().LogIn(_server.BaseUrl, Device.DataDir);   // the texts the first sync brought show from the next start
            d.Run("LoadCommand");
            d.Set("Trip", "V100");
            d.Run("ScanModeVM.ValidateCommand");
            var list = Assert.IsType<ParcelListLoadViewModel>(d.ViewModel);
            Assert.Equal(("C1 0/2 C2 0/2", "4"), (Consignees(list), list.Compteur));

            d.Scan("P1001");
            d.Scan("P1001");
            Assert.Equal("Colis P1001 déjà lu", Dialog.Message);
            d.Answer("ok");
            d.Scan("X0000");                            // no rule reads it: the user is asked, takes it, the server knows no such parcel
            Assert.NotNull(Dialog.GetButton((int)DialogButtonType.Negative));
            d.Answer("yes");
            Assert.Equal("Colis inconnu : X0000", Dialog.Message);
            d.Answer("ok");
            d.Scan("P9001");                            // on no trip: loaded as unexpected, under its consignee
            d.Scan("P1003");                            // its second label is asked for
            Assert.True(list.NeedMoreCab);
            d.Scan("P1003B");
            Assert.Equal(("C1 1/2 C2 1/2 C4 1/1", false, "2"), (Consignees(list), list.NeedMoreCab, list.Compteur));

            d.Pick(1, "list");                          // C2 opens: P1003, then the operation by quantity
            d.Swipe(3, false, "list");
            d.Set("Quantity", "3");
            d.Run("PositiveCommand");
            d.Pick(0, "list");                          // C1 opens: P1001's details, then its damage
            d.Pick(1, "list");
            Assert.Equal("P1001", Assert.IsType<ParcelInformationViewModel>(d.ViewModel).ParcelInfo.barcode);
            d.Run("AnomalyCommand");
            d.Pick(0, "ListeDamageCodes");
            d.Run("ValidateCommand");
            Assert.Equal(("C1 1/2 C2 2/2 C4 1/1", "1", "(1)"), (Consignees(list), list.Compteur, list.CptrAnomaly));

            var dock = _server.State.dock;
            var trip = dock.trips.Single(t => t.trip.tripFileNo == "V100");
            d.Run("EndCommand");                        // P1002 is left: the user goes on loading
            d.Answer("no");
            Assert.Equal("Loading", trip.state);
            d.Run("EndCommand");
            foreach (var text in new[] { "Trip V100: 1 parcel(s) left to load. End anyway?", "End the loading?", "Check the truck out?", "Check-out done.", "Operation complete, back to the menu." })
            {
                Assert.Equal(text, Dialog.Message);
                d.Answer("ok");
            }
            Assert.IsType<OBCMenuViewModel>(d.ViewModel);
            Assert.Equal("Departed", trip.state);
            Assert.Equal(new[] { "P1001", "P1003", "P9001" }, dock.parcels.Where(p => p.done).Select(p => p.parcel.barcode));
            Assert.True(dock.parcels.Single(p => p.parcel.barcode == "P9001").unexpected);
            Assert.Equal(new[] { "CASSE" }, dock.parcels.Single(p => p.parcel.barcode == "P1001").damages);
            Assert.Equal(3, dock.operations.Single(o => o.trip == "V100").doneQty);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void ATripWhoseOperationsCannotBeFetchedIsNotOpenedForLoading()
        {
            var d = LogIn();
            _server.State.dock.operations = null;       // the service fails on the operations by quantity
            d.Run("LoadCommand");
            d.Set("Trip", "V100");
            d.Run("ScanModeVM.ValidateCommand");
            d.Answer("no");                             // no retry: the trip is not opened
            Assert.IsType<GetTripLoadViewModel>(d.ViewModel);
            d.Answer("ok");
            Assert.Equal("Voyage non trouvé\r\nV100", Dialog.Message);
        }

        [Fact]
        public void UnloadingTakesTripBarcodesAndBarcodeSetsByTheSyncedRules()
        {
            var d = LogIn();
            d.Run("UnLoadCommand");
            d.Scan("RT0000000200");                     // a trip label the server does not know
            Assert.Equal("Voyage non trouvé\r\nRT0000000200", Dialog.Message);
            d.Answer("ok");
            d.Set("Trip", "V200");
            d.Run("ScanModeVM.ValidateCommand");
            var list = Assert.IsType<ParcelListUnloadViewModel>(d.ViewModel);

            d.Scan("X1");                               // no rule reads it: asked, not taken
            d.Answer("no");
            d.Scan("P20");                              // the first of a set of two: nothing sent yet
            Assert.True(list.NeedMoreCab);
            d.Scan("0");                                // not the length of the second: the set is dropped
            Assert.True(list.NeedMoreCab);
            Assert.Null(Dialog);
            d.Scan("P20");
            d.Scan("01");                               // read whole: P2001
            Assert.Equal(("C3 1/3", false), (Consignees(list), list.NeedMoreCab));

            d.Pick(0, "list");
            d.Swipe(3, false, "list");
            d.Set("Quantity", "2");
            d.Run("PositiveCommand");
            Assert.Equal("C3 2/3", Consignees(list));
            d.Run("EndCommand");
            foreach (var step in new[] { "left", "end", "ended" })
                d.Answer("ok");
            Assert.IsType<OBCMenuViewModel>(d.ViewModel);
            var dock = _server.State.dock;
            Assert.Equal("Unloaded", dock.trips.Single(t => t.trip.tripFileNo == "V200").state);
            Assert.Equal(new[] { "P2001" }, dock.parcels.Where(p => p.done).Select(p => p.parcel.barcode));
            Assert.Equal(2, dock.operations.Single(o => o.trip == "V200").doneQty);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void AnUnloadingTheServerRefusesToEndStaysOpen()
        {
            var d = LogIn();
            d.Run("UnLoadCommand");
            d.Set("Trip", "V200");
            d.Run("ScanModeVM.ValidateCommand");
            d.Run("EndCommand");
            d.Answer("ok");                             // the parcels left
            _server.State.dock.trips.Single(t => t.trip.tripFileNo == "V200").state = "Unloaded";   // ended meanwhile on another device
            d.Answer("ok");
            Assert.Equal("Le voyage V200 est à l'état Unloaded", Dialog.Message);
            d.Answer("ok");
            Assert.IsType<ParcelListUnloadViewModel>(d.ViewModel);
        }
    }
}
