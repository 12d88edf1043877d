using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSTripEndUnloadingRequest : WsTwsWSSessionRequest {
        
        private TripEndUnloadingInfo endUnloadingInfoField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TripEndUnloadingInfo endUnloadingInfo {
            get {
                return this.endUnloadingInfoField;
            }
            set {
                this.endUnloadingInfoField = value;
            }
        }
    }
}
