/*
 * Companion to the color converter for the same flag: an open trip shows the DrawablePartial icon,
 * and a closed one shows DrawableEmpty.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace LANTATRA.Mobile.Core.Common
{
    public class OpenedTripStateToStringConverter : MvxValueConverter<bool, string>
    {
        protected override string Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value)
            {
                return DrawableNames.DrawablePartial;
            }
            return DrawableNames.DrawableEmpty;
        }
    }
}
