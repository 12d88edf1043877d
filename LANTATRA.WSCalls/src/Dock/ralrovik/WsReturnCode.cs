namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsReturnCode
    {
        private WsMsgLog[] messagesField;
        private bool okField;
        private WsReturnCode_Rc rcField;
        private bool rcFieldSpecified;
        private string retcodeField;

        [XmlElement("messages", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public WsMsgLog[] messages
        {
            get => this.messagesField;
            set => this.messagesField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool ok
        {
            get => this.okField;
            set => this.okField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public WsReturnCode_Rc rc
        {
            get => this.rcField;
            set => this.rcField = value;
        }

        [XmlIgnore()]
        public bool rcSpecified
        {
            get => this.rcFieldSpecified;
            set => this.rcFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string retcode
        {
            get => this.retcodeField;
            set => this.retcodeField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsMsgLog
    {
        private string codeField;
        private string levelField;
        private string textField;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string code
        {
            get => this.codeField;
            set => this.codeField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string level
        {
            get => this.levelField;
            set => this.levelField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string text
        {
            get => this.textField;
            set => this.textField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsLoginData
    {
        private string deviceIdField;
        private string languageField;
        private string organisationUnitIdField;
        private string userIdField;
        private string userPasswordField;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string deviceId
        {
            get => this.deviceIdField;
            set => this.deviceIdField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string language
        {
            get => this.languageField;
            set => this.languageField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string organisationUnitId
        {
            get => this.organisationUnitIdField;
            set => this.organisationUnitIdField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string userId
        {
            get => this.userIdField;
            set => this.userIdField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string userPassword
        {
            get => this.userPasswordField;
            set => this.userPasswordField = value;
        }
    }
}
