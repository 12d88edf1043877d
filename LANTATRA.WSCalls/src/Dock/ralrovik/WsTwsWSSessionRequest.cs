using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    [XmlInclude(typeof(WsTwsWSParcelPutawayAssignRequest))]
    [XmlInclude(typeof(WsTwsWSGetOperationsToLoadRequest))]
    [XmlInclude(typeof(WsTwsWSGetParcelsToConfirmUnloadRequest))]
    [XmlInclude(typeof(WsTwsWSHuQtyUnloadRequest))]
    [XmlInclude(typeof(WsTwsWSTripStartLoadingRequest))]
    [XmlInclude(typeof(WsTwsWSParcelUnloadRequest))]
    [XmlInclude(typeof(WsTwsWSTripEndUnloadingRequest))]
    [XmlInclude(typeof(WsTwsWSAdmissibleRecipientsRequest))]
    [XmlInclude(typeof(WsTwsWSGetOperationsToUnloadRequest))]
    [XmlInclude(typeof(WsTwsWSHuQtyLoadRequest))]
    [XmlInclude(typeof(WsTwsWSInventoryScanParcelRequest))]
    [XmlInclude(typeof(WsTwsWSOperationUnloadRequest))]
    [XmlInclude(typeof(WsTwsWSTripCheckInRequest))]
    [XmlInclude(typeof(WsTwsWSGetTripsForPutawayRequest))]
    [XmlInclude(typeof(WsTwsWSTripStartUnloadingRequest))]
    [XmlInclude(typeof(WsTwsWSInventoryHuQtyRequest))]
    [XmlInclude(typeof(WsTwsWSContainerLoadParcelRequest))]
    [XmlInclude(typeof(WsTwsWSGetContainerInfoRequest))]
    [XmlInclude(typeof(WsTwsWSTripCheckOutRequest))]
    [XmlInclude(typeof(WsTwsWSOperationLoadRequest))]
    [XmlInclude(typeof(WsTwsWSContainerUnloadParcelRequest))]
    [XmlInclude(typeof(WsTwsWSContainerDestroyRequest))]
    [XmlInclude(typeof(WsTwsWSParcelLoadRequest))]
    [XmlInclude(typeof(WsTwsWSStayOnDockRequest))]
    [XmlInclude(typeof(WsTwsWSParcelEventRequest))]
    [XmlInclude(typeof(WsTwsWSContainerCreateRequest))]
    [XmlInclude(typeof(WsTwsWSContainerSealRequest))]
    [XmlInclude(typeof(WsTwsWSEndParcelsUnloadConfirmRequest))]
    [XmlInclude(typeof(WsTwsWSGetTripInfoRequest))]
    [XmlInclude(typeof(WsTwsWSTripLoadingUnitRequest))]
    [XmlInclude(typeof(WsTwsWSParcelToConfirmUnloadRequest))]
    [XmlInclude(typeof(WsTwsWSTripsListRequest))]
    [XmlInclude(typeof(WsTwsWSTripEndLoadingRequest))]
    public class WsTwsWSSessionRequest : WsTwsWSRequest {
        
        private WsLoginData loginDataField;
        
        private string scannedTimestampField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public WsLoginData loginData {
            get {
                return this.loginDataField;
            }
            set {
                this.loginDataField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string scannedTimestamp {
            get {
                return this.scannedTimestampField;
            }
            set {
                this.scannedTimestampField = value;
            }
        }
    }
}
