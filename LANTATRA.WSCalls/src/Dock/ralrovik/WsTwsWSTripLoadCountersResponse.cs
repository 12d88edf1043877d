using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSTripLoadCountersResponse : WsTwsWSResponse {
        
        private TripLoadCounters loadCountersField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TripLoadCounters loadCounters {
            get {
                return this.loadCountersField;
            }
            set {
                this.loadCountersField = value;
            }
        }
    }
}
