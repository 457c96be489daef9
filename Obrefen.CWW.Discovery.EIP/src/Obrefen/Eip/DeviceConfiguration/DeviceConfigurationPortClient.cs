namespace Obrefen.EIP.DeviceConfiguration {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DeviceConfigurationPortClient : System.ServiceModel.ClientBase<Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort>, Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort {
        
        /// <remarks/>
        public DeviceConfigurationPortClient() {
        }
        
        /// <remarks/>
        public DeviceConfigurationPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public DeviceConfigurationPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public DeviceConfigurationPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public DeviceConfigurationPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.DeviceConfiguration.InterfaceVersionResponse Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort.GetInterfaceVersion(Obrefen.EIP.DeviceConfiguration.GetInterfaceVersionRequest1 request) {
            return base.Channel.GetInterfaceVersion(request);
        }
        
        /// <remarks/>
        public Obrefen.EIP.DeviceConfiguration.InterfaceVersion GetInterfaceVersion(Obrefen.EIP.DeviceConfiguration.GetInterfaceVersionRequest GetInterfaceVersionRequest) {
            Obrefen.EIP.DeviceConfiguration.GetInterfaceVersionRequest1 inValue = new Obrefen.EIP.DeviceConfiguration.GetInterfaceVersionRequest1();
            inValue.GetInterfaceVersionRequest = GetInterfaceVersionRequest;
            Obrefen.EIP.DeviceConfiguration.InterfaceVersionResponse retVal = ((Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort)(this)).GetInterfaceVersion(inValue);
            return retVal.InterfaceVersion;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.DeviceConfiguration.InterfaceVersionResponse> Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort.GetInterfaceVersionAsync(Obrefen.EIP.DeviceConfiguration.GetInterfaceVersionRequest1 request) {
            return base.Channel.GetInterfaceVersionAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Obrefen.EIP.DeviceConfiguration.InterfaceVersionResponse> GetInterfaceVersionAsync(Obrefen.EIP.DeviceConfiguration.GetInterfaceVersionRequest GetInterfaceVersionRequest) {
            Obrefen.EIP.DeviceConfiguration.GetInterfaceVersionRequest1 inValue = new Obrefen.EIP.DeviceConfiguration.GetInterfaceVersionRequest1();
            inValue.GetInterfaceVersionRequest = GetInterfaceVersionRequest;
            return ((Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort)(this)).GetInterfaceVersionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.DeviceConfiguration.DeviceInformationResponse1 Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort.GetDeviceInformation(Obrefen.EIP.DeviceConfiguration.GetDeviceInformationRequest1 request) {
            return base.Channel.GetDeviceInformation(request);
        }
        
        /// <remarks/>
        public Obrefen.EIP.DeviceConfiguration.DeviceInformationResponse GetDeviceInformation(Obrefen.EIP.DeviceConfiguration.GetDeviceInformationRequest GetDeviceInformationRequest) {
            Obrefen.EIP.DeviceConfiguration.GetDeviceInformationRequest1 inValue = new Obrefen.EIP.DeviceConfiguration.GetDeviceInformationRequest1();
            inValue.GetDeviceInformationRequest = GetDeviceInformationRequest;
            Obrefen.EIP.DeviceConfiguration.DeviceInformationResponse1 retVal = ((Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort)(this)).GetDeviceInformation(inValue);
            return retVal.DeviceInformationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.DeviceConfiguration.DeviceInformationResponse1> Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort.GetDeviceInformationAsync(Obrefen.EIP.DeviceConfiguration.GetDeviceInformationRequest1 request) {
            return base.Channel.GetDeviceInformationAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Obrefen.EIP.DeviceConfiguration.DeviceInformationResponse1> GetDeviceInformationAsync(Obrefen.EIP.DeviceConfiguration.GetDeviceInformationRequest GetDeviceInformationRequest) {
            Obrefen.EIP.DeviceConfiguration.GetDeviceInformationRequest1 inValue = new Obrefen.EIP.DeviceConfiguration.GetDeviceInformationRequest1();
            inValue.GetDeviceInformationRequest = GetDeviceInformationRequest;
            return ((Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort)(this)).GetDeviceInformationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesResponse Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort.GetDeviceCapabilities(Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesRequest request) {
            return base.Channel.GetDeviceCapabilities(request);
        }
        
        /// <remarks/>
        public Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesResponseType GetDeviceCapabilities(Obrefen.EIP.DeviceConfiguration.VoidRequestType VoidRequest) {
            Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesRequest inValue = new Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesRequest();
            inValue.VoidRequest = VoidRequest;
            Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesResponse retVal = ((Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort)(this)).GetDeviceCapabilities(inValue);
            return retVal.GetDeviceCapabilitiesResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesResponse> Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort.GetDeviceCapabilitiesAsync(Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesRequest request) {
            return base.Channel.GetDeviceCapabilitiesAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesResponse> GetDeviceCapabilitiesAsync(Obrefen.EIP.DeviceConfiguration.VoidRequestType VoidRequest) {
            Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesRequest inValue = new Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesRequest();
            inValue.VoidRequest = VoidRequest;
            return ((Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort)(this)).GetDeviceCapabilitiesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateResponse Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort.GetWorkflowManagementState(Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateRequest request) {
            return base.Channel.GetWorkflowManagementState(request);
        }
        
        /// <remarks/>
        public Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateResponseType GetWorkflowManagementState(Obrefen.EIP.DeviceConfiguration.VoidRequestType GetWorkflowManagementStateVoidRequest) {
            Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateRequest inValue = new Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateRequest();
            inValue.GetWorkflowManagementStateVoidRequest = GetWorkflowManagementStateVoidRequest;
            Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateResponse retVal = ((Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort)(this)).GetWorkflowManagementState(inValue);
            return retVal.GetWorkflowManagementStateResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateResponse> Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort.GetWorkflowManagementStateAsync(Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateRequest request) {
            return base.Channel.GetWorkflowManagementStateAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateResponse> GetWorkflowManagementStateAsync(Obrefen.EIP.DeviceConfiguration.VoidRequestType GetWorkflowManagementStateVoidRequest) {
            Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateRequest inValue = new Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateRequest();
            inValue.GetWorkflowManagementStateVoidRequest = GetWorkflowManagementStateVoidRequest;
            return ((Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort)(this)).GetWorkflowManagementStateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.DeviceConfiguration.GetAddressBookResponse Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort.GetAddressBook(Obrefen.EIP.DeviceConfiguration.GetAddressBookRequest request) {
            return base.Channel.GetAddressBook(request);
        }
        
        /// <remarks/>
        public Obrefen.EIP.DeviceConfiguration.GetAddressBookResponseType GetAddressBook(Obrefen.EIP.DeviceConfiguration.SecurityHeaderType Security, Obrefen.EIP.DeviceConfiguration.GetAddressBookRequestType GetAddressBookRequest1) {
            Obrefen.EIP.DeviceConfiguration.GetAddressBookRequest inValue = new Obrefen.EIP.DeviceConfiguration.GetAddressBookRequest();
            inValue.Security = Security;
            inValue.GetAddressBookRequest1 = GetAddressBookRequest1;
            Obrefen.EIP.DeviceConfiguration.GetAddressBookResponse retVal = ((Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort)(this)).GetAddressBook(inValue);
            return retVal.GetAddressBookResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.DeviceConfiguration.GetAddressBookResponse> Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort.GetAddressBookAsync(Obrefen.EIP.DeviceConfiguration.GetAddressBookRequest request) {
            return base.Channel.GetAddressBookAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Obrefen.EIP.DeviceConfiguration.GetAddressBookResponse> GetAddressBookAsync(Obrefen.EIP.DeviceConfiguration.SecurityHeaderType Security, Obrefen.EIP.DeviceConfiguration.GetAddressBookRequestType GetAddressBookRequest1) {
            Obrefen.EIP.DeviceConfiguration.GetAddressBookRequest inValue = new Obrefen.EIP.DeviceConfiguration.GetAddressBookRequest();
            inValue.Security = Security;
            inValue.GetAddressBookRequest1 = GetAddressBookRequest1;
            return ((Obrefen.EIP.DeviceConfiguration.DeviceConfigurationPort)(this)).GetAddressBookAsync(inValue);
        }
    }
}
