namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class TripForPutawayFilter
    {
        private DateTime? tripDepPlannedDatetimeField;
        private string tripLineIdField;
        private string tripTypeField;
        private bool tripDepPlannedDatetimeFieldSpecified;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public DateTime? tripDepPlannedDatetime
        {
            get => this.tripDepPlannedDatetimeField;
            set => this.tripDepPlannedDatetimeField = value;
        }

        [XmlIgnore()]
        public bool tripDepPlannedDatetimeSpecified
        {
            get => this.tripDepPlannedDatetimeFieldSpecified;
            set => this.tripDepPlannedDatetimeFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string tripLineId
        {
            get => this.tripLineIdField;
            set => this.tripLineIdField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string tripType
        {
            get => this.tripTypeField;
            set => this.tripTypeField = value;
        }
    }
}
