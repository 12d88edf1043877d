using System;
using System.Globalization;
using Android.Content;
using Android.Graphics.Drawables;
using MvvmCross.Converters;

namespace LANTATRA.Mobile.Droid.Converters
{
	/// <summary>
	/// ValueConverter to convert a Drawable resource id to a Drawable which is available to the ImageResource of an Image View.
	/// </summary>
	public class Resource2DrawableConverter : MvxValueConverter<int, Drawable>
	{
		private readonly Context _ctx;

		public Resource2DrawableConverter(Context ctx)
		{
			_ctx = ctx;
		}

		protected override Drawable Convert(int value, Type targetType, object parameter, CultureInfo culture)
		{
			return _ctx.GetDrawable(value);
		}
	}
}
