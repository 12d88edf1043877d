#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class ObjectRefNamed {

        private string idField;

        private System.Nullable<long> keyField;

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
        public System.Nullable<long> key {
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
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class EventRef {

        private System.Nullable<long> keyField;

        private bool keyFieldSpecified;

        private string reasonIdField;

        private string reasonNameField;

        private string statusIdField;

        private System.Nullable<int> statusReasonSeqField;

        private bool statusReasonSeqFieldSpecified;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> key {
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
        public System.Nullable<int> statusReasonSeq {
            get { return this.statusReasonSeqField; }
            set { this.statusReasonSeqField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool statusReasonSeqSpecified {
            get { return this.statusReasonSeqFieldSpecified; }
            set { this.statusReasonSeqFieldSpecified = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class TradeParties {

        private string tpaIdField;

        private System.Nullable<long> tpaKeyField;

        private bool tpaKeyFieldSpecified;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string tpaId {
            get { return this.tpaIdField; }
            set { this.tpaIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> tpaKey {
            get { return this.tpaKeyField; }
            set { this.tpaKeyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool tpaKeySpecified {
            get { return this.tpaKeyFieldSpecified; }
            set { this.tpaKeyFieldSpecified = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class GeoCoord {

        private System.Nullable<double> coordXField;

        private bool coordXFieldSpecified;

        private System.Nullable<double> coordYField;

        private bool coordYFieldSpecified;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<double> coordX {
            get { return this.coordXField; }
            set { this.coordXField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool coordXSpecified {
            get { return this.coordXFieldSpecified; }
            set { this.coordXFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<double> coordY {
            get { return this.coordYField; }
            set { this.coordYField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool coordYSpecified {
            get { return this.coordYFieldSpecified; }
            set { this.coordYFieldSpecified = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class CashedInCOD {

        private System.Nullable<double> cashedInAmountField;

        private bool cashedInAmountFieldSpecified;

        private string cashedInModeField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<double> cashedInAmount {
            get { return this.cashedInAmountField; }
            set { this.cashedInAmountField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool cashedInAmountSpecified {
            get { return this.cashedInAmountFieldSpecified; }
            set { this.cashedInAmountFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string cashedInMode {
            get { return this.cashedInModeField; }
            set { this.cashedInModeField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class MasterDataObcInfo {

        private ObjectRefNamed[] damageCodesField;

        private EventRef[] operationEventCodesField;

        private EventRef[] parcelEventCodesField;

        private EventRef[] tripEventCodesField;

        /// <remarks/>
        [XmlElement("damageCodes", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public ObjectRefNamed[] damageCodes {
            get { return this.damageCodesField; }
            set { this.damageCodesField = value; }
        }

        /// <remarks/>
        [XmlElement("operationEventCodes", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public EventRef[] operationEventCodes {
            get { return this.operationEventCodesField; }
            set { this.operationEventCodesField = value; }
        }

        /// <remarks/>
        [XmlElement("parcelEventCodes", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public EventRef[] parcelEventCodes {
            get { return this.parcelEventCodesField; }
            set { this.parcelEventCodesField = value; }
        }

        /// <remarks/>
        [XmlElement("tripEventCodes", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public EventRef[] tripEventCodes {
            get { return this.tripEventCodesField; }
            set { this.tripEventCodesField = value; }
        }
    }
}

#pragma warning restore 1591
