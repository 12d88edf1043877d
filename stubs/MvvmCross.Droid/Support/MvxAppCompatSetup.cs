// Stand-in for MvvmCross's AppCompat setup (not served here). The splash screen runs the app's subclass once: it registers
// the core services, the top activity and the picture chooser, then runs the steps the app overrides in this order:
// InitializeFirstChance, CreateApp, FillValueConverters, FillTargetFactories, CreateViewPresenter (registered as the
// IMvxViewPresenter), InitializeLastChance; it hands back the app, which the splash screen initializes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.Core;
using MvvmCross.Logging;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Plugin.PictureChooser;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Droid.Support.V7.AppCompat
{
    public abstract class MvxAppCompatSetup
    {
        IMvxApplication _app;

        protected Context ApplicationContext => Application.Context;

        /// <summary>The app's assembly, where its activities and dialog fragments are.</summary>
        protected IEnumerable<Assembly> AndroidViewAssemblies => new[] { GetType().Assembly };

        internal IMvxApplication Run()
        {
            MvxCoreSetup.RegisterServices();
            Mvx.IoCProvider.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
            Mvx.IoCProvider.RegisterSingleton<IMvxPictureChooserTask>(new MvxPictureChooserTask());
            InitializeFirstChance();
            _app = CreateApp();
            FillValueConverters(Mvx.IoCProvider.Resolve<IMvxValueConverterRegistry>());
            var targetFactories = new MvxTargetBindingFactoryRegistry();
            Mvx.IoCProvider.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(targetFactories);
            FillTargetFactories(targetFactories);
            Mvx.IoCProvider.RegisterSingleton<IMvxViewPresenter>(CreateViewPresenter());
            InitializeLastChance();
            return _app;
        }

        protected virtual void InitializeFirstChance() { }

        protected abstract IMvxApplication CreateApp();

        /// <summary>The assembly of the app object.</summary>
        public virtual IEnumerable<Assembly> GetViewModelAssemblies() => new[] { _app.GetType().Assembly };

        /// <summary>Registers each converter of the view and view-model assemblies under its class name less "ValueConverter" or "Converter".</summary>
        protected virtual void FillValueConverters(IMvxValueConverterRegistry registry)
        {
            foreach (Type type in AndroidViewAssemblies.Concat(GetViewModelAssemblies()).Distinct().SelectMany(a => a.GetTypes())
                .Where(t => typeof(IMvxValueConverter).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null))
            {
                string name = type.Name.EndsWith("ValueConverter") ? type.Name[..^"ValueConverter".Length]
                    : type.Name.EndsWith("Converter") ? type.Name[..^"Converter".Length] : type.Name;
                registry.AddOrOverwrite(name, (IMvxValueConverter)Activator.CreateInstance(type));
            }
        }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry) { }

        public virtual MvxLogProviderType GetDefaultLogProviderType() => MvxLogProviderType.None;

        protected virtual IMvxAndroidViewPresenter CreateViewPresenter() => new MvxAppCompatViewPresenter(AndroidViewAssemblies);

        protected virtual void InitializeLastChance() { }
    }

    public static class MvxAppCompatSetupHelper
    {
        /// <summary>The AppCompat widgets' own bindings: none here, as layouts are not bound.</summary>
        public static void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry) { }
    }
}
