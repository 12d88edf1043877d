// Stand-in for MvvmCross's splash screen (not served here). OnCreate shows its layout (not bound) and, once for the IoC
// container in use, runs the app's setup (the MvxAppCompatSetup subclass of the app's assembly) and initializes the app it
// creates; the first OnResume starts the app's start view model (IMvxAppStart).
using System;
using System.Linq;
using Android.App;
using Android.OS;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.IoC;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views
{
    public abstract class MvxSplashScreenActivity : Activity
    {
        // The container the app's setup has run for.
        static IMvxIoCProvider _setUpFor;

        readonly int _resourceId;
        bool _started;

        protected MvxSplashScreenActivity(int resourceId)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(_resourceId);
            if (_setUpFor == Mvx.IoCProvider)
                return;
            Type setup = GetType().Assembly.GetTypes().Single(t => typeof(MvxAppCompatSetup).IsAssignableFrom(t) && !t.IsAbstract);
            ((MvxAppCompatSetup)Activator.CreateInstance(setup)).Run().Initialize();
            _setUpFor = Mvx.IoCProvider;
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_started)
                return;
            _started = true;
            StartApp();
        }

        async void StartApp() => await Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();
    }
}
