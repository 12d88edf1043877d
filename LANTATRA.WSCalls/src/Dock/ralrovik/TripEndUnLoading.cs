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
    [MessageContract(WrapperName = "tripEndUnloading", WrapperNamespace = "http://tws.webservices.customservices.velvabex.wexlog.com/", IsWrapped = true)]
    public class tripEndUnloading
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [MessageBodyMember(Namespace = "http://tws.webservices.customservices.velvabex.wexlog.com/")]
        public WsTwsWSTripEndUnloadingRequest arg0;

        public tripEndUnloading()
        {
        }

        public tripEndUnloading(WsTwsWSTripEndUnloadingRequest arg0)
        {
            this.arg0 = arg0;
        }
    }
}
