// Stand-in for MvvmCross (not served here): the platform-neutral part of a setup. The platform setup calls
// RegisterServices before it creates the app, so that view models find these services in Mvx.IoCProvider.
using MvvmCross.Converters;
using MvvmCross.Navigation;
using MvvmCross.Plugin.File;
using MvvmCross.Plugin.Messenger;

namespace MvvmCross.Core
{
    public static class MvxCoreSetup
    {
        public static void RegisterServices()
        {
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService());
            Mvx.IoCProvider.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
            Mvx.IoCProvider.RegisterSingleton<IMvxFileStore>(new MvxFileStore());
            Mvx.IoCProvider.RegisterSingleton<IMvxValueConverterRegistry>(new MvxValueConverterRegistry());
        }
    }
}
