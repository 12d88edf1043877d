// Stands in for the Android SDK's Android.Locations Location, LocationManager and ILocationListener (a plain device): fixes are pushed by the host and handed to the listeners on the UI thread.
using System;
using System.Collections.Generic;

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        private const double EarthRadiusMetres = 6371008.8;

        public Location(string provider)
        {
            Provider = provider;
        }

        public Location(Location l)
        {
            Provider = l.Provider;
            Latitude = l.Latitude;
            Longitude = l.Longitude;
            Speed = l.Speed;
            Time = l.Time;
        }

        public string Provider { get; set; }
        public virtual double Latitude { get; set; }
        public virtual double Longitude { get; set; }
        public virtual float Speed { get; set; }
        // Milliseconds since 1970-01-01 UTC.
        public virtual long Time { get; set; }

        public virtual bool IsFromMockProvider => false;

        // Great-circle distance in metres.
        public virtual float DistanceTo(Location dest)
        {
            double rad = Math.PI / 180;
            double dLat = (dest.Latitude - Latitude) * rad, dLon = (dest.Longitude - Longitude) * rad;
            double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(Latitude * rad) * Math.Cos(dest.Latitude * rad) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // This uses a sphere of mean radius; Android computes on the WGS84 ellipsoid, so the
            // results can differ slightly.
            return (float)(2 * EarthRadiusMetres * Math.Asin(Math.Min(1, Math.Sqrt(h))));
        }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        private readonly List<ILocationListener> _listeners = new List<ILocationListener>();
        private Location _last;

        /// <summary>
        /// The provider, minimum time and minimum distance are ignored, so every pushed fix reaches
        /// the listener, while Android limits updates by those values.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTimeMs, float minDistanceM, ILocationListener listener)
        {
            lock (_listeners)
                if (!_listeners.Contains(listener))
                    _listeners.Add(listener);
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (_listeners)
                _listeners.Remove(listener);
        }

        public Location GetLastKnownLocation(string provider) => _last == null ? null : new Location(_last);

        internal void Push(Location fix)
        {
            ILocationListener[] listeners;
            lock (_listeners)
            {
                _last = fix;
                listeners = _listeners.ToArray();
            }
            foreach (var listener in listeners)
                OS.UiThread.Post(() =>
                {
                    lock (_listeners)
                        if (!_listeners.Contains(listener))
                            return;
                    listener.OnLocationChanged(new Location(fix));
                });
        }
    }
}
