/*
 * Adds a toolbar and its menu handling to view models. While the view is visible, the model
 * subscribes to the messenger's spinner item messages. SpinnerMessageHandler acts only on items
 * from a MenuToolbarSpinnerHolder: it opens maintenance directly or after a password check, opens
 * the sync dialog, or switches the language. A language switch updates the translation helper and
 * every web-service context's locale, and reloads master data when a service is connected. It then
 * drops the cached toolbar, may rerun Initialize, and raises all properties so bindings pick up
 * the new text.
 */
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.WSCalls.DorveTec;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.DockEdi;
using LANTATRA.WSCalls.OBC;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Linq;

namespace LANTATRA.Mobile.Core.ViewModels.Common
{
    public abstract class ToolBaredMvxViewModel<TParam, TResult> : BaseViewModel<TParam,TResult>
    {
        /// <summary>
        /// Subclasses fill this cache in their ToolbarVM getters, and setting it to null forces the
        /// next read to rebuild the toolbar.
        /// </summary>
        protected IToolbarViewModel _toolbarVM;
        protected readonly LANTATRA.Mobile.Core.Interface.IDrawableHelper _drawableHelper;
        protected ToolBaredMvxViewModel(Interface.IDrawableHelper drawableHelper)
        {
            _drawableHelper = drawableHelper;
        }
        public abstract IToolbarViewModel ToolbarVM { get; }
        /// <summary>
        /// Raised before any menu action so the view can close the open spinner.
        /// </summary>
        public event EventHandler CloseSpinnerMenu;

        /// <summary>
        /// This token is non-null only between ViewAppearing and ViewDisappearing, and the checks
        /// keep each screen to at most one subscription.
        /// </summary>
        private MvxSubscriptionToken _messageHandler;

