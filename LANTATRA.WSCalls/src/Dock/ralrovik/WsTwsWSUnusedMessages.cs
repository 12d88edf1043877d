// Opérations générées que l'application n'appelle pas : types sans membre.
namespace LANTATRA.WSCalls.Dock.ralrovik
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSContainerCreateRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSContainerCreateResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSContainerDestroyRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSContainerDestroyResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSContainerLoadParcelRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSContainerLoadParcelResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSContainerSealRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSContainerSealResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSContainerUnloadParcelRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSContainerUnloadParcelResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSEndParcelsUnloadConfirmRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSEndParcelsUnloadConfirmResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetContainerInfoRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetContainerInfoResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetParcelsToConfirmUnloadRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetParcelsToConfirmUnloadResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetTripsForPutawayRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGetTripsForPutawayResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSHuQtyLoadRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSHuQtyLoadResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSHuQtyUnloadRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSHuQtyUnloadResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSInventoryHuQtyRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSInventoryHuQtyResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSInventoryScanParcelRequest : WsTwsWSSessionRequest
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSInventoryScanParcelResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSAdmissibleRecipientsResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSGatesListResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class WsTwsWSBarcodeParsingMasterDataResponse : WsTwsWSResponse
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class AdmissibleRecipientsInfo
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class AvailableRoutingOptionInfo
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class DelayUnloadAreaInfo
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class LUSealInfo
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class ParcelDockRef
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class ParcelPutawayAssignInfo
    {
    }

    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough()]
    public class ParcelUnloadConfirmInfo
    {
    }
}
