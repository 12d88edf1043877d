using System;
using System.Globalization;
using System.Collections.Generic;

using LANTATRA.WSCalls.Common;


namespace LANTATRA.WSCalls.Common
{
    /// <summary>
    /// Génériques dédiées aux services web
    /// </summary>
    public static class WSExtensionCommon
    {
        /// <summary>
        /// Culture dédiée au casting de date.
        /// On utilise toujours le francais
        /// </summary>
        public static readonly CultureInfo CastCulture = new CultureInfo("fr-FR");

        public static void ResetFrom<T>(this List<T> to, T[] from)
        {
            if (to == null)
                to = new List<T>();

            to.Clear();

            //on n'ajoute que si non vide.
            if (from != null && from.Length > 0)
                to.AddRange(from);
        }

        public static string DateToWexLogString(this DateTime datetime)
        {
            return string.Format(CastCulture, "{0:yyyy/MM/dd/HH:mm:ss}:GMT{0:zzz}", datetime);
        }

        public static string DateToWexLogStringDEBUG(DateTime datetime)
        {
            return string.Format(CastCulture, "{0:yyyy-MM-dd}T{0:HH:mm:ss}{0:zzz}", datetime);
        }

        /// <summary>
        /// Casting de date (LOG SAPHIR)
        /// </summary>
        /// <remarks>
        /// format utilisé par les services WEXNTRUCK2.
        /// </remarks>
        public static DateTime JalleraLogStringToDate(string datetime)
        {
            if (string.IsNullOrEmpty(datetime))
                return DateTime.MinValue;

            return DateTime.ParseExact(datetime, "yyyy/MM/dd/HH:mm:ss:zzz", CastCulture);
        }

        /// <summary>
        /// Casting de date (NTRUCK)
        /// </summary>
        /// <remarks>
        /// format utilisé par les services WEXNTRUCK2.
        /// </remarks>
        public static DateTime RalroVikStringNTruckToDate(this string datetime)
        {
            if (string.IsNullOrEmpty(datetime))
                return DateTime.MinValue;

            return DateTime.ParseExact(datetime, "yyyy-MM-dd\\THH:mm:sszzz", CastCulture);
        }

        /// <summary>
        /// Casting de date (LOG SAPHIR)
        /// </summary>
        public static DateTime? WexLogStringToShortDate(string datetime)
        {
            if (string.IsNullOrEmpty(datetime))
                return null;

            return DateTime.ParseExact(datetime, "dd/MM/yyyy", CastCulture);
        }
    }
}
