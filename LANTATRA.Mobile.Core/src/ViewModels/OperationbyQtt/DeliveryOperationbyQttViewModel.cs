/*
 * Quantity entry for a delivery operation of the current trip point; it keeps the base class's
 * positive and negative handling and only supplies a green toolbar with a delivery logo.
 */
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.OBC;
using MvvmCross.Navigation;

namespace LANTATRA.Mobile.Core.ViewModels.OperationbyQtt
{
    /// <summary>
    /// Quantité d'une opération de livraison du site courant, sous l'entête vert de la livraison
    /// </summary>
    public class DeliveryOperationbyQttViewModel : BaseOperationbyQttViewModel
    {
        public DeliveryOperationbyQttViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper)
            : base(navigationService, drawableHelper)
        {
        }

        /// <summary>
        /// The toolbar is built on first read and kept in _toolbarVM, so its titles are the name
        /// and city of the trip point current at that moment; Colors.Green is parsed here, so it
        /// must be a six or eight digit hex string.
        /// </summary>
        public override IToolbarViewModel ToolbarVM => _toolbarVM ??= new ToolbarViewModel()
        {
            Title1 = WSContextOBC.Instance.CurrentTripPoint.pointName,
            Title2 = WSContextOBC.Instance.CurrentTripPoint.pointCity,
            LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Green),
            ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Delivery),
        };
    }
}
