/*
 * Returns the activity now on top, as tracked by the MvvmCross IMvxAndroidCurrentTopActivity
 * service resolved from the IoC container.
 */
namespace Milerix.Droid.DependencyService
{
    using LANTATRA.Repository;

    using Android.Content;
    using System.Diagnostics;
    using MvvmCross;
    using LANTATRA.Mobile.Droid;
    using MvvmCross.Platforms.Android;
    using Android.App;

    public static class Utils
    {

        public static Android.App.Activity GetActivityContext()
        {
            return Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
        }
    }
}
