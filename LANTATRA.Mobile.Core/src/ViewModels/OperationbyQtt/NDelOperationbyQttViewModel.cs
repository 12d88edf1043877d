/*
 * Provides a quantity screen that sends nothing to a service. The toolbar shows only the current
 * trip's file number with the load logo. The buttons just close the screen: Positive returns true
 * and Negative returns false, so the caller decides what to do with the entered Quantity.
 */
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.Dock;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels.OperationbyQtt
{
    public class NDelOperationbyQttViewModel : BaseOperationbyQttViewModel
    {
        public NDelOperationbyQttViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper)
            : base(navigationService, drawableHelper)
        {

        }
        public override IToolbarViewModel ToolbarVM
        {
            get
            {
                // The toolbar is cached like on the other quantity screens, and a language change
                // clears it so the title is read again.
                return _toolbarVM = _toolbarVM ?? new ToolbarViewModel()
                {
                    Title1 = WSContextDock.Instance.CurrentTripLoading.tripFileNo,
                    ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Load),
                    LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Violet)
                };
            }
        }
        protected override void Negative()
        {
            _navigationService.Close(this, false);
        }
        protected override void Positive()
        {
            _navigationService.Close(this, true);
        }
    }
}
