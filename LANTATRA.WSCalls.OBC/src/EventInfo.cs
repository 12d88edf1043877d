#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class TripEventInfo : EventInfoSup {

        private string eventCommentField;

        private System.Nullable<long> eventKeyField;

        private bool eventKeyFieldSpecified;

        private GeoCoord geoCoordField;

        private System.Nullable<long> tripKeyField;

        private bool tripKeyFieldSpecified;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string eventComment {
            get { return this.eventCommentField; }
            set { this.eventCommentField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> eventKey {
            get { return this.eventKeyField; }
            set { this.eventKeyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool eventKeySpecified {
            get { return this.eventKeyFieldSpecified; }
            set { this.eventKeyFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public GeoCoord geoCoord {
            get { return this.geoCoordField; }
            set { this.geoCoordField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> tripKey {
            get { return this.tripKeyField; }
            set { this.tripKeyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool tripKeySpecified {
            get { return this.tripKeyFieldSpecified; }
            set { this.tripKeyFieldSpecified = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class PointEventInfo : TripEventInfo {

        private System.Nullable<long> pointKeyField;

        private bool pointKeyFieldSpecified;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> pointKey {
            get { return this.pointKeyField; }
            set { this.pointKeyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool pointKeySpecified {
            get { return this.pointKeyFieldSpecified; }
            set { this.pointKeyFieldSpecified = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class OperationEventInfo : TripEventInfo {

        private CashedInCOD cashedInFreightCODField;

        private CashedInCOD cashedInGoodsCODField;

        private System.Nullable<long> operationKeyField;

        private bool operationKeyFieldSpecified;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public CashedInCOD cashedInFreightCOD {
            get { return this.cashedInFreightCODField; }
            set { this.cashedInFreightCODField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public CashedInCOD cashedInGoodsCOD {
            get { return this.cashedInGoodsCODField; }
            set { this.cashedInGoodsCODField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> operationKey {
            get { return this.operationKeyField; }
            set { this.operationKeyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool operationKeySpecified {
            get { return this.operationKeyFieldSpecified; }
            set { this.operationKeyFieldSpecified = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class TripParcelEventInfo : PointEventInfo {

        private string barcodeIdField;

        private System.Nullable<long> damageKeyField;

        private bool damageKeyFieldSpecified;

        private System.Nullable<long> parcelKeyField;

        private bool parcelKeyFieldSpecified;

        private System.Nullable<long> tpaKeyField;

        private bool tpaKeyFieldSpecified;

        private long tripKeyField;

        private System.DateTime dateScanField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string barcodeId {
            get { return this.barcodeIdField; }
            set { this.barcodeIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> damageKey {
            get { return this.damageKeyField; }
            set { this.damageKeyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool damageKeySpecified {
            get { return this.damageKeyFieldSpecified; }
            set { this.damageKeyFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> parcelKey {
            get { return this.parcelKeyField; }
            set { this.parcelKeyField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool parcelKeySpecified {
            get { return this.parcelKeyFieldSpecified; }
            set { this.parcelKeyFieldSpecified = value; }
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

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public long TripKey {
            get { return this.tripKeyField; }
            set { this.tripKeyField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public System.DateTime DateScan {
            get { return this.dateScanField; }
            set { this.dateScanField = value; }
        }
    }
}

#pragma warning restore 1591
