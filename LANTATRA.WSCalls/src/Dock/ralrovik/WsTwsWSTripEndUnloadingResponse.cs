using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSTripEndUnloadingResponse : WsTwsWSResponse {
        private bool isToBeloadedField;
        
        private bool isToBeloadedFieldSpecified;
        
        private long loadingUnitKeyField;
        
        private bool loadingUnitKeyFieldSpecified;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isToBeloaded {
            get {
                return this.isToBeloadedField;
            }
            set {
                this.isToBeloadedField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool isToBeloadedSpecified {
            get {
                return this.isToBeloadedFieldSpecified;
            }
            set {
                this.isToBeloadedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long loadingUnitKey {
            get {
                return this.loadingUnitKeyField;
            }
            set {
                this.loadingUnitKeyField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool loadingUnitKeySpecified {
            get {
                return this.loadingUnitKeyFieldSpecified;
            }
            set {
                this.loadingUnitKeyFieldSpecified = value;
            }
        }
    }
}
