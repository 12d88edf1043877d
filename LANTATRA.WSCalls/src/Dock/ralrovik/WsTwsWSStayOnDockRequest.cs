using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSStayOnDockRequest : WsTwsWSSessionRequest {
        
        private ParcelDockRef parcelRefField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ParcelDockRef parcelRef {
            get {
                return this.parcelRefField;
            }
            set {
                this.parcelRefField = value;
            }
        }
    }
}
