/*
 * Adds swipe handling to a switchable scan activity. After the base OnCreate, the subclass
 * registers its own scan-list swipe. Camera-mode swipes are then attached to the scan_rv list
 * inside both the container and container_yolo frames. Each attachment waits for the frame's
 * binding context to change, and only then looks up the bound list.
 */
using AndroidX.RecyclerView.Widget;
using LANTATRA.Mobile.Core.Interface;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Droid.Support.V7.RecyclerView;

namespace LANTATRA.Droid.Views
{
    public abstract class BaseScanSwipeActivity<TViewModel, TItem> : BaseScanSwitchableActivity<TViewModel>
        where TViewModel : class, MvvmCross.ViewModels.IMvxViewModel, MvvmCross.ViewModels.IMvxNotifyPropertyChanged, IScanModeSwitchable, ISwipeableItem<TItem>
    {
        protected abstract void RegisterScanSwipe();

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            RegisterSwipes();
        }

        private void RegisterSwipes()
        {
            RegisterScanSwipe();

            RegisterCameraSwipe();
        }

        private void RegisterCameraSwipe()
        {
            // main control
            var containerCamera = FindViewById<MvxFrameControl>(Resource.Id.container);
            // Both frames must exist in the layout, since their binding contexts are used without
            // a null check; every data context change creates and attaches a new ItemTouchHelper
            // wrapping CameraModeSwipeTouchHelperCallback over the current ViewModel.
            containerCamera.BindingContext.DataContextChanged += (s, e) =>

            {
                // MVX child control
                MvxRecyclerView scanRecyclerView = containerCamera.FindViewById<MvxRecyclerView>(Resource.Id.scan_rv);
                ItemTouchHelper itemTouchHelper = new ItemTouchHelper(new CameraModeSwipeTouchHelperCallback<TViewModel, TItem>(ViewModel));
                itemTouchHelper.AttachToRecyclerView(scanRecyclerView);
            };

            // main control
            var containerScan = FindViewById<MvxFrameControl>(Resource.Id.container_yolo);
            containerScan.BindingContext.DataContextChanged += (s, e) =>

            {
                // MVX child control
                MvxRecyclerView scanRecyclerView = containerScan.FindViewById<MvxRecyclerView>(Resource.Id.scan_rv);
                ItemTouchHelper itemTouchHelper = new ItemTouchHelper(new CameraModeSwipeTouchHelperCallback<TViewModel, TItem>(ViewModel));
                itemTouchHelper.AttachToRecyclerView(scanRecyclerView);
            };
        }
    }
}
