namespace Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SmartAuthenticationDevicePortClient : System.ServiceModel.ClientBase<SmartAuthenticationDevicePort>, SmartAuthenticationDevicePort {
        /// <summary>
        /// Uses the endpoint configuration for this contract from the application config file; WCF
        /// throws if none or more than one endpoint matches.
        /// </summary>
        public SmartAuthenticationDevicePortClient() {
        }

        public SmartAuthenticationDevicePortClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
        }

        public SmartAuthenticationDevicePortClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public SmartAuthenticationDevicePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public SmartAuthenticationDevicePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress) {
        }

        /// <summary>
        /// Explicit contract implementation that sends the wrapped message; hidden from
        /// IntelliSense so callers use the unwrapped overload below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        InitiateLoginResponse SmartAuthenticationDevicePort.InitiateLogin(InitiateLoginRequest1 request) {
            return base.Channel.InitiateLogin(request);
        }
        
        /// <summary>
        /// Wraps the request in the message type the channel expects and unwraps the reply, so
        /// callers only deal with the body types.
        /// </summary>
        public VoidResponse InitiateLogin(InitiateLoginRequest InitiateLoginRequest) {
            InitiateLoginRequest1 inValue = new InitiateLoginRequest1();
            inValue.InitiateLoginRequest = InitiateLoginRequest;
            // The cast to the contract interface is needed to reach the explicit implementation
            // instead of recursing into this overload.
            InitiateLoginResponse retVal = ((SmartAuthenticationDevicePort)(this)).InitiateLogin(inValue);
            return retVal.VoidResponse;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ForceLogoutResponse SmartAuthenticationDevicePort.ForceLogout(ForceLogoutRequest1 request) {
            return base.Channel.ForceLogout(request);
        }
        
        /// <summary>
        /// Same wrapping pattern as InitiateLogin; only the request and response body types differ.
        /// </summary>
        public VoidResponse ForceLogout(ForceLogoutRequest ForceLogoutRequest) {
            ForceLogoutRequest1 inValue = new ForceLogoutRequest1();
            inValue.ForceLogoutRequest = ForceLogoutRequest;
            ForceLogoutResponse retVal = ((SmartAuthenticationDevicePort)(this)).ForceLogout(inValue);
            return retVal.VoidResponse;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInterfaceVersionResponse SmartAuthenticationDevicePort.GetInterfaceVersion(GetInterfaceVersionRequest1 request) {
            return base.Channel.GetInterfaceVersion(request);
        }
        
        /// <summary>
        /// Returns only the InterfaceVersion body of the reply; the message wrapper is discarded.
        /// </summary>
        public InterfaceVersion GetInterfaceVersion(GetInterfaceVersionRequest GetInterfaceVersionRequest) {
            GetInterfaceVersionRequest1 inValue = new GetInterfaceVersionRequest1();
            inValue.GetInterfaceVersionRequest = GetInterfaceVersionRequest;
            GetInterfaceVersionResponse retVal = ((SmartAuthenticationDevicePort)(this)).GetInterfaceVersion(inValue);
            return retVal.InterfaceVersion;
        }
    }
}
