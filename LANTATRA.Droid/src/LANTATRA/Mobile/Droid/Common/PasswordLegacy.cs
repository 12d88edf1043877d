/*
 * Checks a password computed from today's day, month and year and, when the project has a device
 * id, the device number. The weighted squares are summed, reduced modulo CONGESPAYES and compared
 * as text. currentKey is always 0 and the currentDevice setter discards its value.
 */
using LANTATRA.Mobile.Core.Interface;
using Milerix.Harmonie;
using System;

namespace LANTATRA.Mobile.Droid.Common
{
    public class PasswordLegacy : IHarmoniePassword
    {
        static readonly int GUTEMBERG = 1468;
        static readonly int REVOLUTION = 1789;
        static readonly int ABOLITION = 1848;
        static readonly int CONGESPAYES = 1936;

        public int currentDevice { get => GetDvcId(); set { } }

        public long currentKey => 0;
        public int GetDvcId()
        {
            int res = 0;
            int.TryParse(SyncHelper.Instance.Conf.GetDefaultProject().DeviceId, out res);
            return res;
        }

        public bool Verify(string password)
        {
            var now = DateTime.Now;
            var day = now.Day;
            var month = now.Month;
            var year = now.Year;
            long tic;
            // This test reads SyncHelper.Instance.Project, while GetDvcId reads the default
            // project of Conf; an id that fails to parse adds 0.
            if (SyncHelper.Instance.Project.DeviceId != "")
            {
                // Every term is non-negative, so tic lies between 0 and CONGESPAYES - 1.
                tic = Convert.ToInt64((GUTEMBERG * Math.Pow(year, 2) + REVOLUTION * Math.Pow(month, 2) + ABOLITION * Math.Pow(day, 2) + Math.Pow(GetDvcId(), 2))) % CONGESPAYES;
            }
            else
            {
                tic = Convert.ToInt64((GUTEMBERG * Math.Pow(year, 2) + REVOLUTION * Math.Pow(month, 2) + ABOLITION * Math.Pow(day, 2))) % CONGESPAYES;
            }

            if (tic.ToString() == password)
            {
                return true;
            }
            return false;
        }
    }
}
