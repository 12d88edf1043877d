/*
 * Drives the departure confirmation screen. The driver may enter the remaining loading metres and
 * take at most three photos, which are kept in memory as byte arrays. Validate then runs in a
 * fixed order: it marks the trip started, saves metrage and location, registers one dock event per
 * photo (or a single one with no photo), starts OBC tracking, records the departure, shows an
 * alert and opens the point list. All trip data comes from the shared
 * WSContextOBC.Instance.CurrentTrip. CurrencyData is a small number-plus-currency holder that can
 * be parsed from text.
 */
using Acr.UserDialogs;
using LANTATRA.DorveTec.Tracking;
using LANTATRA.Legacy;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Repository;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls.DorveTec;
using LANTATRA.WSCalls.Dock.ralrovik;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.File;
using MvvmCross.Plugin.PictureChooser;
using Milerix.Interface;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ReasonInfo = LANTATRA.WSCalls.DorveTec.ralrovik.ReasonInfo;

namespace LANTATRA.Mobile.Core.ViewModels
{
    /// <summary>
    /// Pairs a value with a currency label and converts implicitly to the bare value.
    /// </summary>
    public class CurrencyData<T>
    {
        public CurrencyData() { }

        public CurrencyData(T val, string currency)
        {
            this.Value = val;
            this.Currency = currency;
        }

        /// <summary>
        /// Takes the first space-separated token, turns a comma into a dot and converts it with the
        /// invariant culture, so "12,50 EUR" gives 12.5 for double. Empty or blank text yields no
        /// token, and a failed conversion is only logged; in both cases Value stays default(T). val
        /// must not be null because Trim is called on it.
        /// </summary>
        public CurrencyData(string val)
        {
            string[] vs = val.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            if (vs.Any())
            {
                try
                {
                    this.Value = (T)Convert.ChangeType(vs[0].Replace(',', '.'), typeof(T), CultureInfo.InvariantCulture);
                }
                catch (Exception e)
                {
                    LogHelper.Error(e);
                }
            }
        }

        public T Value { get; set; }

        public string Currency { get; set; }

        /// <summary>
        /// Uses the current culture, so Value 12.5 with "EUR" gives "12.50 EUR", or "12,50 EUR"
        /// under a comma-decimal culture.
        /// </summary>
        public string Display => string.Format("{0:0.00} {1}", Value, Currency);


        /// <summary>
        /// d must not be null, because the conversion reads d.Value directly.
        /// </summary>
        public static implicit operator T(CurrencyData<T> d) => d.Value;
    }

