namespace Obrefen.DeviceManagement.Services.ConvenienceAuthentication {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotAllowedException", Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class NotAllowedException : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CurrentSessionField;
        
        private string ReasonField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CurrentSession {
            get {
                return this.CurrentSessionField;
            }
            set {
                this.CurrentSessionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string Reason {
            get {
                return this.ReasonField;
            }
            set {
                this.ReasonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class InitiateLoginRequest {
        private string sessionIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class InterfaceVersion {
        private short majorVersionField;
        
        private short minorVersionField;
        
        private short revisionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public short MajorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public short MinorVersion {
            get {
                return this.minorVersionField;
            }
            set {
                this.minorVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public short Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class ForceLogoutRequest {
        
        private string sessionIDField;
        
        private bool allowCurrentJobToCompleteField;
        
        private bool allowCurrentJobToCompleteFieldSpecified;
        
        private string messageToUserField;
        
        private string residualTextField;
        
        private string loggedReasonField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool AllowCurrentJobToComplete {
            get {
                return this.allowCurrentJobToCompleteField;
            }
            set {
                this.allowCurrentJobToCompleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowCurrentJobToCompleteSpecified {
            get {
                return this.allowCurrentJobToCompleteFieldSpecified;
            }
            set {
                this.allowCurrentJobToCompleteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MessageToUser {
            get {
                return this.messageToUserField;
            }
            set {
                this.messageToUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ResidualText {
            get {
                return this.residualTextField;
            }
            set {
                this.residualTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string LoggedReason {
            get {
                return this.loggedReasonField;
            }
            set {
                this.loggedReasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InitiateLoginRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        public Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InitiateLoginRequest InitiateLoginRequest;
        
        public InitiateLoginRequest1() {
        }
        
        public InitiateLoginRequest1(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InitiateLoginRequest initiateLoginRequest) {
            this.InitiateLoginRequest = initiateLoginRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InitiateLoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        public Obrefen.DeviceManagement.Services.ConvenienceAuthentication.VoidResponse VoidResponse;
        
        public InitiateLoginResponse() {
        }
        
        public InitiateLoginResponse(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.VoidResponse voidResponse) {
            this.VoidResponse = voidResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ForceLogoutRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        public Obrefen.DeviceManagement.Services.ConvenienceAuthentication.ForceLogoutRequest ForceLogoutRequest;
        
        public ForceLogoutRequest1() {
        }
        
        public ForceLogoutRequest1(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.ForceLogoutRequest forceLogoutRequest) {
            this.ForceLogoutRequest = forceLogoutRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ForceLogoutResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        public Obrefen.DeviceManagement.Services.ConvenienceAuthentication.VoidResponse VoidResponse;
        
        public ForceLogoutResponse() {
        }
        
        public ForceLogoutResponse(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.VoidResponse voidResponse) {
            this.VoidResponse = voidResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        public Obrefen.DeviceManagement.Services.ConvenienceAuthentication.GetInterfaceVersionRequest GetInterfaceVersionRequest;
        
        public GetInterfaceVersionRequest1() {
        }
        
        public GetInterfaceVersionRequest1(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.GetInterfaceVersionRequest getInterfaceVersionRequest) {
            this.GetInterfaceVersionRequest = getInterfaceVersionRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        public Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InterfaceVersion InterfaceVersion;
        
        public GetInterfaceVersionResponse() {
        }
        
        public GetInterfaceVersionResponse(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InterfaceVersion interfaceVersion) {
            this.InterfaceVersion = interfaceVersion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SmartAuthenticationDevicePortClient : System.ServiceModel.ClientBase<Obrefen.DeviceManagement.Services.ConvenienceAuthentication.SmartAuthenticationDevicePort>, Obrefen.DeviceManagement.Services.ConvenienceAuthentication.SmartAuthenticationDevicePort {

        public SmartAuthenticationDevicePortClient() {
        }

        public SmartAuthenticationDevicePortClient(string endpointConfigurationName) : base(endpointConfigurationName) {
        }

        public SmartAuthenticationDevicePortClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        public SmartAuthenticationDevicePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        public SmartAuthenticationDevicePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InitiateLoginResponse Obrefen.DeviceManagement.Services.ConvenienceAuthentication.SmartAuthenticationDevicePort.InitiateLogin(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InitiateLoginRequest1 request) {
            return base.Channel.InitiateLogin(request);
        }

        public Obrefen.DeviceManagement.Services.ConvenienceAuthentication.VoidResponse InitiateLogin(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InitiateLoginRequest InitiateLoginRequest) {
            Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InitiateLoginRequest1 inValue = new Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InitiateLoginRequest1();
            inValue.InitiateLoginRequest = InitiateLoginRequest;
            Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InitiateLoginResponse retVal = ((Obrefen.DeviceManagement.Services.ConvenienceAuthentication.SmartAuthenticationDevicePort)(this)).InitiateLogin(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.DeviceManagement.Services.ConvenienceAuthentication.ForceLogoutResponse Obrefen.DeviceManagement.Services.ConvenienceAuthentication.SmartAuthenticationDevicePort.ForceLogout(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.ForceLogoutRequest1 request) {
            return base.Channel.ForceLogout(request);
        }
        
        public Obrefen.DeviceManagement.Services.ConvenienceAuthentication.VoidResponse ForceLogout(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.ForceLogoutRequest ForceLogoutRequest) {
            Obrefen.DeviceManagement.Services.ConvenienceAuthentication.ForceLogoutRequest1 inValue = new Obrefen.DeviceManagement.Services.ConvenienceAuthentication.ForceLogoutRequest1();
            inValue.ForceLogoutRequest = ForceLogoutRequest;
            Obrefen.DeviceManagement.Services.ConvenienceAuthentication.ForceLogoutResponse retVal = ((Obrefen.DeviceManagement.Services.ConvenienceAuthentication.SmartAuthenticationDevicePort)(this)).ForceLogout(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.DeviceManagement.Services.ConvenienceAuthentication.GetInterfaceVersionResponse Obrefen.DeviceManagement.Services.ConvenienceAuthentication.SmartAuthenticationDevicePort.GetInterfaceVersion(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.GetInterfaceVersionRequest1 request) {
            return base.Channel.GetInterfaceVersion(request);
        }
        
        public Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InterfaceVersion GetInterfaceVersion(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.GetInterfaceVersionRequest GetInterfaceVersionRequest) {
            Obrefen.DeviceManagement.Services.ConvenienceAuthentication.GetInterfaceVersionRequest1 inValue = new Obrefen.DeviceManagement.Services.ConvenienceAuthentication.GetInterfaceVersionRequest1();
            inValue.GetInterfaceVersionRequest = GetInterfaceVersionRequest;
            Obrefen.DeviceManagement.Services.ConvenienceAuthentication.GetInterfaceVersionResponse retVal = ((Obrefen.DeviceManagement.Services.ConvenienceAuthentication.SmartAuthenticationDevicePort)(this)).GetInterfaceVersion(inValue);
            return retVal.InterfaceVersion;
        }
    }
}
