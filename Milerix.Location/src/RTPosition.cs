/*
 * Wraps an Android location behind IRTPosition, treating the shared UnknownLocation placeholder, a
 * NaN or zero latitude, or a mock-provider fix as invalid.
 */
using System;
using Android.Locations;

namespace Milerix.Location
{
    public class RTPosition : Android.Locations.Location, IRTPosition
    {
        public RTPosition(Android.Locations.Location l) : base(l) { }
        public RTPosition(IRTPosition l) : base(l as Android.Locations.Location) { }
        public RTPosition(RTPosition l) : base(l) { }
        public RTPosition(string provider) : base(provider) { }

        public static readonly RTPosition UnknownLocation = new RTPosition("FAKE") { Latitude = double.NaN, Longitude = double.NaN };

        public float DistanceTo(IRTPosition dest)
        {
            // The cast gives null when dest is not an Android Location.
            return base.DistanceTo(dest as Android.Locations.Location);
        }

        public override bool IsFromMockProvider
        {
            get
            {
                // A latitude of exactly 0 counts too, so a fix on the equator reports true.
                return this == UnknownLocation || Latitude == 0 || Double.IsNaN(Latitude) || base.IsFromMockProvider;
            }
        }

        public virtual bool IsValidPosition
        {
            get
            {
                return !IsFromMockProvider;
            }
        }
    }
}
