using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSTripCheckOutRequest : WsTwsWSSessionRequest {
        
        private TripCheckOutInfo checkOutInfoField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TripCheckOutInfo checkOutInfo {
            get {
                return this.checkOutInfoField;
            }
            set {
                this.checkOutInfoField = value;
            }
        }
    }
}
