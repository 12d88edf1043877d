/*
 * Exposes device information through processor, memory, power, platform and network
 * sub-interfaces, plus a unique identifier, a system clock setter and a delayed soft reset.
 */
using System;

namespace Milerix.Harmonie.Interfaces
{
    public interface IDeviceInfo
    {
        IProcessorInfo ProcessorInfo { get; }
        IMemoryInfo MemoryInfo { get; }
        IPowerInfo PowerInfo { get; }
        IPlatformInfo PlatformInfo { get; }
        INetworkInfo NetworkInfo { get; }

        bool SetSystemTime(DateTime dt);
        bool SoftResetDevice(int delay);
        string DeviceUniqueID { get; }
        void RefreshInfo();

    }
}
