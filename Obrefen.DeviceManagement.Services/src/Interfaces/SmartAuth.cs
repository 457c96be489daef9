namespace Obrefen.DeviceManagement.Services.Interfaces {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class ValidateAndContinueResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        public ValidateAndContinueResponse ValidateAndContinueResponse;
        
        public ValidateAndContinueResponse1() {
        }
        
        public ValidateAndContinueResponse1(ValidateAndContinueResponse validateAndContinueResponse) {
            this.ValidateAndContinueResponse = validateAndContinueResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class CloseSessionRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        public CloseSessionRequest CloseSessionRequest;
        
        public CloseSessionRequest1() {
        }
        
        public CloseSessionRequest1(CloseSessionRequest closeSessionRequest) {
            this.CloseSessionRequest = closeSessionRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class CloseSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        public VoidResponse VoidResponse;
        
        public CloseSessionResponse() {
        }
        
        public CloseSessionResponse(VoidResponse voidResponse) {
            this.VoidResponse = voidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class InitAuthenticationSessionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InitAuthenticationSessionRequest", Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AuthDetailXml", IsNullable=false)]
        public string[] InitAuthenticationSessionRequest1;
        
        public InitAuthenticationSessionRequest() {
        }
        
        public InitAuthenticationSessionRequest(string[] initAuthenticationSessionRequest1) {
            this.InitAuthenticationSessionRequest1 = initAuthenticationSessionRequest1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class InitAuthenticationSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        public VoidResponse VoidResponse;
        
        public InitAuthenticationSessionResponse() {
        }
        
        public InitAuthenticationSessionResponse(VoidResponse voidResponse) {
            this.VoidResponse = voidResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SmartAuthenticationServerPortClient : System.ServiceModel.ClientBase<SmartAuthenticationServerPort>, SmartAuthenticationServerPort {
        
        public SmartAuthenticationServerPortClient() {
        }
        
        public SmartAuthenticationServerPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SmartAuthenticationServerPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SmartAuthenticationServerPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SmartAuthenticationServerPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateAndContinueResponse1 SmartAuthenticationServerPort.ValidateAndContinue(ValidateAndContinueRequest1 request) {
            return base.Channel.ValidateAndContinue(request);
        }
        
        public ValidateAndContinueResponse ValidateAndContinue(ValidateAndContinueRequest validateAndContinueRequest) {
            ValidateAndContinueRequest1 inValue = new ValidateAndContinueRequest1();
            inValue.ValidateAndContinueRequest = validateAndContinueRequest;
            ValidateAndContinueResponse1 retVal = ((SmartAuthenticationServerPort)(this)).ValidateAndContinue(inValue);
            return retVal.ValidateAndContinueResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CloseSessionResponse SmartAuthenticationServerPort.CloseSession(CloseSessionRequest1 request) {
            return base.Channel.CloseSession(request);
        }
        
        public VoidResponse CloseSession(CloseSessionRequest closeSessionRequest) {
            CloseSessionRequest1 inValue = new CloseSessionRequest1();
            inValue.CloseSessionRequest = closeSessionRequest;
            CloseSessionResponse retVal = ((SmartAuthenticationServerPort)(this)).CloseSession(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InitAuthenticationSessionResponse SmartAuthenticationServerPort.InitAuthenticationSession(InitAuthenticationSessionRequest request) {
            return base.Channel.InitAuthenticationSession(request);
        }
        
        public VoidResponse InitAuthenticationSession(string[] initAuthenticationSessionRequest1) {
            InitAuthenticationSessionRequest inValue = new InitAuthenticationSessionRequest();
            inValue.InitAuthenticationSessionRequest1 = initAuthenticationSessionRequest1;
            InitAuthenticationSessionResponse retVal = ((SmartAuthenticationServerPort)(this)).InitAuthenticationSession(inValue);
            return retVal.VoidResponse;
        }

        public void UnrecognizedMessageHandler(System.ServiceModel.Channels.Message msg) {
            base.Channel.UnrecognizedMessageHandler(msg);
        }

        public string SayHello(string msg) {
            return base.Channel.SayHello(msg);
        }
    }
}
