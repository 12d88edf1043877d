// Stand-in for the remote NTruck service (/PDAWBS/WSProxyDorveTec): the event reasons, and the dock events
// registered on a trip (metres at departure, one per photo), kept per trip in the stand-in server's state.
using System.Collections.Generic;
using System.Linq;
using LANTATRA.WSCalls.DorveTec.ralrovik;

namespace Server
{
    public class NTruckService : SoapService
    {
        public NTruckService(ServerState state) : base(state)
        {
            On("getEventList", (wsDorveTecGetEventListRequest r) => new wsDorveTecGetEventListResponse { reasons = State.ntruckReasons });
            On("registerEvent", RegisterEvent);
        }

        /// <summary>The event names a trip of the server by its number, and by its key when it gives one</summary>
        wsDorveTecRegisterEventResponse RegisterEvent(wsDorveTecRegisterEventRequest r)
        {
            var rep = new wsDorveTecRegisterEventResponse();
            var trip = State.obc.missions.Select(m => m.mission)
                .FirstOrDefault(t => t.tripFileNo == r.tripFileNo && (r.tripFileKey == null || t.tripFileKey == r.tripFileKey));
            if (trip == null)
            {
                rep.retCode = new WsReturnCode { ok = false, retcode = "KO", messages = new[] { new WsMsgLog { code = "TMS_UNKNOWN_TRIP", level = "ERROR", text = "Voyage inconnu : " + r.tripFileNo } } };
                return rep;
            }
            if (!State.NTruckEvents.TryGetValue(trip.tripFileNo, out var events))
                State.NTruckEvents[trip.tripFileNo] = events = new List<wsDorveTecRegisterEventRequest>();
            events.Add(r);
            return rep;
        }
    }
}
