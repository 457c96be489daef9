namespace Obrefen.EIP.DeviceConfiguration {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.obrefen.com/webservices/office/device_configuration/1", ConfigurationName="Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort")]
    public interface DeviceConfigurationPort {
        
        // CODEGEN: Generating message contract since the operation GetInterfaceVersion is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetInterfaceVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        InterfaceVersionResponse GetInterfaceVersion(GetInterfaceVersionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetInterfaceVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<InterfaceVersionResponse> GetInterfaceVersionAsync(GetInterfaceVersionRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetDeviceInformation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetDeviceInformatio" +
            "n", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DeviceInformationResponse1 GetDeviceInformation(GetDeviceInformationRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetDeviceInformatio" +
            "n", ReplyAction="*")]
        System.Threading.Tasks.Task<DeviceInformationResponse1> GetDeviceInformationAsync(GetDeviceInformationRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetDeviceCapabilities is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetDeviceCapabilitie" +
            "s", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.InternalServerError), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetDeviceCapabilitie" +
            "s", Name="InternalServerError")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetDeviceCapabilitiesResponse GetDeviceCapabilities(GetDeviceCapabilitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetDeviceCapabilitie" +
            "s", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDeviceCapabilitiesResponse> GetDeviceCapabilitiesAsync(GetDeviceCapabilitiesRequest request);
        
        // CODEGEN: Generating message contract since the operation GetWorkflowManagementState is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetWorkflowManageme" +
            "ntState", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.InternalServerError), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetWorkflowManageme" +
            "ntState", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.FunctionalityNotSupported), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetWorkflowManageme" +
            "ntState", Name="FunctionalityNotSupported")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetWorkflowManagementStateResponse GetWorkflowManagementState(GetWorkflowManagementStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetWorkflowManageme" +
            "ntState", ReplyAction="*")]
        System.Threading.Tasks.Task<GetWorkflowManagementStateResponse> GetWorkflowManagementStateAsync(GetWorkflowManagementStateRequest request);
        
        // CODEGEN: Generating message contract since the operation GetAddressBook is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.FailedAuthentication), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.FailedNoAuthenticationProvided), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.InternalServerError), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.InvalidAddressBookProperty), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", Name="InvalidAddressBookProperty")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.InvalidAddressBookParameter), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", Name="InvalidAddressBookParameter")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.InvalidArgument), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", Name="InvalidArgument")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.InvalidXML), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", Name="InvalidXML")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.ValidationFailed), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", Name="ValidationFailed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.OperationNotAllowedForRemoteClients), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", Name="OperationNotAllowedForRemoteClients")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.DeviceConfiguration.FunctionalityNotSupported), Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", Name="FunctionalityNotSupported")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetAddressBookResponse GetAddressBook(GetAddressBookRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/device_configuration/1/GetAddressBook", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAddressBookResponse> GetAddressBookAsync(GetAddressBookRequest request);
    }
}
