/*
 * Milk-run departure screen. InitializeImpl sets the icon and the toolbar title. ValidateImpl
 * fetches the OBC trip mission for the entered trip, stores its first trip as the current trip and
 * opens the departure confirmation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Plugin.PictureChooser;
using MvvmCross.ViewModels;
using TripInfo = LANTATRA.WSCalls.Dock.ralrovik.TripInfo;

namespace LANTATRA.Mobile.Core.ViewModels {
    public class GetTripJourneyViewModel : BaseGetTripViewModel<GetTripJourneyParameter, TripMissions> {
        public GetTripJourneyViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper) : base(navigationService, drawableHelper) { }

        protected override void InitializeImpl() {
            TripType = "@drawable/depart_vert";
            ToolbarVM.Title1 = TraductionHelper.TranslateOrDefault("MSG_MILKRUN", "MILKRUN").ToUpperInvariant();
        }

        protected override List<TripInfo> GetAllTrips() {
            return null;
        
        }

        /// <summary>
        /// Collects the current OBC mission's trips through GetGenericTrips. A null mission or a
        /// null trips array gives an empty list.
        /// </summary>
        protected List<TripMissions> GetAllTripMission() {
            return GetGenericTrips<TripMissions>(lst => {
                var mission = WSContextOBC.Instance.GetOBCTripMission();
                if(mission != null && mission.Trips != null)
                    lst.AddRange(mission.Trips);
            } );
        }

        internal async override Task<bool> ValidateImpl() {
            TripMissions tripInfo = null;

            try {
                await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () => {
                    // The web call runs on a worker thread inside the dialog helper. tripInfo is
                    // captured by the closure and read after the await.
                    await Task.Run(new Action(
                       () => {
                           var mission = WSContextOBC.Instance.GetOBCTripMissionByTrip(Trip);

                           // Only the first trip of the mission is kept. An empty array leaves
                           // tripInfo null, so the result is false.
                           if (mission != null && mission.Trips != null && mission.Trips.Length > 0) {
                               tripInfo = mission.Trips[0];
                           }
                       }));
                       });

            } catch (WSAbortException ex) {
                await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(ex.Message);
                LogHelper.Error("ERR", ex);
            } catch (Exception ex) {
                // Failures other than an abort show the context's last response message instead of
                // the exception text.
                await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(WSContextOBC.Instance.LastResponseMessage);
                LogHelper.Error("ERR", ex);
            }
            

            // Returning true after navigating lets the base Validate skip its not-found alert.
            if (tripInfo != null) {
                WSContextOBC.Instance.CurrentTrip = tripInfo;
                await _navigationService.Navigate<ConfirmDepartureViewModel>();
                return true;
            }

            return false;
        }
    }
}
