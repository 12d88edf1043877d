/*
 * Load parcel-list screen. All list, swipe and scan behaviour is inherited from
 * ParcelListOBCAbstractActivity, typed with ParcelListLoadViewModel, in portrait with the window
 * panned for the keyboard.
 */
using Android.App;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.WSCalls.Common;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Binding.Views;
using LANTATRA.Mobile.Droid.Views.Adapter;
using Android.OS;
using Android.Views.InputMethods;
using Android.Content;
using Android.Graphics;
using AndroidX.RecyclerView.Widget;

namespace LANTATRA.Droid.Views
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.AdjustPan, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ParcelListLoadActivity : ParcelListOBCAbstractActivity<ParcelListLoadViewModel>
    {
    }
}
