// Stand-in for the remote dock scanning service (/PDAWBS/WSProxy): sessions, master data, trips to load
// and unload, parcel scans with their counters, operations by quantity, damages, end of loading and
// check-out, all answered from the stand-in server's state.
using System;
using System.Collections.Generic;
using System.Linq;
using LANTATRA.WSCalls.Dock.ralrovik;

namespace Server
{
    public class DockService : SoapService
    {
        readonly Dictionary<long, DockParcel> _waitingSecondBarcode = new Dictionary<long, DockParcel>();
        long _nextParseKey = 1;

        public DockService(ServerState state) : base(state)
        {
            On("getSession", (WsTwsWSSessionListRequest r) => GetSession<WsTwsWSSessionListResponse, OrgUnitRef>(r.userId, r.password, "TWS", s => s));
            On("endSession", EndSession);
            On("getMasterData", GetMasterData);
            On("getUserPerformers", GetUserPerformers);
            // une liste de chargement se date par le départ, une de déchargement par l'arrivée
            On("getTripsToLoad", (WsTwsWSTripsListRequest r) => Trips(r, "ToLoad", t => t.Etd));
            On("getTripsLoading", (WsTwsWSTripsListRequest r) => Trips(r, "Loading", t => t.Etd));
            On("getTripsToUnload", (WsTwsWSTripsListRequest r) => Trips(r, "ToUnLoad", t => t.Eta));
            On("getTripsUnloading", (WsTwsWSTripsListRequest r) => Trips(r, "UnLoading", t => t.Eta));
            On("getTripInfo", GetTripInfo);
            On("tripStartLoading", (WsTwsWSTripStartLoadingRequest r) =>
            {
                var rep = new WsTwsWSTripStartLoadingResponse();
                rep.loadingUnitKey = Start(r, r.startLoadInfo?.tripKey, rep, "Loading", "ToLoad");
                return rep;
            });
            On("tripStartUnloading", (WsTwsWSTripStartUnloadingRequest r) =>
            {
                var rep = new WsTwsWSTripStartUnloadingResponse();
                rep.loadingUnitKey = Start(r, r.startUnloadInfo?.tripKey, rep, "UnLoading", "ToUnLoad");
                return rep;
            });
            On("getParcelsToLoad", GetParcelsToLoad);
            On("getParcelsToUnload", GetParcelsToUnload);
            On("getOperationsToLoad", (WsTwsWSGetOperationsToLoadRequest r) => Operations(r, new WsTwsWSGetOperationsToLoadResponse()));
            On("getOperationsToUnload", (WsTwsWSGetOperationsToUnloadRequest r) => Operations(r, new WsTwsWSGetOperationsToUnloadResponse()));
            On("getTripLoadingCounters", GetTripLoadingCounters);
            On("getTripUnloadingCounters", GetTripUnloadingCounters);
            On("parcelLoad", ParcelLoad);
            On("parcelUnload", ParcelUnload);
            On("operationLoad", (WsTwsWSOperationLoadRequest r) => OperationQty(r, new WsTwsWSOperationLoadResponse(), "Loading"));
            On("operationUnload", (WsTwsWSOperationUnloadRequest r) => OperationQty(r, new WsTwsWSOperationUnloadResponse(), "UnLoading"));
            On("parcelRegisterEvent", ParcelRegisterEvent);
            On("tripEndLoading", TripEndLoading);
            On("tripEndUnloading", TripEndUnloading);
            On("tripCheckOut", TripCheckOut);
        }

        #region Session

        WsTwsWSResponse EndSession(WsTwsWSEndSessionRequest r)
        {
            State.EndSession(r.sessionId);
            return new WsTwsWSResponse();
        }

        /// <summary>The caller by its session, or by the user and password of loginData, on the site of loginData</summary>
        User Caller(WsTwsWSSessionRequest r, WsTwsWSResponse rep, out string site) =>
            Caller(rep, "TWS", r.sessionId, r.loginData?.userId, r.loginData?.userPassword, site = r.loginData?.organisationUnitId);

        WsTwsWSMasterDataResponse GetMasterData(WsTwsWSSessionRequest r)
        {
            var rep = new WsTwsWSMasterDataResponse();
            if (Caller(r, rep, out _) == null)
                return rep;
            rep.damageCodes = State.damageCodes;
            rep.delayCodes = State.dock.delayCodes;
            return rep;
        }

