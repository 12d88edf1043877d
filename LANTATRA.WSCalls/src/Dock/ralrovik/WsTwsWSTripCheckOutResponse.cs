using System.CodeDom.Compiler;
using System.Diagnostics;

namespace LANTATRA.WSCalls.Dock.ralrovik {
    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public class WsTwsWSTripCheckOutResponse : WsTwsWSResponse {
    }
}