        public async System.Threading.Tasks.Task SpinnerMessageHandler(ToolbarSpinnerHolder.ToolbarSpinnerItemMessage obj)
        {
            // This is an exact type match, so items from other spinner holders, including
            // subclasses of MenuToolbarSpinnerHolder, are ignored.
            if (obj.Item.Parent.GetType() == typeof(MenuToolbarSpinnerHolder))
            {
                CloseSpinnerMenu?.Invoke(this, EventArgs.Empty);

                if (obj.Item.Code == "MAINTENANCE")
                {
                    await MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Navigate<MaintenanceViewModel>();
                    return;
                }
                if (obj.Item.Code == "MAINTENANCE_PROTECTED")
                {
                    // The prompt title shows the device and key parts of the generated password.
                    // The numeric entry must pass Verify, and a cancelled or failed entry returns
                    // without navigating.
                    var Password = MvvmCross.Mvx.IoCProvider.Resolve<IHarmoniePasswordProvider>().GeneratePassword();
                    var value = (await Acr.UserDialogs.UserDialogs.Instance.PromptAsync(new Acr.UserDialogs.PromptConfig { InputType = Acr.UserDialogs.InputType.NumericPassword, Title = $"PASSWORD REQUIRED {Password.currentDevice}-{Password.currentKey}" }));
                    if (value.Ok && Password.Verify(value.Value))
                    {
                        await MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Navigate<MaintenanceViewModel>();
                    }
                    return;
                }
                if (obj.Item.Code == "SYNC")
                {
                    await MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Navigate<HarmonieSyncDialogViewModel>();
                    return;
                }
                // Any other code that matches a LangageType name is treated as a language choice,
                // and unknown codes are ignored.
                if (Enum.GetValues(typeof(LangageType)).OfType<LangageType>().Select(e=>e.ToString()).Contains(obj.Item.Code))
                {
                    await ChangeLangage(obj.Item.Code);
                }
            }

        }
        /// <summary>
        /// Subclasses return true when Initialize must run again after a language change.
        /// </summary>
        protected virtual bool NeedInitializeRefresh
        {
            get { return false; }
        }
        private async System.Threading.Tasks.Task ChangeLangage(string langue)
        {
            LangageType lang;
            // Nothing happens if the code does not parse or equals the current language, so
            // picking the active language triggers no reload.
            if (Enum.TryParse(langue, out lang) && TraductionHelper.CurrentLangage!=lang)
            {
                TraductionHelper.CurrentLangage = lang;
                LANTATRA.WSCalls.Dock.WSContextDock.Instance?.ChooseLocale(lang.ToString());
                LANTATRA.WSCalls.OBC.WSContextOBC.Instance?.ChooseLocale(lang.ToString());
                LANTATRA.WSCalls.DorveTec.WSContextNTruck.Instance?.ChooseLocale(lang.ToString());
                LANTATRA.WSCalls.DockEdi.WSContextEdi.Instance?.ChooseLocale(lang.ToString());
                Acr.UserDialogs.UserDialogsTranslator.ChooseLocale();
                var appType = MvvmCross.Mvx.IoCProvider.Resolve<IAppLANTATRAType>();

                // Master data is fetched only when the Dock, OBC or NTruck context is connected.
                // The Edi context only gets its locale changed.
                if (LANTATRA.WSCalls.Dock.WSContextDock.Instance?.Connected == true || LANTATRA.WSCalls.OBC.WSContextOBC.Instance?.Connected == true || LANTATRA.WSCalls.DorveTec.WSContextNTruck.Instance?.Connected == true)
                {
                    await MvvmCross.Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
                    {
                        await System.Threading.Tasks.Task.Run(() =>
                        {
                            // A WSAbortException stops the remaining fetches and is swallowed, so
                            // the language change still completes.
                            try
                            {


                                // The cases fall through with goto. OBC loads OBC, Dock and NTruck
                                // master data; DOCK loads Dock and NTruck; NTRUCK and NDEL load
                                // only NTruck; any other type loads nothing.
                                switch (appType.CATappType)
                                {
                                    case CATappType.OBC:
                                        {
                                            LANTATRA.WSCalls.OBC.WSContextOBC.Instance?.GetOBCMasterData();
                                            goto case CATappType.DOCK;
                                        }
                                    case CATappType.DOCK:
                                        {
                                            LANTATRA.WSCalls.Dock.WSContextDock.Instance?.GetMasterData();
                                            goto case CATappType.NTRUCK;
                                        }
                                    case CATappType.NTRUCK:
                                    case CATappType.NDEL:
                                        {
                                            LANTATRA.WSCalls.DorveTec.WSContextNTruck.Instance?.GetMasterData();
                                            goto default;
                                        }
                                    default:{break; };
                                }
                            }
                            catch (WSAbortException)
                            { }
                        });
                    });
                    
                }
                // This is cleared after the reload so the rebuilt toolbar reads titles and
                // translations in the new language.
                _toolbarVM = null;
                if (NeedInitializeRefresh)
                {
                    await Initialize();
                }
                RaiseAllPropertiesChanged();
            }
        }
        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            if (_messageHandler != null)
            {
                // Unsubscribing when the view hides stops screens further back in the stack from
                // also reacting to menu clicks.
                MvvmCross.Mvx.IoCProvider.Resolve<IMvxMessenger>().Unsubscribe<ToolbarSpinnerHolder.ToolbarSpinnerItemMessage>(_messageHandler);
                _messageHandler = null;
            }
        }
        public override void ViewAppearing()
        {
            base.ViewAppearing();
            if (_messageHandler == null)
            {
                // Keeping the token in _messageHandler keeps the subscription alive and lets
                // ViewDisappearing remove it.
                _messageHandler = MvvmCross.Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<ToolbarSpinnerHolder.ToolbarSpinnerItemMessage>(async (obj) => { await SpinnerMessageHandler(obj); });
            }
        }
    }
    /// <summary>
    /// A shorthand base for screens whose result type is object.
    /// </summary>
    public abstract class ToolBaredMvxViewModel<TParam> : ToolBaredMvxViewModel<TParam, object>
    {
        protected ToolBaredMvxViewModel(Interface.IDrawableHelper drawableHelper)
            :base(drawableHelper)
        {

        }

    }
    /// <summary>
    /// A shorthand base for screens with neither a typed parameter nor a typed result.
    /// </summary>
    public abstract class ToolBaredMvxViewModel : ToolBaredMvxViewModel<object,object>
    {
        protected ToolBaredMvxViewModel(Interface.IDrawableHelper drawableHelper)
            : base(drawableHelper)
        {

        }
    }
}
