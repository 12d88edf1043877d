#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSObcOperationEventResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSObcUpdateTpaGeoPointResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSObcParcelEventResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSObcMasterDataResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSSessionListResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSObcTripEmptyHuResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSOBCPointEventResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSEndObcTripResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSUserPerformersResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSGetOBCTripMissionsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WsTmsWSOBCTripEventResponse))]
    public abstract partial class WsWebServiceWorkletAbstractResponse {
    }
}

#pragma warning restore 1591
