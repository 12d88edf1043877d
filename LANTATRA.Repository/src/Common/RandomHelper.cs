/*
 * Builds random strings by picking each character independently from a fixed pool of upper-case
 * letters, digits and spaces, using one shared Random.
 */
using System;
using System.Linq;

namespace LANTATRA.Repository.Common
{
    public static class RandomHelper
    {
        public static string RandomString(int length)
        {
            return new string(Enumerable.Repeat(chars, length)
                                        .Select(s => s[random.Next(s.Length)]).ToArray());
        }

        static Random random = new Random();
        const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789               ";
    }
}
