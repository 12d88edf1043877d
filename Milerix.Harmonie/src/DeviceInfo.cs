/*
 * Gathers terminal state behind the IDeviceInfo interfaces: processor and memory come from the
 * /proc readers in FromJava, while battery, platform and network values are read from Android
 * services each time a property is read. The constructor refreshes the /proc readers once, so
 * memory and processor figures stay as of the last RefreshInfo call.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Milerix.Harmonie.FromJava;
using Milerix.Harmonie.Interfaces;

namespace Milerix.Harmonie
{
    /// <summary>
    /// Ce que le terminal dit de lui : processeur et mémoire (/proc), batterie, système, réseau et identifiant Android
    /// </summary>
    class DeviceInfo : IDeviceInfo
    {
        /// <summary>
        /// These initializers assign the concrete classes before the constructor body runs, which
        /// RefreshInfo relies on when it casts back to ProcessorInfo and MemoryInfo. Creating them
        /// throws ArgumentException when /proc/cpuinfo or /proc/meminfo is absent.
        /// </summary>
        public IProcessorInfo ProcessorInfo { get; } = new ProcessorInfo();
        public IMemoryInfo MemoryInfo { get; } = new MemoryInfo();
        public IPowerInfo PowerInfo { get; } = new PowerInfo();
        public IPlatformInfo PlatformInfo { get; } = new PlatformInfo();
        public INetworkInfo NetworkInfo { get; } = new NetworkInfo();

        public DeviceInfo()
        {
            RefreshInfo();
        }

        public string DeviceUniqueID => Android.Provider.Settings.Secure.GetString(Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);

        /// <summary>Une application Android ne peut changer ni l'heure ni redémarrer le terminal</summary>
        public bool SetSystemTime(DateTime dt) => false;

        public bool SoftResetDevice(int delay) => false;

        public void RefreshInfo()
        {
            ((ProcessorInfo)ProcessorInfo).Cpu.Refresh();
            ((MemoryInfo)MemoryInfo).Mem.Refresh();
        }
    }

    class ProcessorInfo : IProcessorInfo
    {
        internal CpuInfo Cpu { get; } = new CpuInfo();

        /// <summary>
        /// Empty until a Processor line has been found; bogoMIPS shows -1 when its line is missing.
        /// </summary>
        public override string ToString() => string.IsNullOrEmpty(Cpu.processor) ? string.Empty : $"{Cpu.processor}\t{Cpu.bogoMIPS}";
    }

    class MemoryInfo : IMemoryInfo
    {
        internal MemInfo Mem { get; } = new MemInfo();

        /// <summary>
        /// MemInfo holds bytes, so dividing by 1024 gives kilobytes: with 84468 free, 7352 buffers
        /// and 69336 cached (kB), Avail is 161156.
        /// </summary>
        private long Avail => (Mem.memFree + Mem.buffers + Mem.cached) / 1024;

        /// <summary>
        /// Integer percentage in use: a 255908 kB total is 262049792 bytes,
        /// 161156*1024*100/262049792 = 62, so the load is 38. A total of zero or less gives 0.
        /// </summary>
        public int MemoryLoad => Mem.memTotal > 0 ? (int)(100 - Avail * 1024 * 100 / Mem.memTotal) : 0;
        public string AvailPhys => Avail.ToString();
        public string TotalPhys => (Mem.memTotal / 1024).ToString();

        public override string ToString() => $"{TotalPhys}\t{AvailPhys}\t{MemoryLoad}";
    }

    /// <summary>
    /// Batterie à la manière de SYSTEM_POWER_STATUS : secteur 1/0, drapeaux 1 haut 2 bas 4 critique 8 en charge, 255 inconnu
    /// </summary>
    class PowerInfo : IPowerInfo
    {
        private static BatteryManager Battery => (BatteryManager)Application.Context.GetSystemService(Context.BatteryService);

        public int ACLineStatus => Battery.IsCharging ? 1 : 0;
        public int BatteryLifePercent => Battery.GetIntProperty((int)BatteryProperty.Capacity);
        /// <summary>
        /// One charging bit plus one level bit: charging at 70% gives 8|1 = 9, discharging at 20%
        /// gives 2, at 3% gives 4, and 33 to 65% gives 0.
        /// </summary>
        public int BatteryFlag => (Battery.IsCharging ? 8 : 0) | (BatteryLifePercent >= 66 ? 1 : BatteryLifePercent < 5 ? 4 : BatteryLifePercent < 33 ? 2 : 0);
        public int BackupBatteryLifePercent => 255;

        public override string ToString() => $"{ACLineStatus}\t{BatteryFlag}\t{BatteryLifePercent}\t{BackupBatteryLifePercent}";
    }

    class PlatformInfo : IPlatformInfo
    {
        /// <summary>
        /// Version.TryParse needs at least two components, so a release "11" becomes "11.0";
        /// "8.1.0" parses as is; anything unparsable gives 0.0.
        /// </summary>
        private static Version Release => Version.TryParse(Build.VERSION.Release.Contains('.') ? Build.VERSION.Release : Build.VERSION.Release + ".0", out var v) ? v : new Version(0, 0);

        public string Oeminfo => $"{Build.Manufacturer} {Build.Model}";
        public int MajorVersion => Release.Major;
        public int MinorVersion => Release.Minor;
        public int BuildNumber => (int)Build.VERSION.SdkInt;
        public string Platformname => "Android";

        public override string ToString() => $"{Platformname}\t{Oeminfo}\t{MajorVersion}.{MinorVersion}.{BuildNumber}";
    }

    class NetworkInfo : INetworkInfo
    {
        /// <summary>
        /// The name of the active network type, or connType unchanged when there is no active
        /// network.
        /// </summary>
        public string ConnectionType(string connType) =>
            ((ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService)).ActiveNetworkInfo?.Type.ToString() ?? connType;

        /// <summary>L'adresse IPv4 du terminal</summary>
        public override string ToString() =>
            NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork)?.Address.ToString() ?? string.Empty;
    }
}
