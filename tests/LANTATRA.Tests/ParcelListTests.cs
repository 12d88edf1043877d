using System;
using System.Linq;
using System.Threading.Tasks;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.Dock.ralrovik;
using MvvmCross;
using MvvmCross.Navigation;
using Server;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>Dock loading from the trip number to the scans, on a trip of its own added to the stand-in server</summary>
    [Collection("server")]
    public class ParcelListTests
    {
        readonly CoreDevice _device = CoreDevice.Start();

        public ParcelListTests(ServerFixture server)
        {
            Assert.True(AssistantDataBase.Init(TempFileHelper.Register().DbFilePath, false));
            AssistantCabConfig.Instance.Init();
            DockData dock = server.Server.State.dock;
            dock.trips.Add(new DockTrip { site = "LYO", state = "ToLoad", Eta = DateTime.Now, Etd = DateTime.Now.AddHours(2),
                trip = new TripInfo { tripFileKey = 900, tripFileNo = "V900", tripType = "MKR", loadingUnits = new[] { new LoadingUnitInfo { key = 9001 } } } });
            foreach (var (trip, barcode, consignee) in new[] { ("V900", "P9101", "C1"), ("V900", "P9102", "C2"), ((string)null, "P9109", "C4") })
                dock.parcels.Add(new DockParcel { trip = trip, parcel = new ParcelInfo { barcode = barcode, consignee = new ObjectRefNamed { id = consignee } } });
            dock.operations.Add(new DockOperation { trip = "V900", operation = new OperationInfo { operationKey = 9100, consigneeId = "C2", huQty = 2 } });
            Assert.True(WSContextDock.Instance.GetSession("jdupont", "jd2024"));
            WSContextDock.Instance.CurrentSite = WSContextDock.Instance.AvailableSites.Single();
            WSContextDock.Instance.GetMasterData();
        }

        [Fact]
        public async Task TheLoadingListRefusesAnUnknownParcelAndDoesNotCountAParcelTwice()
        {
            await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<GetTripLoadViewModel, GetTripLoadParameter>(new GetTripLoadParameter());
            var getTrip = (GetTripLoadViewModel)_device.Shown.Single();
            getTrip.Trip = "V900";
            Assert.True(await getTrip.Validate());
            var list = (ParcelListLoadViewModel)_device.Shown.Last();
            Assert.Equal(new[] { "C1", "C2" }, list.ScanModeVM.ListeClients.Select(c => c.ConsigneeId));
            Assert.Equal("0/3", list.Compteur);

            await list.HandleScannedBarCode("X0000", ScannedBarCodeSource.Scan);
            Assert.Equal(("Colis inconnu : X0000", "0/3"), (_device.Messages.Last(), list.Compteur));
            Assert.Empty(list.LastScannedParcel);

            await list.HandleScannedBarCode("P9101", ScannedBarCodeSource.Scan);
            await list.HandleScannedBarCode("P9101", ScannedBarCodeSource.Scan);
            Assert.Equal(2, _device.Messages.Count);
            Assert.Equal("1/3", list.Compteur);
            Assert.True(Assert.Single(list.LastScannedParcel).Done);

            await list.HandleScannedBarCode("P9109", ScannedBarCodeSource.Scan);
            Assert.Equal(new[] { "C1", "C2", "C4" }, list.ScanModeVM.ListeClients.Select(c => c.ConsigneeId));
            Assert.Equal("2/4", list.Compteur);
        }
    }
}
