#pragma warning disable 1591

namespace LANTATRA.WSCalls.DorveTec.ralrovik {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Base des requêtes : terminal, langue des messages et horodatage
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public abstract partial class wsDorveTecRequest {

        private string deviceIdField;

        private string languageField;

        private string requestTimestampField;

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
        public string requestTimestamp {
            get { return this.requestTimestampField; }
            set { this.requestTimestampField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class wsDorveTecGetEventListRequest : wsDorveTecRequest {
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class wsDorveTecRegisterEventRequest : wsDorveTecRequest {

        private long? tripFileKeyField;

        private bool tripFileKeyFieldSpecified;

        private string tripFileNoField;

        private ReasonInfo reasonField;

        private string commentField;

        private string pictureUrlField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public long? tripFileKey {
            get { return this.tripFileKeyField; }
            set { this.tripFileKeyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool tripFileKeySpecified {
            get { return this.tripFileKeyFieldSpecified; }
            set { this.tripFileKeyFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string tripFileNo {
            get { return this.tripFileNoField; }
            set { this.tripFileNoField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public ReasonInfo reason {
            get { return this.reasonField; }
            set { this.reasonField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string comment {
            get { return this.commentField; }
            set { this.commentField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pictureUrl {
            get { return this.pictureUrlField; }
            set { this.pictureUrlField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class wsDorveTecGetTripInfoRequest : wsDorveTecRequest {

        private TripReferenceInfo tripReferenceInfoField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public TripReferenceInfo tripReferenceInfo {
            get { return this.tripReferenceInfoField; }
            set { this.tripReferenceInfoField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class wsDorveTecStartTripRequest : wsDorveTecRequest {

        private long? tripKeyField;

        private bool tripKeyFieldSpecified;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public long? tripKey {
            get { return this.tripKeyField; }
            set { this.tripKeyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool tripKeySpecified {
            get { return this.tripKeyFieldSpecified; }
            set { this.tripKeyFieldSpecified = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class wsDorveTecCloseTripRequest : wsDorveTecRequest {

        private long? tripKeyField;

        private bool tripKeyFieldSpecified;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public long? tripKey {
            get { return this.tripKeyField; }
            set { this.tripKeyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool tripKeySpecified {
            get { return this.tripKeyFieldSpecified; }
            set { this.tripKeyFieldSpecified = value; }
        }
    }

    /// <summary>
    /// Base des réponses : retCode reste null pour un succès
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class wsDorveTecResponse {

        private WsReturnCode retCodeField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public WsReturnCode retCode {
            get { return this.retCodeField; }
            set { this.retCodeField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class wsDorveTecGetEventListResponse : wsDorveTecResponse {

        private ReasonInfo[] reasonsField;

        /// <remarks/>
        [XmlElement("reasons", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public ReasonInfo[] reasons {
            get { return this.reasonsField; }
            set { this.reasonsField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class wsDorveTecRegisterEventResponse : wsDorveTecResponse {
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class wsDorveTecGetTripInfoResponse : wsDorveTecResponse {

        private TripInfo tripInfoField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public TripInfo tripInfo {
            get { return this.tripInfoField; }
            set { this.tripInfoField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class wsDorveTecStartTripResponse : wsDorveTecResponse {
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class wsDorveTecCloseTripResponse : wsDorveTecResponse {
    }

    /// <summary>
    /// Motif d'évènement (statut / raison), par exemple PCS_PIC / TRCK pour le métrage au départ
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class ReasonInfo {

        private string reasonIdField;

        private string reasonNameField;

        private string statusIdField;

        private string statusNameField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string reasonId {
            get { return this.reasonIdField; }
            set { this.reasonIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string reasonName {
            get { return this.reasonNameField; }
            set { this.reasonNameField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string statusId {
            get { return this.statusIdField; }
            set { this.statusIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string statusName {
            get { return this.statusNameField; }
            set { this.statusNameField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class WsReturnCode {

        private WsMsgLog[] messagesField;

        private bool okField;

        private string retcodeField;

        /// <remarks/>
        [XmlElement("messages", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public WsMsgLog[] messages {
            get { return this.messagesField; }
            set { this.messagesField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public bool ok {
            get { return this.okField; }
            set { this.okField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string retcode {
            get { return this.retcodeField; }
            set { this.retcodeField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/")]
    public partial class WsMsgLog {

        private string codeField;

        private string levelField;

        private string textField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string code {
            get { return this.codeField; }
            set { this.codeField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string level {
            get { return this.levelField; }
            set { this.levelField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string text {
            get { return this.textField; }
            set { this.textField = value; }
        }
    }
}

#pragma warning restore 1591
