/*
 * Turns a bool into a view state: false hides the view but keeps its space in the layout.
 */
using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;

namespace LANTATRA.Mobile.Droid.Converters
{
	public class VisibleOrInvisibleValueConverter : MvxValueConverter<bool, ViewStates>
	{
		protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo cultureInfo)
		{
			if (!value)
			{
				return ViewStates.Invisible;
			}

			return ViewStates.Visible;
		}
	}
}
