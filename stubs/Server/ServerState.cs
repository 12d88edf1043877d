// Stand-in for the remote services the app calls: the state of the stand-in server, read from its data
// file (ServerData.json) and changed by the requests it answers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using LANTATRA.WSCalls.GetBuConf.Wrapping;
using Dock = LANTATRA.WSCalls.Dock.ralrovik;
using DorveTec = LANTATRA.WSCalls.DorveTec.ralrovik;
using Obc = LANTATRA.WSCalls.OBC.ralrovik;

namespace Server
{
    public class User
    {
        public string id { get; set; }
        public string password { get; set; }
        public string fullName { get; set; }
        public string language { get; set; }
        public string[] sites { get; set; }
        public string[] permissions { get; set; }
    }

    /// <summary>A dock trip: its site and state (ToLoad, Loading, ToCheckOut, Departed, ToUnLoad, UnLoading, Unloaded).</summary>
    public class DockTrip
    {
        public string site { get; set; }
        public string state { get; set; }
        /// <summary>Estimated times, in hours from now when the file is loaded</summary>
        public double etaHours { get; set; }
        public double etdHours { get; set; }
        public Dock.TripInfo trip { get; set; }
        [JsonIgnore] public DateTime Eta { get; set; }
        [JsonIgnore] public DateTime Etd { get; set; }

        public long? LuKey => trip.loadingUnits?.FirstOrDefault()?.key;
    }

    /// <summary>A parcel on a trip; done means loaded or unloaded, as the trip is a loading or an unloading one.</summary>
    public class DockParcel
    {
        public string trip { get; set; }
        public string secondBarcode { get; set; }
        public bool done { get; set; }
        public bool unexpected { get; set; }
        public List<string> damages { get; set; } = new List<string>();
        public Dock.ParcelInfo parcel { get; set; }
    }

    /// <summary>An operation by quantity: huQty of its info is the expected count, doneQty what was declared.</summary>
    public class DockOperation
    {
        public string trip { get; set; }
        public int doneQty { get; set; }
        public Dock.OperationInfo operation { get; set; }
    }

    public class DockData
    {
        public Dock.ObjectRefNamed[] delayCodes { get; set; }
        public List<DockTrip> trips { get; set; }
        public List<DockParcel> parcels { get; set; }
        public List<DockOperation> operations { get; set; }
    }

    public class ObcMission
    {
        public string site { get; set; }
        public bool ended { get; set; }
        public int? realizedKm { get; set; }
        public Obc.TripMissions mission { get; set; }
    }

    public class ObcData
    {
        public Obc.EventRef[] tripEventCodes { get; set; }
        public Obc.EventRef[] parcelEventCodes { get; set; }
        public Obc.EventRef[] operationEventCodes { get; set; }
        public List<ObcMission> missions { get; set; }
    }

    /// <summary>A call the tracking API kept: StartOBC, TrackingOBC or EventTracking, the id in the path and the query.</summary>
    public record Tracked(string Kind, string Id, Dictionary<string, string> Values);

    public class ServerState
    {
        public string appKey { get; set; }
        public List<User> users { get; set; }
        public Dock.OrgUnitRef[] sites { get; set; }
        public Dock.ObjectRefNamed[] damageCodes { get; set; }
        public DockData dock { get; set; }
        public ObcData obc { get; set; }
        /// <summary>Event reasons of the NTruck service</summary>
        public DorveTec.ReasonInfo[] ntruckReasons { get; set; }
        /// <summary>Device configurations by BU of the MDM service</summary>
        public ArrayOfBuConfig buConfigs { get; set; }
        public SyncData sync { get; set; }

        // ce que les requêtes ont apporté
        [JsonIgnore] public List<Obc.TripEventInfo> ObcEvents { get; } = new List<Obc.TripEventInfo>();
        [JsonIgnore] public List<Tracked> Tracking { get; } = new List<Tracked>();
        /// <summary>NTruck events by trip number</summary>
        [JsonIgnore] public Dictionary<string, List<DorveTec.wsDorveTecRegisterEventRequest>> NTruckEvents { get; } =
            new Dictionary<string, List<DorveTec.wsDorveTecRegisterEventRequest>>();

        readonly Dictionary<string, (string user, DateTime until)> _sessions = new Dictionary<string, (string, DateTime)>();

        public const string DockDateFormat = "yyyy/MM/dd/HH:mm:ss:zzz";

        public static ServerState Load(string file)
        {
            var state = JsonSerializer.Deserialize<ServerState>(File.ReadAllText(file));
            var now = DateTime.Now;
            foreach (var t in state.dock.trips)
            {
                t.Eta = now.AddHours(t.etaHours);
                t.Etd = now.AddHours(t.etdHours);
                t.trip.estimatedTimeOfArrival = t.Eta.ToString(DockDateFormat, CultureInfo.InvariantCulture);
                t.trip.estimatedTimeOfDeparture = t.Etd.ToString(DockDateFormat, CultureInfo.InvariantCulture);
            }
            return state;
        }

        public User CheckPassword(string userId, string password) =>
            users.FirstOrDefault(u => u.id == userId && u.password == password);

        // les services appellent ce qui suit sous lock (state)

        /// <summary>A session lasts one hour from its last use</summary>
        public string OpenSession(User user)
        {
            var id = Guid.NewGuid().ToString("N");
            _sessions[id] = (user.id, DateTime.Now.AddHours(1));
            return id;
        }

        public User SessionUser(string sessionId)
        {
            if (sessionId == null || !_sessions.TryGetValue(sessionId, out var s) || s.until < DateTime.Now)
                return null;
            _sessions[sessionId] = (s.user, DateTime.Now.AddHours(1));
            return users.First(u => u.id == s.user);
        }

        public void EndSession(string sessionId) => _sessions.Remove(sessionId ?? "");
    }
}