        WsTwsWSUserPerformersResponse GetUserPerformers(WsTwsWSUserPerformersRequest r)
        {
            var rep = new WsTwsWSUserPerformersResponse();
            var user = State.SessionUser(r.sessionId);
            if (user == null || user.id != r.userId)
                return Ko(rep, "TWS_SESSION", "Session expirée : reconnectez-vous");
            rep.performers = user.permissions;
            return rep;
        }

        #endregion

        #region Trips

        DockTrip Trip(long? key) => State.dock.trips.FirstOrDefault(t => key != null && t.trip.tripFileKey == key);

        /// <summary>The trip of a request, when the caller may act on it and it is in one of the states</summary>
        DockTrip Trip(WsTwsWSSessionRequest r, long? key, WsTwsWSResponse rep, params string[] states)
        {
            if (Caller(r, rep, out var site) == null)
                return null;
            var trip = Trip(key);
            if (trip == null || (site != null && trip.site != site))
                Ko(rep, "TWS_UNKNOWN_TRIP", "Voyage inconnu");
            else if (states.Length > 0 && !states.Contains(trip.state))
                Ko(rep, "TWS_TRIP_STATE", "Le voyage " + trip.trip.tripFileNo + " est à l'état " + trip.state);
            else
                return trip;
            return null;
        }

        WsTwsWSTripsListResponse Trips(WsTwsWSTripsListRequest r, string state, Func<DockTrip, DateTime> when)
        {
            var rep = new WsTwsWSTripsListResponse();
            if (Caller(r, rep, out var site) == null)
                return rep;
            var c = r.criteria ?? new TripListCriteria();
            rep.trips = State.dock.trips
                .Where(t => t.state == state && (site == null || t.site == site) && (c.tripType == null || t.trip.tripType == c.tripType))
                .Where(t => when(t) >= DateTime.Now.AddDays(-(c.limitDaysBefore ?? 1)) && when(t) <= DateTime.Now.AddDays(c.limitDaysAfter ?? 1))
                .Select(t => t.trip).ToArray();
            return rep;
        }

        WsTwsWSGetTripInfoResponse GetTripInfo(WsTwsWSGetTripInfoRequest r)
        {
            var rep = new WsTwsWSGetTripInfoResponse();
            if (Caller(r, rep, out var site) != null)
                rep.tripInfo = State.dock.trips.FirstOrDefault(t => t.trip.tripFileNo == r.tripFileNo && (site == null || t.site == site))?.trip;
            return rep;
        }

        /// <summary>Starts (or resumes) loading or unloading; gives the loading unit's key</summary>
        long Start(WsTwsWSSessionRequest r, long? tripKey, WsTwsWSResponse rep, string to, string from)
        {
            var trip = Trip(r, tripKey, rep, from, to);
            if (trip == null)
                return 0;
            trip.state = to;
            return trip.LuKey ?? 0;
        }

        WsTwsWSTripEndLoadingResponse TripEndLoading(WsTwsWSTripEndLoadingRequest r)
        {
            var rep = new WsTwsWSTripEndLoadingResponse();
            var trip = Trip(r, r.endLoadingInfo?.tripKey, rep, "Loading");
            if (trip != null)
            {
                trip.state = "ToCheckOut";
                rep.loadingUnitKey = trip.LuKey ?? 0;
            }
            return rep;
        }

        WsTwsWSTripCheckOutResponse TripCheckOut(WsTwsWSTripCheckOutRequest r)
        {
            var rep = new WsTwsWSTripCheckOutResponse();
            var trip = Trip(r, r.checkOutInfo?.tripKey, rep, "ToCheckOut");
            if (trip != null)
                trip.state = "Departed";
            return rep;
        }

        WsTwsWSTripEndUnloadingResponse TripEndUnloading(WsTwsWSTripEndUnloadingRequest r)
        {
            var rep = new WsTwsWSTripEndUnloadingResponse();
            var trip = Trip(r, r.endUnloadingInfo?.tripKey, rep, "UnLoading");
            if (trip != null)
            {
                trip.state = "Unloaded";
                rep.loadingUnitKey = trip.LuKey ?? 0;
            }
            return rep;
        }

        #endregion

        #region Parcels

        IEnumerable<DockParcel> Parcels(DockTrip trip) => State.dock.parcels.Where(p => p.trip == trip.trip.tripFileNo);

