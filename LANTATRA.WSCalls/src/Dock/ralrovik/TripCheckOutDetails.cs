namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class TripCheckOutDetails
    {
        private string checkOutTimeField;

        private string delayReasonCommentField;

        private long? delayReasonKeyField;

        private bool delayReasonKeyFieldSpecified;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string checkOutTime
        {
            get => this.checkOutTimeField;
            set => this.checkOutTimeField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string delayReasonComment
        {
            get => this.delayReasonCommentField;
            set => this.delayReasonCommentField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? delayReasonKey
        {
            get => this.delayReasonKeyField;
            set => this.delayReasonKeyField = value;
        }

        [XmlIgnore()]
        public bool delayReasonKeySpecified
        {
            get => this.delayReasonKeyFieldSpecified;
            set => this.delayReasonKeyFieldSpecified = value;
        }
    }
}
