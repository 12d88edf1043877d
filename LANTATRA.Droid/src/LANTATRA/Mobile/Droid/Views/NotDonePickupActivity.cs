/*
 * Portrait not-done pickup screen with the keyboard hidden; layout and horizontal filter list come
 * from BaseNotDoneActivity.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Mobile.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
    public class NotDonePickupActivity : BaseNotDoneActivity<NotDonePickupViewModel>
    {
    }
}
