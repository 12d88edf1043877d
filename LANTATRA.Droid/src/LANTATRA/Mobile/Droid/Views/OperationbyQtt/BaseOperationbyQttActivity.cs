/*
 * Base for the quantity-operation screens; subclasses get the ActivityNDelOperation layout unless
 * they override LayoutResource, as the loading and unloading variants do.
 */
using Android.App;
using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.ViewModels.OperationbyQtt;

namespace LANTATRA.Mobile.Droid.Views.OperationbyQtt
{
    public abstract class BaseOperationbyQttActivity<TViewModel> : BaseActivity<TViewModel>
        where TViewModel : BaseOperationbyQttViewModel
    {
        protected override int LayoutResource => Resource.Layout.ActivityNDelOperation;
    }
}
