#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class WsTmsWSObcParcelEventResponse : WsTmsWSResponse {
        
        private System.Nullable<long> barcodeParseKeyField;
        
        private bool barcodeParseKeyFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<long> barcodeParseKey {
            get {
                return this.barcodeParseKeyField;
            }
            set {
                this.barcodeParseKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool barcodeParseKeySpecified {
            get {
                return this.barcodeParseKeyFieldSpecified;
            }
            set {
                this.barcodeParseKeyFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
