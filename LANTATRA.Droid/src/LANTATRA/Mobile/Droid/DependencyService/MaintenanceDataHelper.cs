/*
 * Gathers maintenance text about the device, operating system, app build, memory, network and the
 * Harmonie sync setup. Most values come from the default project of SyncHelper.Instance.Conf and
 * are read afresh on every access, so they follow the current configuration. SetHarmonieActiveConn
 * is the only member that changes state: it switches the active connection, clears the device id
 * and saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Net;
using Android.Net.Wifi;
using LANTATRA.Mobile.Core.Interface;
using Milerix.Harmonie;
using Milerix.Harmonie.Interfaces;

namespace LANTATRA.Mobile.Droid.DependencyService
{
    public class MaintenanceDataHelper : IMaintenanceDataHelper
    {
        private Context _context;
        /// <summary>
        /// The context given here is used only by Network; WifiInfo goes through the application
        /// context instead.
        /// </summary>
        public MaintenanceDataHelper(Context context)
        {
            _context = context;
        }
        
        public string Model
        {
            get
            {
                return global::Android.OS.Build.Model;
            }
        }

        public string Device
        {
            get
            {
                return global::Android.OS.Build.Device;

            }
        }

        public string Fabricant
        {
            get
            {
                return global::Android.OS.Build.Manufacturer;

            }
        }

        public string PDA
        {
            get
            {
                // The raw id string, which is empty after SetHarmonieActiveConn clears it.
                return SyncHelper.Instance.Conf.GetDefaultProject().DeviceId;
            }
        }

        public string AndroidVersion
        {
            get
            {
                // The release name and the numeric SDK level, separated by a space.
                return global::Android.OS.Build.VERSION.Release + " " + global::Android.OS.Build.VERSION.SdkInt.ToString();
            }
        }

        public string AppVersion
        {
            get
            {
                // The build date comes from the assembly version: Build counts days after the
                // fixed base date and Revision counts two-second steps. Build 100 with Revision
                // 3600 gives the base plus 100 days at 02:00.
                System.Reflection.Assembly curAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                DateTime dtBuildDate;
                var dtLinkedTimestamp = new DateTime(2000, 1, 1);
                dtLinkedTimestamp = dtLinkedTimestamp.AddDays(curAssembly.GetName().Version.Build);
                dtBuildDate = dtLinkedTimestamp.AddSeconds(curAssembly.GetName().Version.Revision * 2);
                // Major.minor is followed by the build date, then the two-part versions of the WS
                // DOCK and WS OBC assemblies on their own lines.
                return $"{curAssembly.GetName().Version.Major}.{curAssembly.GetName().Version.Minor}" +
                    $"  {dtBuildDate:yyyy/MM/dd HH:mm}"+
                    "\nWS DOCK "+ typeof(WSCalls.Dock.WSContextDock).Assembly.GetName().Version.ToString(2)+
                    "\nWS OBC "+typeof(LANTATRA.WSCalls.OBC.WSContextOBC).Assembly.GetName().Version.ToString(2);
            }
        }

        public string Memoire
        {
            get
            {
                // Dividing by 1024 and labelling the result MB treats the memory strings as
                // kilobytes, so "2097152" shows as 2048MB. A value that is not a whole number
                // makes long.Parse throw.
                long availableMemInMo = (long.Parse(Memory.AvailPhys)) / 1024;
                long totalMemoryInMo = (long.Parse(Memory.TotalPhys)) / 1024;

                return $"{availableMemInMo}MB/{totalMemoryInMo}MB libre";
            }
        }

        public string HarmonieVersion
        {
            get
            {
                return SyncHelper.Instance.Conf.GetDefaultProject().Version;
            }
        }

        public string HarmonieProtocolVersion
        {
            get
            {
                return SyncHelper.Instance.Conf.GetDefaultProject().CurrentProtocol;
            }
        }

        public string HarmonieClientVersion
        {
            get
            {
                return global::Milerix.Harmonie.HarmonieVersion.Version.ToString(2);
            }
        }

        public string LastSync
        {
            get
            {
                return SyncHelper.Instance.Conf.GetDefaultProject().LastSync.ToString("dd/MM/yyyy HH:mm:ss");
            }
        }
        public string Environment
        {
            get
            {
                return GetServerName();
            }
        }

        public string Network
        {
            get
            {
                var connManager = (ConnectivityManager)_context.GetSystemService(Context.ConnectivityService);
                // A missing active network, or one not connected, gives an empty string instead of
                // throwing.
                if (connManager.ActiveNetworkInfo?.IsConnected ?? false)
                {
                    switch (connManager.ActiveNetworkInfo.Type)
                    {
                        case ConnectivityType.Mobile:
                            // All mobile data connections share this label, and types other than
                            // mobile and Wi-Fi give "Autre".
                            return "3G/4G";
                        case ConnectivityType.Wifi:
                            return $"Wifi: {WifiInfo.SSID}";
                        default:
                            return "Autre";
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string Wifi
        {
            get
            {
                return WifiInfo.SSID;
            }
        }

        public string ServerUrl
        {
            get
            {
                return GetServerUrl();
            }
        }
        public IMemoryInfo Memory
        {
            get
            {
                return SyncHelper.Instance.DeviceInfo.MemoryInfo;
            }
        }
        /// <summary>
        /// Queries the Wi-Fi manager on every read, so Network and Wifi may report different
        /// connections if it changes between calls.
        /// </summary>
        public WifiInfo WifiInfo
        {
            get
            {
                var wifiManager = (WifiManager)global::Android.App.Application.Context.GetSystemService(Context.WifiService);
                return wifiManager.ConnectionInfo;
            }
        }
        private string GetServerName()
        {
            string res = "";
            int connActive = SyncHelper.Instance.Conf.GetDefaultProject().ConnectionActive;
            // Finds the connection whose ID equals ConnectionActive and takes the first match;
            // with none the name stays empty. GetServerUrl repeats this lookup for the URL.
            var conn = SyncHelper.Instance.Conf.GetDefaultProject().Connections.Where(p => p.ID == connActive).FirstOrDefault();

            if (conn != null)
            {
                res = conn.ConnName;
            }
            return res;
        }

        private string GetServerUrl()
        {
            string res = "";
            int connActive = SyncHelper.Instance.Conf.GetDefaultProject().ConnectionActive;
            var conn = SyncHelper.Instance.Conf.GetDefaultProject().Connections.Where(p => p.ID == connActive).FirstOrDefault();

            if (conn != null)
            {
                res = conn.ServerURL;
            }
            return res;
        }

        public string CurrentBUnit
        {
            get
            {
                return string.Empty;
            }
        }

        public string HarmonieSerial
        {
            get
            {
                return SyncHelper.Instance.DeviceInfo.DeviceUniqueID;
            }
        }

        public Dictionary<int, string> HarmonieConn
        {
            get
            {
                // ToDictionary throws ArgumentException if two connections share an ID.
                return SyncHelper.Instance.Conf.GetDefaultProject().Connections.ToDictionary(p => p.ID, p => p.ConnName);
            }
        }

        public int HarmonieActiveConn
        {
            get
            {
                return SyncHelper.Instance.Conf.GetDefaultProject().ConnectionActive;
            }
        }

        /// <summary>
        /// The connection switch and the cleared device id are both set before the awaited save, so
        /// the saved configuration holds both changes. Afterwards PDA is empty and GetDvcId in the
        /// password classes parses the id as 0.
        /// </summary>
        public async Task SetHarmonieActiveConn(int value)
        {
            SyncHelper.Instance.Conf.GetDefaultProject().ConnectionActive = value;
            global::Milerix.Harmonie.SyncHelper.Instance.Conf.GetDefaultProject().DeviceId = string.Empty;
            await SyncHelper.Instance.Conf.Save();
        }
    }
}
