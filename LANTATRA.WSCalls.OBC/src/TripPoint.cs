#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using LANTATRA.Repository.Assistants;

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class TripPoint {

        private string pointAddressField;

        private string pointAddress2Field;

        private string pointCityField;

        private System.Nullable<double> pointCoordXField;

        private bool pointCoordXFieldSpecified;

        private System.Nullable<double> pointCoordYField;

        private bool pointCoordYFieldSpecified;

        private System.Nullable<long> pointKeyField;

        private bool pointKeyFieldSpecified;

        private string pointNameField;

        private Operation[] pointOperationsField;

        private string pointZipField;

        private TradeParties[] tradePartiesField;

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointAddress {
            get { return this.pointAddressField; }
            set { this.pointAddressField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointAddress2 {
            get { return this.pointAddress2Field; }
            set { this.pointAddress2Field = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointCity {
            get { return this.pointCityField; }
            set { this.pointCityField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<double> pointCoordX {
            get { return this.pointCoordXField; }
            set { this.pointCoordXField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool pointCoordXSpecified {
            get { return this.pointCoordXFieldSpecified; }
            set { this.pointCoordXFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<double> pointCoordY {
            get { return this.pointCoordYField; }
            set { this.pointCoordYField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool pointCoordYSpecified {
            get { return this.pointCoordYFieldSpecified; }
            set { this.pointCoordYFieldSpecified = value; }
        }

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

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointName {
            get { return this.pointNameField; }
            set { this.pointNameField = value; }
        }

        /// <remarks/>
        [XmlElement("pointOperations", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public Operation[] pointOperations {
            get { return this.pointOperationsField; }
            set { this.pointOperationsField = value; }
        }

        /// <remarks/>
        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string pointZip {
            get { return this.pointZipField; }
            set { this.pointZipField = value; }
        }

        /// <remarks/>
        [XmlElement("tradeParties", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public TradeParties[] tradeParties {
            get { return this.tradePartiesField; }
            set { this.tradePartiesField = value; }
        }
    }

    /// <summary>
    /// Fonctions liées à un point de la tournée : état du site, colis à livrer et à enlever,
    /// encaissements et constats (enregistrés par la TripCompletion de la tournée courante).
    /// </summary>
    public partial class TripPoint
    {
        /// <summary>
        /// Colis à livrer et à enlever, calculés au chargement de la tournée (ComputeDic)
        /// </summary>
        internal List<iParcel> _dcParcels = new List<iParcel>();
        internal List<iParcel> _pikParcels = new List<iParcel>();

        public bool IsDone { get; set; }

        public bool IsPartial { get; set; }

        public bool IsRemoved { get; set; }

        [XmlElement(Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public string TripPointRegroup { get; set; }

        public DateTime IdentificationSiteDate { get; set; }

        /// <summary>
        /// Colis ajoutés sur le site (non prévus dans la tournée)
        /// </summary>
        public List<Parcel> AddedDcParcel { get; set; } = new List<Parcel>();

        public List<Parcel> AddedPickingParcel { get; set; } = new List<Parcel>();

        [XmlIgnore]
        public string PhoneNumber
        {
            get
            {
                return DCOperations().Select(o => o.cgnPhone).Concat(PickingOperations().Select(o => o.sndPhone))
                    .FirstOrDefault(p => !string.IsNullOrEmpty(p));
            }
        }

        internal void ComputeDic()
        {
            _dcParcels = new List<iParcel>();
            _pikParcels = new List<iParcel>();
            foreach (var op in pointOperations ?? new Operation[0])
            {
                if (op == null)
                    continue;
                foreach (var parcel in op.GetParcels())
                {
                    parcel.OperationType = op.operationType;
                    if (op.IsDeliveryOperation())
                        _dcParcels.Add(parcel);
                    if (op.IsPickupOperation())
                        _pikParcels.Add(parcel);
                }
            }
        }

        public IEnumerable<Operation> DCOperations()
        {
            return (pointOperations ?? new Operation[0]).Where(o => o != null && o.IsDeliveryOperation());
        }

        public IEnumerable<Operation> PickingOperations()
        {
            return (pointOperations ?? new Operation[0]).Where(o => o != null && o.IsPickupOperation());
        }

        public IEnumerable<iParcel> DCParcels()
        {
            return _dcParcels;
        }

        public IEnumerable<iParcel> PickingParcels()
        {
            return _pikParcels;
        }

        public bool HasDCParcel(long parcelKey)
        {
            return DCOperations().Any(o => o.FindParcel(parcelKey));
        }

        public bool HasPickingParcel(long parcelKey)
        {
            return PickingOperations().Any(o => o.FindParcel(parcelKey));
        }

        #region Cash

        /// <summary>
        /// Un encaissement reste à faire sur le site
        /// </summary>
        [XmlIgnore]
        public bool HasCashTodo
        {
            get { return (pointOperations ?? new Operation[0]).Any(o => o != null && o.HasCashTodo && !o.IsCashDone); }
        }

        /// <summary>
        /// Montants restant à encaisser, par monnaie
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, double> CashDic
        {
            get
            {
                var dic = new Dictionary<string, double>();
                foreach (var op in pointOperations ?? new Operation[0])
                {
                    if (op == null || !op.HasCashTodo || op.IsCashDone)
                        continue;
                    string currency = op.Currency ?? string.Empty;
                    dic[currency] = dic.GetValueOrDefault(currency) + op.Montant;
                }
                return dic;
            }
        }

        /// <summary>
        /// Le colis ne peut être livré qu'une fois l'encaissement de son opération fait
        /// </summary>
        public bool IsCashDoneForParcel(iParcel parcel)
        {
            var op = DCOperations().FirstOrDefault(o => o.GetParcels().Contains(parcel));
            return op == null || !op.HasCashTodo || op.IsCashDone;
        }

        #endregion

        /// <summary>
        /// Le "tout forcer" est refusé dès qu'un compte des opérations l'interdit
        /// </summary>
        public bool ForceAllAllowed(IEnumerable<Operation> operations)
        {
            return operations.All(o => !AssistantParcelConfig.HasForceAllDisallowed(o.xaccountId));
        }

        #region Colis ajoutés

        public void AddDCParcel(string barcode, TradeParties tp, double latitude, double longitude)
        {
            AddParcel(AddedDcParcel, new Parcel { barcodeId = barcode, OperationType = "DEL", IsReadDC = true }, tp, latitude, longitude);
        }

        public void AddPickingParcel(string barcode, TradeParties tp, double latitude, double longitude)
        {
            AddParcel(AddedPickingParcel, new Parcel { barcodeId = barcode, OperationType = "PKP", IsReadPicking = true }, tp, latitude, longitude);
        }

        private void AddParcel(List<Parcel> added, Parcel parcel, TradeParties tp, double latitude, double longitude)
        {
            parcel.Done = true;
            parcel.OperationXaccountId = tp?.tpaId;
            ParcelConstat.SetTradePartie(parcel, tp);
            added.Add(parcel);
            WSContextOBC.Instance.CurrentParcel = parcel;
            ParcelConstat.SetNew(parcel, latitude, longitude);
        }

        #endregion

        #region Constats du site

        private static EventRef PointEvent(string reasonId)
        {
            return WSContextOBC.Instance.MdTripEventCodes.FindByStatusReasonId("TRIP_PT", reasonId);
        }

        /// <summary>
        /// Arrivée sur le site : la date d'identification sert de date de scan aux colis
        /// </summary>
        public void AddConstatIdentificationSite(string typeIdentification, double latitude, double longitude)
        {
            IdentificationSiteDate = DateTime.Now;
            IsPartial = true;
            WSContextOBC.Instance.CurrentTrip.AddPointEvent(this, PointEvent("ARR"), typeIdentification, latitude, longitude);
        }

        public void SaveConstatInfosSite(string tag, string comment, double latitude, double longitude)
        {
            WSContextOBC.Instance.CurrentTrip.AddPointEvent(this, PointEvent(tag), comment, latitude, longitude);
        }

        public void SaveConstatFinDeSite(double latitude, double longitude)
        {
            IsDone = true;
            IsPartial = false;
            WSContextOBC.Instance.CurrentTrip.AddPointEvent(this, PointEvent("EOS"), string.Empty, latitude, longitude);
        }

        /// <summary>
        /// Position relevée hors du rayon du site
        /// </summary>
        public void AddNewPosition(double latitude, double longitude)
        {
            WSContextOBC.Instance.CurrentTrip.AddPointEvent(TripCompletion.RegistrationType.DeviatingPosition, this, PointEvent("DEV"), string.Empty, latitude, longitude);
        }

        public void UpdateNewPosition(double latitude, double longitude)
        {
            SetPosition(latitude, longitude);
            WSContextOBC.Instance.CurrentTrip.AddPointEvent(TripCompletion.RegistrationType.UpdateGeoPoint, this, PointEvent("UGP"), string.Empty, latitude, longitude);
        }

        public void CreateSiteLocation(double latitude, double longitude)
        {
            SetPosition(latitude, longitude);
            WSContextOBC.Instance.CurrentTrip.AddPointEvent(TripCompletion.RegistrationType.CreateGeoPoint, this, PointEvent("CGP"), string.Empty, latitude, longitude);
        }

        private void SetPosition(double latitude, double longitude)
        {
            pointCoordX = longitude;
            pointCoordY = latitude;
            pointCoordXSpecified = pointCoordYSpecified = true;
        }

        #endregion
    }
}

#pragma warning restore 1591
