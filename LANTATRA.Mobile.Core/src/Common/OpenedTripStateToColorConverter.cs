/*
 * Turns an opened-trip flag into a background color: BlueLight when true, otherwise Transparent,
 * the only value here parsed with the second ParseHexString argument set.
 */
using System;
using System.Drawing;
using System.Globalization;
using MvvmCross.Converters;

namespace LANTATRA.Mobile.Core.Common
{
    public class OpenedTripStateToColorConverter : MvxValueConverter<bool, Color>
    {
        protected override Color Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value) {
                return MvxCompatColor.ParseHexString(Colors.BlueLight);
            }
            return MvxCompatColor.ParseHexString(Colors.Transparent, true);
        }
    }
}
