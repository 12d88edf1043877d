namespace LANTATRA.WSCalls.DockEdi.ralrovik {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://com.webservices.customservices.logistics.example/")]
    public enum WsReturnCode_Rc
    {
        
        OK,
        
        KO,
    }

}
