using MvvmCross.Platforms.Android.Binding.Target;
using Android.Widget;
using Android.Graphics;

namespace LANTATRA.Mobile.Droid.CustomBindings
{
	/// <summary>
	/// Custom binding to parse a string and use it for the text color
	/// Usage : Binding="{Binding TextColor, Mode=OneWay, TargetNullValue=' '}"
	/// </summary>
	public class TextColorBinding : MvxAndroidTargetBinding<TextView, string>
	{
		public TextColorBinding(TextView target) : base(target)
		{
		}

		protected override void SetValueImpl(TextView target, string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				try
				{
					target.SetTextColor(Color.ParseColor(value));
				}
				catch
				{
					// Do nothing if parsing error
				}
			}
		}
	}
}
