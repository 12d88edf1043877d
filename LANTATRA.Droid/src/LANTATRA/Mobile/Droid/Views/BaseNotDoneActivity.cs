/*
 * Base for the not-done screens. It uses the BaseNotDoneView layout and, after the base setup,
 * gives the rv_FilterList recycler a horizontal linear layout.
 */
using MvvmCross.Droid.Support.V7.RecyclerView;
using AndroidX.RecyclerView.Widget;
using LANTATRA.Droid.Views;

namespace LANTATRA.Mobile.Droid.Views
{
    public abstract class BaseNotDoneActivity<TViewModel> : BaseActivity<TViewModel>
      where TViewModel : class, MvvmCross.ViewModels.IMvxViewModel
    {
        protected override int LayoutResource => Resource.Layout.BaseNotDoneView;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            // The final false is reverseLayout, so items run from left to right.
            LinearLayoutManager aLayoutManager = new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false);
            MvxRecyclerView recyclerView = FindViewById<MvxRecyclerView>(Resource.Id.rv_FilterList);
            recyclerView.SetLayoutManager(aLayoutManager);
        }
    }
}
