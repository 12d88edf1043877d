namespace LANTATRA.WSCalls.GetBuConf.Wrapping {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BuConfig", Namespace="https://mdm.customer.example/")]
    public partial class BuConfig : object {
        
        private string BUField;
        
        private string XMLField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BU {
            get {
                return this.BUField;
            }
            set {
                this.BUField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string XML {
            get {
                return this.XMLField;
            }
            set {
                this.XMLField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfBuConfig", Namespace="https://mdm.customer.example/", ItemName="BuConfig")]
    public class ArrayOfBuConfig : System.Collections.Generic.List<LANTATRA.WSCalls.GetBuConf.Wrapping.BuConfig> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VersionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Version", Namespace="https://mdm.customer.example/", Order=0)]
        public LANTATRA.WSCalls.GetBuConf.Wrapping.VersionRequestBody Body;
        
        public VersionRequest() {
        }
        
        public VersionRequest(LANTATRA.WSCalls.GetBuConf.Wrapping.VersionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class VersionRequestBody {
        
        public VersionRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VersionResponse", Namespace="https://mdm.customer.example/", Order=0)]
        public LANTATRA.WSCalls.GetBuConf.Wrapping.VersionResponseBody Body;
        
        public VersionResponse() {
        }
        
        public VersionResponse(LANTATRA.WSCalls.GetBuConf.Wrapping.VersionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://mdm.customer.example/")]
    public partial class VersionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string VersionResult;
        
        public VersionResponseBody() {
        }
        
        public VersionResponseBody(string VersionResult) {
            this.VersionResult = VersionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBuConfigsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBuConfigs", Namespace="https://mdm.customer.example/", Order=0)]
        public LANTATRA.WSCalls.GetBuConf.Wrapping.GetBuConfigsRequestBody Body;
        
        public GetBuConfigsRequest() {
        }
        
        public GetBuConfigsRequest(LANTATRA.WSCalls.GetBuConf.Wrapping.GetBuConfigsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class GetBuConfigsRequestBody {
        
        public GetBuConfigsRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBuConfigsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBuConfigsResponse", Namespace="https://mdm.customer.example/", Order=0)]
        public LANTATRA.WSCalls.GetBuConf.Wrapping.GetBuConfigsResponseBody Body;
        
        public GetBuConfigsResponse() {
        }
        
        public GetBuConfigsResponse(LANTATRA.WSCalls.GetBuConf.Wrapping.GetBuConfigsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://mdm.customer.example/")]
    public partial class GetBuConfigsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public LANTATRA.WSCalls.GetBuConf.Wrapping.ArrayOfBuConfig GetBuConfigsResult;
        
        public GetBuConfigsResponseBody() {
        }
        
        public GetBuConfigsResponseBody(LANTATRA.WSCalls.GetBuConf.Wrapping.ArrayOfBuConfig GetBuConfigsResult) {
            this.GetBuConfigsResult = GetBuConfigsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public partial class GetBUConfigSoapClient : System.ServiceModel.ClientBase<LANTATRA.WSCalls.GetBuConf.Wrapping.GetBUConfigSoap>, LANTATRA.WSCalls.GetBuConf.Wrapping.GetBUConfigSoap {
        
        public GetBUConfigSoapClient() : 
                base(GetBUConfigSoapClient.GetDefaultBinding(), GetBUConfigSoapClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.GetBUConfigSoap.ToString();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LANTATRA.WSCalls.GetBuConf.Wrapping.VersionResponse LANTATRA.WSCalls.GetBuConf.Wrapping.GetBUConfigSoap.Version(LANTATRA.WSCalls.GetBuConf.Wrapping.VersionRequest request) {
            return base.Channel.Version(request);
        }
        
        public System.DateTime WhatTimeIsIt() {
            return base.Channel.WhatTimeIsIt();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LANTATRA.WSCalls.GetBuConf.Wrapping.GetBuConfigsResponse LANTATRA.WSCalls.GetBuConf.Wrapping.GetBUConfigSoap.GetBuConfigs(LANTATRA.WSCalls.GetBuConf.Wrapping.GetBuConfigsRequest request) {
            return base.Channel.GetBuConfigs(request);
        }
        
        public LANTATRA.WSCalls.GetBuConf.Wrapping.ArrayOfBuConfig GetBuConfigs() {
            LANTATRA.WSCalls.GetBuConf.Wrapping.GetBuConfigsRequest inValue = new LANTATRA.WSCalls.GetBuConf.Wrapping.GetBuConfigsRequest();
            inValue.Body = new LANTATRA.WSCalls.GetBuConf.Wrapping.GetBuConfigsRequestBody();
            LANTATRA.WSCalls.GetBuConf.Wrapping.GetBuConfigsResponse retVal = ((LANTATRA.WSCalls.GetBuConf.Wrapping.GetBUConfigSoap)(this)).GetBuConfigs(inValue);
            return retVal.Body.GetBuConfigsResult;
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
            return new System.ServiceModel.EndpointAddress("http://mdm.customer.example/GetBUConfig.asmx");
        }
        
        public enum EndpointConfiguration {
            
            GetBUConfigSoap,
        }
    }
}
