/*
 * Checks a numeric password built from a formula string. The letters before the ';' choose which
 * date and time parts, device id, random number, user id and password go in, and the number after
 * it is the modulus. The constructor strips a leading '=' and fixes the scaled device value.
 * Reading currentKey stores a date-and-time key in _currentKey, which Verify then squares,
 * combines and reduces. Verify uses whatever key the last read of currentKey left, or 0 if it was
 * never read.
 */
using System;
using System.Collections.Generic;
using LANTATRA.Mobile.Core.Interface;
using Milerix.Harmonie;

namespace LANTATRA.Mobile.Droid.Common
{
    public class PasswordEMM : IHarmoniePassword
    {
        Random rdm;
        long _currentKey;
        string _formula = "";
        int _currentRandom = 1;
        int _currentDevice = 1;

        public PasswordEMM(string formula = "jmahd;16213")
        {
            _formula = formula;
            if (_formula.StartsWith("="))
            {
                _formula = _formula.Remove(0, 1);
            }

            // The 'r' test looks at the whole formula; without an 'r', _currentRandom stays 1 and
            // the device id is only reduced modulo 1000.
            if (_formula.IndexOf("r") != -1)
            {
                rdm = new Random(DateTime.Now.Second * DateTime.Now.Minute);
                _currentRandom = rdm.Next(1000);
            }
            // Assigned through the setter: with no 'r' this gives (1 * 1) % 1000 = 1, and a
            // DeviceId of 1234 becomes 234.
            currentDevice = 1;
            if (_formula.IndexOf("d") != -1)
            {
                currentDevice = GetDvcId();
            }
        }

        public int GetDvcId()
        {
            int res = 0;
            // TryParse leaves res at 0 when the id is empty or not a number.
            int.TryParse(SyncHelper.Instance.Conf.GetDefaultProject().DeviceId, out res);
            return res;
        }

        public int GetUserId()
        {
            int res = 0;
            int.TryParse(SyncHelper.Instance.Conf.GetDefaultProject().UserId, out res);
            return res;
        }

        public int GetUserPwd()
        {
            int res = 0;
            int.TryParse(SyncHelper.Instance.Conf.GetDefaultProject().UserPw, out res);
            return res;
        }

        public int currentDevice
        {
            set
            {
                _currentDevice = (value * _currentRandom) % 1000;
            }
            get
            {
                return _currentDevice;

            }
        }

        public long currentKey
        {
            get
            {
                if (_formula == null) return -1;
                int i = _formula.IndexOf(";");
                if (i == -1) return -1;//on n'a pas trouve la separation entre key et nombre formule

                String key = _formula.Substring(0, i);
                DateTime dtStart = DateTime.Now;
                // Parts are folded in the fixed order m, s, h, a, j, n whatever the letter order
                // in the key; with only 'm' and month 03, (1523 * (1231 + 3) + 125321653) % 999983
                // = 203194.
                long res = 1231;
                if (key.IndexOf("m") != -1)
                    res = (1523 * (res + int.Parse(String.Format("{0:MM}", dtStart))) + 125321653) % 999983;
                if (key.IndexOf("s") != -1)
                    res = (1657 * (res + int.Parse(String.Format("{0:ss}", dtStart))) + 125321653) % 999983;
                if (key.IndexOf("h") != -1)
                    res = (1231 * (res + int.Parse(String.Format("{0:HH}", dtStart))) + 125321653) % 999983;
                if (key.IndexOf("a") != -1)
                    res = (1997 * (res + int.Parse(String.Format("{0:yyyy}", dtStart))) + 125321653) % 999983;
                if (key.IndexOf("j") != -1)
                    res = (1933 * (res + int.Parse(String.Format("{0:dd}", dtStart))) + 125321653) % 999983;
                if (key.IndexOf("n") != -1)
                    res = (1361 * (res + int.Parse(String.Format("{0:mm}", dtStart))) + 125321653) % 999983;
                _currentKey = res;
                return res;
            }
        }

        public bool Verify(string val)
        {
            long test = _currentKey;
            // The stored key is below 999983, so its square times 1456 fits in a long.
            test = test * test * 1456;
            int i = _formula.IndexOf(";");
            string key = _formula.Substring(0, i);
            int mod = int.Parse(_formula.Remove(0, i + 1));
            // The device term uses _currentDevice from the constructor; the random drawn here only
            // affects a later currentDevice assignment. A key of 10 and device 42 give 145600 +
            // 3155796 = 3301396, which modulo 16213 expects "10157".
            if (key.IndexOf("d") != -1 || key.IndexOf("r") != -1)
            {
                rdm = new Random(DateTime.Now.Second * DateTime.Now.Minute);
                _currentRandom = rdm.Next(1000);
                test += _currentDevice * _currentDevice * 1789;
            }

            if (key.IndexOf("p") != -1)
                test += GetUserPwd();
            if (key.IndexOf("u") != -1)
                test += GetUserId();
            // The text must match exactly, so leading zeros or spaces in val fail.
            if (val == $"{Math.Abs(test % mod)}")
                return true;
            else
                return false;
        }
    }
}
