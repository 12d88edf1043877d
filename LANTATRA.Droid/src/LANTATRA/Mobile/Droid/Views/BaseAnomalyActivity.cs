/*
 * Base for the anomaly screens. It uses the BaseAnomalyView layout, lays out the rv_FilterList
 * recycler as a horizontal, non-reversed row after the base setup, and lets the view model decide
 * whether the back key closes the screen.
 */
using MvvmCross.Droid.Support.V7.RecyclerView;
using AndroidX.RecyclerView.Widget;
using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.ViewModels;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Droid.Views
{
    public abstract class BaseAnomalyActivity<TViewModel> : BaseActivity<TViewModel>
      where TViewModel : class, IMvxViewModel, IBackViewModel
    {
        protected override int LayoutResource => Resource.Layout.BaseAnomalyView;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            // ANOMALY
            LinearLayoutManager aLayoutManager = new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false);
            MvxRecyclerView recyclerView = FindViewById<MvxRecyclerView>(Resource.Id.rv_FilterList);
            recyclerView.SetLayoutManager(aLayoutManager);
        }

        public override async void OnBackPressed()
        {
            // When OnBackAsync returns true, the view model has handled back and the activity
            // stays open; when it returns false, the default back behaviour runs.
            bool value = await ViewModel.OnBackAsync();
            if (!value)
            {
                base.OnBackPressed();
            }
        }
    }
}
