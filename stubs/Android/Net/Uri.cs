// Stands in for the Android SDK's Android.Net Uri, ConnectivityManager and NetworkInfo (a plain device): the network is what the host says it is.
using Android.App;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string _text;

        private Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public static string Encode(string s) => System.Uri.EscapeDataString(s);

        public override string ToString() => _text;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo => Device.Network is ConnectivityType type ? new NetworkInfo(type) : null;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(ConnectivityType type)
        {
            Type = type;
        }

        public bool IsConnected => true;

        public ConnectivityType Type { get; }
    }

    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1
    }
}
