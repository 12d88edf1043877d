using LANTATRA.WSCalls.Common;
namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TripInfo 
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> agreedDayNumber
        {
            get
            {
                return this.agreedDayNumberField;
            }
            set
            {
                this.agreedDayNumberField = value;
            }
        }
        private System.Nullable<int> agreedDayNumberField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agreedDayNumberSpecified
        {
            get
            {
                return this.agreedDayNumberFieldSpecified;
            }
            set
            {
                this.agreedDayNumberFieldSpecified = value;
            }
        }
        private bool agreedDayNumberFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObjectRef door
        {
            get
            {
                return this.doorField;
            }
            set
            {
                this.doorField = value;
            }
        }
        private ObjectRef doorField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string driver
        {
            get
            {
                return this.driverField;
            }
            set
            {
                this.driverField = value;
            }
        }
        private string driverField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string estimatedTimeOfArrival
        {
            get
            {
                return this.estimatedTimeOfArrivalField;
            }
            set
            {
                this.estimatedTimeOfArrivalField = value;
            }
        }
        private string estimatedTimeOfArrivalField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string estimatedTimeOfDeparture
        {
            get
            {
                return this.estimatedTimeOfDepartureField;
            }
            set
            {
                this.estimatedTimeOfDepartureField = value;
            }
        }
        private string estimatedTimeOfDepartureField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string lineId
        {
            get
            {
                return this.lineIdField;
            }
            set
            {
                this.lineIdField = value;
            }
        }
        private string lineIdField;

        [System.Xml.Serialization.XmlElementAttribute("loadingUnits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] 
        public LoadingUnitInfo[] loadingUnits
        {
            get
            {
                return this.loadingUnitsField;
            }
            set
            {
                this.loadingUnitsField = value;
            }
        }
        private LoadingUnitInfo[] loadingUnitsField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObjectRefNamed nextPlatform
        {
            get
            {
                return this.nextPlatformField;
            }
            set
            {
                this.nextPlatformField = value;
            }
        }
        private ObjectRefNamed nextPlatformField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]

        public ObjectRefNamed nextProgTpa
        {
            get
            {
                return this.nextProgTpaField;
            }
            set
            {
                this.nextProgTpaField = value;
            }
        }
        private ObjectRefNamed nextProgTpaField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]

        public string plateNo
        {
            get
            {
                return this.plateNoField;
            }
            set
            {
                this.plateNoField = value;
            }
        }
        private string plateNoField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObjectRefNamed previousPlatform
        {
            get
            {
                return this.previousPlatformField;
            }
            set
            {
                this.previousPlatformField = value;
            }
        }
        private ObjectRefNamed previousPlatformField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ObjectRefNamed previousProgTpa
        {
            get
            {
                return this.previousProgTpaField;
            }
            set
            {
                this.previousProgTpaField = value;
            }
        }
        private ObjectRefNamed previousProgTpaField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string programId
        {
            get
            {
                return this.programIdField;
            }
            set
            {
                this.programIdField = value;
            }
        }
        private string programIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> realisedKms
        {
            get
            {
                return this.realisedKmsField;
            }
            set
            {
                this.realisedKmsField = value;
            }
        }
        private System.Nullable<int> realisedKmsField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool realisedKmsSpecified
        {
            get
            {
                return this.realisedKmsFieldSpecified;
            }
            set
            {
                this.realisedKmsFieldSpecified = value;
            }
        }
        private bool realisedKmsFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]

        public string supplierId
        {
            get
            {
                return this.supplierIdField;
            }
            set
            {
                this.supplierIdField = value;
            }
        }
        private string supplierIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> tripFileKey
        {
            get
            {
                return this.tripFileKeyField;
            }
            set
            {
                this.tripFileKeyField = value;
            }
        }
        private System.Nullable<long> tripFileKeyField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool tripFileKeySpecified
        {
            get
            {
                return this.tripFileKeyFieldSpecified;
            }
            set
            {
                this.tripFileKeyFieldSpecified = value;
            }
        }
        private bool tripFileKeyFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]

        public string tripFileNo
        {
            get
            {
                return this.tripFileNoField;
            }
            set
            {
                this.tripFileNoField = value;
            }
        }
        private string tripFileNoField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]

        public string tripType
        {
            get
            {
                return this.tripTypeField;
            }
            set
            {
                this.tripTypeField = value;
            }
        }
        private string tripTypeField;

        private DateTime? _EstimatedTimeOfDepartureCached;
        private DateTime? _EstimatedTimeOfArrivalCached;


        public enum TripState
        {
            undefined=0,
            ToCheckIn=1,
            ToLoad=2,
            Loading=3,
            ToUnLoad=4,
            UnLoading=5,
            ToCheckOut=6
        }
        public bool IsMilkRun()
        {
            return (tripType == "MKR");
        }
        public bool IsToLoad()
        {
            return (State == TripState.ToLoad || State == TripState.Loading);
        }
        public bool IsToUnLoad()
        {
            return (State == TripState.ToUnLoad || State == TripState.UnLoading);
        }
        public bool IsLineHaul()
        {
            return (tripType == "LHL");
        }

        public DateTime EstimatedTimeOfDeparture
        {
            get {
                if (!_EstimatedTimeOfDepartureCached.HasValue)
                {
                    _EstimatedTimeOfDepartureCached = WSExtensionCommon.JalleraLogStringToDate(estimatedTimeOfDeparture);
                }
                return _EstimatedTimeOfDepartureCached.Value; }
        }
        public DateTime EstimatedTimeOfArrival
        {
            get {
                if (!_EstimatedTimeOfArrivalCached.HasValue)
                {
                    _EstimatedTimeOfArrivalCached = WSExtensionCommon.JalleraLogStringToDate(estimatedTimeOfArrival);
                }
                return _EstimatedTimeOfArrivalCached.Value; }
        }
        public DateTime DateForSorting()
        {
            if (State == TripState.ToCheckIn || State == TripState.ToUnLoad || State == TripState.UnLoading)
                return EstimatedTimeOfArrival;
            if(State== TripState.ToCheckOut || State==TripState.ToLoad || State==TripState.Loading)
                return EstimatedTimeOfDeparture;
            return DateTime.MinValue;
        }

        public string DateForDisplay
        {
            get{
            DateTime d = DateForSorting();
            if(d != DateTime.MinValue){
                return d.ToShortDateString()+" "+d.ToShortTimeString();
            }
            else
            {
                return String.Empty;
            }
            }
        }
        public string Previous
        {
            get
            {
                String Precedent=String.Empty;
                if (previousPlatform != null && !String.IsNullOrEmpty(previousPlatform.id))
                {
                    Precedent = WsExtension.ObjId(previousPlatform);
                }
                else
                {
                    Precedent = WsExtension.ObjName(previousProgTpa);
                }
                return Precedent; 
            }
        }
        public string Next
        {
            get
            {
                String suivant = String.Empty;
                if (nextPlatform != null && !String.IsNullOrEmpty(nextPlatform.id))
                {
                    suivant = WsExtension.ObjId(nextPlatform);
                }
                else
                {
                    suivant = WsExtension.ObjName(nextProgTpa);
                }
                return suivant;
            }
        }
        public string PlatFormInList()
        {
            String Plateforme=String.Empty;

                if (State == TripState.ToCheckIn || State == TripState.ToUnLoad || State == TripState.UnLoading)
                    Plateforme = Previous;
                if(State== TripState.ToCheckOut || State==TripState.ToLoad || State==TripState.Loading)
                    Plateforme = Next;
            return Plateforme;
        }
        TripState _tripState ;

        public TripState State
        {
            get { return _tripState; }
            set { _tripState = value; }
        }
        public bool IsOpened
        {
            get { return _tripState == TripState.Loading || _tripState == TripState.UnLoading; }
        }
        public static void SetTripState(TripInfo[] listTrip , TripState state)
        {
            foreach (TripInfo ti in listTrip)
            {
                if (ti != null)
                {
                    ti._tripState = state;
                }
            }
        }
        public override string ToString()
        {
            return String.Format("{0}-{1}-{2}", this.programId, this.tripFileNo,this.lineId);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TripListCriteria {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> limitDaysAfter {
            get {
                return this.limitDaysAfterField;
            }
            set {
                this.limitDaysAfterField = value;
            }
        }
        private System.Nullable<int> limitDaysAfterField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitDaysAfterSpecified {
            get {
                return this.limitDaysAfterFieldSpecified;
            }
            set {
                this.limitDaysAfterFieldSpecified = value;
            }
        }
        private bool limitDaysAfterFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> limitDaysBefore {
            get {
                return this.limitDaysBeforeField;
            }
            set {
                this.limitDaysBeforeField = value;
            }
        }
        private System.Nullable<int> limitDaysBeforeField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitDaysBeforeSpecified {
            get {
                return this.limitDaysBeforeFieldSpecified;
            }
            set {
                this.limitDaysBeforeFieldSpecified = value;
            }
        }
        private bool limitDaysBeforeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string tripType {
            get {
                return this.tripTypeField;
            }
            set {
                this.tripTypeField = value;
            }
        }
        private string tripTypeField;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TripLoadCounters {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string gateId {
            get {
                return this.gateIdField;
            }
            set {
                this.gateIdField = value;
            }
        }
        private string gateIdField;
        
        [System.Xml.Serialization.XmlElementAttribute("loadingUnits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public TripLuLoadCounters[] loadingUnits {
            get {
                return this.loadingUnitsField;
            }
            set {
                this.loadingUnitsField = value;
            }
        }
        private TripLuLoadCounters[] loadingUnitsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> nbRemainingParcels {
            get {
                return this.nbRemainingParcelsField;
            }
            set {
                this.nbRemainingParcelsField = value;
            }
        }
        private System.Nullable<int> nbRemainingParcelsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbRemainingParcelsSpecified {
            get {
                return this.nbRemainingParcelsFieldSpecified;
            }
            set {
                this.nbRemainingParcelsFieldSpecified = value;
            }
        }
        private bool nbRemainingParcelsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string nextPlatformId {
            get {
                return this.nextPlatformIdField;
            }
            set {
                this.nextPlatformIdField = value;
            }
        }
        private string nextPlatformIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string plateNo {
            get {
                return this.plateNoField;
            }
            set {
                this.plateNoField = value;
            }
        }
        private string plateNoField;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TripLuCounters {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> loadingUnitKey {
            get {
                return this.loadingUnitKeyField;
            }
            set {
                this.loadingUnitKeyField = value;
            }
        }
        private System.Nullable<long> loadingUnitKeyField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingUnitKeySpecified {
            get {
                return this.loadingUnitKeyFieldSpecified;
            }
            set {
                this.loadingUnitKeyFieldSpecified = value;
            }
        }
        private bool loadingUnitKeyFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string loadingUnitNo {
            get {
                return this.loadingUnitNoField;
            }
            set {
                this.loadingUnitNoField = value;
            }
        }
        private string loadingUnitNoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> nbLoadedParcels {
            get {
                return this.nbLoadedParcelsField;
            }
            set {
                this.nbLoadedParcelsField = value;
            }
        }
        private System.Nullable<int> nbLoadedParcelsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbLoadedParcelsSpecified {
            get {
                return this.nbLoadedParcelsFieldSpecified;
            }
            set {
                this.nbLoadedParcelsFieldSpecified = value;
            }
        }
        private bool nbLoadedParcelsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> nbRemainingParcels {
            get {
                return this.nbRemainingParcelsField;
            }
            set {
                this.nbRemainingParcelsField = value;
            }
        }
        private System.Nullable<int> nbRemainingParcelsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbRemainingParcelsSpecified {
            get {
                return this.nbRemainingParcelsFieldSpecified;
            }
            set {
                this.nbRemainingParcelsFieldSpecified = value;
            }
        }
        private bool nbRemainingParcelsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> nbUnexpectedParcels {
            get {
                return this.nbUnexpectedParcelsField;
            }
            set {
                this.nbUnexpectedParcelsField = value;
            }
        }
        private System.Nullable<int> nbUnexpectedParcelsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool nbUnexpectedParcelsSpecified {
            get {
                return this.nbUnexpectedParcelsFieldSpecified;
            }
            set {
                this.nbUnexpectedParcelsFieldSpecified = value;
            }
        }
        private bool nbUnexpectedParcelsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> nbUnloadedParcels {
            get 
            {
                return this.nbUnloadedParcelsField;
            }
            set {
                this.nbUnloadedParcelsField = value;
            }
        }
        private System.Nullable<int> nbUnloadedParcelsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbUnloadedParcelsSpecified {
            get {
                return this.nbUnloadedParcelsFieldSpecified;
            }
            set {
                this.nbUnloadedParcelsFieldSpecified = value;
            }
        }
        private bool nbUnloadedParcelsFieldSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TripLuDoorInfo {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> doorKey {
            get {
                return this.doorKeyField;
            }
            set {
                this.doorKeyField = value;
            }
        }
        private System.Nullable<long> doorKeyField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool doorKeySpecified {
            get {
                return this.doorKeyFieldSpecified;
            }
            set {
                this.doorKeyFieldSpecified = value;
            }
        }
        private bool doorKeyFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> loadingUnitKey {
            get {
                return this.loadingUnitKeyField;
            }
            set {
                this.loadingUnitKeyField = value;
            }
        }
        private System.Nullable<long> loadingUnitKeyField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingUnitKeySpecified {
            get {
                return this.loadingUnitKeyFieldSpecified;
            }
            set {
                this.loadingUnitKeyFieldSpecified = value;
            }
        }
        private bool loadingUnitKeyFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> tripKey {
            get {
                return this.tripKeyField;
            }
            set {
                this.tripKeyField = value;
            }
        }
        private System.Nullable<long> tripKeyField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tripKeySpecified {
            get {
                return this.tripKeyFieldSpecified;
            }
            set {
                this.tripKeyFieldSpecified = value;
            }
        }
        private bool tripKeyFieldSpecified;

        protected TripLuDoorInfo() { }

        public TripLuDoorInfo(TripInfo ti, LoadingUnitInfo lu)
        {
            if (ti.tripFileKeySpecified)
            {
                this.tripKey = ti.tripFileKey;
                this.tripKeySpecified = true;
            }
            if (lu == null && ti.loadingUnits != null && ti.loadingUnits.Length > 0 && ti.loadingUnits[0] != null)
            {
                lu = ti.loadingUnits[0];
            }
            if (lu!=null && lu.keySpecified)
            {
                this.loadingUnitKey = lu.key;
                this.loadingUnitKeySpecified = true;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TripLuInfo {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> isAllocated {
            get {
                return this.isAllocatedField;
            }
            set {
                this.isAllocatedField = value;
            }
        }
        private System.Nullable<bool> isAllocatedField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAllocatedSpecified {
            get {
                return this.isAllocatedFieldSpecified;
            }
            set {
                this.isAllocatedFieldSpecified = value;
            }
        }
        private bool isAllocatedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]

        public System.Nullable<long> loadingUnitKey {
            get {
                return this.loadingUnitKeyField;
            }
            set {
                this.loadingUnitKeyField = value;
            }
        }
        private System.Nullable<long> loadingUnitKeyField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingUnitKeySpecified {
            get {
                return this.loadingUnitKeyFieldSpecified;
            }
            set {
                this.loadingUnitKeyFieldSpecified = value;
            }
        }
        private bool loadingUnitKeyFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> tripKey {
            get {
                return this.tripKeyField;
            }
            set {
                this.tripKeyField = value;
            }
        }
        private System.Nullable<long> tripKeyField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]

        public bool tripKeySpecified {
            get {
                return this.tripKeyFieldSpecified;
            }
            set {
                this.tripKeyFieldSpecified = value;
            }
        }
        private bool tripKeyFieldSpecified;

        protected TripLuInfo() { }

        public TripLuInfo(TripInfo ti, LoadingUnitInfo lu)
        {
            if (ti.tripFileKeySpecified)
            {
                this.tripKey = ti.tripFileKey;
                this.tripKeySpecified = true;
            }
            if (lu!=null && lu.keySpecified)
            {
                this.loadingUnitKey = lu.key;
                this.loadingUnitKeySpecified = true;
            }
        }

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TripLuLoadCounters {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> loadingUnitKey {
            get {
                return this.loadingUnitKeyField;
            }
            set {
                this.loadingUnitKeyField = value;
            }
        }
        private System.Nullable<long> loadingUnitKeyField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingUnitKeySpecified {
            get {
                return this.loadingUnitKeyFieldSpecified;
            }
            set {
                this.loadingUnitKeyFieldSpecified = value;
            }
        }
        private bool loadingUnitKeyFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string loadingUnitNo {
            get {
                return this.loadingUnitNoField;
            }
            set {
                this.loadingUnitNoField = value;
            }
        }
        private string loadingUnitNoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> nbLoadedParcels {
            get {
                return this.nbLoadedParcelsField;
            }
            set {
                this.nbLoadedParcelsField = value;
            }
        }
        private System.Nullable<int> nbLoadedParcelsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbLoadedParcelsSpecified {
            get {
                return this.nbLoadedParcelsFieldSpecified;
            }
            set {
                this.nbLoadedParcelsFieldSpecified = value;
            }
        }
        private bool nbLoadedParcelsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> nbUnexpectedParcels {
            get {
                return this.nbUnexpectedParcelsField;
            }
            set {
                this.nbUnexpectedParcelsField = value;
            }
        }
        private System.Nullable<int> nbUnexpectedParcelsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbUnexpectedParcelsSpecified {
            get {
                return this.nbUnexpectedParcelsFieldSpecified;
            }
            set {
                this.nbUnexpectedParcelsFieldSpecified = value;
            }
        }
        private bool nbUnexpectedParcelsFieldSpecified;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TripLuParcelsLoadInfo {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> loadingUnitKey {
            get {
                return this.loadingUnitKeyField;
            }
            set {
                this.loadingUnitKeyField = value;
            }
        }
        private System.Nullable<long> loadingUnitKeyField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingUnitKeySpecified {
            get {
                return this.loadingUnitKeyFieldSpecified;
            }
            set {
                this.loadingUnitKeyFieldSpecified = value;
            }
        }
        private bool loadingUnitKeyFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string loadingUnitNo {
            get {
                return this.loadingUnitNoField;
            }
            set {
                this.loadingUnitNoField = value;
            }
        }
        private string loadingUnitNoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> nbParcelsLoaded {
            get {
                return this.nbParcelsLoadedField;
            }
            set {
                this.nbParcelsLoadedField = value;
            }
        }
        private System.Nullable<int> nbParcelsLoadedField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbParcelsLoadedSpecified {
            get {
                return this.nbParcelsLoadedFieldSpecified;
            }
            set {
                this.nbParcelsLoadedFieldSpecified = value;
            }
        }
        private bool nbParcelsLoadedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("parcels", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public ParcelInfo[] parcels {
            get { return this.parcelsField; }
            set { this.parcelsField = value; }
        }
        private ParcelInfo[] parcelsField;
        
        [System.Xml.Serialization.XmlElementAttribute("loadedParcels", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public ParcelInfo[] loadedParcels {
            get { return this.loadedParcelsField; }
            set { this.loadedParcelsField = value; }
        }
        private ParcelInfo[] loadedParcelsField;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TripLuParcelsUnloadInfo 
    {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> loadingUnitKey
        {
            get {return this.loadingUnitKeyField;}
            set { this.loadingUnitKeyField = value;}
        }
        private System.Nullable<long> loadingUnitKeyField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingUnitKeySpecified {
            get { return this.loadingUnitKeyFieldSpecified; }
            set { this.loadingUnitKeyFieldSpecified = value; }
        }
        private bool loadingUnitKeyFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string loadingUnitNo {
            get {
                return this.loadingUnitNoField;
            }
            set {
                this.loadingUnitNoField = value;
            }
        }
        private string loadingUnitNoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> nbParcelsUnloaded {
            get {
                return this.nbParcelsUnloadedField;
            }
            set {
                this.nbParcelsUnloadedField = value;
            }
        }
        private System.Nullable<int> nbParcelsUnloadedField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nbParcelsUnloadedSpecified {
            get {
                return this.nbParcelsUnloadedFieldSpecified;
            }
            set {
                this.nbParcelsUnloadedFieldSpecified = value;
            }
        }
        private bool nbParcelsUnloadedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("parcels", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public ParcelInfo[] parcels {
            get {
                return this.parcelsField;
            }
            set {
                this.parcelsField = value;
            }
        }
        private ParcelInfo[] parcelsField;
        
        [System.Xml.Serialization.XmlElementAttribute("unloadedParcels", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public ParcelInfo[] unloadedParcels {
            get {
                return this.unloadedParcelsField;
            }
            set {
                this.unloadedParcelsField = value;
            }
        }
        private ParcelInfo[] unloadedParcelsField;
    }
}
