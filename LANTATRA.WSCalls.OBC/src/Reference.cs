namespace LANTATRA.WSCalls.OBC.ralrovik {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="endObcTrip", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class endObcTrip {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSEndObcTripRequest arg0;
        
        public endObcTrip() {
        }
        
        public endObcTrip(WsTmsWSEndObcTripRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="endObcTripResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class endObcTripResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSEndObcTripResponse @return;
        
        public endObcTripResponse() {
        }
        
        public endObcTripResponse(WsTmsWSEndObcTripResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getOBCTripMissions", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getOBCTripMissions {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSGetOBCTripMissionsRequest arg0;
        
        public getOBCTripMissions() {
        }
        
        public getOBCTripMissions(WsTmsWSGetOBCTripMissionsRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getOBCTripMissionsResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getOBCTripMissionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSGetOBCTripMissionsResponse @return;
        
        public getOBCTripMissionsResponse() {
        }
        
        public getOBCTripMissionsResponse(WsTmsWSGetOBCTripMissionsResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getObcMasterData", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getObcMasterData {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSSessionRequest arg0;
        
        public getObcMasterData() {
        }
        
        public getObcMasterData(WsTmsWSSessionRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getObcMasterDataResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getObcMasterDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSObcMasterDataResponse @return;
        
        public getObcMasterDataResponse() {
        }
        
        public getObcMasterDataResponse(WsTmsWSObcMasterDataResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSession", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getSession {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSSessionListRequest arg0;
        
        public getSession() {
        }
        
        public getSession(WsTmsWSSessionListRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSessionResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSSessionListResponse @return;
        
        public getSessionResponse() {
        }
        
        public getSessionResponse(WsTmsWSSessionListResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerOBCPointEvent", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class registerOBCPointEvent {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSOBCPointEventRequest arg0;
        
        public registerOBCPointEvent() {
        }
        
        public registerOBCPointEvent(WsTmsWSOBCPointEventRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerOBCPointEventResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class registerOBCPointEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSOBCPointEventResponse @return;
        
        public registerOBCPointEventResponse() {
        }
        
        public registerOBCPointEventResponse(WsTmsWSOBCPointEventResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerOBCTripEvent", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class registerOBCTripEvent {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSOBCTripEventRequest arg0;
        
        public registerOBCTripEvent() {
        }
        
        public registerOBCTripEvent(WsTmsWSOBCTripEventRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerOBCTripEventResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class registerOBCTripEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSOBCTripEventResponse @return;
        
        public registerOBCTripEventResponse() {
        }
        
        public registerOBCTripEventResponse(WsTmsWSOBCTripEventResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerObcOperationEvent", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class registerObcOperationEvent {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSObcOperationEventRequest arg0;
        
        public registerObcOperationEvent() {
        }
        
        public registerObcOperationEvent(WsTmsWSObcOperationEventRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerObcOperationEventResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class registerObcOperationEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSObcOperationEventResponse @return;
        
        public registerObcOperationEventResponse() {
        }
        
        public registerObcOperationEventResponse(WsTmsWSObcOperationEventResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerObcParcelEvent", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class registerObcParcelEvent {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSObcParcelEventRequest arg0;
        
        public registerObcParcelEvent() {
        }
        
        public registerObcParcelEvent(WsTmsWSObcParcelEventRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerObcParcelEventResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class registerObcParcelEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTmsWSObcParcelEventResponse @return;
        
        public registerObcParcelEventResponse() {
        }
        
        public registerObcParcelEventResponse(WsTmsWSObcParcelEventResponse @return) {
            this.@return = @return;
        }
    }
}
