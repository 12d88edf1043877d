namespace LANTATRA.WSCalls.DorveTec.ralrovik {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class WsDorveTecWebserviceClient : System.ServiceModel.ClientBase<LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice>, LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice {
        
        public WsDorveTecWebserviceClient() : 
                base(WsDorveTecWebserviceClient.GetDefaultBinding(), WsDorveTecWebserviceClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.WsDorveTecWebservicePort.ToString();
        }
        
        public WsDorveTecWebserviceClient(EndpointConfiguration endpointConfiguration) : 
                base(WsDorveTecWebserviceClient.GetBindingForEndpoint(endpointConfiguration), WsDorveTecWebserviceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WsDorveTecWebserviceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(WsDorveTecWebserviceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WsDorveTecWebserviceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(WsDorveTecWebserviceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WsDorveTecWebserviceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LANTATRA.WSCalls.DorveTec.ralrovik.closeTripResponse LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice.closeTrip(LANTATRA.WSCalls.DorveTec.ralrovik.closeTrip request) {
            return base.Channel.closeTrip(request);
        }
        
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecCloseTripResponse closeTrip(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecCloseTripRequest arg0) {
            LANTATRA.WSCalls.DorveTec.ralrovik.closeTrip inValue = new LANTATRA.WSCalls.DorveTec.ralrovik.closeTrip();
            inValue.arg0 = arg0;
            LANTATRA.WSCalls.DorveTec.ralrovik.closeTripResponse retVal = ((LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice)(this)).closeTrip(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.closeTripResponse> LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice.closeTripAsync(LANTATRA.WSCalls.DorveTec.ralrovik.closeTrip request) {
            return base.Channel.closeTripAsync(request);
        }
        
        public System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.closeTripResponse> closeTripAsync(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecCloseTripRequest arg0) {
            LANTATRA.WSCalls.DorveTec.ralrovik.closeTrip inValue = new LANTATRA.WSCalls.DorveTec.ralrovik.closeTrip();
            inValue.arg0 = arg0;
            return ((LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice)(this)).closeTripAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LANTATRA.WSCalls.DorveTec.ralrovik.getEventListResponse LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice.getEventList(LANTATRA.WSCalls.DorveTec.ralrovik.getEventList request) {
            return base.Channel.getEventList(request);
        }
        
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetEventListResponse getEventList(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetEventListRequest arg0) {
            LANTATRA.WSCalls.DorveTec.ralrovik.getEventList inValue = new LANTATRA.WSCalls.DorveTec.ralrovik.getEventList();
            inValue.arg0 = arg0;
            LANTATRA.WSCalls.DorveTec.ralrovik.getEventListResponse retVal = ((LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice)(this)).getEventList(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.getEventListResponse> LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice.getEventListAsync(LANTATRA.WSCalls.DorveTec.ralrovik.getEventList request) {
            return base.Channel.getEventListAsync(request);
        }
        
        public System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.getEventListResponse> getEventListAsync(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetEventListRequest arg0) {
            LANTATRA.WSCalls.DorveTec.ralrovik.getEventList inValue = new LANTATRA.WSCalls.DorveTec.ralrovik.getEventList();
            inValue.arg0 = arg0;
            return ((LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice)(this)).getEventListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfoResponse LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice.getTripInfo(LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfo request) {
            return base.Channel.getTripInfo(request);
        }
        
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetTripInfoResponse getTripInfo(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetTripInfoRequest arg0) {
            LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfo inValue = new LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfo();
            inValue.arg0 = arg0;
            LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfoResponse retVal = ((LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice)(this)).getTripInfo(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfoResponse> LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice.getTripInfoAsync(LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfo request) {
            return base.Channel.getTripInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfoResponse> getTripInfoAsync(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecGetTripInfoRequest arg0) {
            LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfo inValue = new LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfo();
            inValue.arg0 = arg0;
            return ((LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice)(this)).getTripInfoAsync(inValue);
        }

        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LANTATRA.WSCalls.DorveTec.ralrovik.registerEventResponse LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice.registerEvent(LANTATRA.WSCalls.DorveTec.ralrovik.registerEvent request) {
            return base.Channel.registerEvent(request);
        }
        
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecRegisterEventResponse registerEvent(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecRegisterEventRequest arg0) {
            LANTATRA.WSCalls.DorveTec.ralrovik.registerEvent inValue = new LANTATRA.WSCalls.DorveTec.ralrovik.registerEvent();
            inValue.arg0 = arg0;
            LANTATRA.WSCalls.DorveTec.ralrovik.registerEventResponse retVal = ((LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice)(this)).registerEvent(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.registerEventResponse> LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice.registerEventAsync(LANTATRA.WSCalls.DorveTec.ralrovik.registerEvent request) {
            return base.Channel.registerEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.registerEventResponse> registerEventAsync(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecRegisterEventRequest arg0) {
            LANTATRA.WSCalls.DorveTec.ralrovik.registerEvent inValue = new LANTATRA.WSCalls.DorveTec.ralrovik.registerEvent();
            inValue.arg0 = arg0;
            return ((LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice)(this)).registerEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LANTATRA.WSCalls.DorveTec.ralrovik.startTripResponse LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice.startTrip(LANTATRA.WSCalls.DorveTec.ralrovik.startTrip request) {
            return base.Channel.startTrip(request);
        }
        
        public LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecStartTripResponse startTrip(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecStartTripRequest arg0) {
            LANTATRA.WSCalls.DorveTec.ralrovik.startTrip inValue = new LANTATRA.WSCalls.DorveTec.ralrovik.startTrip();
            inValue.arg0 = arg0;
            LANTATRA.WSCalls.DorveTec.ralrovik.startTripResponse retVal = ((LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice)(this)).startTrip(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.startTripResponse> LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice.startTripAsync(LANTATRA.WSCalls.DorveTec.ralrovik.startTrip request) {
            return base.Channel.startTripAsync(request);
        }
        
        public System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.startTripResponse> startTripAsync(LANTATRA.WSCalls.DorveTec.ralrovik.wsDorveTecStartTripRequest arg0) {
            LANTATRA.WSCalls.DorveTec.ralrovik.startTrip inValue = new LANTATRA.WSCalls.DorveTec.ralrovik.startTrip();
            inValue.arg0 = arg0;
            return ((LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice)(this)).startTripAsync(inValue);
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WsDorveTecWebservicePort)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Le point de terminaison nommé \'{0}\' est introuvable.", endpointConfiguration));
        }

        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return WsDorveTecWebserviceClient.GetBindingForEndpoint(EndpointConfiguration.WsDorveTecWebservicePort);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return WsDorveTecWebserviceClient.GetEndpointAddress(EndpointConfiguration.WsDorveTecWebservicePort);
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WsDorveTecWebservicePort)) {
                return new System.ServiceModel.EndpointAddress("http://localhost:8092/webservices/WsDorveTecWebservice");
            }
            throw new System.InvalidOperationException(string.Format("Le point de terminaison nommé \'{0}\' est introuvable.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            WsDorveTecWebservicePort,
        }
    }
}
