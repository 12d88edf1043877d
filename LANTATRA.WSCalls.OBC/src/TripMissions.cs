#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using LANTATRA.Logger;
    using LANTATRA.WSCalls.OBC;
    using LANTATRA.Entity;
    using LANTATRA.Repository.Assistants;
    using LANTATRA.WSCalls;
    using LANTATRA.Repository;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class TripMissions {

        private string driverFullNameField;

        private string plateNoField;

        private string supplierIdField;

        private string tripArrPlatformIdField;

        private System.Nullable<long> tripArrPlatformKeyField;

        private bool tripArrPlatformKeyFieldSpecified;

        private string tripDepPlatformIdField;

        private System.Nullable<long> tripDepPlatformKeyField;

        private bool tripDepPlatformKeyFieldSpecified;

        private System.Nullable<long> tripFileKeyField;

        private bool tripFileKeyFieldSpecified;

        private string tripFileNoField;

        private string tripLineIdField;

        private System.Nullable<long> tripLineKeyField;

        private bool tripLineKeyFieldSpecified;

        private TripPoint[] tripPointsField;

        private string tripProgramIdField;

        private System.Nullable<long> tripProgramKeyField;

        private bool tripProgramKeyFieldSpecified;

        private TripCompletion _tripCompletion;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string driverFullName {
            get {
                return this.driverFullNameField;
            }
            set {
                this.driverFullNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string plateNo {
            get {
                return this.plateNoField;
            }
            set {
                this.plateNoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string supplierId {
            get {
                return this.supplierIdField;
            }
            set {
                this.supplierIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string tripArrPlatformId {
            get {
                return this.tripArrPlatformIdField;
            }
            set {
                this.tripArrPlatformIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public System.Nullable<long> tripArrPlatformKey {
            get {
                return this.tripArrPlatformKeyField;
            }
            set {
                this.tripArrPlatformKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tripArrPlatformKeySpecified {
            get {
                return this.tripArrPlatformKeyFieldSpecified;
            }
            set {
                this.tripArrPlatformKeyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string tripDepPlatformId {
            get {
                return this.tripDepPlatformIdField;
            }
            set {
                this.tripDepPlatformIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public System.Nullable<long> tripDepPlatformKey {
            get {
                return this.tripDepPlatformKeyField;
            }
            set {
                this.tripDepPlatformKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tripDepPlatformKeySpecified {
            get {
                return this.tripDepPlatformKeyFieldSpecified;
            }
            set {
                this.tripDepPlatformKeyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public System.Nullable<long> tripFileKey {
            get {
                return this.tripFileKeyField;
            }
            set {
                this.tripFileKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tripFileKeySpecified {
            get {
                return this.tripFileKeyFieldSpecified;
            }
            set {
                this.tripFileKeyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string tripFileNo {
            get {
                return this.tripFileNoField;
            }
            set {
                this.tripFileNoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string tripLineId {
            get {
                return this.tripLineIdField;
            }
            set {
                this.tripLineIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public System.Nullable<long> tripLineKey {
            get {
                return this.tripLineKeyField;
            }
            set {
                this.tripLineKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tripLineKeySpecified {
            get {
                return this.tripLineKeyFieldSpecified;
            }
            set {
                this.tripLineKeyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tripPoints", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public TripPoint[] tripPoints {
            get {
                return this.tripPointsField;
            }
            set {
                this.tripPointsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string tripProgramId {
            get {
                return this.tripProgramIdField;
            }
            set {
                this.tripProgramIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public System.Nullable<long> tripProgramKey {
            get {
                return this.tripProgramKeyField;
            }
            set {
                this.tripProgramKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tripProgramKeySpecified {
            get {
                return this.tripProgramKeyFieldSpecified;
            }
            set {
                this.tripProgramKeyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TripCompletion", IsNullable = true)]
        public TripCompletion TripCompletion
        {
            get
            {
                return _tripCompletion;
            }
            set
            {
                _tripCompletion = value;
            }
        }

        public bool TripStart(int kmStart = 0)
        {
            _tripCompletion.KmStart = kmStart;          
            WSContextOBC.Instance.CurrentMission.Serialize();
            return true;
        }

        public void SaveConstatDepart(double latitude, double longitude)
        {
            AddTripEvent(WSContextOBC.Instance.MdTripEventCodes.FindByStatusReasonId("TRIP_PT", "DET"), _tripCompletion.KmStart.ToString(), latitude, longitude);
            WSContextOBC.Instance.CurrentMission.Serialize();
        }

        public void SaveMetrageDepart(double latitude, double longitude, string metrage)
        {
            AddTripEvent(WSContextOBC.Instance.MdTripEventCodes.FindByStatusReasonId("PCS_PIC", "TRCK"), metrage, latitude, longitude);
            WSContextOBC.Instance.CurrentMission.Serialize();
        }
        public void SaveConstatFinTournee(int endKm, double latitude, double longitude)
        {
            TripEnd(endKm, latitude, longitude);
        }

        public bool TripEnd(int kmStop, double latitude, double longitude)
        {
            _tripCompletion.KmStop = kmStop;            
            WSContextOBC.Instance.CurrentMission.Serialize();

            var ev = WSContextOBC.Instance.MdTripEventCodes.FindByStatusReasonId("TRIP_PT", "EDE");

            LogHelper.Debug("before AddTripEvent");
            AddTripEvent(ev, _tripCompletion.KmStop.ToString(), latitude, longitude);
            LogHelper.Debug("after AddTripEvent");

            LogHelper.Debug("before EndObcTripEventInfo");
            int km = (_tripCompletion.KmStop ?? 0) - (_tripCompletion.KmStart ?? 0);
            EndObcTripEventInfo e = new EndObcTripEventInfo();
            e.realizedKm = km;
            e.tripKey = this.tripFileKey;
            e.tripKeySpecified = this.tripFileKey.HasValue;
            if (ev != null)
            {
                e.eventKey = ev.key;
                e.eventKeySpecified = ev.key.HasValue;
                e.Event = ev;

            }

            e.geoCoord = new GeoCoord()
            {
                coordX = longitude,
                coordY = latitude,
                coordXSpecified = longitude != 0,
                coordYSpecified = latitude != 0
            };
            _tripCompletion.Add(e);
            LogHelper.Debug("after EndObcTripEventInfo");


            WSContextOBC.Instance.CurrentMission.Serialize();
            return true;
        }

        internal bool AddTripEvent(EventRef eventInfo, string comment, double latitude, double longitude)
        {
            TripEventInfo e = new TripEventInfo();
            e.tripKey = this.tripFileKey;
            e.tripKeySpecified = this.tripFileKey.HasValue;
            if (eventInfo != null)
            {
                e.eventKey = eventInfo.key;
                e.eventKeySpecified = eventInfo.key.HasValue;
                e.Event = eventInfo;
            }
            e.eventComment = comment;
            e.geoCoord = new GeoCoord()
            {
                coordX = longitude,
                coordY = latitude,
                coordXSpecified = longitude != 0,
                coordYSpecified = latitude != 0
            };
            _tripCompletion.Add(e);
            WSContextOBC.Instance.CurrentMission.Serialize();
            return true;
        }

        public IEnumerable<Operation> Receipts()
        {
            for (int i = 0; i < (this.tripPoints?.Length ?? 0); i++)
            {
                if (this.tripPoints[i]?.pointOperations != null)
                {
                    for (int j = 0; j < this.tripPoints[i].pointOperations.Length; j++)
                    {
                        if (this.tripPoints[i].pointOperations[j] != null && this.tripPoints[i].pointOperations[j].HaveReceipt())
                        {
                            yield return this.tripPoints[i].pointOperations[j];

                        }
                    }
                }
            }          
        }

        public Operation FindReceipt(string code)
        {
            foreach (var item in Receipts())
            {
                if ((item.ReciptDone == false) && code.Equals(item.operationWbNo))
                {
                    return item;
                }
            }

            return null;
        }

        public int CountReceipt()
        {
            int result = 0;
            foreach (var item in Receipts())
            {
                result++;
            }
            return result;
          
        }
        /// <summary>
        /// Compte les reçus validés
        /// </summary>
        /// <returns></returns>
        public int CountRead()
        {         
            return (from x in Receipts() where x.IsRead() select x).Count();
        }
        /// <summary>
        /// Compte les reçus non validés
        /// </summary>
        /// <returns></returns>
        public int CountUnRead()
        {
            return (from x in Receipts() where x.IsRead() == false select x).Count();
        }

        public bool IsComplete()
        {
            return NumberToComplete() == 0;
        }

        public int NumberToComplete()
        {
            int result = 0;
            foreach (var item in this.tripPoints ?? new TripPoint[0])
            {
                if (item != null && !item.IsDone && !item.IsRemoved)
                {
                    result++;
                }
            }

            return result;
        }
        internal bool AddOperationCashEvent(Operation op, EventRef eventInfo, string comment, double latitude, double longitude)
        {
            return AddOperationEvent(op, eventInfo, comment, true, latitude, longitude);
        }


        internal bool AddOperationEvent(Operation op, EventRef eventInfo, string comment, double latitude, double longitude)
        {
            return AddOperationEvent(op, eventInfo, comment, false, latitude, longitude);
        }

        internal bool AddOperationEvent(Operation op, EventRef eventInfo, string comment, bool cash, double latitude, double longitude)
        {
            OperationEventInfo e = new OperationEventInfo();
            e.tripKey = this.tripFileKey;
            e.tripKeySpecified = this.tripFileKey.HasValue;
            if (eventInfo != null)
            {
                e.eventKey = eventInfo.key;
                e.eventKeySpecified = eventInfo.key.HasValue;
                e.Event = eventInfo;
            }
            e.eventComment = comment;
            if (cash)
            {
                if (op.operationCodFreight != null)
                {
                    e.cashedInFreightCOD = new CashedInCOD()
                    {
                        cashedInAmount = op.operationCodFreight.AmountDue(),
                        cashedInAmountSpecified = true,
                        cashedInMode = "CH"
                    };
                }
                if (op.operationCodGoods != null)
                {
                    e.cashedInGoodsCOD = new CashedInCOD()
                    {
                        cashedInAmount = op.operationCodGoods.AmountDue(),
                        cashedInAmountSpecified = true,
                        cashedInMode = "CH"
                    };
                }
            }
            e.operationKey = op.operationKey;
            e.operationKeySpecified = op.operationKey.HasValue;

            bool result = _tripCompletion.Add(e);
            WSContextOBC.Instance.CurrentMission.Serialize();
            return result;
        }

        internal bool AddTripParcelEvent(TripPoint point, iParcel parcel, ObjectRefNamed damage, EventRef eventInfo, string comment, double latitude, double longitude)
        {
            TripParcelEventInfo e = new TripParcelEventInfo();
            e.pointKey = point.pointKey;
            e.pointKeySpecified = point.pointKey.HasValue;

            if (eventInfo != null)
            {
                e.eventKey = eventInfo.key;
                e.eventKeySpecified = eventInfo.key.HasValue;
                e.Event = eventInfo;
            }
            e.eventComment = comment;
            e.tpaKey = parcel.OperationTpaKey;
            e.tpaKeySpecified = parcel.OperationTpaKey.HasValue;
            e.barcodeId = parcel.barcodeId;
            if (damage != null)
            {
                e.damageKey = damage.key;
                e.damageKeySpecified = damage.key.HasValue;
            }
            e.parcelKey = parcel.parcelKey;
            e.parcelKeySpecified = parcel.parcelKey.HasValue;
            e.TripKey = (long)this.tripFileKey;

            e.DateScan = point.IdentificationSiteDate;
            e.DateScan = GetScanDate(point, parcel);
            e.geoCoord = new GeoCoord()
            {
                coordX = longitude,
                coordY = latitude,
                coordXSpecified = longitude != 0,
                coordYSpecified = latitude != 0
            };
            bool result = _tripCompletion.Add(e);
            WSContextOBC.Instance.CurrentMission.Serialize();
            return result;
        }

        /// <summary>
        /// Retourne la nouvelle date si Parcel concerné par l'horaire de passage
        /// sinon retourne la date du point scanné
        /// </summary>
        /// <param name="point"></param>
        /// <param name="parcel"></param>
        /// <returns></returns>
        private DateTime GetScanDate(TripPoint point, iParcel parcel)
        {
            DateTime scanDate = point.IdentificationSiteDate;
            if (AssistantParcelConfig.HasConfigHoraire(parcel.OperationXaccountId, parcel.sprId) == true)
            {
                scanDate = System.DateTime.Now;
            }
            return scanDate;
        }

        internal bool AddPointEvent(TripPoint point, EventRef eventInfo, string comment, double latitude, double longitude)
        {
            PointEventInfo e = new PointEventInfo();
            e.tripKey = this.tripFileKey;
            e.tripKeySpecified = this.tripFileKey.HasValue;
            if (eventInfo != null)
            {
                e.eventKey = eventInfo.key;
                e.eventKeySpecified = eventInfo.key.HasValue;
                e.Event = eventInfo;
            }
            e.eventComment = comment;
            e.pointKey = point.pointKey;
            e.pointKeySpecified = point.pointKey.HasValue;

            e.geoCoord = new GeoCoord()
            {
                coordX = longitude,
                coordY = latitude,
                coordXSpecified = longitude != 0,
                coordYSpecified = latitude != 0
            };

            bool result = _tripCompletion.Add(e);
            WSContextOBC.Instance.CurrentMission.Serialize();
            return result;


        }

        internal bool AddPointEvent(TripCompletion.RegistrationType eventType, TripPoint point, EventRef eventInfo, string comment, double latitude, double longitude)
        {
            PointEventInfo e = new PointEventInfo();
            e.tripKey = this.tripFileKey;
            e.tripKeySpecified = this.tripFileKey.HasValue;
            if (eventInfo != null)
            {
                e.eventKey = eventInfo.key;
                e.eventKeySpecified = eventInfo.key.HasValue;
                e.Event = eventInfo;
            }
            e.eventComment = comment;
            e.pointKey = point.pointKey;
            e.pointKeySpecified = point.pointKey.HasValue;

            e.geoCoord = new GeoCoord()
            {
                coordX = longitude,
                coordY = latitude,
                coordXSpecified = longitude != 0,
                coordYSpecified = latitude != 0
            };

            bool result = _tripCompletion.Add(e, eventType);
            
            WSContextOBC.Instance.CurrentMission.Serialize();
            
            return result;


        }

        private Dictionary<string, iParcel> _tripParcels;

        /// <summary>
        /// Recherche d'un parcel par le barcode ou le numero de parcel
        /// </summary>
        /// <param name="cod"></param>
        /// <returns></returns>
        public iParcel FindParcel(string cod)
        {
            iParcel result;

            _tripParcels.TryGetValue(cod, out result);

            return result;
        }

        internal void ComputeTPA()
        {
            _tripParcels = new Dictionary<string, iParcel>();

            try
            {
                if (this.tripPoints == null)
                    return;


                foreach (var point in this.tripPoints)
                {

                    if (point == null || point.pointOperations == null)
                        continue;

                    point.ComputeDic();

                    Dictionary<string, long?> dicTpa = new Dictionary<string, long?>();

                    if (point.tradeParties != null)
                    {
                        foreach (var tpa in point.tradeParties)
                        {
                            if (tpa == null || string.IsNullOrEmpty(tpa.tpaId) || dicTpa.ContainsKey(tpa.tpaId))
                                continue;

                            dicTpa.Add(tpa.tpaId, tpa.tpaKey);
                        }
                    }

                    foreach (var op in point.pointOperations)
                    {

                        if (op == null || op.operationParcels == null) continue;

                        foreach (var par in op.operationParcels)
                        {
                            if (par == null) continue;

                            par.OperationXaccountId = op.xaccountId;

                            if (!string.IsNullOrEmpty(par.barcodeId) && !_tripParcels.ContainsKey(par.barcodeId))
                                _tripParcels.Add(par.barcodeId, par);

                            if (!string.IsNullOrEmpty(par.parcelNo) && !_tripParcels.ContainsKey(par.parcelNo))
                                _tripParcels.Add(par.parcelNo, par);

                            if (!string.IsNullOrEmpty(par.containerSerialNo) && !_tripParcels.ContainsKey(par.containerSerialNo))
                                _tripParcels.Add(par.containerSerialNo, par);

                            if (!string.IsNullOrEmpty(op.tpaId) && dicTpa.ContainsKey(op.tpaId))
                                par.OperationTpaKey = dicTpa[op.tpaId];

                            if (par.containerParcels != null)
                            {
                                foreach (var cp in par.containerParcels)
                                {
                                    if (cp == null) continue;

                                    cp.OperationXaccountId = op.xaccountId;

                                    if (!string.IsNullOrEmpty(cp.barcodeId) && !_tripParcels.ContainsKey(cp.barcodeId))
                                        _tripParcels.Add(cp.barcodeId, cp);

                                    if (!string.IsNullOrEmpty(cp.parcelNo) && !_tripParcels.ContainsKey(cp.parcelNo))
                                        _tripParcels.Add(cp.parcelNo, cp);

                                    if (!string.IsNullOrEmpty(op.tpaId) && dicTpa.ContainsKey(op.tpaId))
                                        cp.OperationTpaKey = dicTpa[op.tpaId];
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("ERR", e, "WSContext.Instance.ComputeTPA");
            }
        }
        public string LogInfoTrip()
        {
            StringBuilder sb = new StringBuilder();

            if (this.tripPoints == null)
                return "tripPoints is null";

            sb.AppendFormat ("tripFileNo : {0}\r\n", tripFileNo);

             foreach (var point in this.tripPoints)
             {

                 if (point == null || point.pointOperations == null)
                     continue;

                 sb.AppendFormat("TripPoint : {0}\r\n", point.pointName);

                 foreach (var op in point.pointOperations)
                 {
                    if (op == null)
                        continue;
                    sb.AppendFormat("pointOperations : {0} - count {1}\r\n", op.operationType, op.GetParcels().Count);
                 }
             }


             return sb.ToString();
        }
        public string GetTotalParcel()
        {
            int totalPik = 0;
            int totalDc = 0;

            if (this.tripPoints == null)
                return "";


            foreach (var point in this.tripPoints)
            {
                if (point == null || point.pointOperations == null)
                    continue;

                
                    totalPik = totalPik + point._pikParcels.Count;
                    totalDc = totalDc + point._dcParcels.Count;
               
            }


            //format de ligne txt avec total = somme de totalPik + TotalDc
            return string.Format("Parcels;{2};{3};{4};{5};{0};{1}", WSContextOBC.Instance.CurrentUserId, (WSContextOBC.Instance.CurrentMission != null && WSContextOBC.Instance.CurrentMission.CurrentTrip != null) ? WSContextOBC.Instance.CurrentMission.CurrentTrip.tripLineId : "?", this.tripFileNo, totalPik + totalDc, totalPik,totalDc);
        }
    }
}

#pragma warning restore 1591
