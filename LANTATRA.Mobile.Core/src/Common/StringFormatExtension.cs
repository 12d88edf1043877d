using System;

namespace LANTATRA.Mobile.Core.Common
{
    public static class StringFormatExtension
    {
        /// <summary>
        /// string.Format qui ne lève pas : un format invalide (traduction mal saisie) est rendu tel quel
        /// </summary>
        public static string StringFormatNoFail(this string format, params object[] args)
        {
            try
            {
                return string.Format(format, args);
            }
            catch (FormatException)
            {
                return format;
            }
        }
    }
}
