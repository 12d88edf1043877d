/*
 * Applies device or local profiles, sets the time, reboots, and lists the available local
 * profiles.
 */
using System.Collections.Generic;

namespace LANTATRA.Mobile.Core.Interface
{
    public interface IZebraProfile
    {
        void ApplyDeviceProfiles();
        void Reboot();
        void ApplyLocalProfile(IZebraLocalProfile profile);

        void SetTime();



        List<IZebraLocalProfile> LocalProfiles { get; }
    }
}
