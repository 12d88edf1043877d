/*
 * View model for the detail screen of the current trip point, reading every value from
 * WSContextOBC.Instance.CurrentTripPoint (and CurrentTrip for the toolbar) rather than from its
 * own state. It exposes the point's address, trade parties and parcel and cash summaries. Its
 * commands confirm arrival on site, capture the site's GPS position and start map navigation to
 * the point. Initialize fills the trade party list, while the summaries and toolbar are built on
 * first read and cached, so they reflect the point as it was then. A confirmed arrival records an
 * identification entry on the point and moves on to PointMenuViewModel.
 */
using Acr.UserDialogs;
using LANTATRA.Legacy;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.PhoneCall;
using MvvmCross.UI;
using Milerix.Interface;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class PointDetailViewModel : ToolBaredMvxViewModel<TYPE_IDENTIFICATION_SITE>
    {
        #region Labels
        #region Title
        /// <summary>
        /// Starts as an empty collection so bindings see a non-null list before Initialize replaces
        /// it.
        /// </summary>
        public ObservableCollection<TradeParties> ListeItems { get; set; } = new ObservableCollection<TradeParties>();

        /// <summary>
        /// Joins the two address lines, then zip and city, with CRLF breaks; a null part becomes
        /// empty text, so "1 Main St", null, "12345", "Town" gives "1 Main St\r\n\r\n12345 Town".
        /// </summary>
        public string Address
        {
            get
            {
                return WSContextOBC.Instance.CurrentTripPoint.pointAddress + "\r\n"
                    + WSContextOBC.Instance.CurrentTripPoint.pointAddress2 + "\r\n"
                    + WSContextOBC.Instance.CurrentTripPoint.pointZip + " "
                    + WSContextOBC.Instance.CurrentTripPoint.pointCity;
            }
        }
        public string TradePartiesLbl
        {
            get { return TraductionHelper.TranslateOrDefault("MILKRUNTRADEPARTIE", "Trade parties").ToUpperInvariant(); }
        }
        public string OnSiteLbl
        {
            get { return TraductionHelper.TranslateOrDefault("MILKRUNONSITE", "Arrived").ToUpperInvariant(); }
        }
        #endregion
        #endregion

        /// <summary>
        /// The drawable helper goes to the base class, which exposes it as _drawableHelper for the
        /// toolbar logo.
        /// </summary>
        public PointDetailViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper) : base(drawableHelper)
        {
            _navigationService = navigationService;
        }

        private SyntheseColis _syntheseColis;

        /// <summary>
        /// Built once on first read. The delivery count is DC parcels plus DC operations flagged
        /// IsOperation; for example, 3 parcels and 2 flagged operations give 5. Retrieval is
        /// counted the same way from the picking lists.
        /// </summary>
        public SyntheseColis SyntheseColisVM
        {
            get
            {
                return _syntheseColis ?? (_syntheseColis = new SyntheseColis.Builder()
                    .ToDeliver(WSContextOBC.Instance.CurrentTripPoint.DCParcels().Count()
                        + (WSContextOBC.Instance.CurrentTripPoint.DCOperations().Where(a => a.IsOperation).Count()))
                    .ToRetrieve(WSContextOBC.Instance.CurrentTripPoint.PickingParcels().Count()
                        + (WSContextOBC.Instance.CurrentTripPoint.PickingOperations().Where(a => a.IsOperation).Count()))
                    .CashDic(WSContextOBC.Instance.CurrentTripPoint.CashDic)
                    .Create());
            }
        }

        private SyntheseColis _syntheseCash;

        /// <summary>
        /// Cached on first read like SyntheseColisVM, and fed the same cash dictionary, but with -1
        /// for both counts.
        /// </summary>
        public SyntheseColis SyntheseCashVM
        {
            get
            {
                return _syntheseCash ?? (_syntheseCash = new SyntheseColis.Builder()
                    .ToDeliver(-1)
                    .ToRetrieve(-1)
                    .CashDic(WSContextOBC.Instance.CurrentTripPoint.CashDic)
                    .Create());
            }
        }

        private readonly IMvxNavigationService _navigationService;

        private MvxAsyncCommand _validateCommand;
        private MvxAsyncCommand _getGPSCommand;
        private MvxCommand _openGpsApp;
        private MvxCommand _openPhoneCallApp;

        /// <summary>
        /// Recomputed on each read from the point's IsDone flag.
        /// </summary>
        public MvxVisibility ValidateVisibility
        {
            get { return WSContextOBC.Instance.CurrentTripPoint.IsDone ? MvxVisibility.Collapsed : MvxVisibility.Visible; }
        }

        public MvxAsyncCommand ValidateCommand
        {
            get { return _validateCommand ?? (_validateCommand = new MvxAsyncCommand(Validate)); }
        }

        /// <summary>
        /// The distance check runs only with a non-zero fix that GPSUsage.CanUseGPS accepts as
        /// recent and a point that has both coordinates. Otherwise the arrival is recorded without
        /// any prompt.
        /// </summary>
        private async Task Validate()
        {
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude, out DateTime dateTimeGps);

            if (latitude != 0 && longitude != 0 && GPSUsage.CanUseGPS(dateTimeGps)
                && WSContextOBC.Instance.CurrentTripPoint.pointCoordX != null
                && WSContextOBC.Instance.CurrentTripPoint.pointCoordY != null)
            {
                // Longitude is passed first and paired with pointCoordX, and latitude with
                // pointCoordY.
                double distance = GPSUsage.getDistanceFrom(longitude, latitude,
                    (double)WSContextOBC.Instance.CurrentTripPoint.pointCoordX,
                    (double)WSContextOBC.Instance.CurrentTripPoint.pointCoordY);

                if (distance > GPSUsage.GeoMinDistance)
                {
                    // Beyond GeoMinDistance the user must confirm. Confirming stores the current
                    // fix as a new position on the point; cancelling returns before anything is
                    // recorded or any navigation happens.
                    bool confirmResult = await UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("POSI_OUTRANGE"), TraductionHelper.TranslateOrDefault("LOCATION_WARN"));

                    if (confirmResult)
                    {
                        WSContextOBC.Instance.CurrentTripPoint.AddNewPosition(latitude, longitude);
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // Reads the location again with the two-value overload, so the recorded entry uses
            // this reading rather than the one checked above.
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out latitude, out longitude);
            // The site identification type passed as the navigation parameter is stored in its
            // ToString form.
            WSContextOBC.Instance.CurrentTripPoint.AddConstatIdentificationSite(Parameter.ToString(), latitude, longitude);
            await _navigationService.Navigate<PointMenuViewModel>();
        }

        public MvxAsyncCommand GPSCommand
        {
            get { return _getGPSCommand ?? (_getGPSCommand = new MvxAsyncCommand(GetGps)); }
        }

        /// <summary>
        /// With a recent fix, the position either updates the existing one or creates a new site
        /// location, depending on GPSUsage.HasGeoPerform. With a stale fix, only an alert is shown
        /// and nothing is stored.
        /// </summary>
        private async Task GetGps()
        {
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out double latitude, out double longitude, out DateTime dateTimeGps);

            if (GPSUsage.CanUseGPS(dateTimeGps))
            {
                if (GPSUsage.HasGeoPerform)
                {
                    WSContextOBC.Instance.CurrentTripPoint.UpdateNewPosition(latitude, longitude);
                }
                else
                {
                    WSContextOBC.Instance.CurrentTripPoint.CreateSiteLocation(latitude, longitude);
                }
            }
            else
            {
                await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("NO_AVAILABLE_GPS"), TraductionHelper.TranslateOrDefault("SITE_LOCATION"));
            }
        }

        public MvxCommand OpenGpsApp
        {
            get { return _openGpsApp ?? (_openGpsApp = new MvxCommand(OnOpenGpsClicked, OpenGpsCanClick)); }
        }
        /// <summary>
        /// Both coordinates must be present; OnOpenGpsClicked reads .Value on them and depends on
        /// this check.
        /// </summary>
        private bool OpenGpsCanClick()
        {
            return ((WSContextOBC.Instance.CurrentTripPoint.pointCoordX != null) && (WSContextOBC.Instance.CurrentTripPoint.pointCoordY != null));
        }
        private void OnOpenGpsClicked()
        {
            // Coordinates are cast from their stored type to decimal for the map navigation
            // service.
            Mvx.IoCProvider.Resolve<IMapNavigation>().StartNavigation((decimal)WSContextOBC.Instance.CurrentTripPoint.pointCoordX.Value, (decimal)WSContextOBC.Instance.CurrentTripPoint.pointCoordY.Value);
        }

        public MvxCommand OpenPhoneCallApp
        {
            get { return _openPhoneCallApp ?? (_openPhoneCallApp = new MvxCommand(OnOpenPhoneCallAppClicked, OpenPhoneCallAppCanClick)); }
        }
        private bool OpenPhoneCallAppCanClick()
        {
            return false;
        }
        private void OnOpenPhoneCallAppClicked()
        {
            Mvx.IoCProvider.Resolve<IMvxPhoneCallTask>().MakePhoneCall(WSContextOBC.Instance.CurrentTripPoint.pointName, WSContextOBC.Instance.CurrentTripPoint.PhoneNumber);
        }

        /// <summary>
        /// These wrap the command CanExecute checks, so the bound flags are recomputed on every
        /// read.
        /// </summary>
        private bool _GpsAvailable { get { return OpenGpsCanClick(); } }
        private bool _PhoneCallAvailable { get { return OpenPhoneCallAppCanClick(); } }
        public bool GpsAvailable { get { return _GpsAvailable; } }
        public bool PhoneCallAvailable { get { return _PhoneCallAvailable; } }

        /// <summary>
        /// Cached on first read, with the point name and the trip file number as titles and the
        /// point header logo.
        /// </summary>
        public override IToolbarViewModel ToolbarVM
        {
            get
            {
                return _toolbarVM ?? (_toolbarVM = new ToolbarViewModel
                {
                    Title1 = WSContextOBC.Instance.CurrentTripPoint.pointName,
                    Title2 = WSContextOBC.Instance.CurrentTrip.tripFileNo,
                    ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Point)
                });
            }
        }

        /// <summary>
        /// Copies the point's trade parties into a new collection, or creates an empty one when the
        /// point has none, before the base initialization runs.
        /// </summary>
        public override Task Initialize()
        {
            if (WSContextOBC.Instance.CurrentTripPoint.tradeParties != null)
            {
                ListeItems = new ObservableCollection<TradeParties>(WSContextOBC.Instance.CurrentTripPoint.tradeParties);
            }
            else
            {
                ListeItems = new ObservableCollection<TradeParties>();
            }
            return base.Initialize();
        }
    }
}
