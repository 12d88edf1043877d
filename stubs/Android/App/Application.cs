// Stands in for the Android SDK's Android.App.Application and the Activity/BroadcastReceiver attributes (a plain device).
using System;
using Android.Content.PM;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// Application.Context returns the app that Device.Install created, and Device reads
    /// MainLauncher and NoHistory from ActivityAttribute.
    /// </summary>
    public class Application : Content.Context
    {
        public static Content.Context Context => Device.App;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
    }
}
