namespace LANTATRA.WSCalls.OBC.ralrovik
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", ConfigurationName="LANTATRA.WSCalls.OBC.ralrovik.WsTmsObcWebService")]
    public interface WsTmsObcWebService
    {
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsWebServiceWorkletAbstractResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsTmsWSRequest))]
        endObcTripResponse endObcTrip(endObcTrip request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsWebServiceWorkletAbstractResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsTmsWSRequest))]
        getOBCTripMissionsResponse getOBCTripMissions(getOBCTripMissions request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsWebServiceWorkletAbstractResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsTmsWSRequest))]
        getObcMasterDataResponse getObcMasterData(getObcMasterData request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsWebServiceWorkletAbstractResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsTmsWSRequest))]
        getSessionResponse getSession(getSession request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsWebServiceWorkletAbstractResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsTmsWSRequest))]
        registerOBCPointEventResponse registerOBCPointEvent(registerOBCPointEvent request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsWebServiceWorkletAbstractResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsTmsWSRequest))]
        registerOBCTripEventResponse registerOBCTripEvent(registerOBCTripEvent request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsWebServiceWorkletAbstractResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsTmsWSRequest))]
        registerObcOperationEventResponse registerObcOperationEvent(registerObcOperationEvent request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsWebServiceWorkletAbstractResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WsTmsWSRequest))]
        registerObcParcelEventResponse registerObcParcelEvent(registerObcParcelEvent request);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public class WsTmsObcWebServiceClient : System.ServiceModel.ClientBase<WsTmsObcWebService>, WsTmsObcWebService
    {
        public WsTmsObcWebServiceClient() : base(WsTmsObcWebServiceClient.GetDefaultBinding(), WsTmsObcWebServiceClient.GetDefaultEndpointAddress())
        {
            this.Endpoint.Name = EndpointConfiguration.WsTmsObcWebServicePort.ToString();
        }

        public WsTmsObcWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        endObcTripResponse WsTmsObcWebService.endObcTrip(endObcTrip request)
        {
            return base.Channel.endObcTrip(request);
        }

        public WsTmsWSEndObcTripResponse endObcTrip(LANTATRA.WSCalls.OBC.ralrovik.WsTmsWSEndObcTripRequest arg0)
        {
            endObcTrip inValue = new endObcTrip();
            inValue.arg0 = arg0;
            endObcTripResponse retVal = ((WsTmsObcWebService)(this)).endObcTrip(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOBCTripMissionsResponse WsTmsObcWebService.getOBCTripMissions(getOBCTripMissions request)
        {
            return base.Channel.getOBCTripMissions(request);
        }

        public WsTmsWSGetOBCTripMissionsResponse getOBCTripMissions(LANTATRA.WSCalls.OBC.ralrovik.WsTmsWSGetOBCTripMissionsRequest arg0)
        {
            getOBCTripMissions inValue = new getOBCTripMissions();
            inValue.arg0 = arg0;
            getOBCTripMissionsResponse retVal = ((WsTmsObcWebService)(this)).getOBCTripMissions(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getObcMasterDataResponse WsTmsObcWebService.getObcMasterData(getObcMasterData request)
        {
            return base.Channel.getObcMasterData(request);
        }

        public WsTmsWSObcMasterDataResponse getObcMasterData(LANTATRA.WSCalls.OBC.ralrovik.WsTmsWSSessionRequest arg0)
        {
            getObcMasterData inValue = new getObcMasterData();
            inValue.arg0 = arg0;
            getObcMasterDataResponse retVal = ((WsTmsObcWebService)(this)).getObcMasterData(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSessionResponse WsTmsObcWebService.getSession(getSession request)
        {
            return base.Channel.getSession(request);
        }

        public WsTmsWSSessionListResponse getSession(LANTATRA.WSCalls.OBC.ralrovik.WsTmsWSSessionListRequest arg0)
        {
            getSession inValue = new getSession();
            inValue.arg0 = arg0;
            getSessionResponse retVal = ((WsTmsObcWebService)(this)).getSession(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        registerOBCPointEventResponse WsTmsObcWebService.registerOBCPointEvent(registerOBCPointEvent request)
        {
            return base.Channel.registerOBCPointEvent(request);
        }

        public WsTmsWSOBCPointEventResponse registerOBCPointEvent(LANTATRA.WSCalls.OBC.ralrovik.WsTmsWSOBCPointEventRequest arg0)
        {
            registerOBCPointEvent inValue = new registerOBCPointEvent();
            inValue.arg0 = arg0;
            registerOBCPointEventResponse retVal = ((WsTmsObcWebService)(this)).registerOBCPointEvent(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        registerOBCTripEventResponse WsTmsObcWebService.registerOBCTripEvent(registerOBCTripEvent request)
        {
            return base.Channel.registerOBCTripEvent(request);
        }

        public WsTmsWSOBCTripEventResponse registerOBCTripEvent(LANTATRA.WSCalls.OBC.ralrovik.WsTmsWSOBCTripEventRequest arg0)
        {
            registerOBCTripEvent inValue = new registerOBCTripEvent();
            inValue.arg0 = arg0;
            registerOBCTripEventResponse retVal = ((WsTmsObcWebService)(this)).registerOBCTripEvent(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        registerObcOperationEventResponse WsTmsObcWebService.registerObcOperationEvent(registerObcOperationEvent request)
        {
            return base.Channel.registerObcOperationEvent(request);
        }

        public WsTmsWSObcOperationEventResponse registerObcOperationEvent(LANTATRA.WSCalls.OBC.ralrovik.WsTmsWSObcOperationEventRequest arg0)
        {
            registerObcOperationEvent inValue = new registerObcOperationEvent();
            inValue.arg0 = arg0;
            registerObcOperationEventResponse retVal = ((WsTmsObcWebService)(this)).registerObcOperationEvent(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        registerObcParcelEventResponse WsTmsObcWebService.registerObcParcelEvent(registerObcParcelEvent request)
        {
            return base.Channel.registerObcParcelEvent(request);
        }

        public WsTmsWSObcParcelEventResponse registerObcParcelEvent(LANTATRA.WSCalls.OBC.ralrovik.WsTmsWSObcParcelEventRequest arg0)
        {
            registerObcParcelEvent inValue = new registerObcParcelEvent();
            inValue.arg0 = arg0;
            registerObcParcelEventResponse retVal = ((WsTmsObcWebService)(this)).registerObcParcelEvent(inValue);
            return retVal.@return;
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.WsTmsObcWebServicePort))
            {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Le point de terminaison nommé \'{0}\' est introuvable.", endpointConfiguration));
        }

        private static System.ServiceModel.Channels.Binding GetDefaultBinding()
        {
            return WsTmsObcWebServiceClient.GetBindingForEndpoint(EndpointConfiguration.WsTmsObcWebServicePort);
        }

        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress()
        {
            return WsTmsObcWebServiceClient.GetEndpointAddress(EndpointConfiguration.WsTmsObcWebServicePort);
        }

        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.WsTmsObcWebServicePort))
            {
                return new System.ServiceModel.EndpointAddress("http://localhost:8098/webservices/WsTmsObcWebService");
            }
            throw new System.InvalidOperationException(string.Format("Le point de terminaison nommé \'{0}\' est introuvable.", endpointConfiguration));
        }

        public enum EndpointConfiguration
        {
            WsTmsObcWebServicePort,
        }
    }
}
