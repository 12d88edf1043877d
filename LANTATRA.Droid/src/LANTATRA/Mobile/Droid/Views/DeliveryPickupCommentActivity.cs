/*
 * Shows the delivery and pickup comment screen for DeliveryPickupCommentViewModel in portrait with
 * the app theme, supplying only its layout.
 */
using Android.App;
using LANTATRA.Droid.Views;
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Mobile.Droid.Views
{
    [Activity(
        Theme = "@style/AppTheme",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DeliveryPickupCommentActivity : BaseActivity<DeliveryPickupCommentViewModel>
    {
        protected override int LayoutResource => Resource.Layout.activity_delivery_pickup_comment;
    }
}
