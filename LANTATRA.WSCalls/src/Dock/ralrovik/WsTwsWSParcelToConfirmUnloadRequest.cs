using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSParcelToConfirmUnloadRequest : WsTwsWSSessionRequest {
        
        private ParcelUnloadConfirmInfo parcelUnloadConfirmInfoField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ParcelUnloadConfirmInfo parcelUnloadConfirmInfo {
            get {
                return this.parcelUnloadConfirmInfoField;
            }
            set {
                this.parcelUnloadConfirmInfoField = value;
            }
        }
    }
}
