/*
 * Declares a location source: callers read the current latitude and longitude through out
 * parameters, and switch update requests on and off.
 */
using System;

namespace Milerix.Interface
{
    public interface ILocationService
    {
        void GetCurrentLocation(out double latitude, out double longitude);

        /// <summary>
        /// Also returns a DateTime along with the coordinates.
        /// </summary>
        void GetCurrentLocation(out double latitude, out double longitude, out DateTime LastKnownGoodTime);

        void StartRequestingLocationUpdates(bool forground);

        bool IsStarted { get; }

        string InfoSup { get; set; }

        void StopRequestionLocationUpdates();
    }
}
