/*
 * Finds a trip to unload from its trip number, marks milk-run trips as unloading on the server,
 * groups the trip's parcels and operations by consignee and opens the unloading parcel list.
 * InitializeImpl sets the trip icon and toolbar title. GetAllTrips builds the candidate list from
 * two dock queries, and ValidateImpl falls back on that list when the server lookup by number
 * finds nothing. ValidateImpl runs its web-service calls on a background task inside the dialog
 * helper. It stores the chosen trip as CurrentTrip and CurrentTripUnloading on the shared
 * WSContextDock singleton before calling GetParcelsToUnload and GetOperationsToUnLoad, neither of
 * which takes a trip argument. It returns true only on the path that navigates to the parcel list.
 */
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.Model;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.Dock.ralrovik;
using MvvmCross;
using MvvmCross.Navigation;
using System.Collections.Generic;

using System.Threading.Tasks;
using LANTATRA.WSCalls.DorveTec;
using LANTATRA.Logger;
using Acr.UserDialogs;
using System;

namespace LANTATRA.Mobile.Core.ViewModels
{
    /// <summary>
    /// Récupération d'un voyage pour le déchargement selon le numéro de voyage
    /// </summary>
    public class GetTripUnloadViewModel : BaseGetTripViewModel<GetTripUnloadParameter, TripInfo>
    {
        public GetTripUnloadViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper)
            : base(navigationService, drawableHelper)
        {
            
        }

        protected override void InitializeImpl()
        {
            TripType = "@drawable/dechargement_rose";
            // The translated text, or "UNLOADING" by default, is upper-cased with the invariant
            // culture, so the title does not change with the device language rules.
            ToolbarVM.Title1 = TraductionHelper.TranslateOrDefault("MSG_DECHARGEMENT", "UNLOADING").ToUpperInvariant();
        }

        protected override List<TripInfo> GetAllTrips()
        {
            // Both queries append into the same list, so the result holds the trips waiting to be
            // unloaded followed by the trips already being unloaded.
            return GetGenericTrips<TripInfo>((lst) =>
                {
                    WSContextDock.Instance.GetTripsToUnload(tripCriteria, lst);
                    WSContextDock.Instance.GetTripsUnloading(tripCriteria, lst);
                });
        }

        internal override async Task<bool> ValidateImpl()
        {
            // t is assigned inside the background lambda and read after it completes. cannotUnload
            // tells "server refused to start unloading" apart from "trip not found", and only the
            // first case shows the server message.
            TripInfo t = null;
            bool cannotUnload = false;
            try
            {
                // récupération du vrai voyage depuis WEXAN
                await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
                    {
                        await Task.Run(() =>
                            {
                                // If the server lookup by number returns null, the combined list
                                // is searched by tripFileNo. Find returns null when nothing
                                // matches, so t stays null and the method returns false.
                                t = WSContextDock.Instance.GetTripInfo(Trip);
                                if (t == null)
                                {
                                    var lst = GetAllTrips();
                                    t = lst.Find(p => p.tripFileNo == Trip);
                                }
                                // For milk runs the start-unloading call is made with the first
                                // loading unit only. On success the local state is set to
                                // UnLoading.
                                if (t != null && t.IsMilkRun())
                                {
                                    // initialiser le TripJourney sur tous les milk run
                                    if (WSContextDock.Instance.TripStartUnloading(t, t.loadingUnits[0]))
                                    {
                                        t.State = TripInfo.TripState.UnLoading;
                                    }
                                    else
                                    {
                                        // Clearing t skips the navigation below, and cannotUnload
                                        // makes the server's last response message appear.
                                        t = null;
                                        cannotUnload = true;
                                    }
                                }
                            });
                    });
            }
            catch (WSAbortException ex)
            {
                // Only WSAbortException is caught here; other exceptions leave ValidateImpl. With
                // t cleared, the method returns false after the alert.
                t = null;
                await UserDialogs.Instance.AlertAsync(WSContextDock.Instance.LastResponseMessage);
                LogHelper.Error("ERR", ex);
            }

