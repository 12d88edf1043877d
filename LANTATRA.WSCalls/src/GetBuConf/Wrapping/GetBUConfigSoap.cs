namespace LANTATRA.WSCalls.GetBuConf.Wrapping {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://mdm.customer.example/", ConfigurationName="LANTATRA.WSCalls.GetBuConf.Wrapping.GetBUConfigSoap")]
    public interface GetBUConfigSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://mdm.customer.example/Version", ReplyAction="*")]
        VersionResponse Version(VersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://mdm.customer.example/WhatTimeIsIt", ReplyAction="*")]
        System.DateTime WhatTimeIsIt();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://mdm.customer.example/GetBuConfigs", ReplyAction="*")]
        GetBuConfigsResponse GetBuConfigs(GetBuConfigsRequest request);
    }
}
