namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using LANTATRA.WSCalls.Common;

    /// <summary>
    /// Etat d'affichage d'un colis ou d'une opération pendant le chargement / déchargement
    /// </summary>
    public abstract class DockParcelState
    {
        [XmlIgnore]
        public bool Done { get; private set; }

        [XmlIgnore]
        public bool HasAnomaly { get; private set; }

        public void SetDone() => Done = true;

        public void SetHasAnomaly() => HasAnomaly = true;

        [XmlIgnore]
        public DeliveryState ColorType => HasAnomaly ? DeliveryState.LoadedWithAnomaly : Done ? DeliveryState.Loaded : DeliveryState.ToLoad;

        [XmlIgnore]
        public DeliveryState MarkType => ColorType;
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class ParcelInfo : DockParcelState, IGenericParcel
    {
        private bool? adrField;
        private bool adrFieldSpecified;
        private string arrPlatformIdField;
        private string barcodeField;
        private ObjectRefNamed consigneeField;
        private string gdsDescriptionField;
        private double? grossWeightField;
        private bool grossWeightFieldSpecified;
        private string huTypeField;
        private string maxDeliveryDateField;
        private long? parcelKeyField;
        private bool parcelKeyFieldSpecified;
        private string parcelNoField;
        private string productIdField;
        private ObjectRefNamed senderField;
        private string soldProductIdField;
        private bool? urgentField;
        private bool urgentFieldSpecified;
        private double? volumeField;
        private bool volumeFieldSpecified;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public bool? adr
        {
            get => this.adrField;
            set => this.adrField = value;
        }

        [XmlIgnore()]
        public bool adrSpecified
        {
            get => this.adrFieldSpecified;
            set => this.adrFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string arrPlatformId
        {
            get => this.arrPlatformIdField;
            set => this.arrPlatformIdField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string barcode
        {
            get => this.barcodeField;
            set => this.barcodeField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public ObjectRefNamed consignee
        {
            get => this.consigneeField;
            set => this.consigneeField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string gdsDescription
        {
            get => this.gdsDescriptionField;
            set => this.gdsDescriptionField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public double? grossWeight
        {
            get => this.grossWeightField;
            set => this.grossWeightField = value;
        }

        [XmlIgnore()]
        public bool grossWeightSpecified
        {
            get => this.grossWeightFieldSpecified;
            set => this.grossWeightFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string huType
        {
            get => this.huTypeField;
            set => this.huTypeField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string maxDeliveryDate
        {
            get => this.maxDeliveryDateField;
            set => this.maxDeliveryDateField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? parcelKey
        {
            get => this.parcelKeyField;
            set => this.parcelKeyField = value;
        }

        [XmlIgnore()]
        public bool parcelKeySpecified
        {
            get => this.parcelKeyFieldSpecified;
            set => this.parcelKeyFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string parcelNo
        {
            get => this.parcelNoField;
            set => this.parcelNoField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string productId
        {
            get => this.productIdField;
            set => this.productIdField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public ObjectRefNamed sender
        {
            get => this.senderField;
            set => this.senderField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string soldProductId
        {
            get => this.soldProductIdField;
            set => this.soldProductIdField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public bool? urgent
        {
            get => this.urgentField;
            set => this.urgentField = value;
        }

        [XmlIgnore()]
        public bool urgentSpecified
        {
            get => this.urgentFieldSpecified;
            set => this.urgentFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public double? volume
        {
            get => this.volumeField;
            set => this.volumeField = value;
        }

        [XmlIgnore()]
        public bool volumeSpecified
        {
            get => this.volumeFieldSpecified;
            set => this.volumeFieldSpecified = value;
        }


        [XmlIgnore]
        public string Poids => grossWeight.HasValue ? string.Format(WSExtensionCommon.CastCulture, "{0:0.##} kg", grossWeight.Value) : string.Empty;

        [XmlIgnore]
        public bool IsOperation => false;

        [XmlIgnore]
        public string NumeroColisClient => parcelNo;

        [XmlIgnore]
        public string consigneeName => consignee?.name;

        [XmlIgnore]
        public string Volume => volume.HasValue ? string.Format(WSExtensionCommon.CastCulture, "{0:0.###} m3", volume.Value) : string.Empty;

        [XmlIgnore]
        public string HuType => huType;

        [XmlIgnore]
        public string Product => productId;

        [XmlIgnore]
        public string MaxDeliveryDate => maxDeliveryDate;

        [XmlIgnore]
        public bool UrgentPackage => urgent == true;

        [XmlIgnore]
        public bool isADR => adr == true;

        [XmlIgnore]
        public bool HasInfoColis => !string.IsNullOrEmpty(gdsDescription);

        [XmlIgnore]
        public int Quantity => 1;

        [XmlIgnore]
        public long? GenericKey => parcelKey;

        [XmlIgnore]
        public string SenderName => sender?.name;

        [XmlIgnore]
        public long? objectPk => parcelKey;

        [XmlIgnore]
        public string objectType => "PARCEL";
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class OperationInfo : DockParcelState, IGenericParcel
    {
        private string consigneeIdField;
        private string consigneeNameField;
        private string gdsDescriptionField;
        private int? huQtyField;
        private bool huQtyFieldSpecified;
        private string huTypeField;
        private long? operationKeyField;
        private bool operationKeyFieldSpecified;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string consigneeId
        {
            get => this.consigneeIdField;
            set => this.consigneeIdField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string consigneeName
        {
            get => this.consigneeNameField;
            set => this.consigneeNameField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string gdsDescription
        {
            get => this.gdsDescriptionField;
            set => this.gdsDescriptionField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public int? huQty
        {
            get => this.huQtyField;
            set => this.huQtyField = value;
        }

        [XmlIgnore()]
        public bool huQtySpecified
        {
            get => this.huQtyFieldSpecified;
            set => this.huQtyFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string huType
        {
            get => this.huTypeField;
            set => this.huTypeField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? operationKey
        {
            get => this.operationKeyField;
            set => this.operationKeyField = value;
        }

        [XmlIgnore()]
        public bool operationKeySpecified
        {
            get => this.operationKeyFieldSpecified;
            set => this.operationKeyFieldSpecified = value;
        }


        [XmlIgnore]
        public double? grossWeight => null;

        [XmlIgnore]
        public string Poids => string.Empty;

        // les opérations n'ont pas de code barre : chaîne vide pour la recherche par scan
        [XmlIgnore]
        public string barcode => string.Empty;

        [XmlIgnore]
        public bool IsOperation => true;

        [XmlIgnore]
        public string NumeroColisClient => "OPERATION_QTY";

        [XmlIgnore]
        public string Volume => string.Empty;

        [XmlIgnore]
        public string HuType => huType;

        [XmlIgnore]
        public string Product => string.Empty;

        [XmlIgnore]
        public string MaxDeliveryDate => string.Empty;

        [XmlIgnore]
        public bool UrgentPackage => false;

        [XmlIgnore]
        public bool isADR => false;

        [XmlIgnore]
        public bool HasInfoColis => false;

        [XmlIgnore]
        public int Quantity => huQty.GetValueOrDefault();

        [XmlIgnore]
        public long? GenericKey => operationKey;

        [XmlIgnore]
        public string SenderName => string.Empty;

        [XmlIgnore]
        public long? objectPk => operationKey;

        [XmlIgnore]
        public string objectType => "OPERATION";
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    [XmlInclude(typeof(ParcelUnloadInfo))]
    public class ParcelLoadInfo
    {
        private string barcodeField;
        private long? barcodeParseKeyField;
        private bool barcodeParseKeyFieldSpecified;
        private long? loadingUnitKeyField;
        private bool loadingUnitKeyFieldSpecified;
        private bool? manualField;
        private bool manualFieldSpecified;
        private long? parcelKeyField;
        private bool parcelKeyFieldSpecified;
        private long? tripKeyField;
        private bool tripKeyFieldSpecified;

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string barcode
        {
            get => this.barcodeField;
            set => this.barcodeField = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? barcodeParseKey
        {
            get => this.barcodeParseKeyField;
            set => this.barcodeParseKeyField = value;
        }

        [XmlIgnore()]
        public bool barcodeParseKeySpecified
        {
            get => this.barcodeParseKeyFieldSpecified;
            set => this.barcodeParseKeyFieldSpecified = value;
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
        public bool? manual
        {
            get => this.manualField;
            set => this.manualField = value;
        }

        [XmlIgnore()]
        public bool manualSpecified
        {
            get => this.manualFieldSpecified;
            set => this.manualFieldSpecified = value;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? parcelKey
        {
            get => this.parcelKeyField;
            set => this.parcelKeyField = value;
        }

        [XmlIgnore()]
        public bool parcelKeySpecified
        {
            get => this.parcelKeyFieldSpecified;
            set => this.parcelKeyFieldSpecified = value;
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
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class ParcelUnloadInfo : ParcelLoadInfo
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class TripUnloadCounters
    {
        private TripLuUnloadCounters[] loadingUnitsField;

        [XmlElement("loadingUnits", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public TripLuUnloadCounters[] loadingUnits
        {
            get => this.loadingUnitsField;
            set => this.loadingUnitsField = value;
        }
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class TripLuUnloadCounters : TripLuCounters
    {
    }
}
