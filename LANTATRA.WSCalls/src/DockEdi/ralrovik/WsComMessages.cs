#pragma warning disable 1591

namespace LANTATRA.WSCalls.DockEdi.ralrovik {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
    public abstract partial class WsComWSRequest {

        private string sessionIdField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string sessionId {
            get { return this.sessionIdField; }
            set { this.sessionIdField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class WsComWSSessionListRequest : WsComWSRequest {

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
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class WsComWSSessionRequest : WsComWSRequest {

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
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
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
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class WsComWSResponse {

        private WsReturnCode retCodeField;

        private string sessionIdField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public WsReturnCode retCode {
            get { return this.retCodeField; }
            set { this.retCodeField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string sessionId {
            get { return this.sessionIdField; }
            set { this.sessionIdField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class WsComWSSessionListResponse : WsComWSResponse {

        private string userFullNameField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string userFullName {
            get { return this.userFullNameField; }
            set { this.userFullNameField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class WsComWSRegisterIfcsumInManifestResponse : WsComWSResponse {

        private CatifcsumOut[] catifcsumOutField;

        /// <remarks/>
        [XmlElement("catifcsumOut", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public CatifcsumOut[] catifcsumOut {
            get { return this.catifcsumOutField; }
            set { this.catifcsumOutField = value; }
        }
    }

    /// <summary>
    /// Ordre créé pour un ordre du manifeste, avec ses opérations
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class CatifcsumOut {

        private Ops[] opsField;

        /// <remarks/>
        [XmlElement("ops", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public Ops[] ops {
            get { return this.opsField; }
            set { this.opsField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class Ops {

        private long? opsPkField;

        private bool opsPkFieldSpecified;

        private string opsTypeField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public long? opsPk {
            get { return this.opsPkField; }
            set { this.opsPkField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool opsPkSpecified {
            get { return this.opsPkFieldSpecified; }
            set { this.opsPkFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string opsType {
            get { return this.opsTypeField; }
            set { this.opsTypeField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class Cusord {

        private string arrTpaIdField;

        private string cgnIdField;

        private string depPlatformIdField;

        private string depTpaIdField;

        private string firstOperationTypeField;

        private string gdsDescriptionField;

        private double? grsWgtField;

        private bool grsWgtFieldSpecified;

        private int? huQtyField;

        private bool huQtyFieldSpecified;

        private string huTypeField;

        private string impArrPlatformIdField;

        private string lastOperationTypeField;

        private string sndIdField;

        private string sprIdField;

        private string xaccountIdField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string arrTpaId {
            get { return this.arrTpaIdField; }
            set { this.arrTpaIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string cgnId {
            get { return this.cgnIdField; }
            set { this.cgnIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string depPlatformId {
            get { return this.depPlatformIdField; }
            set { this.depPlatformIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string depTpaId {
            get { return this.depTpaIdField; }
            set { this.depTpaIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string firstOperationType {
            get { return this.firstOperationTypeField; }
            set { this.firstOperationTypeField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string gdsDescription {
            get { return this.gdsDescriptionField; }
            set { this.gdsDescriptionField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public double? grsWgt {
            get { return this.grsWgtField; }
            set { this.grsWgtField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool grsWgtSpecified {
            get { return this.grsWgtFieldSpecified; }
            set { this.grsWgtFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public int? huQty {
            get { return this.huQtyField; }
            set { this.huQtyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool huQtySpecified {
            get { return this.huQtyFieldSpecified; }
            set { this.huQtyFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string huType {
            get { return this.huTypeField; }
            set { this.huTypeField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string impArrPlatformId {
            get { return this.impArrPlatformIdField; }
            set { this.impArrPlatformIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string lastOperationType {
            get { return this.lastOperationTypeField; }
            set { this.lastOperationTypeField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string sndId {
            get { return this.sndIdField; }
            set { this.sndIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string sprId {
            get { return this.sprIdField; }
            set { this.sprIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string xaccountId {
            get { return this.xaccountIdField; }
            set { this.xaccountIdField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class Container {
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class ObjectRefNamed {

        private string idField;

        private long? keyField;

        private bool keyFieldSpecified;

        private string nameField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string id {
            get { return this.idField; }
            set { this.idField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public long? key {
            get { return this.keyField; }
            set { this.keyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool keySpecified {
            get { return this.keyFieldSpecified; }
            set { this.keyFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.logistics.example/")]
    public partial class WsReturnCode {

        private WsMsgLog[] messagesField;

        private bool okField;

        private WsReturnCode_Rc rcField;

        private bool rcFieldSpecified;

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
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public WsReturnCode_Rc rc {
            get { return this.rcField; }
            set { this.rcField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool rcSpecified {
            get { return this.rcFieldSpecified; }
            set { this.rcFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string retcode {
            get { return this.retcodeField; }
            set { this.retcodeField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://com.webservices.customservices.logistics.example/")]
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