            // The alert is shown here, after the dialog helper has finished, rather than from the
            // background task.
            if (cannotUnload)
            {
                await UserDialogs.Instance.AlertAsync(WSContextDock.Instance.LastResponseMessage);
            }
            // navigation vers la liste des réceptionnaire à parcourir
            if (t != null)
            {
                // Must be set before the parcel and operation calls below, which take no trip
                // argument.
                WSContextDock.Instance.CurrentTrip = t;
                WSContextDock.Instance.CurrentTripUnloading = WSContextDock.Instance.CurrentTrip;

                // Keyed by consignee id, so pending parcels, unloaded parcels and operations for
                // the same consignee end up in one entry. It is filled on the background task and
                // read only after that task has been awaited.
                var consignees = new Dictionary<string, ConsigneeWithParcel>();
                try
                {
                    await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () =>
                        await Task.Run(() =>
                        {
                            try
                            {
                                var parcelsToUnload = WSContextDock.Instance.GetParcelsToUnload();
                                if (parcelsToUnload != null)
                                {
                                    foreach (var luParcelsInfo in parcelsToUnload)
                                    {
                                        if (luParcelsInfo != null && luParcelsInfo.parcels != null)
                                        {
                                            foreach (var parcel in luParcelsInfo.parcels)
                                            {
                                                if (parcel != null)
                                                {
                                                    // An empty id is replaced by the name, and this
                                                    // changes the parcel's own consignee. For example,
                                                    // id "" with name "X" gets key "X", so id-less
                                                    // consignees with the same name merge into one
                                                    // entry.
                                                    if (string.IsNullOrEmpty(parcel.consignee.id)) { parcel.consignee.id = parcel.consignee.name; }

                                                    // The first parcel seen for a key creates the entry
                                                    // from its consignee, and later parcels for that key
                                                    // are only appended.
                                                    if (!consignees.ContainsKey(parcel.consignee.id))
                                                    {
                                                        consignees[parcel.consignee.id] = new ConsigneeWithParcel(parcel.consignee);
                                                    }
                                                    consignees[parcel.consignee.id].Parcels.Add(parcel);
                                                }
                                            }
                                        }
                                        if (luParcelsInfo != null && luParcelsInfo.unloadedParcels != null)
                                        {
                                            foreach (var parcel in luParcelsInfo.unloadedParcels)
                                            {
                                                if (parcel != null)
                                                {
                                                    // Already unloaded parcels are marked done and added
                                                    // to the same lists, so each consignee's list mixes
                                                    // pending and done parcels.
                                                    parcel.SetDone();
                                                    if (string.IsNullOrEmpty(parcel.consignee.id)) { parcel.consignee.id = parcel.consignee.name; }

                                                    if (!consignees.ContainsKey(parcel.consignee.id))
                                                    {
                                                        consignees[parcel.consignee.id] = new ConsigneeWithParcel(parcel.consignee);
                                                    }
                                                    consignees[parcel.consignee.id].Parcels.Add(parcel);
                                                }
                                            }
                                        }
                                    }
                                }
                                // Operations go into the same Parcels collection under
                                // consigneeId. They get no name fallback for an empty id, unlike
                                // parcels.
                                var operations = new List<OperationInfo>();
                                WSContextDock.Instance.GetOperationsToUnLoad(operations);
                                foreach (var op in operations)
                                {
                                    if (op != null)
                                    {
                                        if (!consignees.ContainsKey(op.consigneeId))
                                        {
                                            consignees[op.consigneeId] = new ConsigneeWithParcel(op.consigneeId, op.consigneeName);
                                        }
                                        consignees[op.consigneeId].Parcels.Add(op);
                                    }
                                }
                            }
                            catch (WSAbortException ex)
                            {
                                LogHelper.Error("ERR", ex);
                                // Rethrowing lets the outer catch show the alert and return false.
                                throw;
                            }
                        }));
                    
                }
                catch (Exception ex)
                {
                    LogHelper.Error("ERR", ex);
                    // Any failure returns false without navigating, while CurrentTrip and
                    // CurrentTripUnloading stay set to t.
                    await UserDialogs.Instance.AlertAsync("InittripError");
                    return false;
                }
                // The consignee map is handed to the parcel list, and true is returned once
                // navigation has been awaited.
                await _navigationService.Navigate<ParcelListUnloadViewModel, ParcelListParameter>(new ParcelListParameter() { Consignees = consignees });

                return true; //Si voyage trouvé = true
            }
            else
            {
                return false;
            }
        }
    }
}
