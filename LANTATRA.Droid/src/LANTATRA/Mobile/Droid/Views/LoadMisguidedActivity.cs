/*
 * Portrait loading misguided screen on AppTheme for LoadMisguidedViewModel; the layout and the
 * ignored back key come from the base.
 */
using Android.App;
using Android.Content.PM;
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Mobile.Droid.Views
{
    [Android.App.Activity(
        Theme = "@style/AppTheme",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class LoadMisguidedActivity : BaseMisguidedActivity<LoadMisguidedViewModel>
    {
    }
}
