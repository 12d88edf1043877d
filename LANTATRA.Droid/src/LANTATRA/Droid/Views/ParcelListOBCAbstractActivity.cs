/*
 * Parcel-list screens with scanning and swipe. A RecyclerView adapter is built when the list
 * container's binding context receives its data. The adapter is reloaded from ScanModeVM.GetData
 * whenever ListeClients changes, and notified after each successful scan. The adapter field is
 * shared by these three paths and assigned only in the DataContextChanged handler, so the other
 * two depend on that handler having run first.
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
    public abstract class ParcelListOBCAbstractActivity<TViewModel> : BaseScanSwipeActivity<TViewModel, IGenericParcel>
        where TViewModel : class, IBaseParcelListViewModel, MvvmCross.ViewModels.IMvxNotifyPropertyChanged
    {
        protected override int LayoutResource => Resource.Layout.ParcelListViewOBC;
        /// <summary>
        /// Assigned each time the container's data context changes; a new adapter replaces the
        /// previous one.
        /// </summary>
        ParcelListAdapter adapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Only a ListeClients change reloads the adapter. Changes to other ScanModeVM
            // properties are ignored.
            ViewModel.ScanModeVM.PropertyChanged += ((s, args) =>
                                                     {
                                                         if(args.PropertyName == nameof(ViewModel.ScanModeVM.ListeClients))
                                                         {
                                                            adapter.resetData(ViewModel.ScanModeVM.GetData);
                                                         }
                                                     });
        }

        protected override void RegisterScanSwipe()
        {
            MvxFrameControl container = FindViewById<MvxFrameControl>(Resource.Id.LCContainer);
            container.BindingContext.DataContextChanged += delegate
            {
                // A new adapter, layout manager and swipe helper are attached each time the
                // context changes, then filled with the current data.
                AndroidX.RecyclerView.Widget.RecyclerView listeClients = container.FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.list);
                adapter = new ParcelListAdapter(this, ViewModel);
                listeClients.SetAdapter(adapter);
                listeClients.SetLayoutManager(new LinearLayoutManager(this));

                ItemTouchHelper itemTouchHelper = new ItemTouchHelper(new ScanModeSwipeTouchHelperCallback<ParcelListAdapter>());
                itemTouchHelper.AttachToRecyclerView(listeClients);
                
                adapter.resetData(ViewModel.ScanModeVM.GetData);
            };
        }

        protected override void OnScanHandlerSucceeded()
        {
            adapter.NotifyDataSetChanged();
        }
    }
}
