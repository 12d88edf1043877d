namespace LANTATRA.WSCalls.Dock.ralrovik {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAdmissibleRecipients", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getAdmissibleRecipients {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSAdmissibleRecipientsRequest arg0;
        
        public getAdmissibleRecipients() {
        }
        
        public getAdmissibleRecipients(WsTwsWSAdmissibleRecipientsRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAdmissibleRecipientsResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getAdmissibleRecipientsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSAdmissibleRecipientsResponse @return;
        
        public getAdmissibleRecipientsResponse() {
        }
        
        public getAdmissibleRecipientsResponse(WsTwsWSAdmissibleRecipientsResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAvalaibleGates", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getAvalaibleGates {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSSessionRequest arg0;
        
        public getAvalaibleGates() {
        }
        
        public getAvalaibleGates(WsTwsWSSessionRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAvalaibleGatesResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getAvalaibleGatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGatesListResponse @return;
        
        public getAvalaibleGatesResponse() {
        }
        
        public getAvalaibleGatesResponse(WsTwsWSGatesListResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getBarcodeParsingMasterData", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getBarcodeParsingMasterData {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSSessionRequest arg0;
        
        public getBarcodeParsingMasterData() {
        }
        
        public getBarcodeParsingMasterData(WsTwsWSSessionRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getBarcodeParsingMasterDataResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getBarcodeParsingMasterDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSBarcodeParsingMasterDataResponse @return;
        
        public getBarcodeParsingMasterDataResponse() {
        }
        
        public getBarcodeParsingMasterDataResponse(WsTwsWSBarcodeParsingMasterDataResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getContainerInfo", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getContainerInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetContainerInfoRequest arg0;
        
        public getContainerInfo() {
        }
        
        public getContainerInfo(WsTwsWSGetContainerInfoRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getContainerInfoResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getContainerInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetContainerInfoResponse @return;
        
        public getContainerInfoResponse() {
        }
        
        public getContainerInfoResponse(WsTwsWSGetContainerInfoResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getMasterData", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getMasterData {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSSessionRequest arg0;
        
        public getMasterData() {
        }
        
        public getMasterData(WsTwsWSSessionRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getMasterDataResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getMasterDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSMasterDataResponse @return;
        
        public getMasterDataResponse() {
        }
        
        public getMasterDataResponse(WsTwsWSMasterDataResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getOperationsToLoad", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getOperationsToLoad {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetOperationsToLoadRequest arg0;
        
        public getOperationsToLoad() {
        }
        
        public getOperationsToLoad(WsTwsWSGetOperationsToLoadRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getOperationsToLoadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getOperationsToLoadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetOperationsToLoadResponse @return;
        
        public getOperationsToLoadResponse() {
        }
        
        public getOperationsToLoadResponse(WsTwsWSGetOperationsToLoadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getOperationsToUnload", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getOperationsToUnload {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetOperationsToUnloadRequest arg0;
        
        public getOperationsToUnload() {
        }
        
        public getOperationsToUnload(WsTwsWSGetOperationsToUnloadRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getOperationsToUnloadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getOperationsToUnloadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetOperationsToUnloadResponse @return;
        
        public getOperationsToUnloadResponse() {
        }
        
        public getOperationsToUnloadResponse(WsTwsWSGetOperationsToUnloadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getParcelsToConfirmUnload", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getParcelsToConfirmUnload {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetParcelsToConfirmUnloadRequest arg0;
        
        public getParcelsToConfirmUnload() {
        }
        
        public getParcelsToConfirmUnload(WsTwsWSGetParcelsToConfirmUnloadRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getParcelsToConfirmUnloadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getParcelsToConfirmUnloadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetParcelsToConfirmUnloadResponse @return;
        
        public getParcelsToConfirmUnloadResponse() {
        }
        
        public getParcelsToConfirmUnloadResponse(WsTwsWSGetParcelsToConfirmUnloadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getParcelsToLoad", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getParcelsToLoad {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripLoadingUnitRequest arg0;
        
        public getParcelsToLoad() {
        }
        
        public getParcelsToLoad(WsTwsWSTripLoadingUnitRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getParcelsToLoadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getParcelsToLoadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetParcelsToLoadResponse @return;
        
        public getParcelsToLoadResponse() {
        }
        
        public getParcelsToLoadResponse(WsTwsWSGetParcelsToLoadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getParcelsToUnload", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getParcelsToUnload {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripLoadingUnitRequest arg0;
        
        public getParcelsToUnload() {
        }
        
        public getParcelsToUnload(WsTwsWSTripLoadingUnitRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getParcelsToUnloadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getParcelsToUnloadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetParcelsToUnloadResponse @return;
        
        public getParcelsToUnloadResponse() {
        }
        
        public getParcelsToUnloadResponse(WsTwsWSGetParcelsToUnloadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSession", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getSession {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSSessionListRequest arg0;
        
        public getSession() {
        }
        
        public getSession(WsTwsWSSessionListRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSessionResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSSessionListResponse @return;
        
        public getSessionResponse() {
        }
        
        public getSessionResponse(WsTwsWSSessionListResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripInfo", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetTripInfoRequest arg0;
        
        public getTripInfo() {
        }
        
        public getTripInfo(WsTwsWSGetTripInfoRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripInfoResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetTripInfoResponse @return;
        
        public getTripInfoResponse() {
        }
        
        public getTripInfoResponse(WsTwsWSGetTripInfoResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripLoadingCounters", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripLoadingCounters {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripLoadingUnitRequest arg0;
        
        public getTripLoadingCounters() {
        }
        
        public getTripLoadingCounters(WsTwsWSTripLoadingUnitRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripLoadingCountersResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripLoadingCountersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripLoadCountersResponse @return;
        
        public getTripLoadingCountersResponse() {
        }
        
        public getTripLoadingCountersResponse(WsTwsWSTripLoadCountersResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsForPutaway", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsForPutaway {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetTripsForPutawayRequest arg0;
        
        public getTripsForPutaway() {
        }
        
        public getTripsForPutaway(WsTwsWSGetTripsForPutawayRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsForPutawayResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsForPutawayResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSGetTripsForPutawayResponse @return;
        
        public getTripsForPutawayResponse() {
        }
        
        public getTripsForPutawayResponse(WsTwsWSGetTripsForPutawayResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsLoading", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsLoading {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListRequest arg0;
        
        public getTripsLoading() {
        }
        
        public getTripsLoading(WsTwsWSTripsListRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsLoadingResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsLoadingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListResponse @return;
        
        public getTripsLoadingResponse() {
        }
        
        public getTripsLoadingResponse(WsTwsWSTripsListResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsToCheckIn", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsToCheckIn {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/")]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListRequest arg0;
        
        public getTripsToCheckIn() {
        }
        
        public getTripsToCheckIn(WsTwsWSTripsListRequest arg0) {
            this.arg0 = arg0;
        }
    }
}
