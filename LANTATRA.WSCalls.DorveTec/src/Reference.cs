namespace LANTATRA.WSCalls.DorveTec.ralrovik {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="closeTrip", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class closeTrip {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecCloseTripRequest arg0;
        
        public closeTrip() {
        }
        
        public closeTrip(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecCloseTripRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="closeTripResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class closeTripResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecCloseTripResponse @return;
        
        public closeTripResponse() {
        }
        
        public closeTripResponse(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecCloseTripResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getEventList", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getEventList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetEventListRequest arg0;
        
        public getEventList() {
        }
        
        public getEventList(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetEventListRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getEventListResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getEventListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetEventListResponse @return;
        
        public getEventListResponse() {
        }
        
        public getEventListResponse(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetEventListResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripInfo", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetTripInfoRequest arg0;
        
        public getTripInfo() {
        }
        
        public getTripInfo(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetTripInfoRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripInfoResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetTripInfoResponse @return;
        
        public getTripInfoResponse() {
        }
        
        public getTripInfoResponse(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetTripInfoResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerEvent", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class registerEvent {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecRegisterEventRequest arg0;
        
        public registerEvent() {
        }
        
        public registerEvent(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecRegisterEventRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="registerEventResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class registerEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecRegisterEventResponse @return;
        
        public registerEventResponse() {
        }
        
        public registerEventResponse(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecRegisterEventResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="startTrip", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class startTrip {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecStartTripRequest arg0;
        
        public startTrip() {
        }
        
        public startTrip(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecStartTripRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="startTripResponse", WrapperNamespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class startTripResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecStartTripResponse @return;
        
        public startTripResponse() {
        }
        
        public startTripResponse(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecStartTripResponse @return) {
            this.@return = @return;
        }
    }
}
