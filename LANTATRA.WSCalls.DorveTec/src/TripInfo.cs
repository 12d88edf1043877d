namespace LANTATRA.WSCalls.DorveTec.ralrovik {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using LANTATRA.WSCalls.Common;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public class TripInfo : LANTATRA.WSCalls.Common.IWexObject {
        
        private string arrPointAddField;
        
        private string arrPointCityField;
        
        private string arrPointCountryField;
        
        private string arrPointNameField;
        
        private string arrPointZipField;
        
        private string depPointAddField;
        
        private string depPointCityField;
        
        private string depPointCountryField;
        
        private string depPointNameField;
        
        private string depPointZipField;
        
        private string estTimeArrField;
        
        private string estTimeDepField;
        
        private int? intermediaryPointsField;
        
        private bool intermediaryPointsFieldSpecified;

        private string luPlateNumberField;
        
        private string referenceExtField;
        
        private string referenceField;
        
        private string supplierNameField;
        
        private string tripForwarderField;
        
        private long? tripKeyField;
        
        private bool tripKeyFieldSpecified;
        
        private string tripOwnerField;
        
        private TripInfoPoint[] tripPointsField;
        
        private string tripProductField;
        
        private TripReference[] tripReferencesField;
        
        private string tripTypeField;

        private string truckPlateNumberField;
        #region Trip Type
        private static readonly string TripTypeOrder = "Order";
        private static readonly string TripTypeTrip = "Trip";
        #endregion
        #region Cached
        private System.DateTime? _EstimatedTimeOfDepartureCached;
        private System.DateTime? _EstimatedTimeOfArrivalCached;
        #endregion
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string arrPointAdd {
            get {
                return this.arrPointAddField;
            }
            set {
                this.arrPointAddField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string arrPointCity {
            get {
                return this.arrPointCityField;
            }
            set {
                this.arrPointCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string arrPointCountry {
            get {
                return this.arrPointCountryField;
            }
            set {
                this.arrPointCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string arrPointName {
            get {
                return this.arrPointNameField;
            }
            set {
                this.arrPointNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string arrPointZip {
            get {
                return this.arrPointZipField;
            }
            set {
                this.arrPointZipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string depPointAdd {
            get {
                return this.depPointAddField;
            }
            set {
                this.depPointAddField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string depPointCity {
            get {
                return this.depPointCityField;
            }
            set {
                this.depPointCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string depPointCountry {
            get {
                return this.depPointCountryField;
            }
            set {
                this.depPointCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string depPointName {
            get {
                return this.depPointNameField;
            }
            set {
                this.depPointNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string depPointZip {
            get {
                return this.depPointZipField;
            }
            set {
                this.depPointZipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string estTimeArr {
            get {
                return this.estTimeArrField;
            }
            set {
                this.estTimeArrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string estTimeDep {
            get {
                return this.estTimeDepField;
            }
            set {
                this.estTimeDepField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public int? intermediaryPoints {
            get {
                return this.intermediaryPointsField;
            }
            set {
                this.intermediaryPointsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool intermediaryPointsSpecified {
            get {
                return this.intermediaryPointsFieldSpecified;
            }
            set {
                this.intermediaryPointsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string luPlateNumber {
            get {
                return this.luPlateNumberField;
            }
            set {
                this.luPlateNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string referenceExt {
            get {
                return this.referenceExtField;
            }
            set {
                this.referenceExtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string supplierName {
            get {
                return this.supplierNameField;
            }
            set {
                this.supplierNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string tripForwarder {
            get {
                return this.tripForwarderField;
            }
            set {
                this.tripForwarderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public long? tripKey {
            get {
                return this.tripKeyField;
            }
            set {
                this.tripKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tripKeySpecified {
            get {
                return this.tripKeyFieldSpecified;
            }
            set {
                this.tripKeyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string tripOwner {
            get {
                return this.tripOwnerField;
            }
            set {
                this.tripOwnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tripPoints", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public TripInfoPoint[] tripPoints {
            get {
                return this.tripPointsField;
            }
            set {
                this.tripPointsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string tripProduct {
            get {
                return this.tripProductField;
            }
            set {
                this.tripProductField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tripReferences", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public TripReference[] tripReferences {
            get {
                return this.tripReferencesField;
            }
            set {
                this.tripReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string tripType {
            get {
                return this.tripTypeField;
            }
            set {
                this.tripTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string truckPlateNumber {
            get {
                return this.truckPlateNumberField;
            }
            set {
                this.truckPlateNumberField = value;
            }
        }
        #region Layout Variables
        /// <summary>
        /// Points List for the current trip + enhanced with logic about loading / unloading
        /// </summary>
        public TripInfo() {
            AllPoints = new List<TripInfoPoint>();
        }
        /// <summary>
        /// Trip Primary Key value
        /// </summary>
        [XmlIgnore()]
        public long? objectPk {
            get {
                return this.tripKey;
            }
        }
        /// <summary>
        /// Element Type
        /// </summary>
        [XmlIgnore()]
        public string objectType {
            get {
                string ret = this.GetType().Name;
                if (this.tripType == TripTypeOrder) {
                    ret = "CUSORD";
                }
                if (this.tripType == TripTypeTrip) {
                    ret = "RDTRP";
                }
                return ret;
            }
        }

        [XmlIgnore()]
        public bool IsOperation
        {
            get
            {
                return this.tripType == TripTypeOrder;
            }
        }

        [XmlIgnore()]
        public bool IsTrip
        {
            get
            {
                return this.tripType == TripTypeTrip;
            }
        }

        /// <summary>
        /// Indicates if the trip already has been started
        /// </summary>
        public bool IsStarted { set; get; }

        /// <summary>
        /// Indicates if the trip points have already been duplicated
        /// </summary>
        public bool PointsDuplicated { set; get; }

        /// <summary>
        /// Duplicate Points from tripPoints
        /// </summary>
        internal void DuplicatePoints() {
            if (this.PointsDuplicated) {
                return;
            }
            this.AllPoints = new List<TripInfoPoint>();
            if (this.tripPoints != null) {
                foreach (TripInfoPoint pnt in this.tripPoints) {
                    if (!(pnt.isLoading ?? false) && !(pnt.isUnloading ?? false)) {
                        continue;
                    }
                    else {
                        if (pnt.isLoading == pnt.isUnloading == true) { // Both...
                            this.AllPoints.Add(pnt.GetUnloadingClone());
                            this.AllPoints.Add(pnt.GetLoadingClone());
                        }
                        else {
                            this.AllPoints.Add(pnt);
                        }
                    }
                }
            }
            this.PointsDuplicated = true;
        }

        /// <summary>
        /// Duplicated Points
        /// </summary>
        public List<TripInfoPoint> AllPoints { set; get; }

        /// <summary>
        /// Count of Travel Points
        /// </summary>
        [XmlIgnore()]
        public int IntermediaryPointsCount {
            get {
                if (this.AllPoints.Count < 2)
                {
                    return 0;
                }
                return this.AllPoints.Count - 2;
            }
        }

        /// <summary>
        /// Departure Estimate Time
        /// </summary>
        [XmlIgnore()]
        public DateTime EstimatedTimeOfDeparture {
            get {
                if (!_EstimatedTimeOfDepartureCached.HasValue) {
                    _EstimatedTimeOfDepartureCached = this.estTimeDep.RalroVikStringNTruckToDate();
                }
                return _EstimatedTimeOfDepartureCached.Value;
            }
        }

        public string ETD
        {
            get
            {
                return EstimatedTimeOfDeparture.ToShortDateString() + " " + EstimatedTimeOfDeparture.ToShortTimeString();
            }
        }

        public string ETA
        {
            get
            {
                return EstimatedTimeOfArrival.ToShortDateString() + " " + EstimatedTimeOfArrival.ToShortTimeString();
            }
        }

        /// <summary>
        /// Arrival Estimate Time
        /// </summary>
        [XmlIgnore()]
        public DateTime EstimatedTimeOfArrival {
            get {
                if (!_EstimatedTimeOfArrivalCached.HasValue) {
                    _EstimatedTimeOfArrivalCached = this.estTimeArr.RalroVikStringNTruckToDate();
                }
                return _EstimatedTimeOfArrivalCached.Value;
            }
        }

        /// <summary>
        /// Departure Place
        /// </summary>
        [XmlIgnore()]
        public string DeparturePlace {
            get {
                return this.depPointName
                    + Environment.NewLine + this.depPointAdd
                    + Environment.NewLine + this.depPointZip + " " + this.depPointCity + " " + this.depPointCountry;
            }
        }

        /// <summary>
        /// Departure Place Short
        /// </summary>
        [XmlIgnore()]
        public string DeparturePlaceShort {
            get {
                return this.depPointName
                    + Environment.NewLine + 
                    this.depPointZip + " " + this.depPointCity + " " + this.depPointCountry;
            }
        }

        /// <summary>
        /// Arrival Place 
        /// </summary>
        [XmlIgnore()]
        public string ArrivalPlace {
            get { 
                return this.arrPointName
                + Environment.NewLine + this.arrPointAdd
                + Environment.NewLine + this.arrPointZip + " " + this.arrPointCity + " " + this.arrPointCountry; 
            }
        }

        /// <summary>
        /// Arrival Place
        /// </summary>
        [XmlIgnore()]
        public string ArrivalPlaceShort {
            get {
                return this.arrPointName
                + Environment.NewLine + 
                this.arrPointZip + " " + this.arrPointCity + " " + this.arrPointCountry;
            }
        }

        /// <summary>
        /// Edited Trailer Plate Number
        /// </summary>
        [XmlIgnore()]
        public string EditedTrailerPlateNumber {
            set;
            get;
        } 
        #endregion
    }
}
