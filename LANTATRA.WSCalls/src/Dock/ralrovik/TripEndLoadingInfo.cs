namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class TripEndLoadingInfo
    {
        private long? doorKeyField;
        private long? loadingUnitKeyField;
        private string loadingUnitSealNumberField;
        private double? remainingLoadingMetersField;
        private long? tripKeyField;
        private bool doorKeyFieldSpecified;
        private bool loadingUnitKeyFieldSpecified;
        private bool remainingLoadingMetersFieldSpecified;
        private bool tripKeyFieldSpecified;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? doorKey
        {
            get => this.doorKeyField;
            set => this.doorKeyField = value;
        }

        [XmlIgnore()]
        public bool doorKeySpecified
        {
            get => this.doorKeyFieldSpecified;
            set => this.doorKeyFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? loadingUnitKey
        {
            get => this.loadingUnitKeyField;
            set => this.loadingUnitKeyField = value;
        }

        [XmlIgnore()]
        public bool loadingUnitKeySpecified
        {
            get => this.loadingUnitKeyFieldSpecified;
            set => this.loadingUnitKeyFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string loadingUnitSealNumber
        {
            get => this.loadingUnitSealNumberField;
            set => this.loadingUnitSealNumberField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public double? remainingLoadingMeters
        {
            get => this.remainingLoadingMetersField;
            set => this.remainingLoadingMetersField = value;
        }

        [XmlIgnore()]
        public bool remainingLoadingMetersSpecified
        {
            get => this.remainingLoadingMetersFieldSpecified;
            set => this.remainingLoadingMetersFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? tripKey
        {
            get => this.tripKeyField;
            set => this.tripKeyField = value;
        }

        [XmlIgnore()]
        public bool tripKeySpecified
        {
            get => this.tripKeyFieldSpecified;
            set => this.tripKeyFieldSpecified = value;
        }

        protected TripEndLoadingInfo()
        {
        }

        public TripEndLoadingInfo(TripInfo ti, LoadingUnitInfo lu, string luSealNumber, double meters)
        {
            if (ti.tripFileKeySpecified)
            {
                this.tripKey = ti.tripFileKey;
                this.tripKeySpecified = true;
            }

            if (lu != null)
            {
                if (lu.keySpecified)
                {
                    this.loadingUnitKey = lu.key;
                    this.loadingUnitKeySpecified = true;
                }
            }

            this.loadingUnitSealNumber = luSealNumber;

            this.remainingLoadingMeters = meters;
            this.remainingLoadingMetersSpecified = true;
        }
    }
}
