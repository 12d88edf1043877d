/*
 * MvvmCross value converter that maps a delivery state to a color for data binding, parsing the
 * matching Colors string on each call. It pairs with DeliveryStateToStringConverter, which maps
 * the same states to an icon name.
 */
using LANTATRA.Mobile.Core.Common;
using LANTATRA.WSCalls.Common;
using MvvmCross.Converters;
using System;
using System.Drawing;
using System.Globalization;

namespace LANTATRA.Mobile.Core.Common
{
    public class DeliveryStateToColorConverter : MvxValueConverter<DeliveryState, Color>
    {
        protected override Color Convert(DeliveryState value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case DeliveryState.ToLoad:
                    return MvxCompatColor.ParseHexString(Colors.BlueLight); // Bleu
                case DeliveryState.Loaded:
                    return MvxCompatColor.ParseHexString(Colors.Green); // Vert
                case DeliveryState.LoadedWithAnomaly:
                    return MvxCompatColor.ParseHexString(Colors.Red); // Rouge Catégorie Anom
                case DeliveryState.Partial:
                    // Partial shares the ToLoad color, so those two states differ only by their
                    // icon.
                    return MvxCompatColor.ParseHexString(Colors.BlueLight); // Bleu BOA

                case DeliveryState.Cancelled:
                    return MvxCompatColor.ParseHexString(Colors.White); // Blanc

                // Any state not listed above falls back to Yellow.
                default:
                    return MvxCompatColor.ParseHexString(Colors.Yellow); // Jaune partiel
            }
        }
    }
}
