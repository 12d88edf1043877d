/*
 * Answers feature questions from the PARCEL_CONFIG table. Most methods only test whether a row
 * exists for an account, sometimes a product, and a fixed CONF_TYPE. LateDelay also reads the
 * row's PARCEL_CONF value. GetCabConfigs keeps the DOCKOBC_CAB rows in a static list shared by all
 * callers until ResetCabConfigs clears it. Each query opens and closes its own read-only
 * connection.
 */
using System.Linq;
using LANTATRA.Logger;
using LANTATRA.Protocol;
using SQLite;
using LANTATRA.Repository.Common;
using System.Collections.Generic;

namespace LANTATRA.Repository.Assistants
{
    public class AssistantParcelConfig : BaseAssistant
    {
        /// <summary>
        /// Cache for GetCabConfigs; null means not loaded, so the next call queries the database.
        /// </summary>
        private static List<PARCEL_CONFIG> _cabcfg;

        public static bool HasConfigHoraire(string xAccountId, string sprId)
        {
            PARCEL_CONFIG config;
            using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                // Matches on account, product and CONF_TYPE; only the presence of a row matters,
                // not its PARCEL_CONF value.
                config = conn.Table<PARCEL_CONFIG>().Where(_ => _.XACCOUNTID == xAccountId && _.SPRID == sprId && _.CONF_TYPE == "HORAIRE").FirstOrDefault();
                conn.Close();
            }
            return null != config;
        }

        public static bool HasConfigSwipe(string xAccountId, string sprId)
        {
            PARCEL_CONFIG config;
            using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                config = conn.Table<PARCEL_CONFIG>().Where(_ => _.XACCOUNTID == xAccountId && _.SPRID == sprId && _.CONF_TYPE == "SWIPE").FirstOrDefault();
                conn.Close();
            }
            return null != config;
        }
        public static bool HasConfigAnoOnOBC(string payx)
        {
            PARCEL_CONFIG config;
            using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                // Unlike the HORAIRE and SWIPE checks, this one and the TRUCK_CMR, TRUCK_PLATE and
                // FORCE_ALL_DISALLOWED checks ignore SPRID, so a row for any product enables them.
                config = conn.Table<PARCEL_CONFIG>().Where(_ => _.XACCOUNTID == payx && _.CONF_TYPE == "ANOONOBC").FirstOrDefault();
                conn.Close();
            }
            return null != config;
        }

        public static bool CanDoCMR(string tripOwner)
        {
            PARCEL_CONFIG config;
            using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                config = conn.Table<PARCEL_CONFIG>().Where(_ => _.XACCOUNTID == tripOwner && _.CONF_TYPE == "TRUCK_CMR").FirstOrDefault();
                conn.Close();
            }
            return null != config;
        }

        public static bool CanDoPlate(string xAccountId)
        {
            PARCEL_CONFIG config;
            using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                config = conn.Table<PARCEL_CONFIG>().Where(_ => _.XACCOUNTID == xAccountId && _.CONF_TYPE == "TRUCK_PLATE").FirstOrDefault();
                conn.Close();
            }
            return null != config;
        }

        public static int LateDelay(string tripOwner, string tripProduct)
        {
            PARCEL_CONFIG config;
            using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                config = conn.Table<PARCEL_CONFIG>().Where(_ => _.XACCOUNTID == tripOwner && _.SPRID == tripProduct && _.CONF_TYPE == "TRUCK_LATE").FirstOrDefault();
                conn.Close();
            }
            // Returns the delay only when a row exists and PARCEL_CONF parses to a non-negative
            // integer. A missing row, text such as "abc" and "-5" all give -1, which marks no
            // usable delay.
            if (null != config && int.TryParse(config.PARCEL_CONF, out int val) && val >= 0)
            {
                return val;
            }
            return -1;
        }

        public static bool HasForceAllDisallowed(string xAccountId)
        {
            PARCEL_CONFIG config;
            using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                config = conn.Table<PARCEL_CONFIG>().Where(_ => _.XACCOUNTID == xAccountId && _.CONF_TYPE == "FORCE_ALL_DISALLOWED").FirstOrDefault();
                conn.Close();
            }
            return null != config;
        }

        public static void ResetCabConfigs()
        {
            // The next GetCabConfigs call reloads from the database; otherwise the cached list is
            // never refreshed.
            _cabcfg = null;
        }

        public static List<PARCEL_CONFIG> GetCabConfigs()
        {
            if (_cabcfg == null)
            {
                using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
                {
                    // An empty result is cached as an empty list, so a table without DOCKOBC_CAB
                    // rows is not queried again until reset.
                    _cabcfg = conn.Table<PARCEL_CONFIG>().Where(_ => _.CONF_TYPE == "DOCKOBC_CAB").ToList();
                    conn.Close();
                }
            }

            return _cabcfg;

        }
    }
}
