using System.Collections.Generic;

namespace LANTATRA.WSCalls.Dock.ralrovik
{
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSParcelPutawayAssignResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSGetOperationsToLoadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSGetParcelsToConfirmUnloadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSHuQtyUnloadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSTripStartLoadingResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSParcelUnloadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSTripEndUnloadingResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSAdmissibleRecipientsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSSessionListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSGetOperationsToUnloadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSHuQtyLoadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSInventoryScanParcelResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSOperationUnloadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSTripCheckInResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSGetTripsForPutawayResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSMasterDataResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSTripStartUnloadingResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSInventoryHuQtyResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSContainerLoadParcelResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSGetContainerInfoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSUserPerformersResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSGetParcelsToUnloadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSTripCheckOutResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSOperationLoadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSGatesListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSContainerUnloadParcelResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSContainerDestroyResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSTripLoadCountersResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSParcelLoadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSStayOnDockResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSParcelEventResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSContainerCreateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSBarcodeParsingMasterDataResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSContainerSealResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSEndParcelsUnloadConfirmResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSTripUnloadCountersResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSGetTripInfoResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSGetParcelsToLoadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSParcelToConfirmUnloadResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSTripsListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTwsWSTripEndLoadingResponse))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public abstract class WsWebServiceWorkletAbstractResponse
    {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WsTwsWSTripsListRequest : WsTwsWSSessionRequest
    {
        private TripListCriteria criteriaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TripListCriteria criteria
        {
            get
            {
                return this.criteriaField;
            }
            set
            {
                this.criteriaField = value;
            }
        }

        protected WsTwsWSTripsListRequest() {}
        public WsTwsWSTripsListRequest(string criteria)
        {
            this.criteria = new TripListCriteria()
            {
                tripType = criteria,
                limitDaysAfter = WSContextDock.Instance.LimitDaysAfter,
                limitDaysAfterSpecified = WSContextDock.Instance.LimitDaysAfter != null,
                limitDaysBefore = WSContextDock.Instance.LimitDaysBefore,
                limitDaysBeforeSpecified = WSContextDock.Instance.LimitDaysBefore != null,
            };
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WsTwsWSTripsListResponse : WsTwsWSResponse
    {

        private TripInfo[] tripsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("trips", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public TripInfo[] trips
        {
            get
            {
                return this.tripsField;
            }
            set
            {
                this.tripsField = value;
            }
        }
    }

    internal class ByEventRefSorter : IComparer<ObjectRefNamed>
    {
        private List<EventRef> _refList;

        public ByEventRefSorter(List<EventRef> refList)
        {
            _refList = refList;
        }

        public int Compare(ObjectRefNamed x, ObjectRefNamed y)
        {
            if (x == null || y == null)
            {
                return 0;
            }

            EventRef refx = _refList.Find(eventcode => eventcode.reasonId == x.id);
            EventRef refy = _refList.Find(eventcode => eventcode.reasonId == y.id);

            return (refx?.statusReasonSeq??0).CompareTo(refy?.statusReasonSeq??0);
        }
    }

    public class HandlingUnitInfoComparer : IComparer<HandlingUnitInfo>
    {
        public int Compare(HandlingUnitInfo x, HandlingUnitInfo y)
        {
            if (x == null || y == null)
                return 0;

            return string.Compare(x.name, y.name);
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WsTwsWSTripStartUnloadingRequest : WsTwsWSSessionRequest
    {

        private DelayUnloadAreaInfo delayUnloadAreaInfoField;

        private LUSealInfo lUSealInfoField;

        private TripLuDoorInfo startUnloadInfoField;


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public DelayUnloadAreaInfo delayUnloadAreaInfo
        {
            get
            {
                return this.delayUnloadAreaInfoField;
            }
            set
            {
                this.delayUnloadAreaInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public LUSealInfo lUSealInfo
        {
            get
            {
                return this.lUSealInfoField;
            }
            set
            {
                this.lUSealInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public TripLuDoorInfo startUnloadInfo
        {
            get
            {
                return this.startUnloadInfoField;
            }
            set
            {
                this.startUnloadInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WsTwsWSTripStartUnloadingResponse : WsTwsWSResponse
    {

        private long loadingUnitKeyField;

        private bool loadingUnitKeyFieldSpecified;


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long loadingUnitKey
        {
            get
            {
                return this.loadingUnitKeyField;
            }
            set
            {
                this.loadingUnitKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingUnitKeySpecified
        {
            get
            {
                return this.loadingUnitKeyFieldSpecified;
            }
            set
            {
                this.loadingUnitKeyFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WsTwsWSTripStartLoadingRequest : WsTwsWSSessionRequest
    {

        private TripLuDoorInfo startLoadInfoField;


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TripLuDoorInfo startLoadInfo
        {
            get
            {
                return this.startLoadInfoField;
            }
            set
            {
                this.startLoadInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WsTwsWSTripStartLoadingResponse : WsTwsWSResponse
    {

        private long loadingUnitKeyField;

        private bool loadingUnitKeyFieldSpecified;


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long loadingUnitKey
        {
            get
            {
                return this.loadingUnitKeyField;
            }
            set
            {
                this.loadingUnitKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadingUnitKeySpecified
        {
            get
            {
                return this.loadingUnitKeyFieldSpecified;
            }
            set
            {
                this.loadingUnitKeyFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WsTwsWSTripUnloadCountersResponse : WsTwsWSResponse
    {

        private TripUnloadCounters unloadCountersField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TripUnloadCounters unloadCounters
        {
            get
            {
                return this.unloadCountersField;
            }
            set
            {
                this.unloadCountersField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WsTwsWSUserPerformersRequest : WsTwsWSRequest
    {

        private string orgUnitIdField;

        private string userIdField;


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string orgUnitId
        {
            get
            {
                return this.orgUnitIdField;
            }
            set
            {
                this.orgUnitIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WsTwsWSUserPerformersResponse : WsTwsWSResponse
    {

        private string[] performersField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("performers", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string[] performers
        {
            get
            {
                return this.performersField;
            }
            set
            {
                this.performersField = value;
            }
        }
    }
}

namespace LANTATRA.WSCalls.Dock.ralrovik
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WsTwsWSTripLoadingUnitRequest : WsTwsWSSessionRequest
    {
        private TripLuInfo tripLuInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TripLuInfo tripLuInfo
        {
            get
            {
                return this.tripLuInfoField;
            }
            set
            {
                this.tripLuInfoField = value;
            }
        }
    }
}

namespace LANTATRA.WSCalls.Dock.ralrovik
{
    public class PutawayInfos
    {
        private ObjectRefNamed _aisle;
        private string _trip;
        private string _parcelBarCode;

        public ObjectRefNamed Aisle
        {
            get { return _aisle; }
            set { _aisle = value; }
        }

        public string Trip
        {
            get { return _trip; }
            set { _trip = value; }
        }

        public string ParcelBarCode
        {
            get { return _parcelBarCode; }
            set { _parcelBarCode = value; }
        }

    }
}

namespace LANTATRA.WSCalls.Dock.ralrovik
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public enum WsReturnCode_Rc
    {
        /// <remarks/>
        OK,

        /// <remarks/>
        KO,
    }

    internal class EventRefSorter : IComparer<EventRef>
    {
        public int Compare(EventRef x, EventRef y)
        {
            if (x == null || y == null)
            {
                return 0;
            }

            return (x.statusReasonSeq??0).CompareTo(y.statusReasonSeq??0);
        }
    }
}

namespace LANTATRA.WSCalls.Dock.ralrovik
{
    public enum THULastPointType
    {
        undefined,
        PF2TP,
        PF2PF
    }
}
