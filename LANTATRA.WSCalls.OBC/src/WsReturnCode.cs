#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com.wexlog.wexsuite.worklet.webservice")]
    public partial class WsReturnCode {
        
        private WsMsgLog[] messagesField;
        
        private bool okField;
        
        private WsReturnCode_Rc rcField;
        
        private bool rcFieldSpecified;
        
        private string retcodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("messages", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public WsMsgLog[] messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ok {
            get {
                return this.okField;
            }
            set {
                this.okField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsReturnCode_Rc rc {
            get {
                return this.rcField;
            }
            set {
                this.rcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rcSpecified {
            get {
                return this.rcFieldSpecified;
            }
            set {
                this.rcFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string retcode {
            get {
                return this.retcodeField;
            }
            set {
                this.retcodeField = value;
            }
        }
    }
}

#pragma warning restore 1591
