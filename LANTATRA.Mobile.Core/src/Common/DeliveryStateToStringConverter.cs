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
                case DeliveryState.NotDelivered:
                    return DrawableNames.DrawableCross;
                case DeliveryState.Delivered:
                    return DrawableNames.DrawableChecked;
                case DeliveryState.Anomaly:
                    return DrawableNames.DrawableWarning;
                case DeliveryState.Further:
                    return DrawableNames.DrawablePartial;

                case DeliveryState.Cancelled:
                    return DrawableNames.DrawableEmpty;

                default:
                    return DrawableNames.DrawableCross;
            }
        }
    }
}