        WsTwsWSGetParcelsToLoadResponse GetParcelsToLoad(WsTwsWSTripLoadingUnitRequest r)
        {
            var rep = new WsTwsWSGetParcelsToLoadResponse();
            var trip = Trip(r, r.tripLuInfo?.tripKey, rep);
            if (trip != null)
            {
                var done = Parcels(trip).Where(p => p.done).Select(p => p.parcel).ToArray();
                rep.parcelsToLoad = new TripLuParcelsLoadInfo
                {
                    loadingUnitKey = trip.LuKey,
                    parcels = Parcels(trip).Where(p => !p.done).Select(p => p.parcel).ToArray(),
                    loadedParcels = done,
                    nbParcelsLoaded = done.Length,
                };
            }
            return rep;
        }

        WsTwsWSGetParcelsToUnloadResponse GetParcelsToUnload(WsTwsWSTripLoadingUnitRequest r)
        {
            var rep = new WsTwsWSGetParcelsToUnloadResponse();
            var trip = Trip(r, r.tripLuInfo?.tripKey, rep);
            if (trip != null)
            {
                var done = Parcels(trip).Where(p => p.done).Select(p => p.parcel).ToArray();
                rep.parcelsToUnload = new[] { new TripLuParcelsUnloadInfo
                {
                    loadingUnitKey = trip.LuKey,
                    parcels = Parcels(trip).Where(p => !p.done).Select(p => p.parcel).ToArray(),
                    unloadedParcels = done,
                    nbParcelsUnloaded = done.Length,
                } };
            }
            return rep;
        }

        TripLuCounters Counters(DockTrip trip, bool loading)
        {
            var parcels = Parcels(trip).ToList();
            int done = parcels.Count(p => p.done);
            return new TripLuCounters
            {
                loadingUnitKey = trip.LuKey,
                nbRemainingParcels = parcels.Count - done,
                nbUnexpectedParcels = parcels.Count(p => p.unexpected),
                nbLoadedParcels = loading ? done : null,
                nbUnloadedParcels = loading ? null : done,
            };
        }

        WsTwsWSTripLoadCountersResponse GetTripLoadingCounters(WsTwsWSTripLoadingUnitRequest r)
        {
            var rep = new WsTwsWSTripLoadCountersResponse();
            var trip = Trip(r, r.tripLuInfo?.tripKey, rep);
            if (trip != null)
            {
                var c = Counters(trip, true);
                rep.loadCounters = new TripLoadCounters
                {
                    nbRemainingParcels = c.nbRemainingParcels,
                    nextPlatformId = trip.trip.nextPlatform?.id,
                    plateNo = trip.trip.plateNo,
                    loadingUnits = new[] { new TripLuLoadCounters { loadingUnitKey = c.loadingUnitKey, nbLoadedParcels = c.nbLoadedParcels, nbUnexpectedParcels = c.nbUnexpectedParcels } },
                };
            }
            return rep;
        }

        WsTwsWSTripUnloadCountersResponse GetTripUnloadingCounters(WsTwsWSTripLoadingUnitRequest r)
        {
            var rep = new WsTwsWSTripUnloadCountersResponse();
            var trip = Trip(r, r.tripLuInfo?.tripKey, rep);
            if (trip != null)
            {
                var c = Counters(trip, false);
                rep.unloadCounters = new TripUnloadCounters
                {
                    loadingUnits = new[] { new TripLuUnloadCounters
                    {
                        loadingUnitKey = c.loadingUnitKey,
                        nbRemainingParcels = c.nbRemainingParcels,
                        nbUnexpectedParcels = c.nbUnexpectedParcels,
                        nbUnloadedParcels = c.nbUnloadedParcels,
                    } },
                };
            }
            return rep;
        }

        WsTwsWSParcelLoadResponse ParcelLoad(WsTwsWSParcelLoadRequest r)
        {
            var rep = new WsTwsWSParcelLoadResponse();
            (rep.parcelInfo, rep.loadCounters, rep.barcodeParseKey) = Scan(r, r.parcelLoadInfo, rep, "Loading");
            return rep;
        }

        WsTwsWSParcelUnloadResponse ParcelUnload(WsTwsWSParcelUnloadRequest r)
        {
            var rep = new WsTwsWSParcelUnloadResponse();
            (rep.parcelInfo, rep.unloadCounters, rep.barcodeParseKey) = Scan(r, r.parcelUnloadInfo, rep, "UnLoading");
            return rep;
        }

        /// <summary>A scan on a trip being loaded or unloaded: the parcel and the counters, or the parse key of a label still to read</summary>
        (ParcelInfo[], TripLuCounters, long) Scan(WsTwsWSSessionRequest r, ParcelLoadInfo info, WsTwsWSResponse rep, string state)
        {
            long parseKey = 0;
            var trip = Trip(r, info?.tripKey, rep, state);
            var parcel = trip == null ? null : Scanned(trip, info, rep, ref parseKey);
            return parcel == null ? (null, null, parseKey) : (new[] { parcel.parcel }, Counters(trip, state == "Loading"), 0);
        }

