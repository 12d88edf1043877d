/*
 * Turns a hex colour string into a System.Drawing.Color: six digits give an opaque colour, eight
 * digits carry alpha first or last, and bad digits or any other length throw FormatException.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace LANTATRA.Mobile.Core
{
    /// <summary>
    /// Couleur lue d'une chaîne hexadécimale "#RRGGBB", ou "#AARRGGBB" (alphaFirst) / "#RRGGBBAA"
    /// </summary>
    public static class MvxCompatColor
    {
        public static Color ParseHexString(this string hex, bool alphaFirst = false)
        {
            string digits = hex.TrimStart('#');
            uint value = uint.Parse(digits, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            if (digits.Length == 6)
                return Color.FromArgb(255, Color.FromArgb((int)value));
            if (digits.Length != 8)
                throw new FormatException(hex);
            // Without alphaFirst, "#11223344" gives alpha 0x44 from the low byte, then red 0x11,
            // green 0x22 and blue 0x33 from the upper bytes.
            return alphaFirst
                ? Color.FromArgb((int)value)
                : Color.FromArgb((int)(value & 0xFF), (int)(value >> 24), (int)((value >> 16) & 0xFF), (int)((value >> 8) & 0xFF));
        }
    }
}
