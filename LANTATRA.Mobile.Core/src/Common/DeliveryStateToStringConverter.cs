/*
 * Maps a delivery state to a drawable resource name from DrawableNames, for the status icon shown
 * beside the color chosen by DeliveryStateToColorConverter.
 */
using LANTATRA.Mobile.Core.Common;
using LANTATRA.WSCalls.Common;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace LANTATRA.Mobile.Core.Common
{
    public class DeliveryStateToStringConverter : MvxValueConverter<DeliveryState, string>
    {
        protected override string Convert(DeliveryState value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case DeliveryState.ToLoad:
                    return DrawableNames.DrawableCross;
                case DeliveryState.Loaded:
                    return DrawableNames.DrawableChecked;
                case DeliveryState.LoadedWithAnomaly:
                    return DrawableNames.DrawableWarning;
                case DeliveryState.Partial:
                    return DrawableNames.DrawablePartial;

                case DeliveryState.Cancelled:
                    return DrawableNames.DrawableEmpty;

                // Unlisted states get the same cross icon as ToLoad, while the color converter
                // gives them Yellow, so icon and color can disagree.
                default:
                    return DrawableNames.DrawableCross;
            }
        }
    }
}
