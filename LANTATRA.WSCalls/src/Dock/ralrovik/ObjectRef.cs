namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    [XmlInclude(typeof(ObjectRefNamed))]
    [XmlInclude(typeof(OrgUnitRef))]
    public class ObjectRef
    {
        private string idField;
        private long? keyField;
        private bool keyFieldSpecified;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string id
        {
            get => this.idField;
            set => this.idField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? key
        {
            get => this.keyField;
            set => this.keyField = value;
        }

        [XmlIgnore()]
        public bool keySpecified
        {
            get => this.keyFieldSpecified;
            set => this.keyFieldSpecified = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    [XmlInclude(typeof(OrgUnitRef))]
    public class ObjectRefNamed : ObjectRef
    {
        private string nameField;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string name
        {
            get => this.nameField;
            set => this.nameField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class OrgUnitRef : ObjectRefNamed
    {
        private string cityField;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string city
        {
            get => this.cityField;
            set => this.cityField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class EventRef
    {
        private string reasonIdField;
        private int? statusReasonSeqField;
        private bool statusReasonSeqFieldSpecified;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string reasonId
        {
            get => this.reasonIdField;
            set => this.reasonIdField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public int? statusReasonSeq
        {
            get => this.statusReasonSeqField;
            set => this.statusReasonSeqField = value;
        }

        [XmlIgnore()]
        public bool statusReasonSeqSpecified
        {
            get => this.statusReasonSeqFieldSpecified;
            set => this.statusReasonSeqFieldSpecified = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class HandlingUnitInfo
    {
        private string nameField;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string name
        {
            get => this.nameField;
            set => this.nameField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class LoadingUnitInfo
    {
        private long? keyField;
        private bool keyFieldSpecified;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? key
        {
            get => this.keyField;
            set => this.keyField = value;
        }

        [XmlIgnore()]
        public bool keySpecified
        {
            get => this.keyFieldSpecified;
            set => this.keyFieldSpecified = value;
        }
    }
}
