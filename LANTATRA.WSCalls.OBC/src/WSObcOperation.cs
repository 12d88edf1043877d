using LANTATRA.WSCalls.Common;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace LANTATRA.WSCalls.OBC.ralrovik
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CodToCash
    {
        private double? amountAlreadyCashedInField;

        private bool amountAlreadyCashedInFieldSpecified;

        private double? amountToCashInField;

        private bool amountToCashInFieldSpecified;

        private string currencyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public double? amountAlreadyCashedIn
        {
            get
            {
                return this.amountAlreadyCashedInField;
            }
            set
            {
                this.amountAlreadyCashedInField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountAlreadyCashedInSpecified
        {
            get
            {
                return this.amountAlreadyCashedInFieldSpecified;
            }
            set
            {
                this.amountAlreadyCashedInFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public double? amountToCashIn
        {
            get
            {
                return this.amountToCashInField;
            }
            set
            {
                this.amountToCashInField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountToCashInSpecified
        {
            get
            {
                return this.amountToCashInFieldSpecified;
            }
            set
            {
                this.amountToCashInFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        /// <summary>
        /// Montant restant à encaisser : le montant à encaisser moins ce qui l'a déjà été, rien sans montant à encaisser
        /// </summary>
        public double AmountDue() => (this.amountToCashIn - (this.amountAlreadyCashedIn ?? 0)) ?? 0;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Operation : IGenericParcel, IWexObject
    {
        private string cgnPhoneField;

        private string depotCodeField;

        private int? huQtyField;

        private bool huQtyFieldSpecified;

        private string huTypeField;

        private CodToCash operationCodFreightField;

        private CodToCash operationCodGoodsField;

        private long? operationKeyField;

        private bool operationKeyFieldSpecified;

        private Parcel[] operationParcelsField;

        private string operationTypeField;

        private string operationClassField;

        private string operationWbNoField;

        private string slaField;

        private string sndPhoneField;

        private string sprIdField;

        private string tpaIdField;

        private string xaccountIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string cgnPhone
        {
            get
            {
                return this.cgnPhoneField;
            }
            set
            {
                this.cgnPhoneField = value;
            }
        }

        [XmlIgnore]
        public bool HasInfoColis
        {
            get
            {
                return false;
            }
        }
        [XmlIgnore]
        public double? grossWeight { get; set; }

        [XmlIgnore]
        public string Poids
        {
            get
            {
                return "";
            }
        }
        [XmlIgnore]
        public string barcode
        {
            get
            {
                return "";
            }
        }

        [XmlIgnore]
        public bool Done { get; private set; }

        [XmlIgnore]
        public bool HasAnomaly { get; private set; }

        [XmlIgnore]
        public DeliveryState ColorType
        {
            get
            {
                DeliveryState retour = DeliveryState.None;

                if (Done)
                {
                    retour = DeliveryState.Loaded;
                }
                if (HasAnomaly)
                {
                    retour = DeliveryState.LoadedWithAnomaly;
                }
                return retour;
            }
        }

        [XmlIgnore]
        public DeliveryState MarkType
        {
            get
            {
                DeliveryState retour = DeliveryState.None;

                if (Done)
                {
                    retour = DeliveryState.Loaded;
                }
                if (HasAnomaly)
                {
                    retour = DeliveryState.LoadedWithAnomaly;
                }
                return retour;
            }
        }

        public bool IsDeliveryOperation()
        {
            if (operationType == "DEL")
            {
                return true;
            }

            if (operationType == "LTL" && operationClass == "DEL")
            {
                return true;
            }
            return false;
        }

        public bool IsPickupOperation()
        {
            if (operationType == "PKP")
            {
                return true;
            }

            if (operationType == "LTL" && operationClass == "PKP")
            {
                return true;
            }
            return false;
        }

        public bool IsLTLOperation()
        {
            return (operationType == "LTL");
        }

        public bool IsOBCOperation()
        {
            return !IsLTLOperation();
        }

        [XmlIgnore]
        public bool IsOperation
        {
            get
            {
                return this.IsQuantityOperation;
            }
        }

        [XmlIgnore]
        public string NumeroColisClient
        {
            get
            {
                return "OPERATION_QTY";
            }
        }

        [XmlIgnore]
        public string consigneeName
        {
            get
            {
                return string.Empty ;
            }
        }

        [XmlIgnore]
        public string Volume
        {
            get
            {
                return string.Empty;
            }
        }

        [XmlIgnore]
        public string HuType
        {
            get
            {
                return this.huType;
            }
        }
        
        [XmlIgnore]
        public string Product
        {
            get
            {
                return string.Empty;
            }
        }

        [XmlIgnore]
        public string MaxDeliveryDate
        {
            get
            {
                return string.Empty;
            }
        }

        [XmlIgnore]
        public bool UrgentPackage
        {
            get
            {
                //Pas de colis urgent pour les operations
                return false;
            }
        }

        [XmlIgnore]
        public string gdsDescription
        {
            get
            {
                return string.Empty;
            }
        }
        
        [XmlIgnore]
        public bool isADR
        {
            get
            {
                //Pas de colis ADR pour les operations
                return false;
            }
        }
        
        [XmlIgnore]
        public int Quantity
        {
            get
            {
                return this.huQty.Value;
            }
        }
        
        [XmlIgnore]
        public long? GenericKey
        {
            get
            {
                return operationKey;
            }
        }

        [XmlIgnore]
        public string SenderName
        {
            get
            {
                return string.Empty;
            }
        }

        public long? objectPk
        {
            get
            {
                return this.operationKey;
            }
        }

        public string objectType
        {
            get
            {
                return string.Empty;
            }
        }

        

       
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string depotCode
        {
            get
            {
                return this.depotCodeField;
            }
            set
            {
                this.depotCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public int? huQty
        {
            get
            {
                return this.huQtyField;
            }
            set
            {
                this.huQtyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool huQtySpecified
        {
            get
            {
                return this.huQtyFieldSpecified;
            }
            set
            {
                this.huQtyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string huType
        {
            get
            {
                return this.huTypeField;
            }
            set
            {
                this.huTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CodToCash operationCodFreight
        {
            get
            {
                return this.operationCodFreightField;
            }
            set
            {
                this.operationCodFreightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CodToCash operationCodGoods
        {
            get
            {
                return this.operationCodGoodsField;
            }
            set
            {
                this.operationCodGoodsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public long? operationKey
        {
            get
            {
                return this.operationKeyField;
            }
            set
            {
                this.operationKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operationKeySpecified
        {
            get
            {
                return this.operationKeyFieldSpecified;
            }
            set
            {
                this.operationKeyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("operationParcels", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public Parcel[] operationParcels
        {
            get
            {
                return this.operationParcelsField;
            }
            set
            {
                this.operationParcelsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string operationType
        {
            get
            {
                return this.operationTypeField;
            }
            set
            {
                this.operationTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string operationClass
        {
            get
            {
                return this.operationClassField;
            }
            set
            {
                this.operationClassField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string operationWbNo
        {
            get
            {
                return this.operationWbNoField;
            }
            set
            {
                this.operationWbNoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string sla
        {
            get
            {
                return this.slaField;
            }
            set
            {
                this.slaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string sndPhone
        {
            get
            {
                return this.sndPhoneField;
            }
            set
            {
                this.sndPhoneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string sprId
        {
            get
            {
                return this.sprIdField;
            }
            set
            {
                this.sprIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string tpaId
        {
            get
            {
                return this.tpaIdField;
            }
            set
            {
                this.tpaIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string xaccountId
        {
            get
            {
                return this.xaccountIdField;
            }
            set
            {
                this.xaccountIdField = value;
            }
        }

        public void SetDone()
        {
            Done = true;
        }

        public void SetHasAnomaly()
        {
            Done = true;
            HasAnomaly = true;
        }

        #region IIHM methods

        private bool _isQuantityCanceled;
        public bool IsQuantityCanceled
        {
            get
            {
                return _isQuantityCanceled;
            }
            set
            {
                _isQuantityCanceled = value;
            }
        }

        private bool _isQuantityAck;
        public bool IsQuantityAck
        {
            get
            {
                return _isQuantityAck;
            }
            set
            {
                _isQuantityAck = value;
            }
        }

        [XmlIgnore]
        public bool IsQuantityDone
        {
            get
            {
                return (IsQuantityAck || IsQuantityCanceled);
            }
        }

        [XmlIgnore]
        public bool IsQuantityOperation
        {
            get
            {
                //S'il n'y a pas de colis et que la quantite a traiter est supérieure à 0
                if (this.GetParcels().Count == 0 && this.huQty.HasValue)
                {
                    return (this.huQty.Value > 0);
                }

                return false;
            }
        }

        #region Receipt documents

        private bool _reciptDone;
        public bool ReciptDone
        {
            get
            {
                return _reciptDone;
            }
            set
            {
                _reciptDone = value;
            }
        }

        public bool HaveReceipt()
        {
            return !string.IsNullOrEmpty(this.operationWbNo);
        }

        public bool IsRead()
        {
            return (HaveReceipt() && this.ReciptDone);
        }

        public bool MarkAsRead()
        {
            _reciptDone = true;
            return true;
        }

        #endregion

        #region Cash

        public bool HasCashTodo
        {
            get
            {
                if (operationType == "DEL")
                {
                    if ((this.operationCodFreight != null && this.operationCodFreight.amountToCashIn != null && this.operationCodFreight.amountToCashIn != 0) ||
                        (this.operationCodGoods != null && this.operationCodGoods.amountToCashIn != null && this.operationCodGoods.amountToCashIn != 0))
                    {
                        return true;
                    }
                }

                //Aucun Code a encaisser pour cette operation
                return false;
            }
        }

        private bool _CashDone;
        public bool IsCashDone
        {
            get
            {
                return _CashDone;
            }
            set
            {
                _CashDone = value;
            }
        }

        public void CashDone(double latitude, double longitude)
        {
            _CashDone = true;

            //Creation de l'evenement sur la tournee
            WSContextOBC.Instance.CurrentTrip.AddOperationCashEvent(this, WSContextOBC.Instance.MdOperationEventCodes.FindByStatusReasonId("TRIP_PT", "COD"), string.Empty, latitude, longitude);
        }

        [XmlIgnore]
        public double Montant
        {
            get
            {
                //Valeur totale a encaisser
                double retour = 0;

                //Ajout de la Valeur de l'encaissement de la Valeur
                if (this.operationCodGoods != null && this.operationCodGoods.amountToCashInSpecified)
                {
                    retour += this.operationCodGoods.AmountDue();
                }

                //Ajout de la Valeur restante a encaisser pour le port
                if (this.operationCodFreight != null && this.operationCodFreight.amountToCashInSpecified)
                {
                    retour += this.operationCodFreight.AmountDue();
                }

                return retour;
            }
        }

        [XmlIgnore]
        public string Currency
        {
            get
            {
                //Par defaut pas de monnaie
                string retour = string.Empty;

                if (this.operationCodGoods != null && this.operationCodGoods.amountToCashInSpecified)
                {
                    retour = this.operationCodGoods.currency;
                }
                if (this.operationCodFreight != null && this.operationCodFreight.amountToCashInSpecified)
                {
                    retour = this.operationCodFreight.currency;
                }

                return retour;
            }
        }

        #endregion

        #region Parcel access

        internal bool FindParcel(long parcelKey)
        {
            return this.GetParcels().Exists( p => p.parcelKey == parcelKey );
        }
        
        private List<iParcel> _cachedList;
        public List<iParcel> GetParcels()
        {
            if(_cachedList != null)
            {
                return _cachedList;
            }

            _cachedList = new List<iParcel>();

            if(this.operationParcels != null)
            {
                foreach( Parcel parcel in this.operationParcels )
                {
                    if(parcel == null)
                    {
                        continue;
                    }
                    
                    //Dans le cas d'un container reel
                    if(parcel.IsRealContainer())
                    {
                        //Si le flag de controle sur le container est positionne
                        if(parcel.isContainerCheckAtEnd.HasValue)
                        {
                            if(parcel.isContainerCheckAtEnd.Value)
                            {
                                //On ajoute les colis du container
                                foreach (ContainerParcel item in parcel.containerParcels)
                                {
                                    if(item == null)
                                    {
                                        continue;
                                    }

                                    _cachedList.Add(item);
                                }
                            }
                        }
                    }

                    //On ajoute le parcel ou le container
                    _cachedList.Add(parcel);
                }
            }
            
            return _cachedList;
        }

        #endregion

        #region Gestion operation quantite

        public void QuantityOperationDone(double latitude, double longitude)
        {
            _isQuantityAck = true;

            //Creation de l'evenement sur la tournee
            WSContextOBC.Instance.CurrentTrip.AddOperationEvent(this, WSContextOBC.Instance.MdOperationEventCodes.FindByStatusReasonId("TRIP_PT", "QTTOK"), string.Empty, latitude, longitude);
        }

        public void QuantityOperationCanceled(double latitude, double longitude)
        {
            _isQuantityCanceled = true;

            //Creation de l'evenement sur la tournee
            WSContextOBC.Instance.CurrentTrip.AddOperationEvent(this, WSContextOBC.Instance.MdOperationEventCodes.FindByStatusReasonId("TRIP_PT", "QTTKO"), string.Empty, latitude, longitude);
        }

        #endregion

        #endregion
    }
}
