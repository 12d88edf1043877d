namespace LANTATRA.WSCalls.DorveTec.ralrovik {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tms.webservices.customservices.velvabex.ralrovik.com/", ConfigurationName="LANTATRA.WSCalls.DorveTec.ralrovik.WsDorveTecWebservice")]
    public interface WsDorveTecWebservice {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LANTATRA.WSCalls.DorveTec.ralrovik.closeTripResponse closeTrip(LANTATRA.WSCalls.DorveTec.ralrovik.closeTrip request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.closeTripResponse> closeTripAsync(LANTATRA.WSCalls.DorveTec.ralrovik.closeTrip request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LANTATRA.WSCalls.DorveTec.ralrovik.getEventListResponse getEventList(LANTATRA.WSCalls.DorveTec.ralrovik.getEventList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.getEventListResponse> getEventListAsync(LANTATRA.WSCalls.DorveTec.ralrovik.getEventList request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfoResponse getTripInfo(LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfoResponse> getTripInfoAsync(LANTATRA.WSCalls.DorveTec.ralrovik.getTripInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LANTATRA.WSCalls.DorveTec.ralrovik.registerEventResponse registerEvent(LANTATRA.WSCalls.DorveTec.ralrovik.registerEvent request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.registerEventResponse> registerEventAsync(LANTATRA.WSCalls.DorveTec.ralrovik.registerEvent request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LANTATRA.WSCalls.DorveTec.ralrovik.startTripResponse startTrip(LANTATRA.WSCalls.DorveTec.ralrovik.startTrip request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<LANTATRA.WSCalls.DorveTec.ralrovik.startTripResponse> startTripAsync(LANTATRA.WSCalls.DorveTec.ralrovik.startTrip request);
    }
}
