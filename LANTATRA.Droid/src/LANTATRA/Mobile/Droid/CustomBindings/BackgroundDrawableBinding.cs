using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.Target;

namespace LANTATRA.Mobile.Droid.CustomBindings
{
	/// <summary>
	/// Custom Background binding to set the Drawable for the background of a View
	/// </summary>
	public class BackgroundDrawableBinding : MvxAndroidTargetBinding<View, int>
	{
		public BackgroundDrawableBinding(View target) : base(target)
		{
		}

		protected override void SetValueImpl(View target, int value)
		{
			target.SetBackgroundResource(value);
		}
	}
}
