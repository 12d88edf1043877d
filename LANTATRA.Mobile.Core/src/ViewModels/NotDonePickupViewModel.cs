/*
 * Records that a stop's pickup could not be done. Initialize fills ListeDamageCodes with reason
 * items built from the matching parcel event codes, the user picks one, and Validate applies it to
 * the current trip point. After the base validation, Validate works between SetTransaction(true)
 * and SetTransaction(false) on the current mission. There it cancels every unfinished quantity
 * pickup operation and saves a non-pickup record for each picking parcel not yet done, all with
 * one location reading, then closes the view with a true result.
 */
using System;
using System.Threading.Tasks;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.Navigation;
using Milerix.Interface;

namespace LANTATRA.Mobile.Core.ViewModels
{
    /// <summary>
    /// View Model: NotDonePickup Ecran permettant de saisir deux photos et 
    /// de voir d'autres
    /// </summary>
    public class NotDonePickupViewModel : BaseNotDoneViewModel
    {
        public NotDonePickupViewModel(IMvxNavigationService navigationService,
               Interface.IDrawableHelper drawableHelper,
               MvvmCross.Plugin.PictureChooser.IMvxPictureChooserTask pictureChooserTask,
               MvvmCross.Plugin.File.IMvxFileStore fileStore) 
            : base(navigationService, drawableHelper,
                  pictureChooserTask, fileStore)
        {
        }

        /// <summary>
        /// Built on first read and cached in _toolbarVM, so the title keeps the point name as it
        /// was at that moment.
        /// </summary>
        public override Common.IToolbarViewModel ToolbarVM
            => _toolbarVM ?? (_toolbarVM = new Common.ToolbarViewModel()
            {
                Title1 = WSContextOBC.Instance.CurrentTripPoint.pointName,
                ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo,
                                HeaderLogoType.Pickup),
                LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Red)
            });

        public override Task Initialize()
        {
            // May be null, in which case the list stays empty; each event found becomes an
            // AnomalyItem whose Associated holds the event, which Validate later casts back to
            // EventRef.
            var events = WSContextOBC.Instance.MdParcelEventCodes.FindAllByStatusId("PCS_NOC");
            this.ListeDamageCodes = new System.Collections.ObjectModel.ObservableCollection<AnomalyItem>();
            if (events != null)
            {
                foreach (var r in events)
                {
                    this.ListeDamageCodes.Add(new AnomalyItem()
                    {
                        Caption = r.reasonName,
                        Associated = r
                    });
                }
            }
            return base.Initialize();
        }

        /// <summary>
        /// Requires tripFileKey to hold a value, since .Value throws otherwise; for file number
        /// 123, key 45 and point key 6 the template is OBC_123_45_6.
        /// </summary>
        protected override string PictureNameTemplate
            => $"OBC_{WSContextOBC.Instance.CurrentTrip.tripFileNo}_" +
                $"{WSContextOBC.Instance.CurrentTrip.tripFileKey.Value}_" +
                $"{WSContextOBC.Instance.CurrentTripPoint.pointKey}";

        protected override async Task Validate()
        {            
            // Without a selection the user is alerted and nothing is changed or saved, and the
            // base validation does not run.
            if (SelectedItem == null)
            {
                await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("SELECT_SOMETHING", "No item selected"));
                return;
            }

            await base.Validate();

            WSContextOBC.Instance.CurrentMission.SetTransaction(true);

            // One position is read here and reused for every cancellation and record below.
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation
                (out double lat, out double longi);

            var ev = SelectedItem.Associated as EventRef;
            if (WSContextOBC.Instance.CurrentTripPoint.pointOperations != null)
                foreach (var o in WSContextOBC.Instance.CurrentTripPoint.pointOperations)
                {
                    if (o.IsQuantityOperation && o.IsPickupOperation())
                        if (!(o.IsQuantityDone))
                            o.QuantityOperationCanceled(lat, longi);
                }


            foreach (var c in WSContextOBC.Instance.CurrentTripPoint.PickingParcels())
            {
                // Parcels already done are left untouched, so only the remaining ones get the
                // chosen reason.
                if (!c.Done)                
                    ParcelConstat.SaveConstatNonEnlevement(c, ev, string.Empty, lat, longi);                
            }

            WSContextOBC.Instance.CurrentMission.SetTransaction(false);
            
            await _navigationService.Close(this, true);
        }
    }
}
