/*
 * Turns the parcel event codes with status "PCS_NOD" into the list of reasons the driver can pick.
 * Validate refuses to go on until a reason is chosen, then runs the base validation. Inside a
 * mission transaction it cancels the unfinished delivery quantity operations and writes a record
 * for each unfinished parcel. It then closes the screen with a true result. All trip, point and
 * mission state is read from the shared WSContextOBC instance.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Plugin.File;
using MvvmCross.Plugin.PictureChooser;
using Milerix.Interface;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class NotDoneDeliveryViewModel : BaseNotDoneViewModel
    {
        public NotDoneDeliveryViewModel(IMvxNavigationService navigationService,
            IDrawableHelper drawableHelper,
            IMvxPictureChooserTask pictureChooserTask,
            IMvxFileStore fileStore)
            : base(navigationService, drawableHelper, pictureChooserTask, fileStore)
        {

        }

        /// <summary>
        /// Built once and cached in _toolbarVM, so the title keeps the point name from when the
        /// toolbar was first read.
        /// </summary>
        public override IToolbarViewModel ToolbarVM => _toolbarVM ??= new ToolbarViewModel
        {
            Title1 = WSContextOBC.Instance.CurrentTripPoint.pointName,
            ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Delivery),
            LogoBackgroundColor = Colors.Green.ParseHexString()
        };

        public override Task Initialize()
        {
            List<EventRef> events = WSContextOBC.Instance.MdParcelEventCodes.FindAllByStatusId("PCS_NOD");

            // A fresh collection is made on each Initialize; when the lookup returns null it stays
            // empty.
            ListeDamageCodes = new System.Collections.ObjectModel.ObservableCollection<AnomalyItem>();
            if (events != null)
            {
                foreach (EventRef eventRef in events)
                {
                    ListeDamageCodes.Add(new AnomalyItem()
                    {
                        Caption = eventRef.reasonName,
                        Associated = eventRef
                    });
                }
            }

            return base.Initialize();
        }

        /// <summary>
        /// Names join the trip file number, the trip file key and the point key, so tripFileKey
        /// must hold a value here.
        /// </summary>
        protected override string PictureNameTemplate => $"OBC_{WSContextOBC.Instance.CurrentTrip.tripFileNo}_{WSContextOBC.Instance.CurrentTrip.tripFileKey.Value}_{WSContextOBC.Instance.CurrentTripPoint.pointKey}";

        protected async override Task Validate()
        {
            // Returning here leaves every operation and parcel untouched.
            if (SelectedItem == null)
            {
                await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("SELECT_SOMETHING", "No item selected"));
                return;
            }

            await base.Validate();

            WSContextOBC.Instance.CurrentMission.SetTransaction(true);

            // The position is read once, so every cancellation and parcel record below carries the
            // same coordinates.
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude);

            // Every item built in Initialize holds an EventRef, so this cast yields the chosen
            // reason.
            EventRef eventRef = SelectedItem.Associated as EventRef;

            if (WSContextOBC.Instance.CurrentTripPoint.pointOperations != null)
            {
                foreach (Operation operation in WSContextOBC.Instance.CurrentTripPoint.pointOperations)
                {
                    //on traite ici les livraisons et le partiel non fait, on ignore les ramasses et les complets
                    if (operation.IsQuantityOperation && operation.IsDeliveryOperation() && !operation.IsQuantityDone)
                    {
                        // Pickups, non-quantity operations and quantities already done are left as
                        // they are.
                        operation.QuantityOperationCanceled(latitude, longitude);
                    }
                }
            }

            //on traite ici les colis non fait les sorts des ramasses
            foreach (iParcel parcel in WSContextOBC.Instance.CurrentTripPoint.DCParcels())
            {
                if (!parcel.Done)
                {
                    // Parcels already marked done get no record; the reason is the same EventRef
                    // for every parcel.
                    ParcelConstat.SaveConstatNonLivraison(parcel, eventRef, string.Empty, latitude, longitude);
                }
            }

            WSContextOBC.Instance.CurrentMission.SetTransaction(false);

            await _navigationService.Close(this, true);
        }
    }
}
