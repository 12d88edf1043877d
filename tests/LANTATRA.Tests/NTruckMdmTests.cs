using System;
using System.Linq;
using System.Threading.Tasks;
using LANTATRA.WSCalls.DorveTec;
using LANTATRA.WSCalls.GetBuConf;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>The NTruck and MDM services through WSContextNTruck and BUConfInstance, against the stand-in server</summary>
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

            Assert.True(await ntruck.RegistrerDOCKTripEvent(7011, "T701", reason, "120", "photo1.jpg"));
            var kept = Assert.Single(_server.Server.State.NTruckEvents["T701"]);
            Assert.Equal(("TRCK", "120", "photo1.jpg"), (kept.reason.reasonId, kept.comment, kept.pictureUrl));

            Assert.False(await ntruck.RegistrerDOCKTripEvent(7011, "T999", reason, "120"));
            Assert.Equal("Voyage inconnu : T999", ntruck.LastResponseMessage);
        }

        [Fact]
        public void ServerTimeAndDeviceConfigurations()
        {
            var time = BUConfInstance.Instance.WhatTimeIsIt();
            Assert.Equal(DateTimeKind.Utc, time.Kind);
            Assert.InRange((time - DateTime.UtcNow).TotalSeconds, -5, 5);
            var configs = BUConfInstance.Instance.GetConfigs();
            Assert.Equal(new[] { "LYO", "PAR" }, configs.Select(c => c.BU));
            Assert.Contains("LANTATRA_PAR", configs[1].XML);
        }
    }
}
