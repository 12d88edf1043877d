/*
 * Provides the pickup quantity screen, which only supplies its toolbar. The titles are the current
 * OBC trip point's name and city, shown with the pickup logo on a red background. Button handling
 * is left to BaseOperationbyQttViewModel.
 */
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.OBC;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels.OperationbyQtt
{
    public class PickupOperationbyQttViewModel : BaseOperationbyQttViewModel
    {
        public PickupOperationbyQttViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper)
            : base(navigationService, drawableHelper)
        {

        }
        public override IToolbarViewModel ToolbarVM
        {
            get
            {
                // The toolbar is read from WSContextOBC on first access. The stored _toolbarVM is
                // then reused until a language change sets it back to null.
                return _toolbarVM = _toolbarVM ?? new ToolbarViewModel()
                {
                    Title1 = WSContextOBC.Instance.CurrentTripPoint.pointName,
                    Title2 = WSContextOBC.Instance.CurrentTripPoint.pointCity,
                    LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Red),
                    ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Pickup),
                };
            }
        }
    }
}
