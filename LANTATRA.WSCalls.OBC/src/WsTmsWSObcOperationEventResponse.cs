#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class WsTmsWSObcOperationEventResponse : WsTmsWSResponse {
    }
}

#pragma warning restore 1591
