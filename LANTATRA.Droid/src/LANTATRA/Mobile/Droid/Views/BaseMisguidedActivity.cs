/*
 * Base for the misguided screens using activity_misguided; its empty OnBackPressed never calls the
 * base, so back does nothing.
 */
using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Mobile.Droid.Views
{
    public abstract class BaseMisguidedActivity<TViewModel> : BaseActivity<TViewModel> 
        where TViewModel : BaseMisguidedViewModel
    {
        protected override int LayoutResource => Resource.Layout.activity_misguided;

        public override void OnBackPressed()
        {
            // Do Nothing
        }
    }
}
