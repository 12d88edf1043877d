/*
 * Portrait loading quantity-operation screen on AppTheme; it replaces the base layout with
 * ActivityLoadingOperation, which the unloading screen shares.
 */
using Android.App;
using Android.Content.PM;
using LANTATRA.Mobile.Core.ViewModels.OperationbyQtt;

namespace LANTATRA.Mobile.Droid.Views.OperationbyQtt
{
    [Activity(Theme = "@style/AppTheme",
          ScreenOrientation = ScreenOrientation.Portrait)]
    public class LoadingOperationbyQttActivity : BaseOperationbyQttActivity<LoadingOperationbyQttViewModel>
    {
        protected override int LayoutResource => Resource.Layout.ActivityLoadingOperation;
    }
}
