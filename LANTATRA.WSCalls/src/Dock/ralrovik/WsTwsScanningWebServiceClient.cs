namespace LANTATRA.WSCalls.Dock.ralrovik
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public class WsTwsScanningWebServiceClient : System.ServiceModel.ClientBase<WsTwsScanningWebService>, WsTwsScanningWebService
    {
        public WsTwsScanningWebServiceClient() : base(WsTwsScanningWebServiceClient.GetDefaultBinding(), WsTwsScanningWebServiceClient.GetDefaultEndpointAddress())
        {
            this.Endpoint.Name = EndpointConfiguration.WsTwsScanningWebServicePort.ToString();
        }

        public WsTwsScanningWebServiceClient(WsTwsScanningWebServiceClient.EndpointConfiguration endpointConfiguration) :
            base(WsTwsScanningWebServiceClient.GetBindingForEndpoint(endpointConfiguration), WsTwsScanningWebServiceClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public WsTwsScanningWebServiceClient(WsTwsScanningWebServiceClient.EndpointConfiguration endpointConfiguration, string remoteAddress) :
            base(WsTwsScanningWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public WsTwsScanningWebServiceClient(WsTwsScanningWebServiceClient.EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) :
            base(WsTwsScanningWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public WsTwsScanningWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public virtual System.Threading.Tasks.Task CloseAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        containerDestroyResponse WsTwsScanningWebService.containerDestroy(containerDestroy request)
        {
            return base.Channel.containerDestroy(request);
        }

        public WsTwsWSContainerDestroyResponse containerDestroy(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSContainerDestroyRequest arg0)
        {
            containerDestroy inValue = new containerDestroy();
            inValue.arg0 = arg0;
            containerDestroyResponse retVal = ((WsTwsScanningWebService)(this)).containerDestroy(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        containerLoadParcelResponse WsTwsScanningWebService.containerLoadParcel(containerLoadParcel request)
        {
            return base.Channel.containerLoadParcel(request);
        }

        public WsTwsWSContainerLoadParcelResponse containerLoadParcel(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSContainerLoadParcelRequest arg0)
        {
            containerLoadParcel inValue = new containerLoadParcel();
            inValue.arg0 = arg0;
            containerLoadParcelResponse retVal = ((WsTwsScanningWebService)(this)).containerLoadParcel(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        containerSealResponse WsTwsScanningWebService.containerSeal(containerSeal request)
        {
            return base.Channel.containerSeal(request);
        }

        public WsTwsWSContainerSealResponse containerSeal(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSContainerSealRequest arg0)
        {
            containerSeal inValue = new containerSeal();
            inValue.arg0 = arg0;
            containerSealResponse retVal = ((WsTwsScanningWebService)(this)).containerSeal(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        containerUnloadParcelResponse WsTwsScanningWebService.containerUnloadParcel(containerUnloadParcel request)
        {
            return base.Channel.containerUnloadParcel(request);
        }

        public WsTwsWSContainerUnloadParcelResponse containerUnloadParcel(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSContainerUnloadParcelRequest arg0)
        {
            containerUnloadParcel inValue = new containerUnloadParcel();
            inValue.arg0 = arg0;
            containerUnloadParcelResponse retVal = ((WsTwsScanningWebService)(this)).containerUnloadParcel(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createContainerResponse WsTwsScanningWebService.createContainer(createContainer request)
        {
            return base.Channel.createContainer(request);
        }

        public WsTwsWSContainerCreateResponse createContainer(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSContainerCreateRequest arg0)
        {
            createContainer inValue = new createContainer();
            inValue.arg0 = arg0;
            createContainerResponse retVal = ((WsTwsScanningWebService)(this)).createContainer(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        endParcelsUnloadConfirmResponse WsTwsScanningWebService.endParcelsUnloadConfirm(endParcelsUnloadConfirm request)
        {
            return base.Channel.endParcelsUnloadConfirm(request);
        }

        public WsTwsWSEndParcelsUnloadConfirmResponse endParcelsUnloadConfirm(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSEndParcelsUnloadConfirmRequest arg0)
        {
            endParcelsUnloadConfirm inValue = new endParcelsUnloadConfirm();
            inValue.arg0 = arg0;
            endParcelsUnloadConfirmResponse retVal = ((WsTwsScanningWebService)(this)).endParcelsUnloadConfirm(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        endSessionResponse WsTwsScanningWebService.endSession(endSession request)
        {
            return base.Channel.endSession(request);
        }

        public WsTwsWSResponse endSession(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSEndSessionRequest arg0)
        {
            endSession inValue = new endSession();
            inValue.arg0 = arg0;
            endSessionResponse retVal = ((WsTwsScanningWebService)(this)).endSession(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAdmissibleRecipientsResponse WsTwsScanningWebService.getAdmissibleRecipients(getAdmissibleRecipients request)
        {
            return base.Channel.getAdmissibleRecipients(request);
        }

        public WsTwsWSAdmissibleRecipientsResponse getAdmissibleRecipients(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSAdmissibleRecipientsRequest arg0)
        {
            getAdmissibleRecipients inValue = new getAdmissibleRecipients();
            inValue.arg0 = arg0;
            getAdmissibleRecipientsResponse retVal = ((WsTwsScanningWebService)(this)).getAdmissibleRecipients(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAvalaibleGatesResponse WsTwsScanningWebService.getAvalaibleGates(getAvalaibleGates request)
        {
            return base.Channel.getAvalaibleGates(request);
        }

        public WsTwsWSGatesListResponse getAvalaibleGates(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSSessionRequest arg0)
        {
            getAvalaibleGates inValue = new getAvalaibleGates();
            inValue.arg0 = arg0;
            getAvalaibleGatesResponse retVal = ((WsTwsScanningWebService)(this)).getAvalaibleGates(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getBarcodeParsingMasterDataResponse WsTwsScanningWebService.getBarcodeParsingMasterData(getBarcodeParsingMasterData request)
        {
            return base.Channel.getBarcodeParsingMasterData(request);
        }

        public WsTwsWSBarcodeParsingMasterDataResponse getBarcodeParsingMasterData(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSSessionRequest arg0)
        {
            getBarcodeParsingMasterData inValue = new getBarcodeParsingMasterData();
            inValue.arg0 = arg0;
            getBarcodeParsingMasterDataResponse retVal = ((WsTwsScanningWebService)(this)).getBarcodeParsingMasterData(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getContainerInfoResponse WsTwsScanningWebService.getContainerInfo(getContainerInfo request)
        {
            return base.Channel.getContainerInfo(request);
        }

        public WsTwsWSGetContainerInfoResponse getContainerInfo(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSGetContainerInfoRequest arg0)
        {
            getContainerInfo inValue = new getContainerInfo();
            inValue.arg0 = arg0;
            getContainerInfoResponse retVal = ((WsTwsScanningWebService)(this)).getContainerInfo(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMasterDataResponse WsTwsScanningWebService.getMasterData(getMasterData request)
        {
            return base.Channel.getMasterData(request);
        }

        public WsTwsWSMasterDataResponse getMasterData(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSSessionRequest arg0)
        {
            getMasterData inValue = new getMasterData();
            inValue.arg0 = arg0;
            getMasterDataResponse retVal = ((WsTwsScanningWebService)(this)).getMasterData(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOperationsToLoadResponse WsTwsScanningWebService.getOperationsToLoad(getOperationsToLoad request)
        {
            return base.Channel.getOperationsToLoad(request);
        }

        public WsTwsWSGetOperationsToLoadResponse getOperationsToLoad(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSGetOperationsToLoadRequest arg0)
        {
            getOperationsToLoad inValue = new getOperationsToLoad();
            inValue.arg0 = arg0;
            getOperationsToLoadResponse retVal = ((WsTwsScanningWebService)(this)).getOperationsToLoad(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOperationsToUnloadResponse WsTwsScanningWebService.getOperationsToUnload(getOperationsToUnload request)
        {
            return base.Channel.getOperationsToUnload(request);
        }

        public WsTwsWSGetOperationsToUnloadResponse getOperationsToUnload(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSGetOperationsToUnloadRequest arg0)
        {
            getOperationsToUnload inValue = new getOperationsToUnload();
            inValue.arg0 = arg0;
            getOperationsToUnloadResponse retVal = ((WsTwsScanningWebService)(this)).getOperationsToUnload(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getParcelsToConfirmUnloadResponse WsTwsScanningWebService.getParcelsToConfirmUnload(getParcelsToConfirmUnload request)
        {
            return base.Channel.getParcelsToConfirmUnload(request);
        }

        public WsTwsWSGetParcelsToConfirmUnloadResponse getParcelsToConfirmUnload(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSGetParcelsToConfirmUnloadRequest arg0)
        {
            getParcelsToConfirmUnload inValue = new getParcelsToConfirmUnload();
            inValue.arg0 = arg0;
            getParcelsToConfirmUnloadResponse retVal = ((WsTwsScanningWebService)(this)).getParcelsToConfirmUnload(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getParcelsToLoadResponse WsTwsScanningWebService.getParcelsToLoad(getParcelsToLoad request)
        {
            return base.Channel.getParcelsToLoad(request);
        }

        public WsTwsWSGetParcelsToLoadResponse getParcelsToLoad(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripLoadingUnitRequest arg0)
        {
            getParcelsToLoad inValue = new getParcelsToLoad();
            inValue.arg0 = arg0;
            getParcelsToLoadResponse retVal = ((WsTwsScanningWebService)(this)).getParcelsToLoad(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getParcelsToUnloadResponse WsTwsScanningWebService.getParcelsToUnload(getParcelsToUnload request)
        {
            return base.Channel.getParcelsToUnload(request);
        }

        public WsTwsWSGetParcelsToUnloadResponse getParcelsToUnload(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripLoadingUnitRequest arg0)
        {
            getParcelsToUnload inValue = new getParcelsToUnload();
            inValue.arg0 = arg0;
            getParcelsToUnloadResponse retVal = ((WsTwsScanningWebService)(this)).getParcelsToUnload(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSessionResponse WsTwsScanningWebService.getSession(getSession request)
        {
            return base.Channel.getSession(request);
        }

        public WsTwsWSSessionListResponse getSession(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSSessionListRequest arg0)
        {
            getSession inValue = new getSession();
            inValue.arg0 = arg0;
            getSessionResponse retVal = ((WsTwsScanningWebService)(this)).getSession(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTripInfoResponse WsTwsScanningWebService.getTripInfo(getTripInfo request)
        {
            return base.Channel.getTripInfo(request);
        }

        public WsTwsWSGetTripInfoResponse getTripInfo(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSGetTripInfoRequest arg0)
        {
            getTripInfo inValue = new getTripInfo();
            inValue.arg0 = arg0;
            getTripInfoResponse retVal = ((WsTwsScanningWebService)(this)).getTripInfo(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTripLoadingCountersResponse WsTwsScanningWebService.getTripLoadingCounters(getTripLoadingCounters request)
        {
            return base.Channel.getTripLoadingCounters(request);
        }

        public WsTwsWSTripLoadCountersResponse getTripLoadingCounters(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripLoadingUnitRequest arg0)
        {
            getTripLoadingCounters inValue = new getTripLoadingCounters();
            inValue.arg0 = arg0;
            getTripLoadingCountersResponse retVal = ((WsTwsScanningWebService)(this)).getTripLoadingCounters(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTripsForPutawayResponse WsTwsScanningWebService.getTripsForPutaway(getTripsForPutaway request)
        {
            return base.Channel.getTripsForPutaway(request);
        }

        public WsTwsWSGetTripsForPutawayResponse getTripsForPutaway(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSGetTripsForPutawayRequest arg0)
        {
            getTripsForPutaway inValue = new getTripsForPutaway();
            inValue.arg0 = arg0;
            getTripsForPutawayResponse retVal = ((WsTwsScanningWebService)(this)).getTripsForPutaway(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTripsLoadingResponse WsTwsScanningWebService.getTripsLoading(getTripsLoading request)
        {
            return base.Channel.getTripsLoading(request);
        }

        public WsTwsWSTripsListResponse getTripsLoading(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripsListRequest arg0)
        {
            getTripsLoading inValue = new getTripsLoading();
            inValue.arg0 = arg0;
            getTripsLoadingResponse retVal = ((WsTwsScanningWebService)(this)).getTripsLoading(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTripsToCheckInResponse WsTwsScanningWebService.getTripsToCheckIn(getTripsToCheckIn request)
        {
            return base.Channel.getTripsToCheckIn(request);
        }

        public WsTwsWSTripsListResponse getTripsToCheckIn(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripsListRequest arg0)
        {
            getTripsToCheckIn inValue = new getTripsToCheckIn();
            inValue.arg0 = arg0;
            getTripsToCheckInResponse retVal = ((WsTwsScanningWebService)(this)).getTripsToCheckIn(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTripsToCheckOutResponse WsTwsScanningWebService.getTripsToCheckOut(getTripsToCheckOut request)
        {
            return base.Channel.getTripsToCheckOut(request);
        }

        public WsTwsWSTripsListResponse getTripsToCheckOut(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripsListRequest arg0)
        {
            getTripsToCheckOut inValue = new getTripsToCheckOut();
            inValue.arg0 = arg0;
            getTripsToCheckOutResponse retVal = ((WsTwsScanningWebService)(this)).getTripsToCheckOut(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTripsToLoadResponse WsTwsScanningWebService.getTripsToLoad(getTripsToLoad request)
        {
            return base.Channel.getTripsToLoad(request);
        }

        public WsTwsWSTripsListResponse getTripsToLoad(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripsListRequest arg0)
        {
            getTripsToLoad inValue = new getTripsToLoad();
            inValue.arg0 = arg0;
            getTripsToLoadResponse retVal = ((WsTwsScanningWebService)(this)).getTripsToLoad(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTripsToUnloadResponse WsTwsScanningWebService.getTripsToUnload(getTripsToUnload request)
        {
            return base.Channel.getTripsToUnload(request);
        }

        public WsTwsWSTripsListResponse getTripsToUnload(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripsListRequest arg0)
        {
            getTripsToUnload inValue = new getTripsToUnload();
            inValue.arg0 = arg0;
            getTripsToUnloadResponse retVal = ((WsTwsScanningWebService)(this)).getTripsToUnload(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTripsUnloadingResponse WsTwsScanningWebService.getTripsUnloading(getTripsUnloading request)
        {
            return base.Channel.getTripsUnloading(request);
        }

        public WsTwsWSTripsListResponse getTripsUnloading(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripsListRequest arg0)
        {
            getTripsUnloading inValue = new getTripsUnloading();
            inValue.arg0 = arg0;
            getTripsUnloadingResponse retVal = ((WsTwsScanningWebService)(this)).getTripsUnloading(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTripUnloadingCountersResponse WsTwsScanningWebService.getTripUnloadingCounters(getTripUnloadingCounters request)
        {
            return base.Channel.getTripUnloadingCounters(request);
        }

        public WsTwsWSTripUnloadCountersResponse getTripUnloadingCounters(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripLoadingUnitRequest arg0)
        {
            getTripUnloadingCounters inValue = new getTripUnloadingCounters();
            inValue.arg0 = arg0;
            getTripUnloadingCountersResponse retVal = ((WsTwsScanningWebService)(this)).getTripUnloadingCounters(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUserPerformersResponse WsTwsScanningWebService.getUserPerformers(getUserPerformers request)
        {
            return base.Channel.getUserPerformers(request);
        }

        public WsTwsWSUserPerformersResponse getUserPerformers(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSUserPerformersRequest arg0)
        {
            getUserPerformers inValue = new getUserPerformers();
            inValue.arg0 = arg0;
            getUserPerformersResponse retVal = ((WsTwsScanningWebService)(this)).getUserPerformers(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        huQtyLoadResponse WsTwsScanningWebService.huQtyLoad(huQtyLoad request)
        {
            return base.Channel.huQtyLoad(request);
        }

        public WsTwsWSHuQtyLoadResponse huQtyLoad(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSHuQtyLoadRequest arg0)
        {
            huQtyLoad inValue = new huQtyLoad();
            inValue.arg0 = arg0;
            huQtyLoadResponse retVal = ((WsTwsScanningWebService)(this)).huQtyLoad(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        huQtyUnloadResponse WsTwsScanningWebService.huQtyUnload(huQtyUnload request)
        {
            return base.Channel.huQtyUnload(request);
        }

        public WsTwsWSHuQtyUnloadResponse huQtyUnload(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSHuQtyUnloadRequest arg0)
        {
            huQtyUnload inValue = new huQtyUnload();
            inValue.arg0 = arg0;
            huQtyUnloadResponse retVal = ((WsTwsScanningWebService)(this)).huQtyUnload(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        inventoryHuQtyResponse WsTwsScanningWebService.inventoryHuQty(inventoryHuQty request)
        {
            return base.Channel.inventoryHuQty(request);
        }

        public WsTwsWSInventoryHuQtyResponse inventoryHuQty(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSInventoryHuQtyRequest arg0)
        {
            inventoryHuQty inValue = new inventoryHuQty();
            inValue.arg0 = arg0;
            inventoryHuQtyResponse retVal = ((WsTwsScanningWebService)(this)).inventoryHuQty(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        inventoryScanParcelResponse WsTwsScanningWebService.inventoryScanParcel(inventoryScanParcel request)
        {
            return base.Channel.inventoryScanParcel(request);
        }

        public WsTwsWSInventoryScanParcelResponse inventoryScanParcel(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSInventoryScanParcelRequest arg0)
        {
            inventoryScanParcel inValue = new inventoryScanParcel();
            inValue.arg0 = arg0;
            inventoryScanParcelResponse retVal = ((WsTwsScanningWebService)(this)).inventoryScanParcel(inValue);
            return retVal.@return;
        }

        public virtual System.Threading.Tasks.Task OpenAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        operationLoadResponse WsTwsScanningWebService.operationLoad(operationLoad request)
        {
            return base.Channel.operationLoad(request);
        }

        public WsTwsWSOperationLoadResponse operationLoad(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSOperationLoadRequest arg0)
        {
            operationLoad inValue = new operationLoad();
            inValue.arg0 = arg0;
            operationLoadResponse retVal = ((WsTwsScanningWebService)(this)).operationLoad(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        operationUnloadResponse WsTwsScanningWebService.operationUnload(operationUnload request)
        {
            return base.Channel.operationUnload(request);
        }

        public WsTwsWSOperationUnloadResponse operationUnload(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSOperationUnloadRequest arg0)
        {
            operationUnload inValue = new operationUnload();
            inValue.arg0 = arg0;
            operationUnloadResponse retVal = ((WsTwsScanningWebService)(this)).operationUnload(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        parcelLoadResponse WsTwsScanningWebService.parcelLoad(parcelLoad request)
        {
            return base.Channel.parcelLoad(request);
        }

        public WsTwsWSParcelLoadResponse parcelLoad(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSParcelLoadRequest arg0)
        {
            parcelLoad inValue = new parcelLoad();
            inValue.arg0 = arg0;
            parcelLoadResponse retVal = ((WsTwsScanningWebService)(this)).parcelLoad(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        parcelPutawayAssignResponse WsTwsScanningWebService.parcelPutawayAssign(parcelPutawayAssign request)
        {
            return base.Channel.parcelPutawayAssign(request);
        }

        public WsTwsWSParcelPutawayAssignResponse parcelPutawayAssign(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSParcelPutawayAssignRequest arg0)
        {
            parcelPutawayAssign inValue = new parcelPutawayAssign();
            inValue.arg0 = arg0;
            parcelPutawayAssignResponse retVal = ((WsTwsScanningWebService)(this)).parcelPutawayAssign(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        parcelRegisterEventResponse WsTwsScanningWebService.parcelRegisterEvent(parcelRegisterEvent request)
        {
            return base.Channel.parcelRegisterEvent(request);
        }

        public WsTwsWSParcelEventResponse parcelRegisterEvent(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSParcelEventRequest arg0)
        {
            parcelRegisterEvent inValue = new parcelRegisterEvent();
            inValue.arg0 = arg0;
            parcelRegisterEventResponse retVal = ((WsTwsScanningWebService)(this)).parcelRegisterEvent(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        parcelUnloadResponse WsTwsScanningWebService.parcelUnload(parcelUnload request)
        {
            return base.Channel.parcelUnload(request);
        }

        public WsTwsWSParcelUnloadResponse parcelUnload(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSParcelUnloadRequest arg0)
        {
            parcelUnload inValue = new parcelUnload();
            inValue.arg0 = arg0;
            parcelUnloadResponse retVal = ((WsTwsScanningWebService)(this)).parcelUnload(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        parcelUnloadConfirmResponse WsTwsScanningWebService.parcelUnloadConfirm(parcelUnloadConfirm request)
        {
            return base.Channel.parcelUnloadConfirm(request);
        }

        public WsTwsWSParcelToConfirmUnloadResponse parcelUnloadConfirm(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSParcelToConfirmUnloadRequest arg0)
        {
            parcelUnloadConfirm inValue = new parcelUnloadConfirm();
            inValue.arg0 = arg0;
            parcelUnloadConfirmResponse retVal = ((WsTwsScanningWebService)(this)).parcelUnloadConfirm(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        stayOnDockResponse WsTwsScanningWebService.stayOnDock(stayOnDock request)
        {
            return base.Channel.stayOnDock(request);
        }

        public WsTwsWSStayOnDockResponse stayOnDock(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSStayOnDockRequest arg0)
        {
            stayOnDock inValue = new stayOnDock();
            inValue.arg0 = arg0;
            stayOnDockResponse retVal = ((WsTwsScanningWebService)(this)).stayOnDock(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tripCheckInResponse WsTwsScanningWebService.tripCheckIn(tripCheckIn request)
        {
            return base.Channel.tripCheckIn(request);
        }

        public WsTwsWSTripCheckInResponse tripCheckIn(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripCheckInRequest arg0)
        {
            tripCheckIn inValue = new tripCheckIn();
            inValue.arg0 = arg0;
            tripCheckInResponse retVal = ((WsTwsScanningWebService)(this)).tripCheckIn(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tripCheckOutResponse WsTwsScanningWebService.tripCheckOut(tripCheckOut request)
        {
            return base.Channel.tripCheckOut(request);
        }

        public WsTwsWSTripCheckOutResponse tripCheckOut(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripCheckOutRequest arg0)
        {
            tripCheckOut inValue = new tripCheckOut();
            inValue.arg0 = arg0;
            tripCheckOutResponse retVal = ((WsTwsScanningWebService)(this)).tripCheckOut(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tripEndLoadingResponse WsTwsScanningWebService.tripEndLoading(tripEndLoading request)
        {
            return base.Channel.tripEndLoading(request);
        }

        public WsTwsWSTripEndLoadingResponse tripEndLoading(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripEndLoadingRequest arg0)
        {
            tripEndLoading inValue = new tripEndLoading();
            inValue.arg0 = arg0;
            tripEndLoadingResponse retVal = ((WsTwsScanningWebService)(this)).tripEndLoading(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tripEndUnloadingResponse WsTwsScanningWebService.tripEndUnloading(tripEndUnloading request)
        {
            return base.Channel.tripEndUnloading(request);
        }

        public WsTwsWSTripEndUnloadingResponse tripEndUnloading(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripEndUnloadingRequest arg0)
        {
            tripEndUnloading inValue = new tripEndUnloading();
            inValue.arg0 = arg0;
            tripEndUnloadingResponse retVal = ((WsTwsScanningWebService)(this)).tripEndUnloading(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tripStartLoadingResponse WsTwsScanningWebService.tripStartLoading(tripStartLoading request)
        {
            return base.Channel.tripStartLoading(request);
        }

        public WsTwsWSTripStartLoadingResponse tripStartLoading(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripStartLoadingRequest arg0)
        {
            tripStartLoading inValue = new tripStartLoading();
            inValue.arg0 = arg0;
            tripStartLoadingResponse retVal = ((WsTwsScanningWebService)(this)).tripStartLoading(inValue);
            return retVal.@return;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        tripStartUnloadingResponse WsTwsScanningWebService.tripStartUnloading(tripStartUnloading request)
        {
            return base.Channel.tripStartUnloading(request);
        }

        public WsTwsWSTripStartUnloadingResponse tripStartUnloading(LANTATRA.WSCalls.Dock.ralrovik.WsTwsWSTripStartUnloadingRequest arg0)
        {
            tripStartUnloading inValue = new tripStartUnloading();
            inValue.arg0 = arg0;
            tripStartUnloadingResponse retVal = ((WsTwsScanningWebService)(this)).tripStartUnloading(inValue);
            return retVal.@return;
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.WsTwsScanningWebServicePort))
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
            return WsTwsScanningWebServiceClient.GetBindingForEndpoint(EndpointConfiguration.WsTwsScanningWebServicePort);
        }

        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress()
        {
            return WsTwsScanningWebServiceClient.GetEndpointAddress(EndpointConfiguration.WsTwsScanningWebServicePort);
        }

        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.WsTwsScanningWebServicePort))
            {
                return new System.ServiceModel.EndpointAddress("http://localhost:8099/webservices/WsTwsScanningWebService");
            }
            throw new System.InvalidOperationException(string.Format("Le point de terminaison nommé \'{0}\' est introuvable.", endpointConfiguration));
        }

        public enum EndpointConfiguration
        {
            WsTwsScanningWebServicePort,
        }
    }
}
