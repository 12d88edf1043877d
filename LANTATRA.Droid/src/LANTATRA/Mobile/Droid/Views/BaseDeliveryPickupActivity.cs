/*
 * Base screen for delivery and pickup scanning, built on the ActivityDPCamera layout. Its lists
 * are wired only when the RecepContainer binding context gets a data context: the scan list gets a
 * swipe handler bound to the view model, and the camera-mode list gets a DeliveryPickupAdapter
 * with its own swipe handler. After that, the adapter is reloaded from ScanModeVM.ListeClients
 * whenever that property changes, and fully redrawn after each successful scan.
 */
using Android.App;

using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Droid.Views.Adapter;

using MvvmCross;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

using System;
using System.Linq;
using AndroidX.RecyclerView.Widget;
using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls.Common;
using MvvmCross.Droid.Support.V7.RecyclerView;
using static LANTATRA.Mobile.Droid.Views.Adapter.DeliveryPickupAdapter;
using static LANTATRA.Mobile.Core.ViewModels.BaseDeliveryPickupViewModel;
using LANTATRA.WSCalls;

namespace LANTATRA.Mobile.Droid.Views
{
    public abstract class BaseDeliveryPickupActivity<TViewModel> : BaseScanSwipeActivity<TViewModel, IGenericParcel>
        where TViewModel : class, IBaseDeliveryPickupViewModel
    {
        protected override int LayoutResource { get { return Resource.Layout.ActivityDPCamera; } }

        /// <summary>
        /// Null until the container's first data-context change; each later change replaces it with
        /// a new adapter.
        /// </summary>
        private DeliveryPickupAdapter adapter;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            // Reloads the adapter with a new list that holds the clients cast to objects, not with
            // the view model's own collection.
            ViewModel.ScanModeVM.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(ScanModeViewModel.ListeClients))
                    adapter.ResetData(ViewModel.ScanModeVM.ListeClients.Cast<Object>().ToList());
            };
        }

        protected override void RegisterScanSwipe()
        {
            var container = FindViewById<MvxFrameControl>(Resource.Id.RecepContainer);
            // This runs on every data-context change, so each change attaches new ItemTouchHelpers
            // and a new adapter to the views found at that moment.
            container.BindingContext.DataContextChanged += (s, e) =>
            {
                MvxRecyclerView rvScan = container.FindViewById<MvxRecyclerView>(Resource.Id.recyclerview);
                ItemTouchHelper itemTouchHelperScanModeSwipe = new ItemTouchHelper(new CameraModeSwipeTouchHelperCallback<IBaseDeliveryPickupViewModel, IGenericParcel>(ViewModel));
                itemTouchHelperScanModeSwipe.AttachToRecyclerView(rvScan);

                RecyclerView camera = container.FindViewById<RecyclerView>(Resource.Id.recyclerviewCamModeColis);
                adapter = new DeliveryPickupAdapter(this, ViewModel);
                camera.SetAdapter(adapter);
                camera.SetLayoutManager(new LinearLayoutManager(this));

                ItemTouchHelper itemTouchHelperAdapterSwipe = new ItemTouchHelper(new ScanModeSwipeTouchHelperCallback<DeliveryPickupAdapter>());
                itemTouchHelperAdapterSwipe.AttachToRecyclerView(camera);

                // needs to call after to be sure that the swipe for datatemplate is existing
                adapter.ResetData(ViewModel.ScanModeVM.ListeClients.Cast<Object>().ToList());
            };
        }

        protected override void OnScanHandlerSucceeded()
        {
            adapter.NotifyDataSetChanged();
        }

    }
}
