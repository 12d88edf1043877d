using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSTripEndLoadingRequest : WsTwsWSSessionRequest {
        
        private TripEndLoadingInfo endLoadingInfoField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TripEndLoadingInfo endLoadingInfo {
            get {
                return this.endLoadingInfoField;
            }
            set {
                this.endLoadingInfoField = value;
            }
        }
    }
}
