using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSTripCheckInRequest : WsTwsWSSessionRequest {
        
        private TripCheckInInfo checkInInfoField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TripCheckInInfo checkInInfo {
            get {
                return this.checkInInfoField;
            }
            set {
                this.checkInInfoField = value;
            }
        }
    }
}
