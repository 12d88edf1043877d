/*
 * Drives the menu for the current trip stop, which offers six actions: delivery, pickup, cash,
 * comment, partial and finish. Each action has a lazily created command whose CanExecute predicate
 * is also used by a matching Enable* property. That property ORs the action's PointMenuValue with
 * Enable or Disable, and the combined value selects a background drawable. Finish runs a chain:
 * undone delivery items go to a confirmation screen returning bool, then undone pickup items do
 * the same, and only if both confirm is the end of site recorded with the GPS position before
 * returning to the point list. Every check reads WSContextOBC.Instance.CurrentTripPoint when it
 * runs. The static steps take the navigation service as a parameter and use no instance state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using Milerix.Interface;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class PointMenuViewModel : ToolBaredMvxViewModel
    {
        #region Member
        private IMvxNavigationService _navigationService;
        #endregion

        public PointMenuViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper) : base(drawableHelper)
        {
            _navigationService = navigationService;
        }

        #region Parametres
        /// <summary>
        /// Titles come from the current point at first access and are then cached, so a later
        /// change of CurrentTripPoint does not update this toolbar.
        /// </summary>
        public override IToolbarViewModel ToolbarVM => _toolbarVM ?? (_toolbarVM = new ToolbarViewModel()
        {
            Title1 = WSContextOBC.Instance.CurrentTripPoint.pointName,
            Title2 = WSContextOBC.Instance.CurrentTripPoint.pointCity,
            ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Point)
        });

        /// <summary>
        /// Recomputed on each read. For example, with deliverable items present the value is Object
        /// | Enable, and otherwise Object | Disable.
        /// </summary>
        public PointMenuValue EnableDelivery
        {
            get
            {
                PointMenuValue enable = PointMenuValue.Object;

                if (CanClickDelivery())
                    enable |= PointMenuValue.Enable;
                else
                    enable |= PointMenuValue.Disable;
                return enable;
            }
        }

        /// <summary>
        /// CanClickRetrieve always returns true, so this is always Pickup | Enable.
        /// </summary>
        public PointMenuValue EnablePickup
        {
            get
            {
                PointMenuValue enable = PointMenuValue.Pickup;

                if (CanClickRetrieve())
                    enable |= PointMenuValue.Enable;
                else
                    enable |= PointMenuValue.Disable;

                return enable;
            }
        }

        /// <summary>
        /// Follows HasCashTodo on the current point.
        /// </summary>
        public PointMenuValue EnableCash
        {
            get
            {
                PointMenuValue enable = PointMenuValue.Cash;

                if (CanClickCashing())
                    enable |= PointMenuValue.Enable;
                else
                    enable |= PointMenuValue.Disable;

                return enable;
            }
        }

        public PointMenuValue EnableComment
        {
            get
            {
                PointMenuValue enable = PointMenuValue.Comment;

                if (CanClickComment())
                    enable |= PointMenuValue.Enable;
                else
                    enable |= PointMenuValue.Disable;

                return enable;
            }
        }

        public PointMenuValue EnablePartial
        {
            get
            {
                PointMenuValue enable = PointMenuValue.Partial;

                if (CanClickPartial())
                    enable |= PointMenuValue.Enable;
                else
                    enable |= PointMenuValue.Disable;

                return enable;
            }
        }

        public PointMenuValue EnableEnd
        {
            get
            {
                PointMenuValue enable = PointMenuValue.End;

                if (CanClickFinish())
                    enable |= PointMenuValue.Enable;
                else
                    enable |= PointMenuValue.Disable;

                return enable;
            }
        }

        /// <summary>
        /// Maps the combined action and state value to a drawable id. Nothing in this class raises
        /// change notification for these properties, so they are read again only when a binding
        /// asks for them.
        /// </summary>
        public int BackgroundDrawableDelivery
        {
            get { return _drawableHelper.GetDrawable(DrawableCategory.PointMenu, EnableDelivery); }
        }

        public int BackgroundDrawablePickup
        {
            get { return _drawableHelper.GetDrawable(DrawableCategory.PointMenu, EnablePickup); }
        }

        public int BackgroundDrawableCash
        {
            get { return _drawableHelper.GetDrawable(DrawableCategory.PointMenu, EnableCash); }
        }

        public int BackgroundDrawableComment
        {
            get { return _drawableHelper.GetDrawable(DrawableCategory.PointMenu, EnableComment); }
        }

        public int BackgroundDrawablePartial
        {
            get { return _drawableHelper.GetDrawable(DrawableCategory.PointMenu, EnablePartial); }
        }

        public int BackgroundDrawableEnd
        {
            get { return _drawableHelper.GetDrawable(DrawableCategory.PointMenu, EnableEnd); }
        }
        #endregion

        #region Commands

        #region Delivery
        private MvxAsyncCommand _deliveryCommand;

        public MvxAsyncCommand DeliveryCommand
        {
            get
            {
                // Created once and reused. CanClickDelivery is passed as its CanExecute, so the
                // button state and EnableDelivery share one rule.
                _deliveryCommand = _deliveryCommand ?? new MvxAsyncCommand(OnDeliveryClicked, CanClickDelivery);

                return _deliveryCommand;
            }
        }

        private bool CanClickDelivery()
        {
            // True if the point has any delivery parcel, or any delivery operation flagged
            // IsOperation. When both lists are empty, delivery is disabled.
            return WSContextOBC.Instance.CurrentTripPoint.DCParcels().Any() || WSContextOBC.Instance.CurrentTripPoint.DCOperations().Where(a => a.IsOperation).Any();
        }

        private async Task OnDeliveryClicked()
        {
            await _navigationService.Navigate<DeliveryViewModel>();
        }
        #endregion

        #region Retrieve
        private MvxAsyncCommand _retrieveCommand;

        public MvxAsyncCommand RetrieveCommand
        {
            get
            {
                _retrieveCommand = _retrieveCommand ?? new MvxAsyncCommand(OnRetrieveClicked, CanClickRetrieve);

                return _retrieveCommand;
            }
        }

        private bool CanClickRetrieve()
        {
            return true;
        }

        private async Task OnRetrieveClicked()
        {
            await _navigationService.Navigate<PickupViewModel>();
        }
        #endregion

        #region Cashing
        private MvxAsyncCommand _cashingCommand;

        public MvxAsyncCommand CashingCommand
        {
            get
            {
                _cashingCommand = _cashingCommand ?? new MvxAsyncCommand(OnCashingClicked, CanClickCashing);

                return _cashingCommand;
            }
        }

        private bool CanClickCashing()
        {
            return WSContextOBC.Instance.CurrentTripPoint.HasCashTodo;
        }

        private async Task OnCashingClicked()
        {
            await _navigationService.Navigate<CashOnDeliveryViewModel>();
        }
        #endregion

        #region Comment
        private MvxAsyncCommand _commentCommand;

        public MvxAsyncCommand CommentCommand
        {
            get
            {
                _commentCommand = _commentCommand ?? new MvxAsyncCommand(OnCommentClicked, CanClickComment);

                return _commentCommand;
            }
        }

        private bool CanClickComment()
        {
            return true;
        }

        private async Task OnCommentClicked()
        {
            await _navigationService.Navigate<DeliveryPickupCommentViewModel>();
        }
        #endregion

        #region Partial
        private MvxAsyncCommand _partialCommand;

        public MvxAsyncCommand PartialCommand
        {
            get
            {
                _partialCommand = _partialCommand ?? new MvxAsyncCommand(OnPartialClicked, CanClickPartial);

                return _partialCommand;
            }
        }

        private bool CanClickPartial()
        {
            return true;
        }

        private async Task OnPartialClicked()
        {
            // Returns to the point list without recording anything for this point. The bundle
            // carries NavigationCommand=ClearStack.
            await _navigationService.Navigate<PointListViewModel>(bundle: new MvxBundle(new Dictionary<string ,string>()
            {{"NavigationCommand","ClearStack"}}));

        }
        #endregion

        #region Finish
        private MvxAsyncCommand _finishCommand;

        public MvxAsyncCommand FinishCommand
        {
            get
            {
                _finishCommand = _finishCommand ?? new MvxAsyncCommand(OnFinishClicked, CanClickFinish);

                return _finishCommand;
            }
        }

        private bool CanClickFinish()
        {
            return true;
        }

        private async Task OnFinishClicked()
        {
            // Starts the chain delivery check, then pickup check, then end of site.
            await CheckRemainingDC( _navigationService);
        }

        /// <summary>
        /// Gathers delivery parcels and quantity operations whose Done is anything other than true.
        /// The Concat query is lazy: it is evaluated by Any and again by whatever enumerates Items.
        /// If nothing is left, it goes straight to the pickup check. Otherwise the
        /// NotDoneDeliveryViewModel result decides the outcome: true continues, and false stops, so
        /// no end of site is recorded. For example, with two undone parcels the screen is shown,
        /// and only its true result leads on.
        /// </summary>
        public async Task CheckRemainingDC(IMvxNavigationService navigationService)
        {
            bool launchProcDC = true;

            // Parcels are cast to IGenericParcel so they can be concatenated with operations into
            // one list for the screen.
            var notDoneQuantityDC = WSContextOBC.Instance.CurrentTripPoint.DCParcels().Where(a => a.Done != true)
                                                        .Cast<IGenericParcel>()
                                                        .Concat(WSContextOBC.Instance.CurrentTripPoint.DCOperations()
                                                            .Where(a => a.IsQuantityOperation && a.Done != true));

            if (notDoneQuantityDC.Any())
            {
                launchProcDC = await navigationService.Navigate<NotDoneDeliveryViewModel, NotDoneParameter, bool>(new NotDoneParameter()
                {
                    Items = notDoneQuantityDC
                });
            }

            if (launchProcDC)
            {
                await CheckRemainingPicking(navigationService);
            }
        }

        /// <summary>
        /// Same pattern as CheckRemainingDC, applied to picking parcels and picking quantity
        /// operations, with NotDonePickupViewModel deciding whether DoEndOfSite runs.
        /// </summary>
        public async static Task CheckRemainingPicking(IMvxNavigationService navigationService)
        {
            bool launchProcEof = true;
            var notDoneQuantityPicking = WSContextOBC.Instance.CurrentTripPoint.PickingParcels().Where(a => a.Done != true)
                                .Cast<IGenericParcel>()
                                .Concat(WSContextOBC.Instance.CurrentTripPoint.PickingOperations()
                                    .Where(a => a.IsQuantityOperation && a.Done != true));

            if (notDoneQuantityPicking.Any())
            {
                launchProcEof = await navigationService.Navigate<NotDonePickupViewModel, NotDoneParameter, bool>(new NotDoneParameter()
                {
                    Items = notDoneQuantityPicking
                });
            }

            if (launchProcEof)
            {
                await DoEndOfSite(navigationService);
            }
        }

        /// <summary>
        /// The final step, reached only after both checks pass or find nothing.
        /// </summary>
        public async static Task DoEndOfSite(IMvxNavigationService navigationService)
        {
            double lat, lon;

            MvvmCross.Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out lat, out lon);
            // Saves the end-of-site record with the position read just above, before leaving the
            // menu.
            WSContextOBC.Instance.CurrentTripPoint.SaveConstatFinDeSite(lat, lon);

            // Goes back to the point list with the same NavigationCommand=ClearStack entry used by
            // the partial action.
            await navigationService.Navigate<PointListViewModel>(bundle: new MvxBundle(new Dictionary<string, string>(){{"NavigationCommand", "ClearStack"}}));

        }

        /// <summary>
        /// Performs the same navigation as the last step of DoEndOfSite, but records nothing.
        /// </summary>
        private static void Ready(IMvxNavigationService navigationService)
        {
            navigationService.Navigate<PointListViewModel>(bundle: new MvxBundle(new Dictionary<string, string>()

            {{"NavigationCommand", "ClearStack"}}));
        }
        #endregion
        #endregion
    }
}
