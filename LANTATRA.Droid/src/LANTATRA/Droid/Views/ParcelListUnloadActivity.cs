/*
 * Unload parcel-list screen. It inherits list, swipe and scan behaviour from
 * ParcelListOBCAbstractActivity with ParcelListUnloadViewModel, in portrait with the window panned
 * for the keyboard.
 */
using Android.App;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.WSCalls.Common;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Runtime;
using LANTATRA.Droid.Barcode;
using Android.Widget;
using MvvmCross.Commands;
using Android.OS;
using Android.Content;
using LANTATRA.Droid.Barcode.DataWedge;
using LANTATRA.Mobile.Core;
using MvvmCross;
using MvvmCross.Droid.Support.Fragment;
using Symbol.XamarinEMDK;
using Android.Views.InputMethods;
using Android.Graphics;
using LANTATRA.Logger;
using LANTATRA.Mobile.Droid.Views.Adapter;
using AndroidX.RecyclerView.Widget;

namespace LANTATRA.Droid.Views
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.AdjustPan, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ParcelListUnloadActivity : ParcelListOBCAbstractActivity<ParcelListUnloadViewModel>
    {
        /// <summary>
        /// Returns the same layout id the base already returns, so this override does not change
        /// the screen.
        /// </summary>
        protected override int LayoutResource => Resource.Layout.ParcelListViewOBC;
    }
}