        /// <summary>
        /// A parcel of another trip comes as unexpected, a parcel with a second label asks for it (REQ_ANOTHER
        /// with a parse key), a second scan is refused (RC13)
        /// </summary>
        DockParcel Scanned(DockTrip trip, ParcelLoadInfo info, WsTwsWSResponse rep, ref long parseKey)
        {
            DockParcel parcel;
            if (info.barcodeParseKey != null && _waitingSecondBarcode.TryGetValue(info.barcodeParseKey.Value, out parcel))
            {
                if (parcel.secondBarcode != info.barcode)
                {
                    parseKey = info.barcodeParseKey.Value;
                    return Refuse(rep, "TWS_REQ_ANOTHER_CAB", "Lisez le second code barre du colis " + parcel.parcel.barcode);
                }
                _waitingSecondBarcode.Remove(info.barcodeParseKey.Value);
            }
            else
            {
                parcel = State.dock.parcels.FirstOrDefault(p => p.parcel.barcode == info.barcode || (info.parcelKey != null && p.parcel.parcelKey == info.parcelKey));
                if (parcel == null)
                    return Refuse(rep, "TWS_UNKNOWN_PARCEL", "Colis inconnu : " + info.barcode);
                if (parcel.done && parcel.trip == trip.trip.tripFileNo)
                    return Refuse(rep, "TWS.RC13", "Colis " + info.barcode + " déjà lu");
                if (parcel.secondBarcode != null)
                {
                    parseKey = _nextParseKey++;
                    _waitingSecondBarcode[parseKey] = parcel;
                    return Refuse(rep, "TWS_REQ_ANOTHER_CAB", "Lisez le second code barre du colis " + info.barcode);
                }
            }
            if (parcel.trip != trip.trip.tripFileNo)
            {
                parcel.trip = trip.trip.tripFileNo;
                parcel.unexpected = true;
            }
            parcel.done = true;
            return parcel;
        }

        static DockParcel Refuse(WsTwsWSResponse rep, string code, string text)
        {
            Ko(rep, code, text);
            return null;
        }

        WsTwsWSParcelEventResponse ParcelRegisterEvent(WsTwsWSParcelEventRequest r)
        {
            var rep = new WsTwsWSParcelEventResponse();
            var trip = Trip(r, r.tripLuInfo?.tripKey, rep);
            if (trip == null)
                return rep;
            var parcel = Parcels(trip).FirstOrDefault(p => p.parcel.barcode == r.barcode);
            var damages = (r.damages ?? new ObjectRefNamed[0]).Select(d => State.damageCodes.FirstOrDefault(c => c.id == d?.id || (d?.key != null && c.key == d.key))).ToList();
            if (parcel == null)
                return Ko(rep, "TWS_UNKNOWN_PARCEL", "Colis inconnu : " + r.barcode);
            if (damages.Count == 0 || damages.Contains(null))
                return Ko(rep, "TWS_UNKNOWN_DAMAGE", "Code dommage inconnu");
            parcel.damages.AddRange(damages.Select(d => d.id));
            return rep;
        }

        #endregion

        #region Operations by quantity

        T Operations<T>(WsTwsWSGetOperationsToLoadRequest r, T rep) where T : WsTwsWSGetOperationsToLoadResponse
        {
            var trip = Trip(r, r.tripLuInfo?.tripKey, rep);
            if (trip != null)
                rep.operations = State.dock.operations.Where(o => o.trip == trip.trip.tripFileNo).Select(o => o.operation).ToArray();
            return rep;
        }

        T OperationQty<T>(WsTwsWSOperationLoadRequest r, T rep, string state) where T : WsTwsWSResponse
        {
            var trip = Trip(r, r.tripLuInfo?.tripKey, rep, state);
            if (trip == null)
                return rep;
            var op = State.dock.operations.FirstOrDefault(o => o.trip == trip.trip.tripFileNo && o.operation.operationKey == r.operationKey);
            if (op == null)
                return Ko(rep, "TWS_UNKNOWN_OPERATION", "Opération inconnue");
            if (r.huQty == null || r.huQty < 0 || r.huQty > op.operation.huQty)
                return Ko(rep, "TWS_QTY", "Quantité invalide : " + r.huQty + " pour " + op.operation.huQty + " attendus");
            op.doneQty = r.huQty.Value;
            return rep;
        }

        #endregion
    }
}
