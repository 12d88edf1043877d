/*
 * Loading screen. ValidateImpl resolves the entered trip from the dock service or, if that finds
 * nothing, from the local list of waiting and in-progress trips, and starts loading milk-run trips
 * on their first loading unit. When the trip is milk-run and still to load, it becomes the current
 * trip. Its pending parcels, loaded parcels and operations are then grouped by consignee, and the
 * grouping is passed to the parcel list screen. Both phases run the service calls on a worker
 * thread inside the dialog helper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.Model;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.Dock.ralrovik;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Plugin.PictureChooser;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels {
    public class GetTripLoadViewModel : BaseGetTripViewModel<GetTripLoadParameter, TripInfo> {
        protected override void InitializeImpl() {
            TripType = "@drawable/chargement_violet";
            ToolbarVM.Title1 = TraductionHelper.TranslateOrDefault("MSG_CHARGEMENT", "LOADING").ToUpperInvariant();
        }
        public GetTripLoadViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper) : base(navigationService, drawableHelper) { }

        /// <summary>
        /// Waiting trips are added before in-progress ones, both filtered by tripCriteria. Because
        /// this goes through GetGenericTrips, an abort yields the partial list with nulls removed.
        /// </summary>
        protected override List<TripInfo> GetAllTrips() {
            return GetGenericTrips<TripInfo>(lst => {

                WSContextDock.Instance.GetTripsToLoad(tripCriteria, lst); //On ajoute les trips "en attente" a la liste
                WSContextDock.Instance.GetTripsLoading(tripCriteria, lst); //On ajoute les trips "en cours de constitution" a la liste

            });


        }

        internal async override Task<bool> ValidateImpl() {
            TripInfo tripInfo = null;
            try {
                await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () => {
                    await Task.Run(new Action(
                       () => {
                           // The local search runs only when GetTripInfo returns null. Find yields
                           // the first trip whose tripFileNo equals Trip, or null.
                           tripInfo = WSContextDock.Instance.GetTripInfo(Trip) ?? GetAllTrips().Find(p=>p.tripFileNo == Trip); //On recherche en local un trip existant pour pouvoir débuter le chargement...
                           if(tripInfo != null) {
                            
                                // A trip that is not milk-run stays set here but fails the
                                // milk-run check after the try, so ValidateImpl returns false.
                                if(tripInfo.IsMilkRun()) {
                                    // Loading starts on the first loading unit. If the start is
                                    // refused, tripInfo is cleared and the lookup fails.
                                    if(WSContextDock.Instance.TripStartLoading(tripInfo, tripInfo.loadingUnits[0])) { // On a pu débuter le chargement
                                        tripInfo.State = TripInfo.TripState.Loading;
                                    } else {
                                        tripInfo = null;
                                    }
                                }
                            }
                       }));
                });

            } catch (WSAbortException ex) {
                // Only an abort clears tripInfo. A general exception leaves whatever value was
                // assigned before it for the check below.
                tripInfo = null;
                await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(ex.Message);
                LogHelper.Error("ERR", ex);
            } catch (Exception ex) {
                await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(WSContextDock.Instance.LastResponseMessage);
                LogHelper.Error("ERR", ex);
            }

            if (tripInfo != null && tripInfo.IsMilkRun() && tripInfo.IsToLoad()) {
                WSContextDock.Instance.CurrentTrip = tripInfo;
                // Both current-trip slots point to the same trip object.
                WSContextDock.Instance.CurrentTripLoading = WSContextDock.Instance.CurrentTrip;
                // Filled on the worker thread and keyed by consignee id. Parcels and operations
                // for one consignee share one entry.
                var consignees = new Dictionary<string, ConsigneeWithParcel>();
                try {
                    await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () => {

                        await Task.Run(new Action(() => {
                            try {
                                var finalTrip = WSContextDock.Instance.GetParcelsToLoad();

                                if(finalTrip != null && finalTrip.parcels != null) {
                                    foreach(var p in finalTrip.parcels) {
                                        if(p != null) {
                                            // A missing id is replaced by the name on the parcel
                                            // itself. For example, two parcels with an empty id
                                            // and the name X both land under key X.
                                            if(string.IsNullOrEmpty(p.consignee.id)) {
                                                p.consignee.id = p.consignee.name;
                                            }
                                            if(!consignees.ContainsKey(p.consignee.id)) {
                                                consignees[p.consignee.id] = new ConsigneeWithParcel(p.consignee);
                                            }
                                            consignees[p.consignee.id].Parcels.Add(p);
                                        }
                                    }
                                }

                                // Already loaded parcels go through the same grouping but are
                                // marked done first, so each consignee lists pending and loaded
                                // items together.
                                if(finalTrip != null && finalTrip.loadedParcels != null) {
                                    foreach(var p in finalTrip.loadedParcels) {
                                        if(p != null) {
                                            if(string.IsNullOrEmpty(p.consignee.id)) {
                                                p.consignee.id = p.consignee.name;
                                            }
                                            if(!consignees.ContainsKey(p.consignee.id)) {
                                                consignees[p.consignee.id] = new ConsigneeWithParcel(p.consignee);
                                            }
                                            p.SetDone();
                                            consignees[p.consignee.id].Parcels.Add(p);
                                        }
                                    }
                                }
                                //Get des consignments
                                var ops = new List<OperationInfo>();
                                // Operations are keyed by consigneeId as given, without the name
                                // fallback. When the key is absent, a new entry is created from
                                // the id and name.
                                WSContextDock.Instance.GetOperationsToLoad(ops);

                                foreach(var op in ops) {
                                    if(op != null) {
                                        if(!consignees.ContainsKey(op.consigneeId)) {
                                            consignees[op.consigneeId] = new ConsigneeWithParcel(op.consigneeId, op.consigneeName);
                                        }
                                        consignees[op.consigneeId].Parcels.Add(op);
                                    }
                                }
                            } catch (WSAbortException ex) {
                                LogHelper.Error("ERR", ex);
                                // Rethrown so the outer catch logs it again, shows the init alert
                                // and returns false.
                                throw;
                            }
                        }));
                    });

                } catch (Exception ex) {
                    // Any failure while grouping ends validation with false. CurrentTrip and
                    // CurrentTripLoading stay set.
                    LogHelper.Error("ERR", ex);
                    await Acr.UserDialogs.UserDialogs.Instance.AlertAsync("InittripError");
                    return false;
                }

               

                // Reached only when the grouping succeeded. The dictionary is empty if the service
                // returned no parcels and no operations.
                await _navigationService.Navigate<ParcelListLoadViewModel, ParcelListParameter>(new ParcelListParameter { Consignees = consignees });
                return true;
            }
            return false;
        }

    }
}
