/*
 * Runs the driver's core view models against a fresh SQLite database and an in-memory trip, with
 * CoreDevice in place of the app and no server. xUnit builds a new instance for each test, so each
 * one gets its own device registrations, temporary database and OBC context with doWS set to
 * false, and a one-stop trip installed as the current trip and point. Tests insert synced
 * reference rows with Insert, drive the view model commands, then check the events recorded in the
 * database, the view models shown, the messages and the trip's state.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using LANTATRA.Entity;
using LANTATRA.Legacy;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Model;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Protocol;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.Navigation;
using SQLite;
using Xunit;
using CAB_TYPE = LANTATRA.Entity.EntityCABConfiguration.CAB_TYPE;

namespace LANTATRA.Tests
{
    /// <summary>The rules the driver's and the dock's screens rest on, with no server</summary>
    public class CoreViewModelTests
    {
        readonly string _db;
        /// <summary>
        /// As a field initializer this runs before the constructor body, so the IoC registrations
        /// exist before the database and context are set up.
        /// </summary>
        readonly CoreDevice _device = CoreDevice.Start();
        readonly TripMissions _trip;
        /// <summary>
        /// Tests that replace tripPoints keep this stop first so the property still points at it.
        /// </summary>
        TripPoint Stop => _trip.tripPoints[0];
        IMvxNavigationService Nav => Mvx.IoCProvider.Resolve<IMvxNavigationService>();

        public CoreViewModelTests()
        {
            _db = TempFileHelper.Register().DbFilePath;
            // Asserting the result makes a database that fails to open fail the test here rather
            // than in a later query.
            Assert.True(AssistantDataBase.Init(_db, false));
            WSContextOBC.CreateInstance();
            WSContextOBC.Instance.doWS = false;
            WSContextOBC.Instance.LoadOBCData("u1", "p1", "S1");
            // One stop at (45.0 N, 5.0 E): a delivery with a parcel and 30 EUR to cash in, a delivery by quantity, a pickup by quantity
            _trip = (TripMissions)new XmlSerializer(typeof(TripMissions)).Deserialize(new StringReader(
                @"<TripMissions><tripFileKey>100</tripFileKey><tripFileNo>T1</tripFileNo>
                  <tripPoints><pointKey>1</pointKey><pointCoordX>5.0</pointCoordX><pointCoordY>45.0</pointCoordY>
                    <pointOperations><operationKey>10</operationKey><operationType>DEL</operationType><xaccountId>ACC1</xaccountId><tpaId>TP1</tpaId>
                      <operationCodGoods><amountToCashIn>30</amountToCashIn><currency>EUR</currency></operationCodGoods>
                      <operationParcels><parcelKey>1001</parcelKey><barcodeId>D1</barcodeId></operationParcels></pointOperations>
                    <pointOperations><operationKey>11</operationKey><operationType>DEL</operationType><xaccountId>ACC1</xaccountId><huQty>2</huQty></pointOperations>
                    <pointOperations><operationKey>12</operationKey><operationType>PKP</operationType><xaccountId>ACC1</xaccountId><huQty>3</huQty></pointOperations>
                  </tripPoints></TripMissions>"));
            // View models created later read the trip and the stop from the context, not from the
            // test.
            WSContextOBC.Instance.CurrentTrip = _trip;
            WSContextOBC.Instance.CurrentTripPoint = Stop;
        }

        /// <summary>
        /// Each call opens its own connection; InsertAll puts every row into the table mapped from
        /// its type.
        /// </summary>
        void Insert(params object[] rows)
        {
            using (var conn = new SQLiteConnection(_db, false))
                conn.InsertAll(rows);
        }

        /// <summary>
        /// Returns the reason codes ordered by EVENT_ORDER, so a test checks the sequence in which
        /// events were recorded.
        /// </summary>
        string[] Events()
        {
            using (var conn = new SQLiteConnection(_db, false))
                return conn.Table<PDA_OBCEVENT>().OrderBy(e => e.EVENT_ORDER).Select(e => e.EVENT_REASONID).ToArray();
        }

        [Fact]
        public void BarcodesAreAnalysedBySyncedRulesAndASetWaitsForItsNextCode()
        {
            Insert(new CAB_CONFIG { CCO_ID = 1, CCO_COMPANY_ID = "C", CCO_ACCOUNT_ID = "A", CCO_SOLD_PRODUCT_ID = "S", CCO_BARCODE_TYPE = "PCL",
                                    CCO_NB_BARCODES = 1, CCO_BARCODE_LENGTH = 10, CCO_CHECK_START = 1, CCO_CHECK_LENGTH = 2, CCO_CHECK_TEXT = "PK" },
                   new CAB_STRUCTURE { CCS_ID = 1, CCS_COMPANY_ID = "C", CCS_ACCOUNT_ID = "A", CCS_SOLD_PRODUCT_ID = "S", CCS_BARCODE_TYPE = "PCL", CCS_BARCODE_SEQ = 1, CCS_FIELD_LENGTH = 10 },
                   new CAB_CONFIG { CCO_ID = 2, CCO_COMPANY_ID = "C", CCO_ACCOUNT_ID = "A", CCO_SOLD_PRODUCT_ID = "S", CCO_BARCODE_TYPE = "CTN", CCO_IS_CONCATENATED = 1,
                                    CCO_NB_BARCODES = 2, CCO_BARCODE_LENGTH = 8, CCO_CONCATENATED_LENGTH = 12, CCO_CHECK_START = 1, CCO_CHECK_LENGTH = 2, CCO_CHECK_TEXT = "CN" },
                   new CAB_STRUCTURE { CCS_ID = 2, CCS_COMPANY_ID = "C", CCS_ACCOUNT_ID = "A", CCS_SOLD_PRODUCT_ID = "S", CCS_BARCODE_TYPE = "CTN", CCS_BARCODE_SEQ = 1, CCS_FIELD_LENGTH = 8 },
                   new CAB_STRUCTURE { CCS_ID = 3, CCS_COMPANY_ID = "C", CCS_ACCOUNT_ID = "A", CCS_SOLD_PRODUCT_ID = "S", CCS_BARCODE_TYPE = "CTN", CCS_BARCODE_SEQ = 2, CCS_FIELD_LENGTH = 4 });
            AssistantCabConfig.Instance.Init();

            // The check text is matched regardless of case: lower-case pk in the two characters
            // from position 1 fits the PK rule, and DecodeIt returns the code as scanned.
            Assert.Equal(CAB_TYPE.COLIS, BarcodeAnalyzer.AnalyzeIt("pk12345678", false));
            Assert.Equal("pk12345678", BarcodeAnalyzer.DecodeIt());

            // Eight characters starting with CN fit the first code of the two-code CTN set, so the
            // analyzer waits for the next one.
            Assert.Equal(CAB_TYPE.NEED_MORE, BarcodeAnalyzer.AnalyzeIt("CN123456", false));
            // A complete parcel code arriving while the set waits gives NEED_MORE_ERROR; the next
            // CN code starts the set again.
            Assert.Equal(CAB_TYPE.NEED_MORE_ERROR, BarcodeAnalyzer.AnalyzeIt("PK12345678", false));
            Assert.Equal(CAB_TYPE.NEED_MORE, BarcodeAnalyzer.AnalyzeIt("CN123456", false));
            // Four characters fit the second CTN field; 8 + 4 = 12 is the concatenated length, and
            // DecodeIt returns both parts joined.
            Assert.Equal(CAB_TYPE.CONTAINER, BarcodeAnalyzer.AnalyzeIt("9876", false));
            Assert.Equal("CN1234569876", BarcodeAnalyzer.DecodeIt());

            Assert.Equal(CAB_TYPE.NOT_FOUND, BarcodeAnalyzer.AnalyzeIt("XX99", false));
            // No inserted rule describes this code; with true as the second argument it still
            // comes back as VOYAGE.
            Assert.Equal(CAB_TYPE.VOYAGE, BarcodeAnalyzer.AnalyzeIt("RT1234567890", true));
        }

        [Fact]
        public async Task ArrivalFarFromTheStopAsksBeforeRecordingTheDeviationUnlessTheFixIsStale()
        {
            Insert(new REF_PARAMETERS { PAR_CODE = "GEOMINDISTANCE", PAR_VALEUR = "500" }, new REF_PARAMETERS { PAR_CODE = "GEOMAXAGE", PAR_VALEUR = "60" });
            GPSUsage.SetGeoPerf();
            // 0.01 degree of latitude is about 1111 m, which sets the scale for the fixes below.
            Assert.InRange(GPSUsage.getDistanceFrom(5.0, 45.0, 5.0, 45.01), 1110, 1113);
            var detail = new PointDetailViewModel(Nav, _device);
            detail.Prepare(TYPE_IDENTIFICATION_SITE.MANUAL);

            // 0.003 degree of longitude at 45 degrees is about 111.3 km × 0.003 × 0.707 ≈ 236 m,
            // under GEOMINDISTANCE 500, so no question is asked.
            _device.Fix = (45.0, 5.003, DateTime.Now);              // about 240 m away
            await detail.ValidateCommand.ExecuteAsync();
            // 1.1 km is over 500 and the fix is 10 s old, within GEOMAXAGE, so each of the next
            // two validations takes one queued answer.
            _device.Fix = (45.01, 5.0, DateTime.Now.AddSeconds(-10)); // 1.1 km away
            _device.Answers.Enqueue(false);
            await detail.ValidateCommand.ExecuteAsync();
            _device.Answers.Enqueue(true);
            await detail.ValidateCommand.ExecuteAsync();
            // The queue is empty now, so a confirmation would throw; a 300 s old fix is past the
            // limit of 60 and the arrival goes through without asking.
            _device.Fix = (45.01, 5.0, DateTime.Now.AddMinutes(-5));
            await detail.ValidateCommand.ExecuteAsync();

            Assert.Equal(new[] { "ARR", "DEV", "ARR", "ARR" }, Events());
            Assert.Empty(_device.Answers);
            // Three menus: the near arrival, the stale one and one of the two far validations.
            Assert.Equal(3, _device.Shown.OfType<PointMenuViewModel>().Count());
        }

        [Fact]
        public async Task ACodeScannedOnTheStopListOpensTheFirstStopWithIt()
        {
            var second = new TripPoint { pointKey = 2, pointOperations = new[] { new Operation { operationKey = 20, operationType = "DEL", tpaId = "TP1" } } };
            _trip.tripPoints = new[] { Stop, second };   // the same trade party at both stops
            var stops = new PointListViewModel(_device);

            // NOT_FOUND means no barcode rule read the code, so the stop list treats it as a trade
            // party id, which both stops carry.
            await stops.OnAnalysedBarCode("TP1", CAB_TYPE.NOT_FOUND);

            Assert.Single(_device.Shown.OfType<PointDetailViewModel>());
            Assert.Same(Stop, WSContextOBC.Instance.CurrentTripPoint);
        }

        [Fact]
        public async Task CashIsCollectedOnlyOnceNothingRemainsDue()
        {
            var cash = new CashOnDeliveryViewModel(_device);
            await cash.Initialize();
            // Selects the operations with cash to collect, here the single 30 EUR delivery.
            cash.SelectAll = true;

            cash.CashedIn = "20 EUR";
            // 30 due − 20 cashed in gives −10: a negative RestDue is an amount still owed, and
            // validating then leaves the cash undone.
            Assert.Equal(-10, (double)cash.RestDue);
            await cash.ValidateCommand.ExecuteAsync();
            Assert.False(Stop.pointOperations[0].IsCashDone);

            cash.BankCheque = "10,004";
            // The cheque text is rounded to two decimals and given the currency; 20 + 10 covers
            // the 30 due, and only this second validation records COD.
            Assert.Equal(("10,00 EUR", 0d), (cash.BankCheque, (double)cash.RestDue));
            await cash.ValidateCommand.ExecuteAsync();
            Assert.True(Stop.pointOperations[0].IsCashDone);
            Assert.Equal(new[] { "COD" }, Events());
        }

        [Fact]
        public async Task ForcingAllDeliveriesNeedsTheCashAndAConfirmation()
        {
            var delivery = new DeliveryViewModel(Nav, _device);
            await delivery.Initialize();

            // Nothing is queued here, so this first refusal, for the cash still due, must come as
            // an alert and not a confirmation.
            await delivery.ForceCommand.ExecuteAsync();
            Stop.pointOperations[0].CashDone(0, 0);
            _device.Answers.Enqueue(false);
            await delivery.ForceCommand.ExecuteAsync();
            Assert.False(_trip.FindParcel("D1").Done);
            // One message for the cash, one for the refused confirmation; with the answer false no
            // parcel was delivered.
            Assert.Equal(2, _device.Messages.Count);

            _device.Answers.Enqueue(true);
            await delivery.ForceCommand.ExecuteAsync();
            Assert.True(_trip.FindParcel("D1").Done && _trip.FindParcel("D1").IsForcedDC);
            Assert.True(Stop.pointOperations[1].IsQuantityDone);
            Assert.False(Stop.pointOperations[2].IsQuantityDone);
            // Both delivery operations count as done; the pickup by quantity stays untouched.
            Assert.Equal("2/2", delivery.Compteur);
        }
    }
}
