// Stand-in for the remote driver-trip (OBC) service (/PDAWBS/WSProxyOBC): sessions, master data, the
// missions of a trip and the trip, point, operation and parcel events, kept and applied to the missions.
using System.Collections.Generic;
using System.Linq;
using LANTATRA.WSCalls.OBC.ralrovik;

namespace Server
{
    public class ObcService : SoapService
    {
        public ObcService(ServerState state) : base(state)
        {
            On("getSession", (WsTmsWSSessionListRequest r) => GetSession<WsTmsWSSessionListResponse, ObjectRefNamed>(r.userId, r.password, "TMS", Named));
            On("getObcMasterData", GetObcMasterData);
            On("getOBCTripMissions", GetOBCTripMissions);
            On("registerOBCTripEvent", (WsTmsWSOBCTripEventRequest r) =>
                Register(r, r.tripEventInfo, new WsTmsWSOBCTripEventResponse(), State.obc.tripEventCodes, m => true));
            On("registerOBCPointEvent", (WsTmsWSOBCPointEventRequest r) =>
                Register(r, r.pointEventInfo, new WsTmsWSOBCPointEventResponse(), State.obc.tripEventCodes, m => Point(m, r.pointEventInfo.pointKey) != null));
            On("registerObcOperationEvent", RegisterOperationEvent);
            On("registerObcParcelEvent", RegisterParcelEvent);
            On("endObcTrip", EndObcTrip);
        }

        static ObjectRefNamed Named(LANTATRA.WSCalls.Dock.ralrovik.ObjectRefNamed o) => new ObjectRefNamed { id = o.id, key = o.key, name = o.name };

        /// <summary>The caller by its session, or by the user and password of loginData</summary>
        User Caller(WsTmsWSSessionRequest r, WsTmsWSResponse rep) => Caller(rep, "TMS", r.sessionId, r.loginData?.userId, r.loginData?.userPassword);

        WsTmsWSObcMasterDataResponse GetObcMasterData(WsTmsWSSessionRequest r)
        {
            var rep = new WsTmsWSObcMasterDataResponse();
            if (Caller(r, rep) != null)
                rep.masterDataObcInfo = new MasterDataObcInfo
                {
                    tripEventCodes = State.obc.tripEventCodes,
                    parcelEventCodes = State.obc.parcelEventCodes,
                    operationEventCodes = State.obc.operationEventCodes,
                    damageCodes = State.damageCodes.Select(Named).ToArray(),
                };
            return rep;
        }

        /// <summary>The missions of a trip number (all the site's open ones without a number); an ended trip is no longer given</summary>
        WsTmsWSGetOBCTripMissionsResponse GetOBCTripMissions(WsTmsWSGetOBCTripMissionsRequest r)
        {
            var rep = new WsTmsWSGetOBCTripMissionsResponse();
            if (Caller(r, rep) == null)
                return rep;
            var site = r.loginData?.organisationUnitId;
            rep.tripMissions = State.obc.missions
                .Where(m => !m.ended && (site == null || m.site == site) && (r.tripFileNo == null || m.mission.tripFileNo == r.tripFileNo))
                .Select(m => m.mission).ToArray();
            return rep;
        }

        #region Events

        static TripPoint Point(ObcMission m, long? pointKey) => m.mission.tripPoints.FirstOrDefault(p => pointKey != null && p.pointKey == pointKey);

        static IEnumerable<Operation> Operations(ObcMission m) => m.mission.tripPoints.SelectMany(p => p.pointOperations ?? new Operation[0]);

        /// <summary>
        /// Keeps an event of an open trip when its event code is known and check accepts the keys it names
        /// </summary>
        T Register<T>(WsTmsWSSessionRequest r, TripEventInfo e, T rep, EventRef[] codes, System.Func<ObcMission, bool> check, long? tripKey = null)
            where T : WsTmsWSResponse
        {
            if (Caller(r, rep) == null)
                return rep;
            var mission = State.obc.missions.FirstOrDefault(m => m.mission.tripFileKey == (tripKey ?? e?.tripKey));
            if (mission == null)
                return Ko(rep, "TMS_UNKNOWN_TRIP", "Tournée inconnue");
            if (mission.ended)
                return Ko(rep, "TMS_TRIP_ENDED", "La tournée " + mission.mission.tripFileNo + " est terminée");
            if (!codes.Any(c => c.key == e.eventKey))
                return Ko(rep, "TMS_UNKNOWN_EVENT", "Code évènement inconnu : " + e.eventKey);
            if (!check(mission))
                return Ko(rep, "TMS_UNKNOWN_KEY", "Point, opération ou colis inconnu sur la tournée " + mission.mission.tripFileNo);
            State.ObcEvents.Add(e);
            return rep;
        }

        WsTmsWSObcOperationEventResponse RegisterOperationEvent(WsTmsWSObcOperationEventRequest r)
        {
            var e = r.operationEventInfo;
            Operation op = null;
            var rep = Register(r, e, new WsTmsWSObcOperationEventResponse(), State.obc.operationEventCodes,
                m => (op = Operations(m).FirstOrDefault(o => o.operationKey == e.operationKey)) != null);
            // un encaissement s'ajoute à ce qui est déjà encaissé
            if (rep.retCode == null)
            {
                Cash(op.operationCodFreight, e.cashedInFreightCOD);
                Cash(op.operationCodGoods, e.cashedInGoodsCOD);
            }
            return rep;
        }

        static void Cash(CodToCash cod, CashedInCOD cashed)
        {
            if (cod != null && cashed?.cashedInAmount != null)
                cod.amountAlreadyCashedIn = (cod.amountAlreadyCashedIn ?? 0) + cashed.cashedInAmount;
        }

        /// <summary>A parcel event names its point and, unless the parcel was added at the stop, a parcel of the trip</summary>
        WsTmsWSObcParcelEventResponse RegisterParcelEvent(WsTmsWSObcParcelEventRequest r)
        {
            var e = r.parcelEventInfo;
            return Register(r, e, new WsTmsWSObcParcelEventResponse(), State.obc.parcelEventCodes, m =>
                Point(m, e.pointKey) != null
                && (e.parcelKey == null || Operations(m).SelectMany(o => o.operationParcels ?? new Parcel[0])
                        .SelectMany(p => new ContainerParcel[] { p }.Concat(p.containerParcels ?? new ContainerParcel[0]))
                        .Any(p => p.parcelKey == e.parcelKey && p.barcodeId == e.barcodeId))
                && (e.damageKey == null || State.damageCodes.Any(d => d.key == e.damageKey)), e?.TripKey);
        }

        WsTmsWSEndObcTripResponse EndObcTrip(WsTmsWSEndObcTripRequest r)
        {
            var e = r.endObcTripEventInfo;
            ObcMission mission = null;
            var rep = Register(r, e, new WsTmsWSEndObcTripResponse(), State.obc.tripEventCodes, m => (mission = m) != null);
            if (rep.retCode == null)
            {
                mission.ended = true;
                mission.realizedKm = e.realizedKm;
            }
            return rep;
        }

        #endregion
    }
}
