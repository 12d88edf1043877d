/*
 * Configures the MvvmCross Android application. CreateApp registers the platform implementations
 * behind the core interfaces in the IoC container, starts AppCenter analytics and crash reporting,
 * and returns the app class with WarningTrackingOBCViewModel as its type argument. The other
 * overrides extend the framework setup: an extra view-model assembly, named value converters,
 * custom binding targets, no MvvmCross logging, UserDialogs bound to the current top activity, and
 * a custom view presenter.
 */
using Acr.UserDialogs;
using LANTATRA.DependencyService;
using LANTATRA.Droid.Barcode.DataWedge;
using LANTATRA.Droid.Config;
using LANTATRA.Mobile.Core;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Mobile.Droid.Converters;
using LANTATRA.Mobile.Droid.CustomBindings;
using LANTATRA.Mobile.Droid.DependencyService;
using LANTATRA.Mobile.Droid.Views;
using LANTATRA.Services;
using LANTATRA.WSCalls.OBC;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using MvvmCross;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Plugin.PhoneCall;
using MvvmCross.ViewModels;
using Milerix.Droid.DependencyService;
using Milerix.Harmonie;
using Milerix.Interface;
using System.Reflection;
using IDialogHelper = LANTATRA.Mobile.Core.Interface.IDialogHelper;

namespace LANTATRA.Mobile.Droid
{
    public class Setup : MvxAppCompatSetup
    {
        protected override IMvxApplication CreateApp()
        {
            // RegisterType builds a new instance on each resolve, while RegisterSingleton keeps
            // one shared instance. Helpers registered as singletons, such as DialogHelper with its
            // _dialog field, therefore share state across all callers.
            Mvx.IoCProvider.RegisterType<IMapNavigation, MapNavigation>();
            Mvx.IoCProvider.RegisterType<IMvxPhoneCallTask, MvxPhoneCallTask>();
            Mvx.IoCProvider.RegisterType<LANTATRA.Repository.IFileHelper, Milerix.Droid.DependencyService.FileHelper>();
            Mvx.IoCProvider.RegisterType<IDrawableHelper, DrawableHelper>();
            Mvx.IoCProvider.RegisterSingleton<IDialogHelper>(new DialogHelper());
            Mvx.IoCProvider.RegisterSingleton<IDeviceIdHelper>(new DeviceIdHelper());
            Mvx.IoCProvider.RegisterSingleton<IDeviceCapabilities>(new LANTATRA.Mobile.Droid.DependencyService.DeviceCapabilities());
            Mvx.IoCProvider.RegisterSingleton<IBarcodeReader>(new DataWedgeHelper());
            // Takes the application context, which outlives any single activity.
            Mvx.IoCProvider.RegisterSingleton<IMaintenanceDataHelper>(new MaintenanceDataHelper(ApplicationContext));
            Mvx.IoCProvider.RegisterSingleton<IHarmoniePasswordProvider>(new Mobile.Droid.Common.PasswordGenerator());
            Mvx.IoCProvider.RegisterType<IZebraProfile, LANTATRA.Droid.Zebra.ZEBRA_ProfileApplier>();
            Mvx.IoCProvider.RegisterType<LANTATRA.Mobile.Core.Common.Interface.IMyAudioPlayer, MyAudioPlayer>();
            Mvx.IoCProvider.RegisterSingleton<IAppLANTATRAType>(new AppLANTATRAType());

            Mvx.IoCProvider.RegisterSingleton<ILocationService>(new LocationServiceOBC());

            // Starts AppCenter with the Analytics and Crashes modules before the app object is
            // returned.
            AppCenter.Start("APPCENTER_APP_SECRET", typeof(Analytics), typeof(Crashes));
            Mvx.IoCProvider.RegisterType<IMvxHarmonieTask, MvxHarmonieTask>();

            return new App<WarningTrackingOBCViewModel>();
        }

        /// <summary>
        /// Permet de rajouter des assemblies spécifiques pour les viewmodels.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Assembly> GetViewModelAssemblies()
        {
            // Adds the assembly that contains LoginViewModelOBC to the base list, so MvvmCross
            // also scans it for view models.
            return new System.Collections.Generic.List<Assembly>(base.GetViewModelAssemblies())
            {
                typeof(LoginViewModelOBC).Assembly
            };
        }

        protected override void FillValueConverters(MvvmCross.Converters.IMvxValueConverterRegistry registry)
        {
            // The base converters are filled first; AddOrOverwrite then replaces any entry with
            // the same name. These names are the keys used in binding expressions.
            base.FillValueConverters(registry);

            registry.AddOrOverwrite("DeliveryStateToColorConverter", new Mobile.Core.Common.DeliveryStateToColorConverter());
            registry.AddOrOverwrite("DeliveryStateToStringConverter", new Mobile.Core.Common.DeliveryStateToStringConverter());

            registry.AddOrOverwrite("OpenedTripStateToColorConverter", new Mobile.Core.Common.OpenedTripStateToColorConverter());
            registry.AddOrOverwrite("OpenedTripStateToStringConverter", new Mobile.Core.Common.OpenedTripStateToStringConverter());

            registry.AddOrOverwrite("Resource2DrawableConverter", new Resource2DrawableConverter(ApplicationContext));
        }

        protected override void FillTargetFactories(MvvmCross.Binding.Bindings.Target.Construction.IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);
            // Registers binding target names usable in layouts: BackgroundDrawable for any View,
            // and SideDrawables and TextColor for TextView. The AppCompat helper then adds its own
            // factories.
            registry.RegisterCustomBindingFactory<Android.Views.View>(
             "BackgroundDrawable",
             view => new BackgroundDrawableBinding(view));

            registry.RegisterCustomBindingFactory<Android.Widget.TextView>(
                    "SideDrawables",
                    view => new SideDrawablesBinding(view));


            registry.RegisterCustomBindingFactory<Android.Widget.TextView>(
                    "TextColor",
                    view => new TextColorBinding(view));

            MvxAppCompatSetupHelper.FillTargetFactories(registry);
        }

        public override MvvmCross.Logging.MvxLogProviderType GetDefaultLogProviderType()
        {
            // None turns off MvvmCross's own log output.
            return MvvmCross.Logging.MvxLogProviderType.None;
        }

        protected override void InitializeFirstChance()
        {
            base.InitializeFirstChance();
            // DialogHelper and WSIhmInteract both use UserDialogs.Instance, which needs this
            // initialization first. The lambda looks up the top activity each time it is invoked,
            // not once here.
            UserDialogs.Init(() => Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity);

            // Exposes the same UserDialogs instance through IoC for code that resolves
            // IUserDialogs.
            Mvx.IoCProvider.RegisterSingleton<IUserDialogs>(() => UserDialogs.Instance);
        }

        protected override void InitializeLastChance()
        {
            base.InitializeLastChance();
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            // Views are presented by CustomPresenter over the assemblies that hold the Android
            // views.
            return new CustomPresenter(AndroidViewAssemblies);
        }
    }
}
