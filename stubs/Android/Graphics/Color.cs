// Stands in for the Android SDK's Android.Graphics Color, Canvas and TypefaceStyle (a plain device, nothing drawn).
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int _argb;

        public Color(int argb)
        {
            _argb = argb;
        }

        public static Color Transparent => new Color(0);

        public static Color Gray => new Color(unchecked((int)0xFF888888));

        // "#RRGGBB" or "#AARRGGBB".
        public static Color ParseColor(string colorString)
        {
            if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
                return new Color(unchecked((int)(colorString.Length == 7 ? value | 0xFF000000 : value)));
            // Color names such as "red" also throw here, though Android's parseColor accepts them.
            throw new ArgumentException("Unknown color");
        }

        public static implicit operator int(Color color) => color._argb;

        public override string ToString() => $"#{_argb:X8}";
    }

    public class Canvas : Java.Lang.Object
    {
    }

    public enum TypefaceStyle
    {
        Bold = 1
    }
}
