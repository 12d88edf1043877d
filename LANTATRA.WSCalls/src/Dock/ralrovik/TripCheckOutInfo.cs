namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using LANTATRA.WSCalls.Common;


    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class TripCheckOutInfo
    {
        private TripCheckOutDetails checkOutDetailsField;

        private string driverFullNameField;

        private long? gateKeyField;

        private LoadingUnitInfo[] loadingUnitsField;

        private string plateNoField;

        private int? realisedKmsField;

        private long? tripKeyField;

        private bool gateKeyFieldSpecified;

        private bool realisedKmsFieldSpecified;

        private bool tripKeyFieldSpecified;

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public TripCheckOutDetails checkOutDetails
        {
            get => this.checkOutDetailsField;
            set => this.checkOutDetailsField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string driverFullName
        {
            get => this.driverFullNameField;
            set => this.driverFullNameField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? gateKey
        {
            get => this.gateKeyField;
            set => this.gateKeyField = value;
        }

        [XmlIgnore()]
        public bool gateKeySpecified
        {
            get => this.gateKeyFieldSpecified;
            set => this.gateKeyFieldSpecified = value;
        }

        [XmlElement("loadingUnits", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public LoadingUnitInfo[] loadingUnits
        {
            get => this.loadingUnitsField;
            set => this.loadingUnitsField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string plateNo
        {
            get => this.plateNoField;
            set => this.plateNoField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public int? realisedKms
        {
            get => this.realisedKmsField;
            set => this.realisedKmsField = value;
        }

        [XmlIgnore()]
        public bool realisedKmsSpecified
        {
            get => this.realisedKmsFieldSpecified;
            set => this.realisedKmsFieldSpecified = value;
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

        protected TripCheckOutInfo()
        {
        }

        public TripCheckOutInfo(TripInfo ti)
        {
            if (ti.tripFileKeySpecified)
            {
                this.tripKey = ti.tripFileKey;
                this.tripKeySpecified = true;
            }

            this.loadingUnits = ti.loadingUnits;

            this.driverFullName = ti.driver;

            this.plateNo = ti.plateNo;

            this.realisedKms = ti.realisedKms;
            this.realisedKmsSpecified = ti.realisedKms.HasValue;

            this.checkOutDetails = new TripCheckOutDetails();
            this.checkOutDetails.checkOutTime = WSExtensionCommon.DateToWexLogString(DateTime.Now);
        }
    }
}
