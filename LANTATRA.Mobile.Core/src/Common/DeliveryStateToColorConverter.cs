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
                case DeliveryState.NotDelivered:
                    return MvxCompatColor.ParseHexString(Colors.BlueLight); // Bleu
                case DeliveryState.Delivered:
                    return MvxCompatColor.ParseHexString(Colors.Green); // Vert
                case DeliveryState.Anomaly:
                    return MvxCompatColor.ParseHexString(Colors.Red); // Rouge Catégorie Anom
                case DeliveryState.Further:
                    return MvxCompatColor.ParseHexString(Colors.BlueLight); // Bleu BOA

                case DeliveryState.Cancelled:
                    return MvxCompatColor.ParseHexString(Colors.White); // Blanc

                default:
                    return MvxCompatColor.ParseHexString(Colors.Yellow); // Jaune partiel
            }
        }
    }
}
