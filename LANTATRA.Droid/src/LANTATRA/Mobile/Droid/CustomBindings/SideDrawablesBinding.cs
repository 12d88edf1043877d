/*
 * Applies a SideDrawables value to a TextView. It sets the four compound drawables by resource id.
 * When any margin is positive, it also replaces the layout parameters with margins scaled by the
 * screen density.
 */
using System;
using Android.Widget;
using LANTATRA.Mobile.Core.Common;
using MvvmCross.Platforms.Android.Binding.Target;

namespace LANTATRA.Mobile.Droid.CustomBindings
{
    public class SideDrawablesBinding : MvxAndroidTargetBinding<TextView, SideDrawables>
    {
        public SideDrawablesBinding(TextView target) : base(target)
        {
        }

        protected override void SetValueImpl(TextView target, SideDrawables value)
        {
            target.SetCompoundDrawablesWithIntrinsicBounds(value.LeftResId, value.TopResId, value.RightResId, value.BottomResId);
            // When every margin is zero or negative, the existing layout parameters are left as
            // they are.
            if (value.MarginLeft > 0 || value.MarginTop > 0 || value.MarginRight > 0 || value.MarginBottom > 0)
            {
                // Margins are treated as density-independent units; 8 at density 2.75 gives
                // Math.Round(22.0) = 22 pixels.
                float density = AndroidGlobals.ApplicationContext.Resources.DisplayMetrics.Density;
                // The new parameters are built from the current ones and set all four margins,
                // with each non-positive margin written as 0.
                target.LayoutParameters =
                   new LinearLayout.LayoutParams(target.LayoutParameters)
                   {
                       LeftMargin = value.MarginLeft > 0 ? Convert.ToInt32(Math.Round(value.MarginLeft * density)) : 0,
                       TopMargin = value.MarginTop > 0 ? Convert.ToInt32(Math.Round(value.MarginTop * density)) : 0,
                       RightMargin = value.MarginRight > 0 ? Convert.ToInt32(Math.Round(value.MarginRight * density)) : 0,
                       BottomMargin = value.MarginBottom > 0 ? Convert.ToInt32(Math.Round(value.MarginBottom * density)) : 0
                   };
            }
        }
    }
}