    public class ConfirmDepartureViewModel
        : Common.ToolBaredMvxViewModel, IDeletablePicture, IBackViewModel
    {
        private MvxAsyncCommand _validateCommand;
        /// <summary>
        /// Reason and status ids used to find the metrage reason in MdReasonInfos. When no matching
        /// entry exists, a bare ReasonInfo is built from these two ids.
        /// </summary>
        static public readonly string ReasonIdMetrage = "TRCK";
        static public readonly string StatusIdMetrage = "PCS_PIC";

        IMvxNavigationService _navigationService;
        private readonly IMvxPictureChooserTask _pictureChooserTask;
        private readonly IMvxFileStore _fileStore;

        /// <summary>
        /// Null means the driver entered nothing. In that case no metrage is saved, and the dock
        /// events get an empty string, because a null Nullable&lt;double&gt; formats as "".
        /// </summary>
        public double? Metrage
        {
            get;
            set;
        }
        public String MetrageHint { get { return TraductionHelper.TranslateOrDefault("METRAGE_HINT", "Remaining meters"); } }

        private SyntheseColis _syntheseColis;


        public String PictureMessage { get { return TraductionHelper.TranslateOrDefault("METRAGE_PICTURE_HINT", "Please take a picture of the loading"); } }

        public bool HasCamera => Mvx.IoCProvider.Resolve<IDeviceCapabilities>().HasCamera();

        public ObservableCollection<PictureViewModel> Pictures { get; set; } = new ObservableCollection<PictureViewModel>();

        /// <summary>
        /// False on a device without a camera, even if pictures are held.
        /// </summary>
        public bool HasPhotos => HasCamera && Pictures.Count > 0;

        protected string PictureNameTemplate => "TRUCK_DOCKMETRAGE";

        public MvxAsyncCommand ValidateCommand
        {
            get { return _validateCommand ?? (_validateCommand = new MvxAsyncCommand(Validate)); }
        }

        private async Task Validate()
        {
            // TripStart runs first, so the trip is marked started even if the later service calls
            // fail.
            WSContextOBC.Instance.CurrentTrip.TripStart();
            double dlatitude;
            double dlongitude;
            // The location is read once and reused for both the metrage save and the departure
            // record.
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(
                out dlatitude,
                out dlongitude);

            if (Metrage.HasValue)
            {
                // ToString uses the current culture, so 12.5 may be stored as "12,5".
                WSContextOBC.Instance.CurrentTrip.SaveMetrageDepart(dlatitude, dlongitude, Metrage.ToString());
            }

            ReasonInfo reason = WSContextNTruck.Instance.MdReasonInfos.FirstOrDefault(
                                    p => p.statusId == StatusIdMetrage && p.reasonId == ReasonIdMetrage);

            if( reason == null)
            {
                reason = new ReasonInfo
                {
                    reasonId = ReasonIdMetrage,
                    statusId = StatusIdMetrage
                };
            }


            // With no photos, exactly one dock event is sent without a URL. Otherwise one event is
            // sent per photo, each repeating the same reason and metrage.
            if (Pictures.Count == 0)
                await RegistrerDOCKTripEvent(reason);

            else
            {
                foreach (PictureViewModel item in Pictures)
                {

                    // Spaces become '#' and a 32-hex-digit GUID keeps each name unique, giving
                    // TRUCK_DOCKMETRAGE[<guid>].png.
                    string pic_name = PictureNameTemplate.Replace(' ', '#')
                        + "[" + System.Guid.NewGuid().ToString("N") + "].png";

                    IFileHelper file = Mvx.IoCProvider.Resolve<IFileHelper>();

                    // The name returned by CreateDirectories is the one used for both the local
                    // path and the URL.
                    pic_name = file.CreateDirectories(file.TmpPicturePath, pic_name);
                    string path = Path.Combine(file.TmpPicturePath, pic_name);

                    // The photo bytes are written to the temporary picture folder. The URL sent
                    // with the event is built separately from parameters and does not include this
                    // local path.
                    _fileStore.WriteFile(path, item.Bytes);

                    string urlbase = AssistantParameters.GetString("PICTUREURLVIA", string.Empty);
                    string datedurl = AssistantParameters.GetString("DATEDPICTUREURLVIA", string.Empty);
                    // "TRUCK_DOCKMETRAGE" loses its "TRUCK_" prefix and becomes "DOCKMETRAGE". No
                    // underscore is left, so no '/' is inserted.
                    string ptName = (PictureNameTemplate.Replace(' ', '#')??"")
                        .Replace("TRUCK_", string.Empty)
                        .Replace('_','/');

                    // Any {0} placeholder in the parameter receives the current local time.
                    if (!string.IsNullOrEmpty(datedurl)) { datedurl = string.Format(datedurl, DateTime.Now); }

                    // The parts are joined with no separator between urlbase and datedurl, so
                    // those parameters must carry their own trailing '/'. The result is urlbase +
                    // datedurl + "DOCKMETRAGE/" + the file name.
                    string pictureUrl = urlbase + datedurl + ptName + "/" + pic_name;

                    // Events go out one after another, and their boolean results are not checked.
                    await RegistrerDOCKTripEvent(reason, pictureUrl);
                }
            }

            // Both helpers catch and log their own exceptions, so the departure record, alert and
            // navigation still happen after a failed call.
            await RegistrerStartOBCEvent();
            WSContextOBC.Instance.CurrentTrip.SaveConstatDepart(dlatitude, dlongitude);

            await UserDialogs.Instance.AlertAsync(new AlertConfig
            {
                OkText = BTN_OK,
                Title = TraductionHelper.TranslateOrDefault("MSG_MILKRUNSTARTTITLE"),
                Message = TraductionHelper.TranslateOrDefault("MSG_MILKRUNSTARTOK")
            });

            await _navigationService.Navigate<PointListViewModel>();
        }

        /// <summary>
        /// Runs the service call inside the dialog helper's ExecuteAsync on a pool thread. It
        /// returns the service's result, or false if an exception is caught and logged.
        /// </summary>
        private async Task<bool> RegistrerDOCKTripEvent(
                                    ReasonInfo reason,
                                    string pictureUrl = null)
        {
            bool bres = false;

            IDialogHelper dg = Mvx.IoCProvider.Resolve<IDialogHelper>();
            try
            {

                await dg.ExecuteAsync( async () =>
                {

                    await Task.Run(async () =>
                    {
                        // bres is captured by the lambda and read only after both awaits complete.
                        bres = await WSContextNTruck.Instance.RegistrerDOCKTripEvent(
                            WSContextOBC.Instance.CurrentTrip.tripFileKey,
                            WSContextOBC.Instance.CurrentTrip.tripFileNo,

                            reason,

                            this.Metrage.ToString(),

                            pictureUrl
                        );
                    });


                });
            }
            catch (Exception e)
            {
                LogHelper.Error("ERR", e, "An error occured while logging");
            }
            return bres;
        }

        /// <summary>
        /// Builds a tracking provider from the CHATURLBASE and APIKEY parameters and the device id,
        /// starts the trip, and disposes the provider when the call returns. Exceptions are logged.
        /// </summary>
        private async Task<bool> RegistrerStartOBCEvent()
        {
            bool bres = false;

            IDialogHelper dg = Mvx.IoCProvider.Resolve<IDialogHelper>();
            try
            {

                await dg.ExecuteAsync(async () =>
                {

                    await Task.Run(async () =>
                    {
                        using (TrackingProviderOBC tracker =
                            TrackingProviderOBC.GetTrackingProvider(
                                AssistantParameters.GetString("CHATURLBASE", ""),
                                AssistantParameters.GetString("APIKEY", ""),
                                Mvx.IoCProvider.Resolve<IDeviceIdHelper>().DeviceID))
                        {
                            await tracker.StartTrip(
                                WSContextOBC.Instance.CurrentTrip.tripFileNo,
                                WSContextOBC.Instance.CurrentTrip.tripFileKey.GetValueOrDefault(),
                                WSContextOBC.Instance.CurrentTrip.supplierId,
                                WSContextOBC.Instance.CurrentTrip.tripProgramId,
                                WSContextOBC.Instance.CurrentTrip.plateNo,
                                WSContextOBC.Instance.CurrentTrip.tripArrPlatformId,
                                WSContextOBC.Instance.CurrentTrip.tripDepPlatformId,
                                WSContextOBC.Instance.CurrentTrip.tripLineId
                            );
                        }

                    });
                });
            }
            catch (Exception e)
            {
                LogHelper.Error("ERR", e, "An error occured while logging");
            }
            return bres;
        }

        public override async Task Initialize()
        {
            // The geo setting is applied before the base initialization runs.
            GPSUsage.SetGeoPerf();
            await base.Initialize();
        }

        public SyntheseColis SyntheseColisVM
        {
            get
            {

                // Built on first read and then cached, so later changes to the trip are not
                // reflected. For example, point A with one delivery operation and point B with
                // picking plus two cash operations give ToDeliver 1, ToRetrieve 1 and ToCash 2.
                return _syntheseColis
                    ?? (_syntheseColis = new SyntheseColis.Builder()
                                            .ToDeliver(WSContextOBC.Instance.CurrentTrip.tripPoints.Count(a => a.DCOperations().Any()))
                                            .ToRetrieve(WSContextOBC.Instance.CurrentTrip.tripPoints.Count(a => a.PickingOperations().Any()))
                                            .ToCash(WSContextOBC.Instance.CurrentTrip.tripPoints.Sum(p => p.pointOperations.Count(o => o.HasCashTodo)))
                        .Create());
            }
        }

        public override IToolbarViewModel ToolbarVM
        {
            get
            {
                // Created once and cached, with the same logo and green as
                // GetTripJourneyParameter.
                return _toolbarVM ?? (
                    _toolbarVM = new ToolbarViewModel
                    {
                        ResourceLogo = _drawableHelper.GetDrawable(Enums.DrawableCategory.HeaderLogo, Mobile.Core.Enums.HeaderLogoType.Journey),
                        LogoBackgroundColor = Mobile.Core.MvxCompatColor.ParseHexString(Colors.Green),
                        Title1 = TraductionHelper.TranslateOrDefault("TRIP_START_TITLE","DEPARTURE ON TOUR").ToUpperInvariant()
                    });
            }
        }

        public string ConfirmMessage
        {
            get
            {
                // Rebuilt on every read from the current trip's file number and line id.
                return $"{TraductionHelper.TranslateOrDefault("TRIP_START_TRIP","Do you confirm the departure of trip")} '{WSContextOBC.Instance.CurrentTrip.tripFileNo}',\n{TraductionHelper.TranslateOrDefault("TRIP_START_LINEID","line id")} '{WSContextOBC.Instance.CurrentTrip.tripLineId}' ?";
            }
        }

        public ConfirmDepartureViewModel(IMvxNavigationService navigationService
            , IDrawableHelper drawableHelper
            , IMvxPictureChooserTask pictureChooserTask
            , IMvxFileStore fileStore
            ) : base(drawableHelper)
        {
            _navigationService = navigationService;
            _pictureChooserTask = pictureChooserTask;
            _fileStore = fileStore;
        }

        private MvxAsyncCommand _takePictureCommand;
        public MvxAsyncCommand TakePictureCommand
        {
            get { return _takePictureCommand ?? (_takePictureCommand = new MvxAsyncCommand(OnTakePictureClicked)); }
        }

        private async Task OnTakePictureClicked()
        {
            var permissionsHelper = Mvx.IoCProvider.Resolve<IDeviceCapabilities>();

            // Without permission the tap only requests it, so the driver has to tap again after
            // granting.
            if (!permissionsHelper.HasCameraPermission())
            {
                permissionsHelper.AskCameraPermission();
            }
            else
            {
                // A fourth photo is silently refused.
                if (Pictures.Count < 3)
                {
                    Stream picStream = null;
                    try
                    {
                        // PICTURESIZE sets the maximum picture dimension (500 by default) at 95
                        // percent quality. Any exception from the chooser is swallowed, so the
                        // stream stays null and nothing is added.
                        int maxPictureSize = AssistantParameters.GetInt("PICTURESIZE", 500);
                        picStream = await _pictureChooserTask.TakePictureAsync(maxPictureSize, 95);
                    }
                    catch { }
                    if (picStream != null)
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            // The whole image is copied into memory and kept as a byte array until
                            // Validate writes it to disk.
                            picStream.CopyTo(memoryStream);
                            picStream.Dispose();
                            Pictures.Add(new PictureViewModel(this)
                            {
                                Bytes = memoryStream.ToArray()
                            });
                            // HasPhotos is raised as well because it depends on the picture count.
                            await RaisePropertyChanged(nameof(Pictures));
                            await RaisePropertyChanged(nameof(HasPhotos));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes a photo from the list, raising the change for Pictures and HasPhotos.
        /// </summary>
        public void Delete(PictureViewModel item)
        {
            Pictures.Remove(item);
            RaisePropertyChanged(nameof(Pictures));
            RaisePropertyChanged(nameof(HasPhotos));
        }

        /// <summary>
        /// Always returns true, so the back press counts as handled here. The screen closes only
        /// when the driver confirms.
        /// </summary>
        public async Task<bool> OnBackAsync()
        {
            if (await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig
            {
                Message = TraductionHelper.TranslateOrDefault("CONFIRM_BACK", "Do you confirm to go back to main menu?")
            }))
            {
                await _navigationService.Close(this);
            }

            return true;
        }
    }
}
