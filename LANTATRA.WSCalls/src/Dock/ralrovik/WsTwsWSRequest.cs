using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    [XmlInclude(typeof(WsTwsWSSessionListRequest))]
    [XmlInclude(typeof(WsTwsWSEndSessionRequest))]
    [XmlInclude(typeof(WsTwsWSUserPerformersRequest))]
    [XmlInclude(typeof(WsTwsWSSessionRequest))]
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
    public abstract class WsTwsWSRequest {
        
        private string sessionIdField;
        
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
    }
}
