/*
 * Shows the departure confirmation screen for ConfirmDepartureViewModel in portrait, with the soft
 * keyboard hidden and the window panning. OnCreate starts location updates, runs the base setup,
 * then lays the resumebollard list out horizontally.
 */
using Android.App;
using Android.OS;
using Android.Views;
using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.ViewModels;
using MvvmCross;
using MvvmCross.Droid.Support.V7.RecyclerView;
using Milerix.Interface;

namespace LANTATRA.Mobile.Droid.Views
{
    [Activity(
         ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
         WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class ConfirmDepartureActivity : BaseActivity<ConfirmDepartureViewModel>
    {

        protected override int LayoutResource => Resource.Layout.activity_confirm_departure;


        protected override void OnCreate(Bundle bundle)
        {
            // Location updates are requested before base.OnCreate, so they are already running
            // while the screen is built.
            Mvx.IoCProvider.Resolve<ILocationService>().StartRequestingLocationUpdates(true);

            base.OnCreate(bundle);
            // Horizontal and not reversed, so items form one scrolling row from the start edge.
            var horizontalLayoutManager = new AndroidX.RecyclerView.Widget.LinearLayoutManager(this, AndroidX.RecyclerView.Widget.LinearLayoutManager.Horizontal, false);
            // Looked up after base.OnCreate, since FindViewById finds nothing until the activity
            // has a content view.
            var recyclerView = FindViewById<MvxRecyclerView>(Resource.Id.resumebollard);

            recyclerView.SetLayoutManager(horizontalLayoutManager);
        }
    }
}
