/*
 * Read-only device, app, network and sync details for a maintenance screen, all exposed as display
 * strings. The Harmonie members add a serial number, a map of connections keyed by int together
 * with the active key, and an async setter that switches the active connection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.Interface
{
    public interface IMaintenanceDataHelper
    {
        string Model { get; }
        string Device { get; }
        string Fabricant { get; }
        string PDA { get; }
        string AndroidVersion { get; }
        string AppVersion { get; }
        string Memoire { get; }

        string HarmonieVersion { get; }
        string HarmonieClientVersion { get; }
        string HarmonieProtocolVersion { get; }

        string LastSync { get; }
        string Environment { get; }
        string ServerUrl { get; }
        string Network { get; }
        string Wifi { get; }
        string CurrentBUnit { get; }

        string HarmonieSerial { get; }
        Dictionary<int, string> HarmonieConn { get; }
        int HarmonieActiveConn { get; }

        Task SetHarmonieActiveConn(int value);
    }
}
