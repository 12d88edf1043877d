/*
 * Starts turn-by-turn navigation in the Google Maps app, either to a coordinate pair or to an
 * address, through a google.navigation intent.
 */
using System;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using Milerix.Interface;
using MvvmCross.Platforms.Android;
using Android.Net;
using MvvmCross;

namespace Milerix.Droid.DependencyService
{
    public class MapNavigation : MvxAndroidTask, IMapNavigation
    {
        public void StartNavigation(decimal x, decimal y)
        {
            // Decimal ToString follows the current culture, so a comma separator is turned into a
            // dot; y is the latitude and x the longitude in the query.
            string lat = y.ToString().Replace(",", ".");
            string lng = x.ToString().Replace(",", ".");

            var geoUri = Android.Net.Uri.Parse(string.Format("google.navigation:q={0},{1}", lat, lng));
            var mapIntent = new Intent(Intent.ActionView, geoUri);
            mapIntent.SetPackage("com.google.android.apps.maps");

            StartActivity(mapIntent);
        }

        public void StartNavigationFromAddress(string _address)
        {
            // Encoded so that spaces and commas in the address stay inside the query.
            var _add = Android.Net.Uri.Encode(_address);

            var geoUri = Android.Net.Uri.Parse(string.Format("google.navigation:q={0}", _add));
            var mapIntent = new Intent(Intent.ActionView, geoUri);
            mapIntent.SetPackage("com.google.android.apps.maps");

            StartActivity(mapIntent);
        }
    }
}
