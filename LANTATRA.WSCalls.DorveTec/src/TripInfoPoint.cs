namespace LANTATRA.WSCalls.DorveTec.ralrovik {
    using System.Xml.Serialization;
    using System;
    using LANTATRA.WSCalls.Common;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public class TripInfoPoint : LANTATRA.WSCalls.Common.IWexObject
    {

        private string departureDateField;

        private bool? isAdrField;

        private bool isAdrFieldSpecified;

        private bool? isLoadingField;

        private bool isLoadingFieldSpecified;

        private bool? isUnloadingField;

        private bool isUnloadingFieldSpecified;

        private int? loadingHuQtyField;

        private bool loadingHuQtyFieldSpecified;

        private string loadingHuTypeField;

        private double? loadingLmField;

        private bool loadingLmFieldSpecified;

        private double? loadingVolField;

        private bool loadingVolFieldSpecified;

        private double? loadingWgtField;

        private bool loadingWgtFieldSpecified;

        private string pointAddField;

        private string pointCityField;

        private string pointCountryField;

        private string pointInstructionField;

        private long? pointKeyField;

        private bool pointKeyFieldSpecified;

        private string pointMasterTpaField;

        private string pointNameField;

        private string pointZipField;

        private string presentationDateField;

        private int? unloadingHuQtyField;

        private bool unloadingHuQtyFieldSpecified;

        private string unloadingHuTypeField;

        private double? unloadingLmField;

        private bool unloadingLmFieldSpecified;

        private double? unloadingVolField;

        private bool unloadingVolFieldSpecified;

        private double? unloadingWgtField;

        private bool unloadingWgtFieldSpecified;
        #region Cached
        private DateTime? _EstimatedTimeOfDepartureCached;
        private DateTime? _EstimatedTimeOfPresentationCached;
        private bool? _isPlatform;
        #endregion
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string departureDate {
            get {
                return this.departureDateField;
            }
            set {
                this.departureDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public bool? isAdr {
            get {
                return this.isAdrField;
            }
            set {
                this.isAdrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAdrSpecified {
            get {
                return this.isAdrFieldSpecified;
            }
            set {
                this.isAdrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public bool? isLoading {
            get {
                return this.isLoadingField;
            }
            set {
                this.isLoadingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isLoadingSpecified {
            get {
                return this.isLoadingFieldSpecified;
            }
            set {
                this.isLoadingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public bool? isUnloading {
            get {
                return this.isUnloadingField;
            }
            set {
                this.isUnloadingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isUnloadingSpecified {
            get {
                return this.isUnloadingFieldSpecified;
            }
            set {
                this.isUnloadingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public int? loadingHuQty {
            get {
                return this.loadingHuQtyField;
            }
            set {
                this.loadingHuQtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingHuQtySpecified {
            get {
                return this.loadingHuQtyFieldSpecified;
            }
            set {
                this.loadingHuQtyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string loadingHuType {
            get {
                return this.loadingHuTypeField;
            }
            set {
                this.loadingHuTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public double? loadingLm {
            get {
                return this.loadingLmField;
            }
            set {
                this.loadingLmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingLmSpecified {
            get {
                return this.loadingLmFieldSpecified;
            }
            set {
                this.loadingLmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public double? loadingVol {
            get {
                return this.loadingVolField;
            }
            set {
                this.loadingVolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingVolSpecified {
            get {
                return this.loadingVolFieldSpecified;
            }
            set {
                this.loadingVolFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public double? loadingWgt {
            get {
                return this.loadingWgtField;
            }
            set {
                this.loadingWgtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingWgtSpecified {
            get {
                return this.loadingWgtFieldSpecified;
            }
            set {
                this.loadingWgtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointAdd {
            get {
                return this.pointAddField;
            }
            set {
                this.pointAddField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointCity {
            get {
                return this.pointCityField;
            }
            set {
                this.pointCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointCountry {
            get {
                return this.pointCountryField;
            }
            set {
                this.pointCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointInstruction {
            get {
                return this.pointInstructionField;
            }
            set {
                this.pointInstructionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public long? pointKey {
            get {
                return this.pointKeyField;
            }
            set {
                this.pointKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pointKeySpecified {
            get {
                return this.pointKeyFieldSpecified;
            }
            set {
                this.pointKeyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointMasterTpa {
            get {
                return this.pointMasterTpaField;
            }
            set {
                this.pointMasterTpaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointName {
            get {
                return this.pointNameField;
            }
            set {
                this.pointNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointZip {
            get {
                return this.pointZipField;
            }
            set {
                this.pointZipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string presentationDate {
            get {
                return this.presentationDateField;
            }
            set {
                this.presentationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public int? unloadingHuQty {
            get {
                return this.unloadingHuQtyField;
            }
            set {
                this.unloadingHuQtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unloadingHuQtySpecified {
            get {
                return this.unloadingHuQtyFieldSpecified;
            }
            set {
                this.unloadingHuQtyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string unloadingHuType {
            get {
                return this.unloadingHuTypeField;
            }
            set {
                this.unloadingHuTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public double? unloadingLm {
            get {
                return this.unloadingLmField;
            }
            set {
                this.unloadingLmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unloadingLmSpecified {
            get {
                return this.unloadingLmFieldSpecified;
            }
            set {
                this.unloadingLmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public double? unloadingVol {
            get {
                return this.unloadingVolField;
            }
            set {
                this.unloadingVolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unloadingVolSpecified {
            get {
                return this.unloadingVolFieldSpecified;
            }
            set {
                this.unloadingVolFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public double? unloadingWgt {
            get {
                return this.unloadingWgtField;
            }
            set {
                this.unloadingWgtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unloadingWgtSpecified {
            get {
                return this.unloadingWgtFieldSpecified;
            }
            set {
                this.unloadingWgtFieldSpecified = value;
            }
        }
        #region Layout Variables
        /// <summary>
        /// Primary Key of Point
        /// </summary>
        [XmlIgnore()]
        public long? objectPk {
            get {
                return this.pointKey;
            }
        }

        /// <summary>
        /// Object Type for Wex
        /// </summary>
        [XmlIgnore()]
        public string objectType {
            get {
                string ret = this.GetType().Name;
                if (WSContextNTruck.Instance.CurrentTrip.IsOperation)
                {
                    ret = "CUSORD";
                }
                if (WSContextNTruck.Instance.CurrentTrip.IsTrip)
                {
                    ret = "RDTRPPT";
                }
                return ret;
                }
        }
        /// <summary>
        /// Point Place 
        /// </summary>
        [XmlIgnore()]
        public string PointPlace {
            get { 
                return this.pointAdd
                + Environment.NewLine + this.pointZip + " " + this.pointCity + " " + this.pointCountry; 
            }
        }
        /// <summary>
        /// Point Place
        /// </summary>
        [XmlIgnore()]
        public string PointPlaceShort {
            get {
                return this.pointZip + " " + this.pointCity + " " + this.pointCountry;
            }
        }
        /// <summary>
        /// Estimated Time of Departure
        /// </summary>
        [XmlIgnore()]
        public DateTime EstimatedTimeOfDeparture {
            get {
                if (!_EstimatedTimeOfDepartureCached.HasValue) {
                    _EstimatedTimeOfDepartureCached = this.departureDate.RalroVikStringNTruckToDate();
                }
                return _EstimatedTimeOfDepartureCached.Value;
            }
        }
        [XmlIgnore()]
        public string ETD {
            get {
                if (EstimatedTimeOfDeparture != DateTime.MinValue) {
                    return string.Format(
                            "{0} {1}",
                            (EstimatedTimeOfDeparture.Date != EstimatedTimeOfPresentation.Date) ? EstimatedTimeOfDeparture.ToString("d MMM") : string.Empty,
                            EstimatedTimeOfDeparture.ToShortTimeString()
                        ).TrimStart();
                }
                return "--:--";
            }
        }

        [XmlIgnore()]
        public string ETP {
            get {
                if (EstimatedTimeOfPresentation != DateTime.MinValue) {
                    return EstimatedTimeOfPresentation.ToString("d MMM") + " " + EstimatedTimeOfPresentation.ToShortTimeString();
                }
                return "--/-- --:--";
            }
        }

        /// <summary>
        /// Estimated Time of Presentation
        /// </summary>
        [XmlIgnore()]
        public DateTime EstimatedTimeOfPresentation {
            get {
                if (!_EstimatedTimeOfPresentationCached.HasValue) {
                    _EstimatedTimeOfPresentationCached = presentationDate.RalroVikStringNTruckToDate();
                }
                return _EstimatedTimeOfPresentationCached.Value;
            }
        }

        [XmlIgnore()]
        public bool IsAllDone 
        {
            get 
            {
                return this.IsArrived && this.IsDone && this.IsDeparted;
            }
        }

        [XmlIgnore()]
        public bool IsNothingDone
        {
            get
            {
                return !this.IsArrived && !this.IsDone && !this.HasCMR && !this.IsDeparted;
            }
        }

        [XmlIgnore()]
        public bool IsSomethingDone
        {
            get
            {
                return !this.IsAllDone && !this.IsNothingDone;
            }
        }

        public bool IsArrived { get; set; }
        public bool IsDone { get; set; }
        public bool IsDeparted { get; set; }
        public bool HasCMR { get; set; }
        public bool HasAnomaly { get; set; }

        [XmlIgnore()]
        public int? QuantityValue
        {
            get
            {
                return this.isLoading == true ? this.loadingHuQty : this.unloadingHuQty;
            }
        }

        [XmlIgnore()]
        public string HuType
        {
            get
            {
                return this.isLoading == true ? this.loadingHuType : this.unloadingHuType;
            }
        }
        [XmlIgnore()]
        public string QuantityString
        {
            get
            {
                return string.Format("{0} {1}", this.QuantityValue, this.HuType);
            }
        }
        [XmlIgnore()]
        public double? MetersValue
        {
            get
            {
                return this.isLoading == true ? this.loadingLm : this.unloadingLm;
            }
        }
        [XmlIgnore()]
        public bool IsPlatform
        {
            get
            {
                if (!_isPlatform.HasValue)
                {
                    _isPlatform = WSContextNTruck.Instance.PlatformList.Contains(this.pointMasterTpa);
                }
                return _isPlatform.Value;
            }

        }
        /// <summary>
        /// Creates Unloading Point
        /// </summary>
        internal TripInfoPoint GetUnloadingClone() {
            if (isUnloading != true) {
                throw new InvalidOperationException();
            }
            TripInfoPoint ret = (TripInfoPoint)this.MemberwiseClone();
            ret.isUnloading = true;
            ret.isUnloadingSpecified = true;
            ret.isLoading = false;
            ret.isLoadingSpecified = true;
            ret.loadingHuQty = null;
            ret.loadingHuQtySpecified = false;
            ret.loadingHuType = null;
            ret.loadingLm = null;
            ret.loadingLmSpecified = false;
            ret.loadingVol = null;
            ret.loadingVolSpecified = false;
            ret.loadingWgt = null;
            ret.loadingWgtSpecified = false;
            return ret;
        }

        /// <summary>
        /// Creates Loading Point
        /// </summary>
        internal TripInfoPoint GetLoadingClone() {
            if (isLoading != true) {
                throw new InvalidOperationException();
            }
            TripInfoPoint ret = (TripInfoPoint)this.MemberwiseClone();
            ret.isLoading = true;
            ret.isLoadingSpecified = true;
            ret.isUnloading = false;
            ret.isUnloadingSpecified = true;
            ret.unloadingHuQty = null;
            ret.unloadingHuQtySpecified = false;
            ret.unloadingHuType = null;
            ret.unloadingLm = null;
            ret.unloadingLmSpecified = false;
            ret.unloadingVol = null;
            ret.unloadingVolSpecified = false;
            ret.unloadingWgt = null;
            ret.unloadingWgtSpecified = false;
            return ret;
        } 
        #endregion
    }
}
