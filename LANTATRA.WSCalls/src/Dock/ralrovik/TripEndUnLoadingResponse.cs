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
    [MessageContract(WrapperName = "tripEndUnloadingResponse", WrapperNamespace = "http://tws.webservices.customservices.velvabex.wexlog.com/", IsWrapped = true)]
    public class tripEndUnloadingResponse
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [MessageBodyMember(Namespace = "http://tws.webservices.customservices.velvabex.wexlog.com/")]
        public WsTwsWSTripEndUnloadingResponse @return;

        public tripEndUnloadingResponse()
        {
        }

        public tripEndUnloadingResponse(WsTwsWSTripEndUnloadingResponse @return)
        {
            this.@return = @return;
        }
    }
}
