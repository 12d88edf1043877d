namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class TripEndUnloadingInfo
    {
        private long? doorKeyField;
        private bool? isSealNumberForcedField;
        private long? loadingUnitKeyField;
        private double? remainingLoadingMetersField;
        private string sealNumberField;
        private long? tripKeyField;
        private bool doorKeyFieldSpecified;
        private bool isSealNumberForcedFieldSpecified;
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
        public bool? isSealNumberForced
        {
            get => this.isSealNumberForcedField;
            set => this.isSealNumberForcedField = value;
        }

        [XmlIgnore()]
        public bool isSealNumberForcedSpecified
        {
            get => this.isSealNumberForcedFieldSpecified;
            set => this.isSealNumberForcedFieldSpecified = value;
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
        public string sealNumber
        {
            get => this.sealNumberField;
            set => this.sealNumberField = value;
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

        protected TripEndUnloadingInfo()
        {
        }

        public TripEndUnloadingInfo(TripInfo ti, LoadingUnitInfo lu)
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
        }
    }
}
