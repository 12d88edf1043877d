using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using LANTATRA.Example;
using LANTATRA.Repository;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Protocol;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using Server;
using SQLite;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>The driver's trip T700 through its screens, as the driver runs it on the device</summary>
    [Collection("server")]
    public class TripJobTests : IDisposable
    {
        // A server of their own: these tests end T700 there and count its events. The app makes its contexts for it at its start;
        // the shared server's are made again after.
        readonly StandInServer _server = StandInServer.Start();
        readonly ServerFixture _shared;
        readonly Driver d = new Driver();
        ServerState State => _server.State;

        public TripJobTests(ServerFixture shared) => _shared = shared;

        public void Dispose()
        {
            ServerFixture.PointContexts(_shared.Server.BaseUrl);
            Device.CameraPicture = null;
            _server.Dispose();
        }

        static void Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(50);
        }

        string Dialog => Device.Dialogs.OfType<AlertDialog>().LastOrDefault()?.Message;

        // log in, menu, trip T700, departure with its metres and a photo, the stop list
        void Depart(bool unknownTripFirst = false)
        {
            d.LogIn(_server.BaseUrl).LogIn(_server.BaseUrl, Device.DataDir);   // the texts the first sync brought show from the next start
            d.Run("TripCommand");
            if (unknownTripFirst)
            {
                d.Set("Trip", "T799");
                d.Run("ScanModeVM.ValidateCommand");
                Assert.Equal("Voyage non trouvé\r\nT799", Dialog);
                d.Answer("ok");
            }
            d.Set("Trip", "T700");
            d.Run("ScanModeVM.ValidateCommand");
            Device.CameraPicture = new byte[] { 1, 2, 3 };
            d.Run("TakePictureCommand");
            d.Set("Metrage", "12.5");
            d.Run("ValidateCommand");
            d.Answer("ok");
        }

        void Arrive(int stop)
        {
            d.Pick(stop, "ScanModeVM.ListeItems");
            d.Run("ValidateCommand");
        }

        // every event of the trip is kept in PDA_OBCEVENT, sent to the OBC service and marked sent
        void AssertEventsSent(params string[] reasons)
        {
            var codes = State.obc.tripEventCodes.Concat(State.obc.parcelEventCodes).Concat(State.obc.operationEventCodes);
            Assert.Equal(reasons, State.ObcEvents.Select(e => codes.Single(c => c.key == e.eventKey).reasonId));
            using (var db = new SQLiteConnection(Mvx.IoCProvider.Resolve<IFileHelper>().DbFilePath, false))
            {
                var rows = db.Table<PDA_OBCEVENT>().OrderBy(e => e.EVENT_ORDER).ToList();
                Assert.Equal(reasons, rows.Select(r => r.EVENT_REASONID));
                Assert.All(rows, r => Assert.Equal(1, r.WS_CALLED));
            }
        }

        [Fact]
        public void DepartureStartsTheTrackingAndShowsTheStops()
        {
            Depart(unknownTripFirst: true);

            var stops = Assert.IsType<PointListViewModel>(d.ViewModel);
            Assert.Equal(new[] { "Boulangerie Martin", "Pharmacie du Centre" }, stops.ScanModeVM.ListeItems.Select(p => p.pointName));
            var ntruck = Assert.Single(State.NTruckEvents["T700"]);
            Assert.Equal(("12.5", "TRCK"), (ntruck.comment, ntruck.reason.reasonId));
            Assert.EndsWith(".png", ntruck.pictureUrl);
            Assert.Single(Directory.GetFiles(Mvx.IoCProvider.Resolve<IFileHelper>().TmpPicturePath, "TRUCK_DOCKMETRAGE[*].png"));
            var start = Assert.Single(State.Tracking, t => t.Kind == "StartOBC");
            Assert.Equal(("T700", "LYO"), (start.Id, start.Values["tripDepPlatformId"]));
            Assert.Equal("Suivi GPS", Device.Notifications.Single(n => !n.Flags.HasFlag(NotificationFlags.GroupSummary)).Extras.GetString(Notification.ExtraTitle));
            Assert.Contains("notification: Suivi GPS: Suivi de la position en cours", d.Describe());

            d.Gps(45.75, 4.84);
            Until(() => State.Tracking.Any(t => t.Kind == "TrackingOBC"));
            Assert.Equal("T700", State.Tracking.Last().Id);
            AssertEventsSent("TRCK", "DET");
        }

        [Fact]
        public void ArrivalChecksTheGpsThenDeliveryCashAndPickup()
        {
            Depart();
            d.Pick(0, "ScanModeVM.ListeItems");
            d.Gps(45.70, 4.80);                        // 8 km away: asked, and not arrived on cancel
            d.Run("ValidateCommand");
            d.Answer("cancel");
            Assert.IsType<PointDetailViewModel>(d.ViewModel);
            d.Gps(45.7641, 4.8358);
            d.Run("GPSCommand");                       // the stop's position from the fix
            d.Run("OpenGpsApp");
            Assert.Equal("google.navigation:q=45.7641,4.8358", Device.OtherApps.Last().Data.ToString());   // the new position
            Assert.Contains("other app: android.intent.action.VIEW google.navigation:q=45.7641,4.8358", d.Describe());
            d.Run("ValidateCommand");
            var menu = Assert.IsType<PointMenuViewModel>(d.ViewModel);

            d.Run("DeliveryCommand");
            d.Scan("D7001");                           // cash on delivery first
            d.Answer("ok");
            d.Back();
            d.Run("CashingCommand");
            d.Pick(0, "ListeItems");
            d.Set("CashedIn", "45.50");
            d.Run("ValidateCommand");
            Assert.False(menu.CashingCommand.CanExecute(null));
            d.Run("DeliveryCommand");
            d.Scan("D7001");
            d.Scan("D7777");                           // not in the trip: added for the stop's one trade party
            d.Answer("ok");
            d.Answer("ok");
            var delivery = Assert.IsType<DeliveryViewModel>(d.ViewModel);
            Assert.Equal((2, 3), (delivery.Done, delivery.Total));
            d.Pick(0, "recyclerviewCamModeColis");     // the consignee opens on its parcels
            d.Pick(2, "recyclerviewCamModeColis");     // D7002's details
            d.Run("ForceCommand");
            d.Answer("ok");
            d.Answer("ok");
            Assert.Equal(0, delivery.Todo);
            d.Pick(2, "recyclerviewCamModeColis");
            d.Run("AnomalyCommand");                   // damage
            d.Pick(0, "ListeDamageCodes");
            d.Run("ValidateCommand");
            d.Back();
            d.Run("RetrieveCommand");
            d.Scan("K7001");                           // no barcode rule for it: forced
            d.Answer("ok");
            Assert.Equal(0, Assert.IsType<PickupViewModel>(d.ViewModel).Todo);
            d.Back();
            d.Run("FinishCommand");

            Assert.Equal(1, Assert.IsType<PointListViewModel>(d.ViewModel).Todo);
            Assert.Equal(45.5, State.obc.missions[0].mission.tripPoints[0].pointOperations[0].operationCodGoods.amountAlreadyCashedIn);
            AssertEventsSent("TRCK", "DET", "CGP", "ARR", "COD", "DES", "SUP", "DEF", "PCS_DMG", "PCS", "EOS");
        }

        [Fact]
        public void CommentPartialNotDoneAndEndOfTripWithItsSync()
        {
            Depart();
            Arrive(1);
            d.Run("CommentCommand");
            d.Run("TakePictureCommand");
            d.Run("TakePictureCommand");
            d.Pick(1, "Items");                        // pickup information
            d.Set("CommentTxt", "Quai encombré");
            d.Run("ValidateCommand");
            d.Run("DeliveryCommand");
            d.Run("ForceCommand");                     // the container and its parcel
            d.Answer("ok");
            d.Scan("D7778");                           // not in the trip, two trade parties at this stop: the driver chooses
            d.Answer("ok");
            d.Pick(1, "ListeItems");                   // TP4
            d.Answer("ok");
            var delivery = Assert.IsType<DeliveryViewModel>(d.ViewModel);
            Assert.Equal((3, 3), (delivery.Done, delivery.Total));
            d.Back();
            d.Run("RetrieveCommand");
            d.Pick(0, "recyclerviewCamModeColis");
            Assert.True(d.Swipe(1, left: false, "recyclerviewCamModeColis"));   // the 3 pallets
            d.Set("Quantity", "3");
            d.Run("PositiveCommand");
            d.Back();
            d.Run("PartialCommand");                   // left partial, back to the list
            d.Run("ScanModeVM.ValidateCommand");       // the trip cannot end with stops to do
            Assert.Equal("2 stop(s) still to finish.", Dialog);
            d.Answer("ok");
            Assert.Equal(2, Assert.IsType<PointListViewModel>(d.ViewModel).Todo);

            Arrive(0);
            d.Run("FinishCommand");
            Assert.IsType<NotDoneDeliveryViewModel>(d.ViewModel);
            d.Pick(0, "ListeDamageCodes");             // addressee away
            d.Run("ValidateCommand");
            d.Pick(1, "ListeDamageCodes");             // shipper closed
            d.Run("ValidateCommand");
            Arrive(0);                                 // the partial stop
            d.Run("FinishCommand");
            d.Run("ScanModeVM.ValidateCommand");
            d.Answer("ok");
            d.Run("ValidateCommand");                  // no kilometres
            d.Answer("ok");
            d.Set("Kilometer", "180");
            d.Run("ValidateCommand");                  // the trip files to send, the sync, the menu

            Assert.IsType<OBCMenuViewModel>(d.ViewModel);
            Assert.Empty(Device.Notifications);
            var sent = State.sync.Files.Keys.Select(k => Path.GetFileName(k.Path)).ToList();   // the trip files and the photos, by the sync
            Assert.Contains(sent, f => f.StartsWith("OBCTrip"));
            Assert.Equal(2, sent.Count(f => f.StartsWith("OBC_T700_7001_72[")));
            Assert.Equal("Quai encombré", State.ObcEvents.Single(e => e.eventKey == 109).eventComment);
            Assert.Equal(84, State.ObcEvents.OfType<TripParcelEventInfo>().Single(e => e.eventKey == 209).tpaKey);
            var trip = State.obc.missions[0];
            Assert.Equal((true, 180), (trip.ended, trip.realizedKm));
            AssertEventsSent("TRCK", "DET", "ARR", "INP", "DEF", "DEF", "SUP", "QTTOK", "ARR", "ABS", "ABS", "CLO", "EOS", "ARR", "EOS", "EDE", "EDE");
        }

        [Fact]
        public void AParcelNotInTheTripIsNotAddedWhenTheDriverLeavesTheTradePartyChoice()
        {
            Depart();
            Arrive(1);
            d.Run("DeliveryCommand");
            var delivery = Assert.IsType<DeliveryViewModel>(d.ViewModel);
            d.Scan("D7778");                           // two trade parties at this stop: the driver goes back from the choice
            d.Answer("ok");
            d.Back();
            Assert.Same(delivery, d.ViewModel);
            Assert.Null(Dialog);
            Assert.Equal((0, 2), (delivery.Done, delivery.Total));
        }
    }
}
