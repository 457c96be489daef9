/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
public enum ProxyConfigMethodWKVType {
    
    /// <remarks/>
    Manual,
    
    /// <remarks/>
    WPAD,
    
    /// <remarks/>
    PAC,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1", IncludeInSchema=false)]
public enum ItemChoiceType {
    
    /// <remarks/>
    Manual,
    
    /// <remarks/>
    PAC,
    
    /// <remarks/>
    WPAD,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1", ConfigurationName="XConfigNetworkType")]
public interface XConfigNetworkType {
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetProxy", ReplyAction="*")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetProxy", Name="FailedAuthentication")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetProxy", Name="FailedNoAuthenticationProvided")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    GetProxyResponse GetProxy(GetProxyRequest request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetProxy", ReplyAction="*")]
    System.Threading.Tasks.Task<GetProxyResponse> GetProxyAsync(GetProxyRequest request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetProxyEnabled", ReplyAction="*")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.ConflictingArgument), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetProxyEnabled", Name="ConflictingArgument")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.UnsupportedConfigurationMethod), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetProxyEnabled", Name="UnsupportedConfigurationMethod")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.InvalidArgument), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetProxyEnabled", Name="InvalidArgument")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetProxyEnabled", Name="FailedAuthentication")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetProxyEnabled", Name="FailedNoAuthenticationProvided")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.FailedAutoConfigure), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetProxyEnabled", Name="FailedAutoConfigure")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SetProxyResponse SetProxy(SetProxyRequest request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetProxyEnabled", ReplyAction="*")]
    System.Threading.Tasks.Task<SetProxyResponse> SetProxyAsync(SetProxyRequest request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetNetworkConfig", ReplyAction="*")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.InvalidArgument), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetNetworkConfig", Name="InvalidArgument")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.UnsupportedProtocol), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetNetworkConfig", Name="UnsupportedProtocol")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetNetworkConfig", Name="FailedAuthentication")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetNetworkConfig", Name="FailedNoAuthenticationProvided")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    GetNetworkConfigResponse GetNetworkConfig(GetNetworkConfigRequest request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetNetworkConfig", ReplyAction="*")]
    System.Threading.Tasks.Task<GetNetworkConfigResponse> GetNetworkConfigAsync(GetNetworkConfigRequest request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetNetworkConfig", ReplyAction="*")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.ConflictingArgument), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetNetworkConfig", Name="ConflictingArgument")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.UnsupportedConfigurationMethod), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetNetworkConfig", Name="UnsupportedConfigurationMethod")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.InvalidArgument), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetNetworkConfig", Name="InvalidArgument")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.UnsupportedProtocol), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetNetworkConfig", Name="UnsupportedProtocol")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetNetworkConfig", Name="FailedAuthentication")]
    [System.ServiceModel.FaultContractAttribute(typeof(xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1.FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetNetworkConfig", Name="FailedNoAuthenticationProvided")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SetNetworkConfigResponse SetNetworkConfig(SetNetworkConfigRequest request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/SetNetworkConfig", ReplyAction="*")]
    System.Threading.Tasks.Task<SetNetworkConfigResponse> SetNetworkConfigAsync(SetNetworkConfigRequest request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetInteraceVersion", ReplyAction="*")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    GetInterfaceVersionResponse GetInterfaceVersion(GetInterfaceVersionRequest request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1/GetInteraceVersion", ReplyAction="*")]
    System.Threading.Tasks.Task<GetInterfaceVersionResponse> GetInterfaceVersionAsync(GetInterfaceVersionRequest request);
}
