namespace LANTATRA.WSCalls.Dock.ralrovik {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="containerDestroy", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class containerDestroy {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSContainerDestroyRequest arg0;
        
        public containerDestroy() {
        }
        
        public containerDestroy(WsTwsWSContainerDestroyRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="containerDestroyResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class containerDestroyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSContainerDestroyResponse @return;
        
        public containerDestroyResponse() {
        }
        
        public containerDestroyResponse(WsTwsWSContainerDestroyResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="containerLoadParcel", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class containerLoadParcel {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSContainerLoadParcelRequest arg0;
        
        public containerLoadParcel() {
        }
        
        public containerLoadParcel(WsTwsWSContainerLoadParcelRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="containerLoadParcelResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class containerLoadParcelResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSContainerLoadParcelResponse @return;
        
        public containerLoadParcelResponse() {
        }
        
        public containerLoadParcelResponse(WsTwsWSContainerLoadParcelResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="containerSeal", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class containerSeal {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSContainerSealRequest arg0;
        
        public containerSeal() {
        }
        
        public containerSeal(WsTwsWSContainerSealRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="containerSealResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class containerSealResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSContainerSealResponse @return;
        
        public containerSealResponse() {
        }
        
        public containerSealResponse(WsTwsWSContainerSealResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="containerUnloadParcel", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class containerUnloadParcel {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSContainerUnloadParcelRequest arg0;
        
        public containerUnloadParcel() {
        }
        
        public containerUnloadParcel(WsTwsWSContainerUnloadParcelRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="containerUnloadParcelResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class containerUnloadParcelResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSContainerUnloadParcelResponse @return;
        
        public containerUnloadParcelResponse() {
        }
        
        public containerUnloadParcelResponse(WsTwsWSContainerUnloadParcelResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createContainer", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class createContainer {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSContainerCreateRequest arg0;
        
        public createContainer() {
        }
        
        public createContainer(WsTwsWSContainerCreateRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createContainerResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class createContainerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSContainerCreateResponse @return;
        
        public createContainerResponse() {
        }
        
        public createContainerResponse(WsTwsWSContainerCreateResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="endParcelsUnloadConfirm", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class endParcelsUnloadConfirm {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSEndParcelsUnloadConfirmRequest arg0;
        
        public endParcelsUnloadConfirm() {
        }
        
        public endParcelsUnloadConfirm(WsTwsWSEndParcelsUnloadConfirmRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="endParcelsUnloadConfirmResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class endParcelsUnloadConfirmResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSEndParcelsUnloadConfirmResponse @return;
        
        public endParcelsUnloadConfirmResponse() {
        }
        
        public endParcelsUnloadConfirmResponse(WsTwsWSEndParcelsUnloadConfirmResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="endSession", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class endSession {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSEndSessionRequest arg0;
        
        public endSession() {
        }
        
        public endSession(WsTwsWSEndSessionRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="endSessionResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class endSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSResponse @return;
        
        public endSessionResponse() {
        }
        
        public endSessionResponse(WsTwsWSResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsToCheckInResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsToCheckInResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListResponse @return;
        
        public getTripsToCheckInResponse() {
        }
        
        public getTripsToCheckInResponse(WsTwsWSTripsListResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsToCheckOut", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsToCheckOut {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListRequest arg0;
        
        public getTripsToCheckOut() {
        }
        
        public getTripsToCheckOut(WsTwsWSTripsListRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsToCheckOutResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsToCheckOutResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListResponse @return;
        
        public getTripsToCheckOutResponse() {
        }
        
        public getTripsToCheckOutResponse(WsTwsWSTripsListResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsToLoad", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsToLoad {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListRequest arg0;
        
        public getTripsToLoad() {
        }
        
        public getTripsToLoad(WsTwsWSTripsListRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsToLoadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsToLoadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListResponse @return;
        
        public getTripsToLoadResponse() {
        }
        
        public getTripsToLoadResponse(WsTwsWSTripsListResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsToUnload", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsToUnload {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListRequest arg0;
        
        public getTripsToUnload() {
        }
        
        public getTripsToUnload(WsTwsWSTripsListRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsToUnloadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsToUnloadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListResponse @return;
        
        public getTripsToUnloadResponse() {
        }
        
        public getTripsToUnloadResponse(WsTwsWSTripsListResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsUnloading", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsUnloading {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListRequest arg0;
        
        public getTripsUnloading() {
        }
        
        public getTripsUnloading(WsTwsWSTripsListRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripsUnloadingResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripsUnloadingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripsListResponse @return;
        
        public getTripsUnloadingResponse() {
        }
        
        public getTripsUnloadingResponse(WsTwsWSTripsListResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripUnloadingCounters", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripUnloadingCounters {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripLoadingUnitRequest arg0;
        
        public getTripUnloadingCounters() {
        }
        
        public getTripUnloadingCounters(WsTwsWSTripLoadingUnitRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getTripUnloadingCountersResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getTripUnloadingCountersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripUnloadCountersResponse @return;
        
        public getTripUnloadingCountersResponse() {
        }
        
        public getTripUnloadingCountersResponse(WsTwsWSTripUnloadCountersResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getUserPerformers", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getUserPerformers {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSUserPerformersRequest arg0;
        
        public getUserPerformers() {
        }
        
        public getUserPerformers(WsTwsWSUserPerformersRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getUserPerformersResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class getUserPerformersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSUserPerformersResponse @return;
        
        public getUserPerformersResponse() {
        }
        
        public getUserPerformersResponse(WsTwsWSUserPerformersResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="huQtyLoad", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class huQtyLoad {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSHuQtyLoadRequest arg0;
        
        public huQtyLoad() {
        }
        
        public huQtyLoad(WsTwsWSHuQtyLoadRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="huQtyLoadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class huQtyLoadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSHuQtyLoadResponse @return;
        
        public huQtyLoadResponse() {
        }
        
        public huQtyLoadResponse(WsTwsWSHuQtyLoadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="huQtyUnload", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class huQtyUnload {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSHuQtyUnloadRequest arg0;
        
        public huQtyUnload() {
        }
        
        public huQtyUnload(WsTwsWSHuQtyUnloadRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="huQtyUnloadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class huQtyUnloadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSHuQtyUnloadResponse @return;
        
        public huQtyUnloadResponse() {
        }
        
        public huQtyUnloadResponse(WsTwsWSHuQtyUnloadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="inventoryHuQty", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class inventoryHuQty {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSInventoryHuQtyRequest arg0;
        
        public inventoryHuQty() {
        }
        
        public inventoryHuQty(WsTwsWSInventoryHuQtyRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="inventoryHuQtyResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class inventoryHuQtyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSInventoryHuQtyResponse @return;
        
        public inventoryHuQtyResponse() {
        }
        
        public inventoryHuQtyResponse(WsTwsWSInventoryHuQtyResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="inventoryScanParcel", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class inventoryScanParcel {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSInventoryScanParcelRequest arg0;
        
        public inventoryScanParcel() {
        }
        
        public inventoryScanParcel(WsTwsWSInventoryScanParcelRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="inventoryScanParcelResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class inventoryScanParcelResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSInventoryScanParcelResponse @return;
        
        public inventoryScanParcelResponse() {
        }
        
        public inventoryScanParcelResponse(WsTwsWSInventoryScanParcelResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="operationLoad", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class operationLoad {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSOperationLoadRequest arg0;
        
        public operationLoad() {
        }
        
        public operationLoad(WsTwsWSOperationLoadRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="operationLoadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class operationLoadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSOperationLoadResponse @return;
        
        public operationLoadResponse() {
        }
        
        public operationLoadResponse(WsTwsWSOperationLoadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="operationUnload", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class operationUnload {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSOperationUnloadRequest arg0;
        
        public operationUnload() {
        }
        
        public operationUnload(WsTwsWSOperationUnloadRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="operationUnloadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class operationUnloadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSOperationUnloadResponse @return;
        
        public operationUnloadResponse() {
        }
        
        public operationUnloadResponse(WsTwsWSOperationUnloadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parcelLoad", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class parcelLoad {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSParcelLoadRequest arg0;
        
        public parcelLoad() {
        }
        
        public parcelLoad(WsTwsWSParcelLoadRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parcelLoadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class parcelLoadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSParcelLoadResponse @return;
        
        public parcelLoadResponse() {
        }
        
        public parcelLoadResponse(WsTwsWSParcelLoadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parcelPutawayAssign", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class parcelPutawayAssign {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSParcelPutawayAssignRequest arg0;
        
        public parcelPutawayAssign() {
        }
        
        public parcelPutawayAssign(WsTwsWSParcelPutawayAssignRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parcelPutawayAssignResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class parcelPutawayAssignResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSParcelPutawayAssignResponse @return;
        
        public parcelPutawayAssignResponse() {
        }
        
        public parcelPutawayAssignResponse(WsTwsWSParcelPutawayAssignResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parcelRegisterEvent", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class parcelRegisterEvent {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSParcelEventRequest arg0;
        
        public parcelRegisterEvent() {
        }
        
        public parcelRegisterEvent(WsTwsWSParcelEventRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parcelRegisterEventResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class parcelRegisterEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSParcelEventResponse @return;
        
        public parcelRegisterEventResponse() {
        }
        
        public parcelRegisterEventResponse(WsTwsWSParcelEventResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parcelUnload", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class parcelUnload {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSParcelUnloadRequest arg0;
        
        public parcelUnload() {
        }
        
        public parcelUnload(WsTwsWSParcelUnloadRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parcelUnloadResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class parcelUnloadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSParcelUnloadResponse @return;
        
        public parcelUnloadResponse() {
        }
        
        public parcelUnloadResponse(WsTwsWSParcelUnloadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parcelUnloadConfirm", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class parcelUnloadConfirm {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSParcelToConfirmUnloadRequest arg0;
        
        public parcelUnloadConfirm() {
        }
        
        public parcelUnloadConfirm(WsTwsWSParcelToConfirmUnloadRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="parcelUnloadConfirmResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class parcelUnloadConfirmResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSParcelToConfirmUnloadResponse @return;
        
        public parcelUnloadConfirmResponse() {
        }
        
        public parcelUnloadConfirmResponse(WsTwsWSParcelToConfirmUnloadResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="stayOnDock", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class stayOnDock {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSStayOnDockRequest arg0;
        
        public stayOnDock() {
        }
        
        public stayOnDock(WsTwsWSStayOnDockRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="stayOnDockResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class stayOnDockResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSStayOnDockResponse @return;
        
        public stayOnDockResponse() {
        }
        
        public stayOnDockResponse(WsTwsWSStayOnDockResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="tripCheckIn", WrapperNamespace="http://tws.webservices.customservices.velvabex.wexlog.com/", IsWrapped=true)]
    public partial class tripCheckIn {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.wexlog.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripCheckInRequest arg0;
        
        public tripCheckIn() {
        }
        
        public tripCheckIn(WsTwsWSTripCheckInRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="tripStartLoading", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class tripStartLoading {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripStartLoadingRequest arg0;
        
        public tripStartLoading() {
        }
        
        public tripStartLoading(WsTwsWSTripStartLoadingRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="tripStartLoadingResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class tripStartLoadingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripStartLoadingResponse @return;
        
        public tripStartLoadingResponse() {
        }
        
        public tripStartLoadingResponse(WsTwsWSTripStartLoadingResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="tripStartUnloading", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class tripStartUnloading {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripStartUnloadingRequest arg0;
        
        public tripStartUnloading() {
        }
        
        public tripStartUnloading(WsTwsWSTripStartUnloadingRequest arg0) {
            this.arg0 = arg0;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="tripStartUnloadingResponse", WrapperNamespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", IsWrapped=true)]
    public partial class tripStartUnloadingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tws.webservices.customservices.velvabex.ralrovik.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WsTwsWSTripStartUnloadingResponse @return;
        
        public tripStartUnloadingResponse() {
        }
        
        public tripStartUnloadingResponse(WsTwsWSTripStartUnloadingResponse @return) {
            this.@return = @return;
        }
    }
}
