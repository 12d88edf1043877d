/*
 * Opens the phone dialer with the given number filled in through ActionDial, which leaves the user
 * to place the call.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Util;
using Java.Net;
using MvvmCross.Platforms.Android;
using MvvmCross.Plugin.PhoneCall;
using System;
using Uri = Android.Net.Uri;

namespace Milerix.Droid.DependencyService
{
    public class MvxPhoneCallTask : MvxAndroidTask, IMvxPhoneCallTask
    {
        public void MakePhoneCall(string name, string number)
        {
            var uri = Uri.Parse("tel:" + number);
            var intent = new Intent(Intent.ActionDial, uri);

            StartActivity(intent);
        }
    }
}
