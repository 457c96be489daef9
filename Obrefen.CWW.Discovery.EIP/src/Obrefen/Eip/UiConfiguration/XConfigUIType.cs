namespace Obrefen.EIP.UiConfiguration
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1", ConfigurationName="Obrefen.EIP.UiConfiguration.XConfigUIType")]
    public interface XConfigUIType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/EnumeratePathwayList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/EnumeratePathwayList", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/EnumeratePathwayList", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
        EnumeratePathwayListResponse EnumeratePathwayList(EnumeratePathwayListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/EnumeratePathwayList", ReplyAction="*")]
        System.Threading.Tasks.Task<EnumeratePathwayListResponse> EnumeratePathwayListAsync(EnumeratePathwayListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/EnumerateApplicationList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/EnumerateApplicationList", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/EnumerateApplicationList", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidPathway), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/EnumerateApplicationList", Name="InvalidPathway")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
        EnumerateApplicationListResponse EnumerateApplicationList(EnumerateApplicationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/EnumerateApplicationList", ReplyAction="*")]
        System.Threading.Tasks.Task<EnumerateApplicationListResponse> EnumerateApplicationListAsync(EnumerateApplicationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetDefaultPathway", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetDefaultPathway", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetDefaultPathway", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
        GetDefaultPathwayResponse GetDefaultPathway(GetDefaultPathwayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetDefaultPathway", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDefaultPathwayResponse> GetDefaultPathwayAsync(GetDefaultPathwayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetDefaultPathway", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidPathway), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetDefaultPathway", Name="InvalidPathway")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetDefaultPathway", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetDefaultPathway", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
        SetDefaultPathwayResponse SetDefaultPathway(SetDefaultPathwayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetDefaultPathway", ReplyAction="*")]
        System.Threading.Tasks.Task<SetDefaultPathwayResponse> SetDefaultPathwayAsync(SetDefaultPathwayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetPathwayDefaultApplication", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetPathwayDefaultApplication", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetPathwayDefaultApplication", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidPathway), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetPathwayDefaultApplication", Name="InvalidPathway")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
        GetPathwayDefaultApplicationResponse GetPathwayDefaultApplication(GetPathwayDefaultApplicationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetPathwayDefaultApplication", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPathwayDefaultApplicationResponse> GetPathwayDefaultApplicationAsync(GetPathwayDefaultApplicationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidPathway), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="InvalidPathway")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnsupportedArgs), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="UnsupportedArgs")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidApplication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="InvalidApplication")]
        [System.ServiceModel.FaultContractAttribute(typeof(ApplicationNotEnabled), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="ApplicationNotEnabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(NoSuchApplication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="NoSuchApplication")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="FailedAuthentication")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
        SetPathwayDefaultApplicationResponse SetPathwayDefaultApplication(SetPathwayDefaultApplicationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", ReplyAction="*")]
        System.Threading.Tasks.Task<SetPathwayDefaultApplicationResponse> SetPathwayDefaultApplicationAsync(SetPathwayDefaultApplicationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetDADHDefaultApplication", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetDADHDefaultApplication", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetDADHDefaultApplication", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(FunctionalityNotSupported), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetDADHDefaultApplication", Name="FunctionalityNotSupported")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
        GetDADHDefaultApplicationResponse GetDADHDefaultApplication(GetDADHDefaultApplicationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetDADHDefaultApplication", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDADHDefaultApplicationResponse> GetDADHDefaultApplicationAsync(GetDADHDefaultApplicationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetDADHDefaultApplication", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(NoSuchApplication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="NoSuchApplication")]
        [System.ServiceModel.FaultContractAttribute(typeof(FunctionalityNotSupported), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="FunctionalityNotSupported")]
        [System.ServiceModel.FaultContractAttribute(typeof(ApplicationNotEnabled), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="ApplicationNotEnabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedNoAuthenticationProvided), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetPathwayDefaultApplication", Name="FailedAuthentication")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
        SetDADHDefaultApplicationResponse SetDADHDefaultApplication(SetDADHDefaultApplicationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/SetDADHDefaultApplication", ReplyAction="*")]
        System.Threading.Tasks.Task<SetDADHDefaultApplicationResponse> SetDADHDefaultApplicationAsync(SetDADHDefaultApplicationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetInteraceVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EndpointReferenceType))]
        GetInterfaceVersionResponse GetInterfaceVersion(GetInterfaceVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1/GetInteraceVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<GetInterfaceVersionResponse> GetInterfaceVersionAsync(GetInterfaceVersionRequest request);
    }
}
