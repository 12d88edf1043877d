#pragma warning disable 1591

namespace LANTATRA.WSCalls.OBC.ralrovik {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSGetOBCTripMissionsResponse : WsTmsWSResponse {

        private TripMissions[] tripMissionsField;

        /// <remarks/>
        [XmlElement("tripMissions", Form=XmlSchemaForm.Unqualified, IsNullable=true)]
        public TripMissions[] tripMissions {
            get { return this.tripMissionsField; }
            set { this.tripMissionsField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSOBCTripEventResponse : WsTmsWSResponse {
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSOBCPointEventResponse : WsTmsWSResponse {
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSEndObcTripResponse : WsTmsWSResponse {
    }

    /// <remarks/>
    [GeneratedCode("dotnet-svcutil", "1.0.0.1")]
    [DebuggerStepThrough]
    public partial class WsTmsWSUserPerformersResponse : WsTmsWSResponse {
    }
}

#pragma warning restore 1591
