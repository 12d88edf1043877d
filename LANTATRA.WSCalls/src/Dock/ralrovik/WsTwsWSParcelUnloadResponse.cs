using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSParcelUnloadResponse : WsTwsWSResponse {
        private AvailableRoutingOptionInfo[] availableRoutingsField;
        
        private long barcodeParseKeyField;
        
        private bool barcodeParseKeyFieldSpecified;
        
        private ParcelInfo[] parcelInfoField;
        
        private TripLuCounters unloadCountersField;
        
        /// <remarks/>
        [XmlArray(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("availableRoutings", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AvailableRoutingOptionInfo[] availableRoutings {
            get {
                return this.availableRoutingsField;
            }
            set {
                this.availableRoutingsField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long barcodeParseKey {
            get {
                return this.barcodeParseKeyField;
            }
            set {
                this.barcodeParseKeyField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool barcodeParseKeySpecified {
            get {
                return this.barcodeParseKeyFieldSpecified;
            }
            set {
                this.barcodeParseKeyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("parcelInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public ParcelInfo[] parcelInfo {
            get {
                return this.parcelInfoField;
            }
            set {
                this.parcelInfoField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TripLuCounters unloadCounters {
            get {
                return this.unloadCountersField;
            }
            set {
                this.unloadCountersField = value;
            }
        }
    }
}
