/*
 * Hex color strings that the converters and toolbar items turn into Color values with
 * MvxCompatColor.ParseHexString on every use. Transparent is the only eight-digit value; every
 * other constant has six hex digits after the hash.
 */
namespace LANTATRA.Mobile.Core.Common
{
    public static class Colors
    {
        public const string Violet = "#532A85";
        public const string Red = "#c5272b";
        public const string Green = "#00d100";
        public const string Dark_Green = "#009600";
        public const string Yellow = "#FFBB00";
        public const string BlueLight = "#005c97";
        public const string very_light_blue = "#2ECCFA"; // LANTATRA-685
        public const string Rose = "#A6529A";
        public const string White = "#FFFFFF";
        public const string Orange = "#F0801B";
        public const string Grey_lantatra = "#b1b1b1";
        public const string Transparent = "#00FFFFFF";
        public const string Dark_Orange = "#BA7753";
    }
}
