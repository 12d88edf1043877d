using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSParcelPutawayAssignRequest : WsTwsWSSessionRequest {
        
        private ParcelPutawayAssignInfo parcelPutawayAssignInfoField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ParcelPutawayAssignInfo parcelPutawayAssignInfo {
            get {
                return this.parcelPutawayAssignInfoField;
            }
            set {
                this.parcelPutawayAssignInfoField = value;
            }
        }
    }
}
