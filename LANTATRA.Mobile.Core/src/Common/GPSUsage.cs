using System;
using LANTATRA.Repository.Assistants;

namespace LANTATRA.Mobile.Core.Common
{
    /// <summary>
    /// Règles d'usage du GPS à l'arrivée sur un site : fraîcheur du point et distance au site,
    /// lues dans les paramètres au départ de la tournée (SetGeoPerf)
    /// </summary>
    public static class GPSUsage
    {
        static GPSUsage()
        {
            SetGeoPerf();
        }

        /// <summary>
        /// Distance en mètres au-delà de laquelle la position relevée est hors du site (GEOMINDISTANCE, 500)
        /// </summary>
        public static int GeoMinDistance { get; private set; }

        /// <summary>
        /// Âge maximal en secondes d'un point GPS utilisable (GEOMAXAGE, 300)
        /// </summary>
        public static int GeoMaxAge { get; private set; }

        /// <summary>
        /// Vrai quand la position d'un site se met à jour, faux quand elle est créée (GEOPERFORM)
        /// </summary>
        public static bool HasGeoPerform { get; private set; }

        public static void SetGeoPerf()
        {
            GeoMinDistance = AssistantParameters.GetInt("GEOMINDISTANCE", 500);
            GeoMaxAge = AssistantParameters.GetInt("GEOMAXAGE", 300);
            HasGeoPerform = AssistantParameters.GetBoolean("GEOPERFORM", false);
        }

        /// <summary>
        /// Un point est utilisable s'il a été relevé il y a moins de GeoMaxAge secondes
        /// </summary>
        public static bool CanUseGPS(DateTime fixTime)
        {
            double age = (DateTime.Now - fixTime).TotalSeconds;
            return age >= 0 && age <= GeoMaxAge;
        }

        /// <summary>
        /// Distance en mètres entre deux points (longitude, latitude en degrés), sur la sphère terrestre
        /// </summary>
        public static double getDistanceFrom(double longitude1, double latitude1, double longitude2, double latitude2)
        {
            const double earthRadius = 6371000;
            double rad = Math.PI / 180;
            double dLat = (latitude2 - latitude1) * rad;
            double dLon = (longitude2 - longitude1) * rad;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(latitude1 * rad) * Math.Cos(latitude2 * rad) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * earthRadius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }
    }
}
