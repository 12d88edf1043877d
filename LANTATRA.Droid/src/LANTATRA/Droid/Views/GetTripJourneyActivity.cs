/*
 * Journey trip screen. All behaviour comes from BaseGetTripActivity with GetTripJourneyViewModel,
 * in portrait with the keyboard kept hidden.
 */
using Android.App;
using LANTATRA.Droid.Barcode.DataWedge;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Droid.Views
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.StateAlwaysHidden, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class GetTripJourneyActivity : BaseGetTripActivity<GetTripJourneyViewModel>
    {
    }
}
