// Stand-in for the remote device-configuration (MDM) service (/PDAWBS/GetBUConfig), in the ASMX style its
// client expects: the server's UTC time, and the configurations by BU from the stand-in server's data file.
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace Server
{
    public class MdmService : SoapService
    {
        public MdmService(ServerState state) : base(state)
        {
            On("WhatTimeIsIt", () => DateTime.UtcNow);
            On("GetBuConfigs", () => State.buConfigs);
        }

        /// <summary>The answer is {op}Result in the service's namespace, written by DataContractSerializer as the client reads it</summary>
        protected override void WriteResult(XmlWriter w, XName op, Type type, object response) =>
            new DataContractSerializer(type, op.LocalName + "Result", op.NamespaceName).WriteObject(w, response);
    }
}
