using System;
using System.Reflection;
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

        public ServerFixture() => PointContexts(Server.BaseUrl);

        /// <summary>New contexts pointed at a server, as the app makes them at its start (a used one keeps the address it was opened with)</summary>
        public static void PointContexts(string url)
        {
            foreach (Type type in new[] { typeof(WSContextDock), typeof(WSContextOBC), typeof(WSContextNTruck) })
                type.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            WSContextDock.CreateInstance();
            WSContextDock.Instance.SetHarmonieBaseUrl(url);
            WSContextOBC.CreateInstance();
            WSContextOBC.Instance.SetHarmonieBaseUrl(url);
            WSContextNTruck.CreateInstance();
            WSContextNTruck.Instance.SetHarmonieBaseUrl(url);
            BUConfInstance.Instance.SetHarmonieBaseUrl(url);
        }

        public void Dispose() => Server.Dispose();
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }
}
