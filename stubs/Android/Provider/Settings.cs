// Stands in for the Android SDK's Android.Provider.Settings.Secure and ContentResolver (a plain device): the Android id is
// a 64-bit hex number that stays the same for one data folder.
using System;
using System.Security.Cryptography;
using System.Text;
using Android.App;
using Android.Content;

namespace Android.Content
{
    public class ContentResolver : Java.Lang.Object
    {
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name) =>
                name == AndroidId ? Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Device.DataDir)), 0, 8).ToLowerInvariant() : null;
        }
    }
}
