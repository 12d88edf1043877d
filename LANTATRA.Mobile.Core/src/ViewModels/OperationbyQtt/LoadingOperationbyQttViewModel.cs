/*
 * Sends a loading quantity for a dock handling unit to the dock service. Positive runs PosImpl on
 * a worker thread inside the dialog helper's ExecuteAsync. PosImpl parses Quantity and calls
 * WSContextDock.OperationLoad with Parameter.OperationByQttDock. If the call succeeds, it stores
 * the quantity in huQty and closes the screen with a true result. A refused call shows the
 * service's LastResponseMessage, and an aborted call shows a translated abort message.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.Dock;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels.OperationbyQtt
{
    public class LoadingOperationbyQttViewModel : BaseOperationbyQttViewModel
    {
        public LoadingOperationbyQttViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper)
            : base(navigationService, drawableHelper)
        {

        }
        /// <summary>
        /// The toolbar is built on first read and cached in _toolbarVM. ChangeLangage in the base
        /// class clears that field, so the titles and logo are rebuilt after a language switch.
        /// </summary>
        public override IToolbarViewModel ToolbarVM
        {
            get {
                return _toolbarVM = _toolbarVM ?? new ToolbarViewModel()
                { Title1 = WSContextDock.Instance.CurrentTripLoading.tripFileNo,
                    Title2 = WSContextDock.Instance.CurrentTripLoading.programId,
                    ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo,HeaderLogoType.Load),
                    LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Violet)
                };
            }
        }
        protected override async void Positive()
        {
            await MvvmCross.Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
            {
                await Task.Run(() => PosImpl());
            });
        }
        private void PosImpl()
        {
            // An empty entry does nothing and leaves the screen open.
            if (string.IsNullOrEmpty(Quantity))
            {
                return;
            }
            try
            {
                int q = Convert.ToInt32(Quantity);
                if (WSContextDock.Instance.OperationLoad(Parameter.OperationByQttDock, Convert.ToInt32(Quantity)))
                {
                    // huQty changes only after the service accepts the quantity, so the caller
                    // that gets the true result sees the value that was sent.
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
