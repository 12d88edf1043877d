using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSStayOnDockResponse : WsTwsWSResponse {
        
        private long barcodeParseKeyField;
        
        private bool barcodeParseKeyFieldSpecified;
        
        private ParcelInfo parcelInfoField;
        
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
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ParcelInfo parcelInfo {
            get {
                return this.parcelInfoField;
            }
            set {
                this.parcelInfoField = value;
            }
        }
    }
}
