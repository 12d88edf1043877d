namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "tripEndLoading", WrapperNamespace = "http://tws.webservices.customservices.velvabex.wexlog.com/", IsWrapped = true)]
    public class tripEndLoading
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [MessageBodyMember(Namespace = "http://tws.webservices.customservices.velvabex.wexlog.com/")]
        public WsTwsWSTripEndLoadingRequest arg0;

        public tripEndLoading()
        {
        }

        public tripEndLoading(WsTwsWSTripEndLoadingRequest arg0)
        {
            this.arg0 = arg0;
        }
    }
}
