#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using LANTATRA.WSCalls.Common;

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class ContainerParcel {

        private string barcodeIdField;

        private string consigneeIdField;

        private string consigneeNameField;

        private string gdsDescriptionField;

        private System.Nullable<double> grossWeightField;

        private bool grossWeightFieldSpecified;

        private System.Nullable<bool> isScanLoadedField;

        private bool isScanLoadedFieldSpecified;

        private System.Nullable<long> parcelKeyField;

        private bool parcelKeyFieldSpecified;

        private string parcelNoField;

        private string senderIdField;

        private string senderNameField;

        private string sprIdField;

        private System.Nullable<double> volumeField;

        private bool volumeFieldSpecified;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string barcodeId {
            get { return this.barcodeIdField; }
            set { this.barcodeIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string consigneeId {
            get { return this.consigneeIdField; }
            set { this.consigneeIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string consigneeName {
            get { return this.consigneeNameField; }
            set { this.consigneeNameField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string gdsDescription {
            get { return this.gdsDescriptionField; }
            set { this.gdsDescriptionField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<double> grossWeight {
            get { return this.grossWeightField; }
            set { this.grossWeightField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool grossWeightSpecified {
            get { return this.grossWeightFieldSpecified; }
            set { this.grossWeightFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> isScanLoaded {
            get { return this.isScanLoadedField; }
            set { this.isScanLoadedField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool isScanLoadedSpecified {
            get { return this.isScanLoadedFieldSpecified; }
            set { this.isScanLoadedFieldSpecified = value; }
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
        public string parcelNo {
            get { return this.parcelNoField; }
            set { this.parcelNoField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string senderId {
            get { return this.senderIdField; }
            set { this.senderIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string senderName {
            get { return this.senderNameField; }
            set { this.senderNameField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string sprId {
            get { return this.sprIdField; }
            set { this.sprIdField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<double> volume {
            get { return this.volumeField; }
            set { this.volumeField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool volumeSpecified {
            get { return this.volumeFieldSpecified; }
            set { this.volumeFieldSpecified = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class Parcel : ContainerParcel {

        private ContainerParcel[] containerParcelsField;

        private string containerSerialNoField;

        private System.Nullable<bool> isContainerCheckAtEndField;

        private bool isContainerCheckAtEndFieldSpecified;

        /// <remarks/>
        [XmlElement("containerParcels", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public ContainerParcel[] containerParcels {
            get { return this.containerParcelsField; }
            set { this.containerParcelsField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string containerSerialNo {
            get { return this.containerSerialNoField; }
            set { this.containerSerialNoField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> isContainerCheckAtEnd {
            get { return this.isContainerCheckAtEndField; }
            set { this.isContainerCheckAtEndField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool isContainerCheckAtEndSpecified {
            get { return this.isContainerCheckAtEndFieldSpecified; }
            set { this.isContainerCheckAtEndFieldSpecified = value; }
        }

        /// <summary>
        /// Container réel : un numéro de container et des colis dedans.
        /// </summary>
        public bool IsRealContainer()
        {
            return !string.IsNullOrEmpty(containerSerialNo) && containerParcels != null && containerParcels.Length > 0;
        }
    }

    /// <summary>
    /// Colis d'une opération vu par l'OBC : état de lecture, de livraison et d'enlèvement,
    /// conservé avec la mission sauvegardée.
    /// </summary>
    public partial class ContainerParcel : iParcel
    {
        public bool IsForcedDC { get; set; }

        public bool IsReadDC { get; set; }

        public bool IsForcedPicking { get; set; }

        public bool IsReadPicking { get; set; }

        public bool Done { get; set; }

        public bool HasAnomaly { get; set; }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public bool isADR { get; set; }

        public long? OperationTpaKey { get; set; }

        public string OperationXaccountId { get; set; }

        public string OperationType { get; set; }

        public void SetDone()
        {
            Done = true;
        }

        public void SetHasAnomaly()
        {
            Done = true;
            HasAnomaly = true;
        }

        public DeliveryState ColorType => HasAnomaly ? DeliveryState.LoadedWithAnomaly : Done ? DeliveryState.Loaded : DeliveryState.None;

        public DeliveryState MarkType => ColorType;

        public string Poids => grossWeight.HasValue ? grossWeight.Value.ToString() : string.Empty;

        public string Volume => volume.HasValue ? volume.Value.ToString() : string.Empty;

        public string barcode => barcodeId;

        public bool IsOperation => false;

        public string NumeroColisClient => parcelNo;

        public string HuType => string.Empty;

        public string Product => sprId;

        public string MaxDeliveryDate => string.Empty;

        public bool UrgentPackage => false;

        public bool HasInfoColis => false;

        public int Quantity => 1;

        public long? GenericKey => parcelKey;

        public string SenderName => senderName;

        public long? objectPk => parcelKey;

        public string objectType => string.Empty;
    }
}

#pragma warning restore 1591
