namespace LANTATRA.WSCalls.DockEdi.ralrovik
{
    using System.Diagnostics;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class WsComWSRegisterIfcsumInManifestRequest : WsComWSSessionRequest
    {

        private LantatraIfcsumIn lantatraIfcsumInField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LantatraIfcsumIn LantatraIfcsumIn
        {
            get
            {
                return this.lantatraIfcsumInField;
            }
            set
            {
                this.lantatraIfcsumInField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://com.webservices.customservices.catvs.wexlog.com/")]
    public partial class LantatraIfcsumIn
    {

        private string carrierIdField;

        private string consigneeIdField;

        private string consigneeNameField;

        private Container[] containersField;

        private Cusord[] cusordsField;

        private string driverIdField;

        private string goodsAvailabilityDateField;

        private bool? isMsgOutReqField;

        private bool isMsgOutReqFieldSpecified;

        private string manifestExtIdField;

        private string manifestStatusField;

        private string manifestTypeField;

        private string meansIdField;

        private string meansPlateNoField;

        private string meansTypeField;

        private string registrationDateField;

        private string senderIdField;

        private string senderNameField;

        private int? totalHuQtyField;

        private bool totalHuQtyFieldSpecified;

        private int? totalOrderField;

        private bool totalOrderFieldSpecified;

        private double? totalWeigtField;

        private bool totalWeigtFieldSpecified;

        private string trailerPlateNoField;

        private string tripModeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string carrierId
        {
            get
            {
                return this.carrierIdField;
            }
            set
            {
                this.carrierIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string consigneeId
        {
            get
            {
                return this.consigneeIdField;
            }
            set
            {
                this.consigneeIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string consigneeName
        {
            get
            {
                return this.consigneeNameField;
            }
            set
            {
                this.consigneeNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("containers", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public Container[] containers
        {
            get
            {
                return this.containersField;
            }
            set
            {
                this.containersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cusords", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public Cusord[] cusords
        {
            get
            {
                return this.cusordsField;
            }
            set
            {
                this.cusordsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string driverId
        {
            get
            {
                return this.driverIdField;
            }
            set
            {
                this.driverIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string goodsAvailabilityDate
        {
            get
            {
                return this.goodsAvailabilityDateField;
            }
            set
            {
                this.goodsAvailabilityDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public bool? isMsgOutReq
        {
            get
            {
                return this.isMsgOutReqField;
            }
            set
            {
                this.isMsgOutReqField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMsgOutReqSpecified
        {
            get
            {
                return this.isMsgOutReqFieldSpecified;
            }
            set
            {
                this.isMsgOutReqFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string manifestExtId
        {
            get
            {
                return this.manifestExtIdField;
            }
            set
            {
                this.manifestExtIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string manifestStatus
        {
            get
            {
                return this.manifestStatusField;
            }
            set
            {
                this.manifestStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string manifestType
        {
            get
            {
                return this.manifestTypeField;
            }
            set
            {
                this.manifestTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string meansId
        {
            get
            {
                return this.meansIdField;
            }
            set
            {
                this.meansIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string meansPlateNo
        {
            get
            {
                return this.meansPlateNoField;
            }
            set
            {
                this.meansPlateNoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string meansType
        {
            get
            {
                return this.meansTypeField;
            }
            set
            {
                this.meansTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string registrationDate
        {
            get
            {
                return this.registrationDateField;
            }
            set
            {
                this.registrationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string senderId
        {
            get
            {
                return this.senderIdField;
            }
            set
            {
                this.senderIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string senderName
        {
            get
            {
                return this.senderNameField;
            }
            set
            {
                this.senderNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public int? totalHuQty
        {
            get
            {
                return this.totalHuQtyField;
            }
            set
            {
                this.totalHuQtyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalHuQtySpecified
        {
            get
            {
                return this.totalHuQtyFieldSpecified;
            }
            set
            {
                this.totalHuQtyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public int? totalOrder
        {
            get
            {
                return this.totalOrderField;
            }
            set
            {
                this.totalOrderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalOrderSpecified
        {
            get
            {
                return this.totalOrderFieldSpecified;
            }
            set
            {
                this.totalOrderFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public double? totalWeigt
        {
            get
            {
                return this.totalWeigtField;
            }
            set
            {
                this.totalWeigtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalWeigtSpecified
        {
            get
            {
                return this.totalWeigtFieldSpecified;
            }
            set
            {
                this.totalWeigtFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string trailerPlateNo
        {
            get
            {
                return this.trailerPlateNoField;
            }
            set
            {
                this.trailerPlateNoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string tripMode
        {
            get
            {
                return this.tripModeField;
            }
            set
            {
                this.tripModeField = value;
            }
        }
    }
}
