/*
 * Reads named values from the REF_PARAMETERS table and returns them as string, int or boolean,
 * falling back to the caller's default.
 */
using LANTATRA.Protocol;
using SQLite;
using System;
using System.Linq;
using System.Linq.Expressions;
using LANTATRA.Repository.Common;
using LANTATRA.Logger;

namespace LANTATRA.Repository.Assistants
{
    public class AssistantParameters : BaseAssistant
    {
        public static string GetString(string code, string defaultVal)
        {
            REF_PARAMETERS parameter;
            using (SQLiteConnection conn = DbHelper.ReadOnlyConnection())
            {
                // Takes the first row whose PAR_CODE matches. A missing row returns defaultVal,
                // but a row with a null value returns null.
                parameter = conn.Table<REF_PARAMETERS>().Where(_ => _.PAR_CODE == code).FirstOrDefault();
                conn.Close();
            }
            if (parameter == null)
            {
                return defaultVal;
            }

            return parameter.PAR_VALEUR;
        }

        public static int GetInt(string code, int defaultVal)
        {
            int returnval = defaultVal;
            try
            {
                // The "KO" default makes a missing row fail conversion, so the catch keeps
                // defaultVal. A row whose value is null converts to 0 instead.
                returnval = Convert.ToInt32(GetString(code, "KO"));
            }
            catch
            {
            }
            return returnval;
        }

        public static bool GetBoolean(string code, bool defaultVal)
        {
            bool returnval = defaultVal;
            try
            {
                // Boolean.Parse accepts only true/false text in any case; "1", "KO" or a null
                // value throw and leave defaultVal.
                returnval = Boolean.Parse(GetString(code, "KO"));
            }
            catch
            {
            }
            return returnval;
        }
    }
}
