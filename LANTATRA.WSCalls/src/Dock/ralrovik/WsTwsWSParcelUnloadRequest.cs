using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSParcelUnloadRequest : WsTwsWSSessionRequest {
        
        private ParcelUnloadInfo parcelUnloadInfoField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ParcelUnloadInfo parcelUnloadInfo {
            get {
                return this.parcelUnloadInfoField;
            }
            set {
                this.parcelUnloadInfoField = value;
            }
        }
    }
}
