/*
 * Records the events of one on-board trip: trip, operation, parcel and point events are kept in
 * memory for XML serialization, and each is pushed to up to three outputs chosen by switches on
 * the WSContextOBC singleton. Each Add overload first appends the event to its list (except the
 * trip-end overload, which keeps nothing), then may dump it to a timestamped XML file, then may
 * call the matching web service, then may insert a database row through InsertEvent. The web call
 * comes before the insert so that the row can record whether and when the call succeeded. MyExt
 * supplies the null-to-database conversions used to build that row, and lookups over lists of
 * event references.
 */
namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LANTATRA.Protocol;
    
    
    /// <summary>
    /// Holds one trip's event log. IdTournee, tripFileNo and CurrentEventDbIdx are copied into
    /// every database row, so they must be set before the first Add that reaches the database.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tms.data.webservices.wexvs.ralrovik.com/xsd")]
    public class TripCompletion {
        /// <summary>
        /// Next EVENT_ORDER value, raised by one on each InsertEvent call.
        /// </summary>
        private int _currentEventDbIdx;
        private System.Guid _idTournee;
        private string _tripFileNo;
        private System.Nullable<int> _kmStart;
        private System.Nullable<int> _kmStop;
        /// <summary>
        /// Public and not marked XmlIgnore, so the counter is serialized with the events and
        /// carries on from its saved value after a reload.
        /// </summary>
        public int CurrentEventDbIdx {
            get { return _currentEventDbIdx; }
            set { _currentEventDbIdx = value; }
        }

        /// <summary>
        /// The four array properties are XmlSerializer views over the private lists. The getter
        /// returns a fresh copy, so changing the returned array leaves the trip unchanged. The
        /// setter replaces the whole list, and a null array leaves it empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TripEventInfo", IsNullable = true)]
        public TripEventInfo[] TripEventInfo {
            get { return _tripEventInfo.ToArray(); }
            set {
                _tripEventInfo.Clear();
                if (value != null)
                {
                    _tripEventInfo.AddRange(value);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OperationEventInfo", IsNullable = true)]
        public OperationEventInfo[] OperationEventInfo {
            get { return _operationEventInfo.ToArray(); }
            set {
                _operationEventInfo.Clear();
                if (value != null)
                {
                    _operationEventInfo.AddRange(value);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TripParcelEventInfo", IsNullable = true)]
        public TripParcelEventInfo[] TripParcelEventInfo {
            get { return _tripParcelEventInfo.ToArray(); }
            set {
                _tripParcelEventInfo.Clear();
                if (value != null)
                {
                    _tripParcelEventInfo.AddRange(value);
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PointEventInfo", IsNullable = true)]
        public PointEventInfo[] PointEventInfo {
            get { return _pointEventInfo.ToArray(); }
            set {
                _pointEventInfo.Clear();
                if (value != null)
                { _pointEventInfo.AddRange(value); }
            }
        }


        /// <summary>
        /// Written into ID_TOURNEE of every event row.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public System.Guid IdTournee {
            get {return _idTournee;}
            set {_idTournee = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string tripFileNo{
            get {return _tripFileNo;}
            set {_tripFileNo = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> KmStart
        {
            get {return _kmStart;}
            set {_kmStart = value;}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> KmStop
        {
            get {return _kmStop;}
            set {_kmStop = value;}
        }

        /// <summary>
        /// Initialized at declaration so each list exists before XmlSerializer calls the array
        /// setters during deserialization.
        /// </summary>
        private List<TripEventInfo> _tripEventInfo = new List<TripEventInfo>();
        private List<OperationEventInfo> _operationEventInfo = new List<OperationEventInfo>();
        private List<TripParcelEventInfo> _tripParcelEventInfo = new List<TripParcelEventInfo>();
        private List<PointEventInfo> _pointEventInfo = new List<PointEventInfo>();

        /// <summary>
        /// Sends the end-of-trip event. Unlike the other overloads it is not kept in any list, so
        /// it is not part of a serialized TripCompletion.
        /// </summary>
        internal bool Add(EndObcTripEventInfo ti)
        {
            DateTime?  wsCalledDate = null;
            if (WSContextOBC.Instance.doXML)
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(EndObcTripEventInfo));
                // The file goes to the process's current directory, and the tick count in the name
                // keeps successive dumps apart.
                using (System.IO.TextWriter writer = new System.IO.StreamWriter(string.Format("EndObcTripEventInfo{0}.xml", DateTime.Now.Ticks)))
                {
                    serializer.Serialize(writer, ti);
                }
            }
            if (WSContextOBC.Instance.doWS)
            {
                // A call that throws is logged and swallowed, and a call that returns false is
                // ignored. In both cases wsCalledDate stays null and the row is stored with
                // WS_CALLED 0.
                try
                {
                    if (WSContextOBC.Instance.EndOBCTrip(ti)) wsCalledDate = DateTime.Now;
                }
                catch (Exception ex)
                {
                    LANTATRA.Logger.LogHelper.Error("ERR", ex, "WSContext.Instance.RegisterOBCTripEvent");
                }
            }
            
            // doDB is checked independently of doWS, so with web calls switched off every row is
            // stored with WS_CALLED 0 and a null call date.
            if (WSContextOBC.Instance.doDB)
            {
                var t = RegistrationType.EndOBCTrip;

                var tripKey = ti.tripKey;
                var envent = ti.Event;
                // The realized kilometres travel in the comment column, because the row has no
                // dedicated field for them.
                var eventComment = ti.realizedKm.ToString();
                long? parcelKey = null;
                long? damageKey = null;
                long? tpaKey = null;
                long? pointKey = null;
                long? operationKey = null;
                double? Amount_Freight = null;
                double? Amount_Goods = null;

                DateTime? eventDate = null;
                // geoCoord itself must not be null. A missing coordinate becomes 0.0, which
                // InsertEvent then stores as null.
                var latitude = ti.geoCoord.coordY ?? 0.0;
                var longitude = ti.geoCoord.coordX ?? 0.0;
                // tripKey must have a value, because Nullable.Value throws
                // InvalidOperationException when it is null. A null eventDate makes the row's time
                // the moment of insertion.
                InsertEvent(t, tripKey!.Value
                    , envent, eventComment
                    , null, parcelKey, damageKey, tpaKey, pointKey, operationKey
                    , Amount_Freight, null, Amount_Goods, null
                    , eventDate, wsCalledDate
                    , longitude, latitude);
            }

            // Returns true whatever the outcome of the web call or the insert.
            return true;
        }

        /// <summary>
        /// Registers a general trip event. The event is listed before any output runs, so it stays
        /// in the trip even if the web call fails.
        /// </summary>
        internal bool Add(TripEventInfo ti) {
            _tripEventInfo.Add(ti);
            DateTime?  wsCalledDate = null;
            if (WSContextOBC.Instance.doXML)
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(TripEventInfo));
                using (System.IO.TextWriter writer = new System.IO.StreamWriter(string.Format("TripEventInfo{0}.xml", DateTime.Now.Ticks)))
                {
                    serializer.Serialize(writer, ti);
                }
            }
            if (WSContextOBC.Instance.doWS)
            {
                try
                {
                    if (WSContextOBC.Instance.RegisterOBCTripEvent(ti)) wsCalledDate = DateTime.Now;
                }
                catch (Exception ex)
                {
                    LANTATRA.Logger.LogHelper.Error("ERR", ex, "WSContext.Instance.RegisterOBCTripEvent");
                }
            }
            
            if (WSContextOBC.Instance.doDB)
            {
                var t = RegistrationType.TripEvent;
                var tripKey = ti.tripKey;
                var envent = ti.Event;
                var eventComment = ti.eventComment;
                long? parcelKey = null;
                long? damageKey = null;
                long? tpaKey = null;
                long? pointKey = null;
                long? operationKey = null;
                double? Amount_Freight = null;
                double? Amount_Goods = null;

                DateTime? eventDate = null;
                var latitude = ti.geoCoord.coordY ?? 0.0;
                var longitude = ti.geoCoord.coordX ?? 0.0;
                InsertEvent(t, tripKey!.Value
                    , envent, eventComment
                    , null, parcelKey, damageKey, tpaKey, pointKey, operationKey
                    , Amount_Freight, null, Amount_Goods, null
                    , eventDate, wsCalledDate
                    , longitude, latitude);
            }

            return true;
        }

        /// <summary>
        /// Registers an operation event with its cash-on-delivery collections. Either the freight
        /// part or the goods part may be absent, which gives a null amount and mode for that part.
        /// </summary>
        internal bool Add(OperationEventInfo opi) {
            _operationEventInfo.Add(opi);
            DateTime?  wsCalledDate = null;
            if (WSContextOBC.Instance.doXML)
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(OperationEventInfo));
                using (System.IO.TextWriter writer = new System.IO.StreamWriter(string.Format("OperationEventInfo{0}.xml", DateTime.Now.Ticks)))
                {
                    serializer.Serialize(writer, opi);
                }
            }
            if (WSContextOBC.Instance.doWS) {
                try{
                if (WSContextOBC.Instance.RegisterOBCTripOperationEvent(opi)) wsCalledDate = DateTime.Now;
                }
                catch (Exception ex)
                {
                    LANTATRA.Logger.LogHelper.Error("ERR", ex, "WSContext.Instance.RegisterOBCTripOperationEvent");
                }
            }
            if (WSContextOBC.Instance.doDB)
            {
                var t = RegistrationType.TripOperationEvent;

                var tripKey = opi.tripKey;
                var envent = opi.Event;
                var eventComment = opi.eventComment;
                long? parcelKey = null;
                long? damageKey = null;
                long? tpaKey = null;
                long? pointKey = null;
                var operationKey = opi.operationKey;
                double? Amount_Freight = opi.cashedInFreightCOD?.cashedInAmount;
                string? Mode_Freight = opi.cashedInFreightCOD?.cashedInMode;
                double? Amount_Goods = opi.cashedInGoodsCOD?.cashedInAmount;
                string? Mode_Goods = opi.cashedInGoodsCOD?.cashedInMode;

                DateTime? eventDate = null;
                // Operation events carry no position, so both coordinates are 0.0 and the row gets
                // null latitude and longitude.
                var latitude = 0.0;
                var longitude = 0.0;
                InsertEvent(t, tripKey!.Value
                    , envent, eventComment
                    , null, parcelKey, damageKey, tpaKey, pointKey, operationKey
                    , Amount_Freight, Mode_Freight, Amount_Goods, Mode_Goods
                    , eventDate, wsCalledDate
                    , longitude, latitude);
            }

            return true;
        }

        /// <summary>
        /// Registers a parcel scan event. This overload fills the barcode and the parcel, damage,
        /// tpa and point keys, and passes TripKey without unwrapping it.
        /// </summary>
        internal bool Add(TripParcelEventInfo tpi) {
            _tripParcelEventInfo.Add(tpi);
            DateTime?  wsCalledDate = null;
            if (WSContextOBC.Instance.doXML)
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(TripParcelEventInfo));
                using (System.IO.TextWriter writer = new System.IO.StreamWriter(string.Format("TripParcelEventInfo{0}.xml", DateTime.Now.Ticks)))
                {
                    serializer.Serialize(writer, tpi);
                }
            }
            if (WSContextOBC.Instance.doWS) {
                try{
                if (WSContextOBC.Instance.RegisterOBCTripParcelEvent(tpi)) wsCalledDate = DateTime.Now;
                }
                catch (Exception ex)
                {
                    LANTATRA.Logger.LogHelper.Error("ERR", ex, "WSContext.Instance.RegisterOBCTripParcelEvent");
                }
            }
            if (WSContextOBC.Instance.doDB)
            {
                var t = RegistrationType.TripParcelEvent;

                var tripKey = tpi.TripKey;
                var envent = tpi.Event;
                var eventComment = tpi.eventComment;
                var barcode = tpi.barcodeId;
                var parcelKey = tpi.parcelKey;
                var damageKey = tpi.damageKey;
                var tpaKey = tpi.tpaKey;
                var pointKey = tpi.pointKey;
                long? operationKey = null;
                double? Amount_Freight = null;
                double? Amount_Goods = null;

                // The scan time becomes the event date, so the row is stamped with when the parcel
                // was read rather than when it was inserted. A null DateScan falls back to the
                // insertion time.
                var eventDate = tpi.DateScan;
                var latitude = tpi.geoCoord.coordY ?? 0.0;
                var longitude = tpi.geoCoord.coordX ?? 0.0;
                InsertEvent(t, tripKey
                    , envent, eventComment
                    , barcode, parcelKey, damageKey, tpaKey, pointKey, operationKey
                    , Amount_Freight, null, Amount_Goods, null
                    , eventDate, wsCalledDate
                    , longitude, latitude);
            }

            return true;
        }

        /// <summary>
        /// Point events default to the TripPointEvent registration type.
        /// </summary>
        internal bool Add(PointEventInfo pi)
        {
            return Add(pi, RegistrationType.TripPointEvent);
        }
        
        /// <summary>
        /// Lets a caller store a point event under another RegistrationType, such as one of the
        /// geo-point types. The web call is the same whatever type is given; only EVENT_TYPE in the
        /// row changes.
        /// </summary>
        internal bool Add(PointEventInfo pi, RegistrationType eventType) {
            _pointEventInfo.Add(pi);
            if (WSContextOBC.Instance.doXML)
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(PointEventInfo));
                using (System.IO.TextWriter writer = new System.IO.StreamWriter(string.Format("PointEventInfo{0}.xml", DateTime.Now.Ticks)))
                {
                    serializer.Serialize(writer, pi);
                }
            }
            DateTime?  wsCalledDate = null;
            if (WSContextOBC.Instance.doWS)
            {
                try
                {
                    if (WSContextOBC.Instance.RegisterOBCTripPointEvent(pi)) wsCalledDate = DateTime.Now;
                }
                catch (Exception ex)
                {
                    LANTATRA.Logger.LogHelper.Error("ERR", ex, "WSContext.Instance.RegisterOBCTripPointEvent");
                }
            }
            if (WSContextOBC.Instance.doDB)
            {
                var t = eventType;

                var tripKey = pi.tripKey;
                var envent = pi.Event;
                var eventComment = pi.eventComment;
                long? parcelKey = null;
                long? damageKey = null;
                long? tpaKey = null;
                var pointKey = pi.pointKey;
                long? operationKey = null;
                double? Amount_Freight = null;
                double? Amount_Goods = null;

                DateTime? eventDate = null;
                var latitude = pi.geoCoord.coordY ?? 0.0;
                var longitude = pi.geoCoord.coordX ?? 0.0;
                InsertEvent(t, tripKey!.Value
                    , envent, eventComment
                    , null, parcelKey, damageKey, tpaKey, pointKey, operationKey
                    , Amount_Freight, null, Amount_Goods, null
                    , eventDate, wsCalledDate
                    , longitude, latitude);
            }

            return true;
        }


        /// <summary>
        /// Builds one event row from the trip state, the current user, site and device of
        /// WSContextOBC, and the given values. It hands the row to the OBC event assistant and
        /// returns that call's result. Each row gets a new Guid as its identity.
        /// </summary>
        internal bool InsertEvent(RegistrationType type, long tripKey, EventRef envent
            , string? eventComment, string? barcode
            , long? parcelKey, long? damageKey, long? tpaKey, long? pointKey, long? operationKey, double? Amount_Freight, string? Mode_Freight, double? Amount_Goods, string? Mode_Goods
            , DateTime? eventDate, DateTime? wsCalledDate
            , double longitude, double latitude)
        {
            // Empty strings become null through ToDB, and comments longer than 256 characters are
            // cut to 256. A coordinate of exactly 0.0 is stored as null, and a null event date is
            // replaced by the current local time before conversion to UTC. EVENT_ORDER takes the
            // counter and then raises it: a counter at 5 gives this row 5 and leaves 6 for the
            // next, even if the insert then fails. WS_CALLED is 1 only when a call date was
            // passed.
            PDA_OBCEVENT? evend = new PDA_OBCEVENT
            {
                ID_EVENT = Guid.NewGuid(),
                ID_TOURNEE = IdTournee,
                TRIPFILENO = tripFileNo,
                USR_LOGIN = WSContextOBC.Instance.CurrentUserId,
                USR_PASS= WSContextOBC.Instance.CurrentUserPassword,
                ORGANISATIONUNITID = WSContextOBC.Instance.CurrentSite.id,

                EVENT_TYPE = (int) type,

                TRIP_KEY = tripKey,
                EVENT_KEY = envent.key,
                EVENT_COMMENT = eventComment?.ToDBLimit(256),
                EVENT_REASONID = envent.reasonId.ToDB(),
                EVENT_STATUSID = envent.statusId.ToDB(),
                BARCODE_ID = barcode.ToDB(),
                PARCEL_KEY = parcelKey,
                DAMAGE_KEY = damageKey,
                TPA_KEY = tpaKey,
                POINT_KEY = pointKey,
                OPERATION_KEY = operationKey,
                CASHEDINAMOUNT_FREIGHT = Amount_Freight,
                CASHEDINMODE_FREIGHT = Mode_Freight.ToDB(),
                CASHEDINAMOUNT_GOODS =  Amount_Goods,
                CASHEDINMODE_GOODS = Mode_Goods.ToDB(),
                EVENT_LATITUDE = latitude==0.0 ? (double?) null : latitude,
                EVENT_LONGITUDE = longitude==0.0 ? (double?) null : longitude,
                EVENT_UTCDATE = (eventDate==null ? DateTime.Now : (DateTime)eventDate).ToUniversalTime(),
                EVENT_ORDER = CurrentEventDbIdx++,
                WS_CALLED = wsCalledDate==null ? 0 : 1,
                WS_CALLED_DATE = wsCalledDate,
                DVC_ID = WSContextOBC.Instance.HarmonieDeviceId,
                ETAT_SYNC = 130
            };
            return new Repository.Assistants.AssistantOBCEvent().AddEvent(evend);
        }
        
        /// <summary>
        /// Stored as its integer value in EVENT_TYPE, counting from TripEvent at 0 to
        /// CreateGeoPoint at 7. Inserting or reordering members changes the codes of every row
        /// written afterwards.
        /// </summary>
        public enum RegistrationType {

            TripEvent,

            TripPointEvent,

            TripOperationEvent,

            TripParcelEvent,

            EndOBCTrip,

            DeviatingPosition,

            UpdateGeoPoint,

            CreateGeoPoint
        }
    }

    /// <summary>
    /// Extension helpers that map empty values to database nulls and look up event references by
    /// status and reason.
    /// </summary>
    public static class MyExt
    {
        /// <summary>
        /// Returns the boxed value of a nullable struct, or DBNull.Value when it has none.
        /// </summary>
        public static object ToDB<T>(this T? to) where T : struct
        {
            if (to == null)
            {
                return DBNull.Value;
            }
            return to.Value;
        }

        /// <summary>
        /// A DateTime? argument picks this overload over the generic one, so dates are also
        /// converted to UTC. A value with Kind Unspecified is treated as local by ToUniversalTime.
        /// </summary>
        public static object ToDB(this DateTime? to)
        {
            if (to == null)
            {
                return DBNull.Value;
            }
            return to.Value.ToUniversalTime();
        }

        /// <summary>
        /// Same null-or-empty rule as the string ToDB, but returns DBNull.Value instead of null.
        /// </summary>
        public static object ToDBOld(this string? to)
        {
            return (to == null || string.IsNullOrEmpty(to)) ? DBNull.Value : (object) to;
        }
        
        /// <summary>
        /// Null and empty both map to null, so no empty string reaches a row through this path.
        /// </summary>
        public static string? ToDB(this string? to)
        {
            return (to == null || string.IsNullOrEmpty(to)) ? null : to;
        }

        /// <summary>
        /// Returns at most limit characters: "abcdef" with limit 4 gives "abcd". Null or empty
        /// input gives null.
        /// </summary>
        public static string? ToDBLimit(this string? to, int limit)
        {
            if (to == null || string.IsNullOrEmpty(to))
            {
                return null;
            }

            var r = to;
            if (to.Length > limit)
            {
                r = to[..limit];
            }

            return r;
        }
    

        /// <summary>
        /// Matches with the culture-sensitive CompareTo. statusid must not be null, while an entry
        /// whose statusId is null never matches.
        /// </summary>
        public static List<EventRef> FindAllByStatusId(this List<EventRef> resp, String statusid)
        {
            return resp.FindAll(delegate(EventRef p)
            {
                return statusid.CompareTo(p.statusId) == 0;
            });
        }

        /// <summary>
        /// Never returns null. Entries are matched with ordinal Equals, and when none has this
        /// status it returns a new EventRef that sets only that status and an empty reason. The new
        /// reference is not added to the list.
        /// </summary>
        public static EventRef FindByStatusId(this List<EventRef> resp, String statusid)
        {
            EventRef? f = null;
            f = resp.Find(delegate(EventRef p)
            {
                return statusid.Equals(p.statusId);
            });
            if (f == null)
            {
                f = new EventRef
                {
                    statusId = statusid
                    , reasonId = string.Empty
                };
            }

            return f;
        }

        /// <summary>
        /// Both status and reason must match, compared culture-sensitively. The fallback sets only
        /// the requested status and reason and is not added to the list.
        /// </summary>
        public static EventRef FindByStatusReasonId(this List<EventRef> resp, String statusid, String reasonid)
        {
            EventRef? f = null;
            f = resp.Find(delegate(EventRef p)
            {
                return (reasonid.CompareTo(p.reasonId) == 0 && statusid.CompareTo(p.statusId) == 0);
            });
            if (f == null)
            {
                f = new EventRef
                {
                    reasonId = reasonid
                    , statusId = statusid
                };
            }

            return f;
        }

    }
}
