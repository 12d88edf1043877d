/*
 * Lists the user's available sites sorted by city and, when one is tapped, makes it the current
 * site and loads reference data before opening TMenuViewModel. The app type resolved from the IoC
 * container decides which contexts are loaded: the Dock context always, the NTruck and Edi
 * contexts for DispatchPlus, and the OBC and NTruck contexts for OBC. Back asks for confirmation,
 * ends the Dock and OBC sessions, deletes the serialized OBC mission and returns to
 * TLoginViewModel with the stack cleared.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using Acr.UserDialogs;
using MvvmCross;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.Common;
using LANTATRA.Legacy;
using MvvmCross.Navigation;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.WSCalls.Dock.ralrovik;
using LANTATRA.WSCalls.DorveTec;
using Milerix.Interface;
using LANTATRA.WSCalls.OBC.ralrovik;
using LANTATRA.WSCalls.OBC;
using LANTATRA.Logger;
using LANTATRA.WSCalls.DockEdi;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class ChoixSiteViewModel<TMenuViewModel, TLoginViewModel>
        : ViewModels.Common.ToolBaredMvxViewModel<object, object>, IBackViewModel
        where TMenuViewModel : IMvxViewModel
        where TLoginViewModel : IMvxViewModel

    {
        private readonly IMvxNavigationService _navigationService;

        public ChoixSiteViewModel(IMvxNavigationService navigationService,
            IDrawableHelper drawableHelper) : base(drawableHelper)
        {
            _navigationService = navigationService;
        }

        public override Task Initialize()
        {
            // Each call appends one SiteItem per available site, ordered by city, to ListeItems.
            foreach (var site in WSContextDock.Instance.AvailableSites
                .OrderBy(e => e.city).ToList())
                ListeItems.Add(new SiteItem(_drawableHelper, site));

            return base.Initialize();
        }


        MvxAsyncCommand<SiteItem> _itemclickedcommand = null;
        public MvxAsyncCommand<SiteItem> ItemClickedCommand
        {
            get
            {
                // The command is created on first read and reused afterwards.
                return _itemclickedcommand ?? (_itemclickedcommand=
                    new MvxAsyncCommand<SiteItem>(OnItemClicked));
            }
        }

        async Task OnItemClicked(SiteItem item)
        {            
            // Set before the loads below; for OBC, the OBC context also gets the site with the
            // same id from its own list.
            WSContextDock.Instance.CurrentSite = (LANTATRA.WSCalls.Dock.ralrovik.OrgUnitRef)item;

            IAppLANTATRAType appType = Mvx.IoCProvider.Resolve<IAppLANTATRAType>();

            if (appType.CATappType == CATappType.OBC)
                WSContextOBC.Instance.CurrentSite = WSContextOBC.Instance.AvailableSites.Find(p => p.id == item.id);

            try
            {
                await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
                {
                    // The loads run on a worker thread in a fixed order: Dock, then the
                    // DispatchPlus contexts, then performers, then the OBC contexts. Connected is
                    // set only after GetMasterData on the NTruck context returned without
                    // throwing.
                    await Task.Run(() =>
                    {
                        WSContextDock.Instance.GetMasterData();

                        if (appType.CATappType == CATappType.DOCK)
                        {
                            WSContextNTruck.Instance.GetMasterData();
                            WSContextNTruck.Instance.Connected = true;
                            WSContextEdi.Instance.CurrentSite = item.id;
                        }

                        UserPerformers.Instance.LoadAllPerformers();

                        if (appType.CATappType == CATappType.OBC)
                        {
                            WSContextOBC.Instance.GetOBCMasterData();
                            WSContextNTruck.Instance.GetMasterData();                            
                            WSContextNTruck.Instance.Connected = true;
                        }                       
                    });
                });

                // Reached only when every load completed, so a WSAbortException never leads to the
                // menu.
                await _navigationService.Navigate<TMenuViewModel>();
            }
            catch (WSAbortException wcaex)
            {                
                // Only WSAbortException is handled here: its message is appended to the translated
                // prefix, logged, and the user stays on the site list; other exceptions propagate
                // to the caller.
                await UserDialogs.Instance.AlertAsync
                    (
                        LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("WSABORTEXCEPTION_MSG", "Erreur")
                        + wcaex.Message
                    );

                LogHelper.Error("ERR", wcaex);
            }
        }

        public async Task<bool> OnBackAsync()
        {
            if (
                    await UserDialogs.Instance.ConfirmAsync(
                            new ConfirmConfig()
                            {
                                Title = LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("DISCONNECT_TITLE", "Déconnexion"),
                                Message = LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("CONFIRM_DISCONNECT", "Êtes-vous certain de vouloir vous déconnecter ?")
                            }
                        )
                    == true)
            {
                try
                {
                    // A WSAbortException from ending a session is ignored so logout continues; if
                    // the Dock call throws, the OBC session end is skipped.
                    WSContextDock.Instance?.EndSession();
                    WSContextOBC.Instance?.EndSession();
                }
                catch (WSAbortException) { }

                OBCTripMission.DeleteSerialize();

                // The bundle carries NavigationCommand=ClearStack to the login view model, and
                // this view is closed afterwards.
                await _navigationService.Navigate<TLoginViewModel>(new MvvmCross.ViewModels.MvxBundle(
                          new System.Collections.Generic.Dictionary<string, string>() { { "NavigationCommand", "ClearStack" } }
                        ));
                
                await _navigationService.Close(this);
            }

            // Always true, whether the user confirmed or cancelled.
            return true;
        }

        public ObservableCollection<SiteItem> ListeItems { get; set; }
                = new ObservableCollection<SiteItem>();

        /// <summary>
        /// Built once and cached; a null device id shows as an empty title.
        /// </summary>
        public override IToolbarViewModel ToolbarVM
            => _toolbarVM ?? (_toolbarVM = new EmptyToolbarViewModel()
            {
                Title1 = (Mvx.IoCProvider.Resolve<IDeviceIdHelper>().DeviceIDStr ?? ""),
                Title2 = WSContextDock.Instance.CurrentUserId,

                ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo,
                    HeaderLogoType.Default)
            });
    }
}
