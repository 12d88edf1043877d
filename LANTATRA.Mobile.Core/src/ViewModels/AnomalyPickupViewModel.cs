/*
 * Pickup-time damage screen for one parcel. It works like the delivery screen: it fills the
 * checklist from the trip context's damage codes and names photos after trip, trip point and
 * parcel. On validation it saves one reserve per ticked code with the GPS position, flags the
 * parcel and closes.
 */
namespace LANTATRA.Mobile.Core.ViewModels
{
    using Acr.UserDialogs;
    using LANTATRA.Mobile.Core.Common;
    using LANTATRA.Mobile.Core.Enums;
    using LANTATRA.Mobile.Core.Interface;
    using LANTATRA.Mobile.Core.ViewModelParameters;
    using LANTATRA.Mobile.Core.ViewModels.Common;
    using LANTATRA.WSCalls.Common;
    using LANTATRA.WSCalls.OBC;
    using LANTATRA.WSCalls.OBC.ralrovik;
    using Microsoft.AppCenter.Crashes;
    using MvvmCross;
    using MvvmCross.Commands;
    using MvvmCross.Navigation;
    using MvvmCross.Plugin.File;
    using MvvmCross.Plugin.PictureChooser;
    using Milerix.Interface;
    using System;
    using System.Threading.Tasks;

    using System.Linq;
    using System.Collections.Generic;
    using LANTATRA.Repository;

    public class AnomalyPickupViewModel : BaseAnomalyViewModel
    {

        public AnomalyPickupViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper, IMvxPictureChooserTask pictureChooserTask, IMvxFileStore fileStore) : base(navigationService, drawableHelper, pictureChooserTask, fileStore)
        {
        }

        /// <summary>
        /// Built once through ??=, so the titles show the trip point current at first access, with
        /// the pickup logo.
        /// </summary>
        public override IToolbarViewModel ToolbarVM => _toolbarVM ??= new ToolbarViewModel
        {
            ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Pickup),
            LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Red),
            Title1 = WSContextOBC.Instance.CurrentTripPoint.pointName,
            Title2 = WSContextOBC.Instance.CurrentTripPoint.pointCity
        };

        public override Task Initialize()
        {
            // Each call appends to ListeDamageCodes without clearing; the codes are copied with
            // ToList before the loop.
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
        /// Prefix of every photo file name; the base Validate adds a bracketed GUID and .png. The
        /// iParcel casts throw if Parameter.Item is of another type.
        /// </summary>
        protected override string PictureNameTemplate => $"OBC_{WSContextOBC.Instance.CurrentTrip.tripFileNo}_{WSContextOBC.Instance.CurrentTrip.tripFileKey.Value}_{WSContextOBC.Instance.CurrentTripPoint.pointKey}_{((iParcel)Parameter.Item).barcodeId}_{((iParcel)Parameter.Item).parcelKey.GetValueOrDefault()}";


        protected override async Task Validate()
        {
            // Photos are written to the temporary folder before any reserve is saved.
            await base.Validate();
            var selectedAnomalies = ListeDamageCodes.Where(e => e.IsChecked).Select(e => e.Associated as ObjectRefNamed).ToList();
            // Drops items whose Associated is not an ObjectRefNamed, since the as-cast made them
            // null.
            selectedAnomalies.RemoveAll(e => e == null);

            // A single reading is used for all reserves of this validation.
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out var gpsLatitude, out var gpsLongitude);

            foreach (var item in selectedAnomalies)
            {
                ParcelConstat.SaveConstatReserve(Parameter.Item as iParcel, item, gpsLatitude, gpsLongitude);
                // The flag is set once per ticked code; with nothing ticked the parcel stays
                // unflagged.
                Parameter.Item.SetHasAnomaly();
            }

            await _navigationService.Close(this);
        }
    }
}
