using System;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.DorveTec;
using LANTATRA.WSCalls.GetBuConf;
using LANTATRA.WSCalls.OBC;
using Server;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>The stand-in server on a free loopback port, with the contexts pointed at it as the app does</summary>
    public class ServerFixture : IDisposable
    {
        public StandInServer Server { get; } = StandInServer.Start();

        public ServerFixture()
        {
            WSContextDock.CreateInstance();
            WSContextDock.Instance.SetHarmonieBaseUrl(Server.BaseUrl);
            WSContextOBC.CreateInstance();
            WSContextOBC.Instance.SetHarmonieBaseUrl(Server.BaseUrl);
            WSContextNTruck.CreateInstance();
            WSContextNTruck.Instance.SetHarmonieBaseUrl(Server.BaseUrl);
            BUConfInstance.Instance.SetHarmonieBaseUrl(Server.BaseUrl);
        }

        public void Dispose() => Server.Dispose();
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }
}
