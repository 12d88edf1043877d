using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    [XmlInclude(typeof(WsTwsWSParcelPutawayAssignResponse))]
    [XmlInclude(typeof(WsTwsWSGetOperationsToLoadResponse))]
    [XmlInclude(typeof(WsTwsWSGetParcelsToConfirmUnloadResponse))]
    [XmlInclude(typeof(WsTwsWSHuQtyUnloadResponse))]
    [XmlInclude(typeof(WsTwsWSTripStartLoadingResponse))]
    [XmlInclude(typeof(WsTwsWSParcelUnloadResponse))]
    [XmlInclude(typeof(WsTwsWSTripEndUnloadingResponse))]
    [XmlInclude(typeof(WsTwsWSAdmissibleRecipientsResponse))]
    [XmlInclude(typeof(WsTwsWSSessionListResponse))]
    [XmlInclude(typeof(WsTwsWSGetOperationsToUnloadResponse))]
    [XmlInclude(typeof(WsTwsWSHuQtyLoadResponse))]
    [XmlInclude(typeof(WsTwsWSInventoryScanParcelResponse))]
    [XmlInclude(typeof(WsTwsWSOperationUnloadResponse))]
    [XmlInclude(typeof(WsTwsWSTripCheckInResponse))]
    [XmlInclude(typeof(WsTwsWSGetTripsForPutawayResponse))]
    [XmlInclude(typeof(WsTwsWSMasterDataResponse))]
    [XmlInclude(typeof(WsTwsWSTripStartUnloadingResponse))]
    [XmlInclude(typeof(WsTwsWSInventoryHuQtyResponse))]
    [XmlInclude(typeof(WsTwsWSContainerLoadParcelResponse))]
    [XmlInclude(typeof(WsTwsWSGetContainerInfoResponse))]
    [XmlInclude(typeof(WsTwsWSUserPerformersResponse))]
    [XmlInclude(typeof(WsTwsWSGetParcelsToUnloadResponse))]
    [XmlInclude(typeof(WsTwsWSTripCheckOutResponse))]
    [XmlInclude(typeof(WsTwsWSOperationLoadResponse))]
    [XmlInclude(typeof(WsTwsWSGatesListResponse))]
    [XmlInclude(typeof(WsTwsWSContainerUnloadParcelResponse))]
    [XmlInclude(typeof(WsTwsWSContainerDestroyResponse))]
    [XmlInclude(typeof(WsTwsWSTripLoadCountersResponse))]
    [XmlInclude(typeof(WsTwsWSParcelLoadResponse))]
    [XmlInclude(typeof(WsTwsWSStayOnDockResponse))]
    [XmlInclude(typeof(WsTwsWSParcelEventResponse))]
    [XmlInclude(typeof(WsTwsWSContainerCreateResponse))]
    [XmlInclude(typeof(WsTwsWSBarcodeParsingMasterDataResponse))]
    [XmlInclude(typeof(WsTwsWSContainerSealResponse))]
    [XmlInclude(typeof(WsTwsWSEndParcelsUnloadConfirmResponse))]
    [XmlInclude(typeof(WsTwsWSTripUnloadCountersResponse))]
    [XmlInclude(typeof(WsTwsWSGetTripInfoResponse))]
    [XmlInclude(typeof(WsTwsWSGetParcelsToLoadResponse))]
    [XmlInclude(typeof(WsTwsWSParcelToConfirmUnloadResponse))]
    [XmlInclude(typeof(WsTwsWSTripsListResponse))]
    [XmlInclude(typeof(WsTwsWSTripEndLoadingResponse))]
    public class WsTwsWSResponse : WsWebServiceWorkletAbstractResponse {
        
        private WsReturnCode retCodeField;
        
        private string sessionIdField;
        
        private string _responseCode;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public WsReturnCode retCode {
            get {
                return this.retCodeField;
            }
            set {
                this.retCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string sessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
        
        public string ResponseCode {
            get {
                if (_responseCode == null) {
                    _responseCode = WsExtension.WsCode(this);
                    if (WsExtension.WsMessage(this).ToLower().IndexOf("cannot create order") != -1)
                        _responseCode = string.Empty;
                }
                return _responseCode;
            }
        }

        public string ResponseMessage {
            get {
                return WsExtension.WsMessage(this);
            }
        }
        
        public bool NeedMoreCAB {
            get {
                return !string.IsNullOrEmpty(ResponseCode) && ResponseCode.IndexOf("REQ_ANOTHER") != -1;
            }
        }
        
        public bool AlreadyScanned {
            get {
                return !string.IsNullOrEmpty(ResponseCode) && ResponseCode.IndexOf("RC13") != -1;
            }
        }
    }
}
