/*
 * Delivery-time damage screen for one parcel. It fills the checklist from the trip context's
 * damage codes and names photos after the current trip, trip point and parcel. On validation the
 * base writes the photos, then one reserve is saved per ticked code with the current GPS position,
 * the parcel is flagged, and the screen closes.
 */
using Acr.UserDialogs;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.Common;
using Microsoft.AppCenter.Crashes;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.File;
using MvvmCross.Plugin.PictureChooser;
using MvvmCross.ViewModels;
using Milerix.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.Repository;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class AnomalyDeliveryViewModel : BaseAnomalyViewModel
    {

        public AnomalyDeliveryViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper, IMvxPictureChooserTask pictureChooserTask, IMvxFileStore fileStore) : base(navigationService, drawableHelper, pictureChooserTask, fileStore)
        {
        }

        /// <summary>
        /// Built once on first access through ??=, so the titles keep the trip point name and city
        /// as they were at that moment.
        /// </summary>
        public override IToolbarViewModel ToolbarVM => _toolbarVM ??= new ToolbarViewModel
        {
            ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Delivery),
            LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Green),
            Title1 = WSContextOBC.Instance.CurrentTripPoint.pointName,
            Title2 = WSContextOBC.Instance.CurrentTripPoint.pointCity
        };

        public override Task Initialize()
        {
            // Appends one item per damage code to ListeDamageCodes without clearing it first;
            // ToList works on a snapshot of the codes.
            foreach (var anomaly in WSContextOBC.Instance.MdDamagesCodes.ToList())
            {
                ListeDamageCodes.Add(new AnomalyItem
                {
                    Caption = anomaly.name,
                    Associated = anomaly
                });
            }
            return base.Initialize();
        }

        /// <summary>
        /// The base Validate puts this text, with spaces turned into '#', in front of a bracketed
        /// GUID and .png, so several photos of one parcel get distinct names. Parameter.Item must
        /// be an iParcel or the cast throws.
        /// </summary>
        protected override string PictureNameTemplate => $"OBC_{WSContextOBC.Instance.CurrentTrip.tripFileNo}_{WSContextOBC.Instance.CurrentTrip.tripFileKey.Value}_{WSContextOBC.Instance.CurrentTripPoint.pointKey}_{((iParcel)Parameter.Item).barcodeId}_{((iParcel)Parameter.Item).parcelKey.GetValueOrDefault()}";


        protected override async Task Validate()
        {
            // Photos are written first, so they are kept even when no code is ticked.
            await base.Validate();
            var selectedAnomalies = ListeDamageCodes.Where(e => e.IsChecked).Select(e => e.Associated as ObjectRefNamed).ToList();
            // Items whose Associated is not an ObjectRefNamed come out of the as-cast as null and
            // are dropped here.
            selectedAnomalies.RemoveAll(e => e == null);

            // One position is read and shared by every reserve saved below.
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out var gpsLatitude, out var gpsLongitude);

            foreach (var item in selectedAnomalies)
            {
                ParcelConstat.SaveConstatReserve(Parameter.Item as iParcel, item, gpsLatitude, gpsLongitude);
                Parameter.Item.SetHasAnomaly();
            }

            // Closes with no result, whether or not any code was ticked.
            await _navigationService.Close(this);
        }
    }
}
