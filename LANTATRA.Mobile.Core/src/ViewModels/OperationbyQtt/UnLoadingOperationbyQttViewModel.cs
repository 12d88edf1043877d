/*
 * Sends an unloading quantity for a dock handling unit to the dock service. Positive starts
 * PosImpl on a worker thread inside the dialog helper's ExecuteAsync. PosImpl converts Quantity
 * and calls WSContextDock.OperationUnload with Parameter.OperationByQttDock. When the service
 * accepts it, the quantity is copied into huQty and the screen closes with true. Otherwise the
 * service's LastResponseMessage is shown, and a WSAbortException shows a translated abort text
 * instead.
 */
using Acr.UserDialogs;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.Dock;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels.OperationbyQtt
{
    public class UnLoadingOperationbyQttViewModel : BaseOperationbyQttViewModel
    {
        public UnLoadingOperationbyQttViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper)
            : base(navigationService, drawableHelper)
        {

        }
        public override IToolbarViewModel ToolbarVM
        {
            get
            {
                // The toolbar is built once from the current dock trip and reused. It is rebuilt
                // only after the base class nulls _toolbarVM on a language change.
                return _toolbarVM = _toolbarVM ?? new ToolbarViewModel()
                {
                    Title1 = WSContextDock.Instance.CurrentTripUnloading.tripFileNo,
                    Title2 = WSContextDock.Instance.CurrentTripUnloading.programId,
                    LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Rose),
                    ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Unload),
                };
            }
        }
        protected override async void Positive()
        {
            await MvvmCross.Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
            {
                await Task.Run(()=>PosImpl());
            });
            
        }
        
        private void PosImpl()
        {
            // If Quantity is empty, nothing is sent and the screen stays open.
            if (string.IsNullOrEmpty(Quantity))
            {
                return;
            }
            try
            {
                int q = Convert.ToInt32(Quantity);
                if (WSContextDock.Instance.OperationUnload(Parameter.OperationByQttDock, Convert.ToInt32(Quantity)))
                {
                    // The quantity is recorded on the parameter only after a successful unload,
                    // before closing with true.
                    Parameter.OperationByQttDock.huQty = q;
                    _navigationService.Close(this, true);
                }
                else
                {
                    UserDialogs.Instance.Alert(WSContextDock.Instance.LastResponseMessage);
                }
            }
            catch (WSCalls.Common.WSAbortException)
            {
                UserDialogs.Instance.Alert(LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("WSABORTEXCEPTION_MSG"));
            }
        }
    }
}
