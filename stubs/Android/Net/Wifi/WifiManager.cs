// Stands in for the Android SDK's Android.Net.Wifi WifiManager and WifiInfo (a plain device): the Wi-Fi network is what the host says it is.
using Android.App;

namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
        public WifiInfo ConnectionInfo => new WifiInfo();
    }

    public class WifiInfo : Java.Lang.Object
    {
        public string SSID => Device.Network == ConnectivityType.Wifi ? Device.WifiSsid : "<unknown ssid>";
    }
}
