/*
 * Portrait end-of-trip screen showing EndTripViewModel in EndTripView; AdjustPan pans the window
 * so the focused field stays above the keyboard.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Mobile.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.AdjustPan)]
    public class EndTripActivity : BaseActivity<EndTripViewModel>
    {
        protected override int LayoutResource { get { return Resource.Layout.EndTripView; } }
    }
}
