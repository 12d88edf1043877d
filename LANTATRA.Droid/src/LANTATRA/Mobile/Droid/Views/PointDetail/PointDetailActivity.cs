/*
 * Declares the portrait screen for PointDetailViewModel. Its only member returns the parcel-detail
 * layout resource as LayoutResource.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;

using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Mobile.Droid.Common;
using LANTATRA.Mobile.Droid.Views.Adapter;
using LANTATRA.WSCalls.Dock.ralrovik;

namespace LANTATRA.Mobile.Droid.Views.PointDetail
{
    /// <summary>
    /// With AdjustResize, the window is resized when the soft keyboard is shown instead of being
    /// covered by it.
    /// </summary>
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode =SoftInput.AdjustResize)]
    public class PointDetailActivity : BaseActivity<PointDetailViewModel>
    {
        protected override int LayoutResource
        {
            get
            {
                return Resource.Layout.ob_detailswitcher_parcel_detail;
            }
        }
    }
}
