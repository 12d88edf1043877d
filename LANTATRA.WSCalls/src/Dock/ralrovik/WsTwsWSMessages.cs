namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSEndSessionRequest : WsTwsWSRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetTripInfoRequest : WsTwsWSSessionRequest
    {
        private string tripFileNoField;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string tripFileNo
        {
            get => this.tripFileNoField;
            set => this.tripFileNoField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetTripInfoResponse : WsTwsWSResponse
    {
        private TripInfo tripInfoField;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public TripInfo tripInfo
        {
            get => this.tripInfoField;
            set => this.tripInfoField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetParcelsToLoadResponse : WsTwsWSResponse
    {
        private TripLuParcelsLoadInfo parcelsToLoadField;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public TripLuParcelsLoadInfo parcelsToLoad
        {
            get => this.parcelsToLoadField;
            set => this.parcelsToLoadField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetParcelsToUnloadResponse : WsTwsWSResponse
    {
        private TripLuParcelsUnloadInfo[] parcelsToUnloadField;

        [XmlElement("parcelsToUnload", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public TripLuParcelsUnloadInfo[] parcelsToUnload
        {
            get => this.parcelsToUnloadField;
            set => this.parcelsToUnloadField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    [XmlInclude(typeof(WsTwsWSGetOperationsToUnloadRequest))]
    public class WsTwsWSGetOperationsToLoadRequest : WsTwsWSSessionRequest
    {
        private TripLuInfo tripLuInfoField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public TripLuInfo tripLuInfo
        {
            get => this.tripLuInfoField;
            set => this.tripLuInfoField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    [XmlInclude(typeof(WsTwsWSGetOperationsToUnloadResponse))]
    public class WsTwsWSGetOperationsToLoadResponse : WsTwsWSResponse
    {
        private OperationInfo[] operationsField;

        [XmlElement("operations", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public OperationInfo[] operations
        {
            get => this.operationsField;
            set => this.operationsField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetOperationsToUnloadRequest : WsTwsWSGetOperationsToLoadRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetOperationsToUnloadResponse : WsTwsWSGetOperationsToLoadResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSParcelLoadRequest : WsTwsWSSessionRequest
    {
        private ParcelLoadInfo parcelLoadInfoField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public ParcelLoadInfo parcelLoadInfo
        {
            get => this.parcelLoadInfoField;
            set => this.parcelLoadInfoField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSParcelLoadResponse : WsTwsWSResponse
    {
        private long barcodeParseKeyField;
        private bool barcodeParseKeyFieldSpecified;
        private ParcelInfo[] parcelInfoField;
        private TripLuCounters loadCountersField;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public long barcodeParseKey
        {
            get => this.barcodeParseKeyField;
            set => this.barcodeParseKeyField = value;
        }

        [XmlIgnore()]
        public bool barcodeParseKeySpecified
        {
            get => this.barcodeParseKeyFieldSpecified;
            set => this.barcodeParseKeyFieldSpecified = value;
        }

        [XmlElement("parcelInfo", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public ParcelInfo[] parcelInfo
        {
            get => this.parcelInfoField;
            set => this.parcelInfoField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public TripLuCounters loadCounters
        {
            get => this.loadCountersField;
            set => this.loadCountersField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    [XmlInclude(typeof(WsTwsWSOperationUnloadRequest))]
    public class WsTwsWSOperationLoadRequest : WsTwsWSSessionRequest
    {
        private int? huQtyField;
        private bool huQtyFieldSpecified;
        private long? operationKeyField;
        private bool operationKeyFieldSpecified;
        private TripLuInfo tripLuInfoField;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public int? huQty
        {
            get => this.huQtyField;
            set => this.huQtyField = value;
        }

        [XmlIgnore()]
        public bool huQtySpecified
        {
            get => this.huQtyFieldSpecified;
            set => this.huQtyFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? operationKey
        {
            get => this.operationKeyField;
            set => this.operationKeyField = value;
        }

        [XmlIgnore()]
        public bool operationKeySpecified
        {
            get => this.operationKeyFieldSpecified;
            set => this.operationKeyFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public TripLuInfo tripLuInfo
        {
            get => this.tripLuInfoField;
            set => this.tripLuInfoField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSOperationLoadResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSOperationUnloadRequest : WsTwsWSOperationLoadRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSOperationUnloadResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSParcelEventRequest : WsTwsWSSessionRequest
    {
        private string barcodeField;
        private ObjectRefNamed[] damagesField;
        private TripLuInfo tripLuInfoField;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string barcode
        {
            get => this.barcodeField;
            set => this.barcodeField = value;
        }

        [XmlElement("damages", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public ObjectRefNamed[] damages
        {
            get => this.damagesField;
            set => this.damagesField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public TripLuInfo tripLuInfo
        {
            get => this.tripLuInfoField;
            set => this.tripLuInfoField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSParcelEventResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSMasterDataResponse : WsTwsWSResponse
    {
        private ObjectRefNamed[] damageCodesField;
        private ObjectRefNamed[] delayCodesField;

        [XmlElement("damageCodes", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public ObjectRefNamed[] damageCodes
        {
            get => this.damageCodesField;
            set => this.damageCodesField = value;
        }

        [XmlElement("delayCodes", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public ObjectRefNamed[] delayCodes
        {
            get => this.delayCodesField;
            set => this.delayCodesField = value;
        }
    }
}
