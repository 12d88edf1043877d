namespace LANTATRA.WSCalls.Dock.ralrovik
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WsTwsWSAdmissibleRecipientsRequest : WsTwsWSSessionRequest
    {
        private AdmissibleRecipientsInfo admissibleRecipientsInfoField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AdmissibleRecipientsInfo admissibleRecipientsInfo {
            get {
                return this.admissibleRecipientsInfoField;
            }
            set {
                this.admissibleRecipientsInfoField = value;
            }
        }
    }
}
