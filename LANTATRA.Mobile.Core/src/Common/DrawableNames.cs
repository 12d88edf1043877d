/*
 * Resource paths in the "@drawable/name" form, returned by the delivery and trip state converters
 * so a view can resolve an icon by name. DrawablePartial doubles as the open-trip marker and
 * DrawableEmpty as the blank icon.
 */
namespace LANTATRA.Mobile.Core.Common
{
    public class DrawableNames
    {
        public const string DrawableLoad = "@drawable/chargement_violet";
        public const string DrawableUnload = "@drawable/dechargement_rose";
        public const string DrawableJourney = "@drawable/depart_vert";
        public const string DrawableChecked = "@drawable/coche";
        public const string DrawableCross = "@drawable/croix";
        public const string DrawableWarning = "@drawable/anomalie";
        public const string DrawablePartial = "@drawable/retard";
        public const string DrawableEmpty = "@drawable/empty";
        public const string DrawableCabBlue = "@drawable/bigcab";
        public const string DrawableCabSable = "@drawable/bigcabsable";
    }
}
