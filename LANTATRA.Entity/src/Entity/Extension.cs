/*
 * Returns a substring that is clipped instead of throwing when the requested range runs past the
 * end of the string.
 */
using System;

namespace LANTATRA.Entity
{
    internal static class Extension
    {

        /// <summary>
        /// With "ABCDE": (1,2) gives "BC", (3,5) clips to "DE", (7,1) gives an empty string, and a
        /// negative start returns the input unchanged.
        /// </summary>
        public static String SubstringNoFail(this String input, int startIndex, int length)
        {
            var output = input;
            if (startIndex >= 0)
            {
                if (input.Length >= startIndex + length)
                {
                    output = output.Substring(startIndex, length);
                }
                else if (input.Length > startIndex)
                {
                    output = input.Substring(startIndex);
                }
                else
                {
                    output = String.Empty;
                }
            }

            return output;
        }


    }
}
