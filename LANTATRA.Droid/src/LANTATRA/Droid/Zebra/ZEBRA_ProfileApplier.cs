/*
 * Implements IZebraProfile by creating a new ZEBRA_ProfileManager for each request and telling it
 * which kind of profile work to run. Each call returns once the EMDK connection has been
 * requested; the profile itself is applied later, in the manager's OnOpened callback.
 * LocalProfiles is rebuilt on every read from the BU configurations.
 */
using System.Collections.Generic;

using LANTATRA.Mobile.Core.Interface;
using LANTATRA.WSCalls.GetBuConf;
using LANTATRA.WSCalls.GetBuConf.Wrapping;

using Symbol.XamarinEMDK;

namespace LANTATRA.Droid.Zebra
{
    public class ZEBRA_ProfileApplier : IZebraProfile
    {
        public ZEBRA_ProfileApplier()
        {

        }

        public class ZebraLocalProfile : IZebraLocalProfile
        {
            public string Name { get; set; }
            public string XML { set; get; }
            public override string ToString()
            {
                // Display text is the upper-cased Name with ".XML" removed, so "site1.xml" shows
                // as "SITE1". A null Name throws here.
                return Name.ToUpper().Replace(".XML", string.Empty);
            }
        }

        public List<IZebraLocalProfile> LocalProfiles
        {
            get
            {
                var profiles = new List<IZebraLocalProfile>();
                var buconfs = BUConfInstance.Instance.GetConfigs();
                // Index 0 is always a placeholder entry named "..." with empty XML. The real BU
                // configurations follow it, in the order GetConfigs returns them.
                profiles.Add(new ZebraLocalProfile() { Name = "...", XML = string.Empty });
                foreach (var item in buconfs)
                {
                    profiles.Add(new ZebraLocalProfile() { Name = item.BU, XML = item.XML });
                }
                return profiles;
            }
        }


        public void ApplyDeviceProfiles()
        {
            // A new manager is created on every call. OpenProfileManager only starts the
            // asynchronous EMDK connection, so this method returns before any profile is applied.
            var pm = new ZEBRA_ProfileManager();
            pm.OpenProfileManager(ZEBRA_ProfileManager.ProfileType.force);
        }

        public void Reboot()
        {
            var pm = new ZEBRA_ProfileManager();
            pm.OpenProfileManager(ZEBRA_ProfileManager.ProfileType.reboot);
        }
        public void ApplyLocalProfile(IZebraLocalProfile localprofile)
        {
            var pm = new ZEBRA_ProfileManager();
            pm.OpenProfileManager(localprofile);
        }

        public void SetTime()
        {
            var pm = new ZEBRA_ProfileManager();
            pm.OpenProfileManager(ZEBRA_ProfileManager.ProfileType.time);
        }
    }
}
