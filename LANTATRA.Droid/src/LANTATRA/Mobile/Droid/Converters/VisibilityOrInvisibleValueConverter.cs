/*
 * Maps an MvvmCross visibility to an Android view state, staying Visible unless a flag says
 * otherwise.
 */
using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;
using MvvmCross.UI;

namespace LANTATRA.Mobile.Droid.Converters
{
	public class VisibilityOrInvisibleValueConverter : MvxValueConverter<MvxVisibility, ViewStates>
	{
		protected override ViewStates Convert(MvxVisibility value, Type targetType, object parameter, CultureInfo cultureInfo)
		{
			ViewStates visibility = ViewStates.Visible;
			if (value.HasFlag(MvxVisibility.Collapsed))
			{
				visibility = ViewStates.Gone;
			}

			// Checked after Collapsed, so a value carrying both flags ends up Invisible rather
			// than Gone.
			if (value.HasFlag(MvxVisibility.Hidden))
			{
				visibility = ViewStates.Invisible;
			}
			return visibility;
		}
	}
}
