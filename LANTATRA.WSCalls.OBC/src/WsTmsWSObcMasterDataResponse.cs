#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class WsTmsWSObcMasterDataResponse : WsTmsWSResponse {
        
        private MasterDataObcInfo masterDataObcInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MasterDataObcInfo masterDataObcInfo {
            get {
                return this.masterDataObcInfoField;
            }
            set {
                this.masterDataObcInfoField = value;
            }
        }
    }
}

#pragma warning restore 1591
