/*
 * Tests the driver's trip model with web calls off. A mission is read from XML, with one stop of
 * four operations and an empty second stop, and set as WSContextOBC's current trip. The tests
 * check how the stop splits into delivery and pickup, and how cash and force-all rules come from
 * the operations and PARCEL_CONFIG. Each constat writes a PDA_OBCEVENT row, and Rows reads them
 * back in EVENT_ORDER. RestoreOBCTripMission later rebuilds the saved mission with its user and
 * site.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using LANTATRA.Protocol;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using SQLite;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>The driver's trip model, with no server: events go to PDA_OBCEVENT only.</summary>
    public class ObcTripTests
    {
        readonly string _db;
        readonly WSContextOBC _ctx;
        /// <summary>
        /// xUnit builds the class anew for each test, so each test gets a fresh mission and its
        /// changes do not carry over.
        /// </summary>
        readonly TripMissions _trip = NewTrip();
        TripPoint Stop => _trip.tripPoints[0];

        public ObcTripTests()
        {
            _db = TempFileHelper.Register().DbFilePath;
            Assert.True(AssistantDataBase.Init(_db, false));
            // CreateInstance runs before Instance is read. LoadOBCData then gives the context user
            // u1, password p1 and site S1, which the rows and the restore check below expect.
            WSContextOBC.CreateInstance();
            _ctx = WSContextOBC.Instance;
            _ctx.doWS = false;
            _ctx.LoadOBCData("u1", "p1", "S1");
            _ctx.CurrentTrip = _trip;
            _ctx.CurrentTripPoint = Stop;
        }

        // As the service sends it: every key present is "specified", so it is saved with the mission.
        static TripMissions NewTrip() => (TripMissions)new XmlSerializer(typeof(TripMissions)).Deserialize(new StringReader(
            @"<TripMissions><tripFileKey>100</tripFileKey><tripFileNo>T1</tripFileNo>
              <tripPoints><pointKey>1</pointKey><tradeParties><tpaId>TP1</tpaId><tpaKey>50</tpaKey></tradeParties>
                <pointOperations><operationKey>10</operationKey><operationType>DEL</operationType><xaccountId>ACC1</xaccountId><tpaId>TP1</tpaId>
                  <operationCodGoods><amountToCashIn>30</amountToCashIn><currency>EUR</currency></operationCodGoods>
                  <operationParcels><parcelKey>1001</parcelKey><barcodeId>D1</barcodeId></operationParcels>
                  <operationParcels><parcelKey>1002</parcelKey><barcodeId>C1</barcodeId><containerSerialNo>CNT1</containerSerialNo><isContainerCheckAtEnd>true</isContainerCheckAtEnd>
                    <containerParcels><parcelKey>1003</parcelKey><barcodeId>C1A</barcodeId></containerParcels></operationParcels></pointOperations>
                <pointOperations><operationKey>11</operationKey><operationType>LTL</operationType><operationClass>DEL</operationClass><xaccountId>ACC2</xaccountId>
                  <operationParcels><parcelKey>1004</parcelKey><barcodeId>L1</barcodeId></operationParcels></pointOperations>
                <pointOperations><operationKey>12</operationKey><operationType>PKP</operationType><xaccountId>ACC1</xaccountId><huQty>3</huQty></pointOperations>
                <pointOperations><operationKey>13</operationKey><operationType>PKP</operationType><xaccountId>ACC1</xaccountId>
                  <operationParcels><parcelKey>1005</parcelKey><barcodeId>P1</barcodeId></operationParcels></pointOperations></tripPoints>
              <tripPoints><pointKey>2</pointKey></tripPoints></TripMissions>"));

        /// <summary>
        /// Rows opens its own connection and orders by EVENT_ORDER, so the arrays below follow the
        /// sequence of the calls.
        /// </summary>
        PDA_OBCEVENT[] Rows()
        {
            using (var conn = new SQLiteConnection(_db, false))
                return conn.Table<PDA_OBCEVENT>().OrderBy(e => e.EVENT_ORDER).ToArray();
        }

        [Fact]
        public void AStopSplitsItsOperationsAndParcelsIntoDeliveryAndPickup()
        {
            // Operations 10 (DEL) and 11 (LTL with class DEL) count as delivery, and 12 and 13
            // (PKP) as pickup.
            Assert.Equal(new long?[] { 10, 11 }, Stop.DCOperations().Select(o => o.operationKey));
            Assert.Equal(new long?[] { 12, 13 }, Stop.PickingOperations().Select(o => o.operationKey));
            // Delivery parcels flatten containers: container C1 follows its content C1A, which
            // gives D1, C1A, C1, L1.
            Assert.Equal(new[] { "D1", "C1A", "C1", "L1" }, Stop.DCParcels().Select(p => p.barcodeId));
            Assert.Equal(new[] { "P1" }, Stop.PickingParcels().Select(p => p.barcodeId));
            // Each side tests parcel keys against its own operations, so key 1005 belongs to
            // pickup only.
            Assert.True(Stop.HasDCParcel(1004));
            Assert.False(Stop.HasDCParcel(1005));
            Assert.True(Stop.HasPickingParcel(1005));
            Assert.Empty(_trip.tripPoints[1].DCParcels());

            // FindParcel also reaches parcels inside containers and carries the operation's type
            // and trade party key. C1A takes 50 from TP1, and the serial CNT1 finds the same
            // object as barcode C1.
            Assert.Equal("LTL", _trip.FindParcel("L1").OperationType);
            Assert.Equal(50, _trip.FindParcel("C1A").OperationTpaKey);
            Assert.Same(_trip.FindParcel("C1"), _trip.FindParcel("CNT1"));
        }

        [Fact]
        public void CashIsToDoUntilTheOperationIsCashedIn()
        {
            // Only operation 10 has goods to cash in, 30 EUR. L1's operation has none, so its
            // parcel already counts as done for cash.
            Assert.True(Stop.HasCashTodo);
            Assert.Equal(30, Stop.CashDic["EUR"]);
            Assert.False(Stop.IsCashDoneForParcel(_trip.FindParcel("D1")));
            Assert.True(Stop.IsCashDoneForParcel(_trip.FindParcel("L1")));

            // CashDone clears the amount due and writes one operation event row: 30 in mode CH
            // with reason COD.
            Stop.pointOperations[0].CashDone(45.1, 5.2);

            Assert.False(Stop.HasCashTodo);
            Assert.Empty(Stop.CashDic);
            Assert.True(Stop.IsCashDoneForParcel(_trip.FindParcel("D1")));
            var row = Assert.Single(Rows());
            Assert.Equal((int)TripCompletion.RegistrationType.TripOperationEvent, row.EVENT_TYPE);
            Assert.Equal(10, row.OPERATION_KEY);
            Assert.Equal(30, row.CASHEDINAMOUNT_GOODS);
            Assert.Equal("CH", row.CASHEDINMODE_GOODS);
            Assert.Equal("COD", row.EVENT_REASONID);
        }

        [Fact]
        public void WhatWasAlreadyCashedInIsNoLongerDue()
        {
            var cod = Stop.pointOperations[0].operationCodGoods;
            cod.amountAlreadyCashedIn = 12.5;
            // The amount due is amountToCashIn minus amountAlreadyCashedIn: 30 - 12.5 = 17.5, and
            // CashDone records that figure.
            Assert.Equal(17.5, Stop.CashDic["EUR"]);

            Stop.pointOperations[0].CashDone(45.1, 5.2);
            Assert.Equal(17.5, Assert.Single(Rows()).CASHEDINAMOUNT_GOODS);

            // With no amount to cash in, Montant is 0.
            cod.amountToCashIn = null;
            Assert.Equal(0, Stop.pointOperations[0].Montant);
        }

        [Fact]
        public void ForceAllIsRefusedWhenAnAccountOfTheOperationsDisallowsIt()
        {
            // A FORCE_ALL_DISALLOWED config for ACC2 refuses force-all for the delivery
            // operations, since 11 is on ACC2. The pickup operations, on ACC1, stay allowed.
            using (var conn = new SQLiteConnection(_db, false))
                conn.Insert(new PARCEL_CONFIG { CFG_ID = 1, XACCOUNTID = "ACC2", CONF_TYPE = "FORCE_ALL_DISALLOWED" });

            Assert.False(Stop.ForceAllAllowed(Stop.DCOperations()));
            Assert.True(Stop.ForceAllAllowed(Stop.PickingOperations()));
        }

        [Fact]
        public void ConstatsWriteTheirEventRows()
        {
            // The parcel codes are replaced by one PCS_DEL/DES code with key 21, which the
            // delivery row must carry.
            _ctx.MdParcelEventCodes.Clear();
            _ctx.MdParcelEventCodes.Add(new EventRef { key = 21, statusId = "PCS_DEL", reasonId = "DES" });
            // The trip starts at 200 km, so ending at 250 puts 50 in the last row's comment.
            _trip.TripStart(200);

            Stop.AddConstatIdentificationSite("MANUAL", 45.1, 5.2);
            Assert.True(ParcelConstat.SaveConstatLivraison(_trip.FindParcel("D1"), false, 45.1, 5.2));
            Assert.True(ParcelConstat.SaveConstatLivraison(_trip.FindParcel("L1"), true, 0, 0));
            Stop.AddDCParcel("X9", Stop.tradeParties[0], 0, 0);
            _trip.SaveConstatFinTournee(250, 0, 0);

            var rows = Rows();
            // Six rows: site arrival (type 1, ARR), delivery of D1 (DES), L1 with the flag true
            // (DRF), the added X9 (SUP), then the trip end as one type 0 and one type 4 row, both
            // EDE.
            Assert.Equal(new[] { 1, 3, 3, 3, 0, 4 }, rows.Select(r => r.EVENT_TYPE));
            Assert.Equal(new[] { "ARR", "DES", "DRF", "SUP", "EDE", "EDE" }, rows.Select(r => r.EVENT_REASONID));
            Assert.All(rows, r => Assert.Equal(100, r.TRIP_KEY));
            // Rows carry the user and site from LoadOBCData, and WS_CALLED 0 because web calls are
            // off.
            Assert.All(rows, r => Assert.Equal(("u1", "S1", 0), (r.USR_LOGIN, r.ORGANISATIONUNITID, r.WS_CALLED)));
            Assert.Equal(("MANUAL", 1L, 45.1), (rows[0].EVENT_COMMENT, rows[0].POINT_KEY.Value, rows[0].EVENT_LATITUDE.Value));
            Assert.Equal((21L, "D1", 1001L, 1L, 50L), (rows[1].EVENT_KEY.Value, rows[1].BARCODE_ID, rows[1].PARCEL_KEY.Value, rows[1].POINT_KEY.Value, rows[1].TPA_KEY.Value));
            // The added parcel X9 takes the trade party key 50 of TP1.
            Assert.Equal(("X9", 50L), (rows[3].BARCODE_ID, rows[3].TPA_KEY.Value));
            // The end row's comment is the distance 250 - 200 = 50, and it has no parcel.
            Assert.Equal(("50", null, null), (rows[5].EVENT_COMMENT, rows[5].BARCODE_ID, rows[5].PARCEL_KEY));
            // Saving the delivery marks D1 as done.
            Assert.True(_trip.FindParcel("D1").Done);
        }

        [Fact]
        public void ASavedMissionIsRestored()
        {
            _trip.TripStart(120);
            ParcelConstat.SaveConstatLivraison(_trip.FindParcel("D1"), false, 0, 0);
            Stop.AddDCParcel("X9", Stop.tradeParties[0], 0, 0);

            // The context is reloaded with another user and site, so the checks below show that
            // restore brings back the saved ones.
            _ctx.LoadOBCData("other", "x", "S9");
            _ctx.RestoreOBCTripMission();

            TripMissions trip = _ctx.CurrentTrip;
            // The restored mission is a new object. It has the start km, the current stop, D1 done
            // and C1 not, X9 added with key 50, and two parcel events for D1 and X9.
            Assert.NotSame(_trip, trip);
            Assert.Equal(("u1", "p1", "S1"), (_ctx.CurrentUserId, _ctx.CurrentUserPassword, _ctx.CurrentSite.id));
            Assert.Equal(("T1", 120), (trip.tripFileNo, trip.TripCompletion.KmStart.Value));
            Assert.Equal(1, _ctx.CurrentTripPoint.pointKey);
            Assert.True(trip.FindParcel("D1").Done);
            Assert.False(trip.FindParcel("C1").Done);
            Assert.Equal(50, Assert.Single(_ctx.CurrentTripPoint.AddedDcParcel).OperationTpaKey);
            Assert.Equal(2, trip.TripCompletion.TripParcelEventInfo.Length);
        }

        [Fact]
        public void AMissionWithNoTripIsSavedToo()
        {
            _trip.TripStart(120);
            _ctx.CurrentTrip = null;
            _ctx.CurrentMission.SetTransaction(false);

            // With CurrentTrip null and SetTransaction(false) called, restoring still completes
            // and gives a null trip.
            _ctx.RestoreOBCTripMission();
            Assert.Null(_ctx.CurrentTrip);
        }
    }
}
