using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSSessionListResponse : WsTwsWSResponse {
        
        private string languageCodeField;
        
        private OrgUnitRef[] orgUnitsField;
        
        private string userFullNameField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string languageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("orgUnits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public OrgUnitRef[] orgUnits {
            get {
                return this.orgUnitsField;
            }
            set {
                this.orgUnitsField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string userFullName {
            get {
                return this.userFullNameField;
            }
            set {
                this.userFullNameField = value;
            }
        }
    }
}
