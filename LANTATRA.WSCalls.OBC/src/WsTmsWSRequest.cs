#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    [XmlInclude(typeof(WsTmsWSSessionListRequest))]
    [XmlInclude(typeof(WsTmsWSSessionRequest))]
    [XmlInclude(typeof(WsTmsWSGetOBCTripMissionsRequest))]
    [XmlInclude(typeof(WsTmsWSOBCTripEventRequest))]
    [XmlInclude(typeof(WsTmsWSOBCPointEventRequest))]
    [XmlInclude(typeof(WsTmsWSObcOperationEventRequest))]
    [XmlInclude(typeof(WsTmsWSObcParcelEventRequest))]
    [XmlInclude(typeof(WsTmsWSEndObcTripRequest))]
    public abstract partial class WsTmsWSRequest {

        private string sessionIdField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string sessionId {
            get { return this.sessionIdField; }
            set { this.sessionIdField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSSessionListRequest : WsTmsWSRequest {

        private string passwordField;

        private string userIdField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string password {
            get { return this.passwordField; }
            set { this.passwordField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string userId {
            get { return this.userIdField; }
            set { this.userIdField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    [XmlInclude(typeof(WsTmsWSGetOBCTripMissionsRequest))]
    [XmlInclude(typeof(WsTmsWSOBCTripEventRequest))]
    [XmlInclude(typeof(WsTmsWSOBCPointEventRequest))]
    [XmlInclude(typeof(WsTmsWSObcOperationEventRequest))]
    [XmlInclude(typeof(WsTmsWSObcParcelEventRequest))]
    [XmlInclude(typeof(WsTmsWSEndObcTripRequest))]
    public partial class WsTmsWSSessionRequest : WsTmsWSRequest {

        private WsLoginData loginDataField;

        private string requestTimestampField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public WsLoginData loginData {
            get { return this.loginDataField; }
            set { this.loginDataField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string requestTimestamp {
            get { return this.requestTimestampField; }
            set { this.requestTimestampField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsLoginData {

        private string deviceIdField;

        private string languageField;

        private string organisationUnitIdField;

        private string userIdField;

        private string userPasswordField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string deviceId {
            get { return this.deviceIdField; }
            set { this.deviceIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string language {
            get { return this.languageField; }
            set { this.languageField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string organisationUnitId {
            get { return this.organisationUnitIdField; }
            set { this.organisationUnitIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string userId {
            get { return this.userIdField; }
            set { this.userIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string userPassword {
            get { return this.userPasswordField; }
            set { this.userPasswordField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSGetOBCTripMissionsRequest : WsTmsWSSessionRequest {

        private string tripFileNoField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string tripFileNo {
            get { return this.tripFileNoField; }
            set { this.tripFileNoField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSOBCTripEventRequest : WsTmsWSSessionRequest {

        private TripEventInfo tripEventInfoField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public TripEventInfo tripEventInfo {
            get { return this.tripEventInfoField; }
            set { this.tripEventInfoField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSOBCPointEventRequest : WsTmsWSSessionRequest {

        private PointEventInfo pointEventInfoField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public PointEventInfo pointEventInfo {
            get { return this.pointEventInfoField; }
            set { this.pointEventInfoField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSObcOperationEventRequest : WsTmsWSSessionRequest {

        private OperationEventInfo operationEventInfoField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public OperationEventInfo operationEventInfo {
            get { return this.operationEventInfoField; }
            set { this.operationEventInfoField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSObcParcelEventRequest : WsTmsWSSessionRequest {

        private TripParcelEventInfo parcelEventInfoField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public TripParcelEventInfo parcelEventInfo {
            get { return this.parcelEventInfoField; }
            set { this.parcelEventInfoField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSEndObcTripRequest : WsTmsWSSessionRequest {

        private EndObcTripEventInfo endObcTripEventInfoField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public EndObcTripEventInfo endObcTripEventInfo {
            get { return this.endObcTripEventInfoField; }
            set { this.endObcTripEventInfoField = value; }
        }
    }
}

#pragma warning restore 1591
