// The request, response and fault types of the smart authentication server port
// (http://www.obrefen.com/webservices/office/smart_auth/1) that SmartAuthenticationServerPort and its client exchange, in the form svcutil generates
// them for XmlSerializer messages.
namespace Obrefen.DeviceManagement.Services.Interfaces {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ValidateAndContinueRequest1 {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", Order=0)]
        public ValidateAndContinueRequest ValidateAndContinueRequest;

        public ValidateAndContinueRequest1() {
        }

        public ValidateAndContinueRequest1(ValidateAndContinueRequest validateAndContinueRequest) {
            this.ValidateAndContinueRequest = validateAndContinueRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class ValidateAndContinueRequest {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessionID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LastFieldID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LastFieldValue { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class ValidateAndContinueResponse {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PromptType Prompt { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AccessAllowedType AccessAllowed { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class PromptType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FieldID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FieldName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DefaultValue { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool MaskInput { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaskInputSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ShortMessage { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string WindowTitle { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class AccessAllowedType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AuthenticationServer { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AuthenticationType AuthenticationType { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthenticationTypeSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NetworkUserName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string NetworkPassword { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string EmailAddress { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string AcctUserID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string AcctAcctID { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class CloseSessionRequest {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessionID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CloseSessionReasonType Reason { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class VoidResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class NoSuchSessionException {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessionID { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class UnrecognizedFieldException {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FieldID { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class AbortException {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ResidualText { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LoggedReason { get; set; }
    }

}

namespace Obrefen.DeviceManagement.Services.ConvenienceAuthentication {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class VoidResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class GetInterfaceVersionRequest {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="UnauthorizedException", Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class UnauthorizedException {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Reason { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="NoSuchSessionException", Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class NoSuchSessionException {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionID { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CannotAbortStartedJobsException", Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public partial class CannotAbortStartedJobsException {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Reason { get; set; }
    }

}
