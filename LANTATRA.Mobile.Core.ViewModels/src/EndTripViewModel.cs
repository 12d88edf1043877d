/*
 * Closes a trip: the driver types the kilometres driven, and once that text parses as an integer
 * the end-of-trip record is saved with the current GPS position. Any serialized trip and
 * master-data files are then copied into the send folder under timestamped names and deleted from
 * their source location, and the send copy is triggered. A sync dialog opens last, and it is
 * handed a callback that leads to the OBC menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Milerix.Interface;
using Acr.UserDialogs;
using LANTATRA.Repository;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class EndTripViewModel : ToolBaredMvxViewModel
    {
        #region Members
        private string _kilometer;
        private readonly IMvxNavigationService _navigationService;
        #endregion

        /// <summary>
        /// Built on first access and cached in _toolbarVM, so the title and logo are resolved only
        /// once per view-model instance.
        /// </summary>
        public override IToolbarViewModel ToolbarVM => _toolbarVM ?? (_toolbarVM = new ToolbarViewModel
        {
            Title1 = TraductionHelper.TranslateOrDefault("MILKRUNENDTRIPTITLE", "FIN DE TOURNÉE"),
            LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Green),
            ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Retarde)
        });


        public EndTripViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper) : base(drawableHelper)
        {
            _navigationService = navigationService;
        }

        #region Parameters

        public string KilometerTuto => TraductionHelper.TranslateOrDefault("ASK_DONE_KILOMETERS", "Veuillez saisir les kilomètres parcourus");
        public string KilometerLabel => TraductionHelper.TranslateOrDefault("LBL_DONE_KILOMETERS", "Km parcourus");

        /// <summary>
        /// Raw text from the entry field. It is only parsed in Validate, so any string can be held
        /// here.
        /// </summary>
        public string Kilometer
        {
            get { return _kilometer; }
            set { SetProperty(ref _kilometer, value); }
        }
        #endregion

        #region Validate
        private MvxAsyncCommand _validateCommand;

        public MvxAsyncCommand ValidateCommand => _validateCommand ?? (_validateCommand = new MvxAsyncCommand(Validate));

        private async Task Validate()
        {

            double lat, lon;
            // The position is read on every call, including calls whose input is rejected below.
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out lat, out lon);

            int kms;
            // Empty, "abc" or "12.5" shows the alert and saves nothing. " 120 " trims to 120 and
            // is accepted, and so is a signed value such as "-5".
            if (String.IsNullOrEmpty(Kilometer) || !Int32.TryParse(Kilometer.Trim(), out kms))
            {
                await UserDialogs.Instance.AlertAsync(TraductionHelper.TranslateOrDefault("MSG_MANDATORYKM", null));
            }
            else
            {
                WSContextOBC.Instance.CurrentTrip.SaveConstatFinTournee(kms, lat, lon);

                if (OBCTripMission.HasSerialize())
                {
                    // Each name embeds a timestamp to the second, and overwrite is true, so two
                    // copies within the same second replace each other. DateTime.Now is read
                    // separately for each file, so the two names can differ if a second boundary
                    // passes between them.
                    File.Copy(OBCTripMission.SerializePath(OBCTripMission.serialType.Trip), Path.Combine(Mvx.IoCProvider.Resolve<IFileHelper>().SndPath,
                        OBCTripMission.SerializeFileName(OBCTripMission.serialType.Trip, DateTime.Now.ToString("yyyyMMddHHmmss"))), true);


                    File.Copy(OBCTripMission.SerializePath(OBCTripMission.serialType.MasterData), Path.Combine(Mvx.IoCProvider.Resolve<IFileHelper>().SndPath,
                        OBCTripMission.SerializeFileName(OBCTripMission.serialType.MasterData, DateTime.Now.ToString("yyyyMMddHHmmss"))), true);

                    // Runs only after both copies succeed. If File.Copy throws, the source files
                    // stay and the exception leaves the command.
                    OBCTripMission.DeleteSerialize();
                }

                Mvx.IoCProvider.Resolve<IMvxHarmonieTask>().CopyToSnd(false);

                // The dialog receives Ready as an Action, and the menu navigation happens only
                // when the dialog invokes it.
                await _navigationService.Navigate<HarmonieSyncDialogViewModel, Action>(new Action(() => { Ready(); }));
            }
        }

        private void Ready()
        {
            // The bundle carries NavigationCommand=ClearStack for the receiving side to act on.
            _navigationService.Navigate<OBCMenuViewModel>(bundle: new MvxBundle(new Dictionary<string, string>()
            {{"NavigationCommand", "ClearStack"}}));
        }
        #endregion
    }
}
