/*
 * Plain Android activity with no view model binding, fixed to portrait with AdjustPan. OnCreate
 * runs only the base setup and sets no content view, so no layout is inflated here.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Mobile.Droid.Common;
using LANTATRA.WSCalls.OBC;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.AdjustPan)]
    public class ScanApnActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
