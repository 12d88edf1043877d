namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class TripCheckInDetails
    {
        private string checkInTimeField;
        private string delayReasonCommentField;
        private long? delayReasonKeyField;
        private bool? isSelectedGateForcedField;
        private long? selectedGateKeyField;
        private bool delayReasonKeyFieldSpecified;
        private bool isSelectedGateForcedFieldSpecified;
        private bool selectedGateKeyFieldSpecified;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string checkInTime
        {
            get => this.checkInTimeField;
            set => this.checkInTimeField = value;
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

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public bool? isSelectedGateForced
        {
            get => this.isSelectedGateForcedField;
            set => this.isSelectedGateForcedField = value;
        }

        [XmlIgnore()]
        public bool isSelectedGateForcedSpecified
        {
            get => this.isSelectedGateForcedFieldSpecified;
            set => this.isSelectedGateForcedFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? selectedGateKey
        {
            get => this.selectedGateKeyField;
            set => this.selectedGateKeyField = value;
        }

        [XmlIgnore()]
        public bool selectedGateKeySpecified
        {
            get => this.selectedGateKeyFieldSpecified;
            set => this.selectedGateKeyFieldSpecified = value;
        }
    }
}
