namespace LANTATRA.WSCalls.DockEdi.ralrovik {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://com.webservices.customservices.catvs.wexlog.com/", ConfigurationName="LANTATRA.WSCalls.DockEdi.ralrovik.WsComEdiWebService")]
    public interface WsComEdiWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LANTATRA.WSCalls.DockEdi.ralrovik.getSessionResponse getSession(LANTATRA.WSCalls.DockEdi.ralrovik.getSession request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LANTATRA.WSCalls.DockEdi.ralrovik.registerIncomingIfcsumManifestResponse registerIncomingIfcsumManifest(LANTATRA.WSCalls.DockEdi.ralrovik.registerIncomingIfcsumManifest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSession", WrapperNamespace="http://com.webservices.customservices.catvs.wexlog.com/", IsWrapped=true)]
    public partial class getSession {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://com.webservices.customservices.catvs.wexlog.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSSessionListRequest arg0;
        
        public getSession() {
        }
        
        public getSession(LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSSessionListRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSessionResponse", WrapperNamespace="http://com.webservices.customservices.catvs.wexlog.com/", IsWrapped=true)]
    public partial class getSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://com.webservices.customservices.catvs.wexlog.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSSessionListResponse @return;
        
        public getSessionResponse() {
        }
        
        public getSessionResponse(LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSSessionListResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerIncomingIfcsumManifest", WrapperNamespace="http://com.webservices.customservices.catvs.wexlog.com/", IsWrapped=true)]
    public partial class registerIncomingIfcsumManifest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://com.webservices.customservices.catvs.wexlog.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSRegisterIfcsumInManifestRequest arg0;
        
        public registerIncomingIfcsumManifest() {
        }
        
        public registerIncomingIfcsumManifest(LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSRegisterIfcsumInManifestRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerIncomingIfcsumManifestResponse", WrapperNamespace="http://com.webservices.customservices.catvs.wexlog.com/", IsWrapped=true)]
    public partial class registerIncomingIfcsumManifestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://com.webservices.customservices.catvs.wexlog.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSRegisterIfcsumInManifestResponse @return;
        
        public registerIncomingIfcsumManifestResponse() {
        }
        
        public registerIncomingIfcsumManifestResponse(LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSRegisterIfcsumInManifestResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class WsComEdiWebServiceClient : System.ServiceModel.ClientBase<LANTATRA.WSCalls.DockEdi.ralrovik.WsComEdiWebService>, LANTATRA.WSCalls.DockEdi.ralrovik.WsComEdiWebService {
        
        public WsComEdiWebServiceClient() : 
                base(WsComEdiWebServiceClient.GetDefaultBinding(), WsComEdiWebServiceClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.WsComEdiWebServicePort.ToString();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LANTATRA.WSCalls.DockEdi.ralrovik.getSessionResponse LANTATRA.WSCalls.DockEdi.ralrovik.WsComEdiWebService.getSession(LANTATRA.WSCalls.DockEdi.ralrovik.getSession request) {
            return base.Channel.getSession(request);
        }
        
        public LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSSessionListResponse getSession(LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSSessionListRequest arg0) {
            LANTATRA.WSCalls.DockEdi.ralrovik.getSession inValue = new LANTATRA.WSCalls.DockEdi.ralrovik.getSession();
            inValue.arg0 = arg0;
            LANTATRA.WSCalls.DockEdi.ralrovik.getSessionResponse retVal = ((LANTATRA.WSCalls.DockEdi.ralrovik.WsComEdiWebService)(this)).getSession(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LANTATRA.WSCalls.DockEdi.ralrovik.registerIncomingIfcsumManifestResponse LANTATRA.WSCalls.DockEdi.ralrovik.WsComEdiWebService.registerIncomingIfcsumManifest(LANTATRA.WSCalls.DockEdi.ralrovik.registerIncomingIfcsumManifest request) {
            return base.Channel.registerIncomingIfcsumManifest(request);
        }
        
        public LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSRegisterIfcsumInManifestResponse registerIncomingIfcsumManifest(LANTATRA.WSCalls.DockEdi.ralrovik.WsComWSRegisterIfcsumInManifestRequest arg0) {
            LANTATRA.WSCalls.DockEdi.ralrovik.registerIncomingIfcsumManifest inValue = new LANTATRA.WSCalls.DockEdi.ralrovik.registerIncomingIfcsumManifest();
            inValue.arg0 = arg0;
            LANTATRA.WSCalls.DockEdi.ralrovik.registerIncomingIfcsumManifestResponse retVal = ((LANTATRA.WSCalls.DockEdi.ralrovik.WsComEdiWebService)(this)).registerIncomingIfcsumManifest(inValue);
            return retVal.@return;
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
            result.MaxBufferSize = int.MaxValue;
            result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            result.MaxReceivedMessageSize = int.MaxValue;
            result.AllowCookies = true;
            return result;
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return new System.ServiceModel.EndpointAddress("http://localhost:8099/webservices/WsComEdiWebService");
        }
        
        public enum EndpointConfiguration {
            
            WsComEdiWebServicePort,
        }
    }
}
