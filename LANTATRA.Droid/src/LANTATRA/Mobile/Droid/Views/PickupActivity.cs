/*
 * Portrait pickup screen with the keyboard hidden; list, click and swipe behaviour come from
 * BaseDeliveryPickupActivity with PickupViewModel.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;

namespace LANTATRA.Mobile.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
    public class PickupActivity : BaseDeliveryPickupActivity<LANTATRA.Mobile.Core.ViewModels.PickupViewModel>
    {
    }
}
