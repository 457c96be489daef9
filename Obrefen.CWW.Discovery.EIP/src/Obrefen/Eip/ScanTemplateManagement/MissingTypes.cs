// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.EIP.ScanTemplateManagement {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class UnauthorizedException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class NoSuchServiceException {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListTemplatesRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.ListTemplatesRequest ListTemplatesRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListTemplatesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.TemplateEntry[] TemplateEntries;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class NoSuchTemplateException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class InvalidTemplateName {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class InternalServerError {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class FailedNoAuthenticationProvided {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class FailedAuthentication {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class IPLockoutException {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTemplateRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.GetTemplateRequest GetTemplateRequest;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTemplateResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.GetTemplateResponse GetTemplateResponse;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class TemplateExistsException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class InvalidTemplateException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class RepositoryFullException {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutTemplateRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.PutTemplateRequest PutTemplateRequest;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutTemplateResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.ChecksumResponse ChecksumResponse;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class InvalidChecksumException {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReplaceTemplateRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateRequest ReplaceTemplateRequest;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReplaceTemplateResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.ChecksumResponse ChecksumResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteTemplateRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.DeleteTemplateRequest DeleteTemplateRequest;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteTemplateResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.VoidResponse VoidResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDefaultTemplateRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateRequest GetDefaultTemplateRequest;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDefaultTemplateResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.GetTemplateResponse GetTemplateResponse;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class ArgumentNotSupportedException {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReplaceDefaultTemplateRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateRequest ReplaceDefaultTemplateRequest;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReplaceDefaultTemplateResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.ChecksumResponse ChecksumResponse;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RestoreDefaultTemplateRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateRequest RestoreDefaultTemplateRequest;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RestoreDefaultTemplateResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.ChecksumResponse ChecksumResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionRequest GetInterfaceVersionRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/SNMP/1")]
        public Obrefen.EIP.ScanTemplateManagement.InterfaceVersion InterfaceVersion;

    }

    [System.SerializableAttribute()]
    public partial class SecurityHeaderType : System.Web.Services.Protocols.SoapHeader {
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    public partial class ReplaceTemplateRequest {
    }

    [System.SerializableAttribute()]
    public partial class ChecksumResponse {
    }

    [System.ServiceModel.ServiceContractAttribute()]
    public interface XrxTemplateRepositoryPort {
        [System.ServiceModel.OperationContractAttribute()]
        Obrefen.EIP.ScanTemplateManagement.ListTemplatesResponse ListTemplates(Obrefen.EIP.ScanTemplateManagement.ListTemplatesRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.ListTemplatesResponse> ListTemplatesAsync(Obrefen.EIP.ScanTemplateManagement.ListTemplatesRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        Obrefen.EIP.ScanTemplateManagement.GetTemplateResponse1 GetTemplate(Obrefen.EIP.ScanTemplateManagement.GetTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.GetTemplateResponse1> GetTemplateAsync(Obrefen.EIP.ScanTemplateManagement.GetTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        Obrefen.EIP.ScanTemplateManagement.PutTemplateResponse PutTemplate(Obrefen.EIP.ScanTemplateManagement.PutTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.PutTemplateResponse> PutTemplateAsync(Obrefen.EIP.ScanTemplateManagement.PutTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateResponse ReplaceTemplate(Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateResponse> ReplaceTemplateAsync(Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        Obrefen.EIP.ScanTemplateManagement.DeleteTemplateResponse DeleteTemplate(Obrefen.EIP.ScanTemplateManagement.DeleteTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.DeleteTemplateResponse> DeleteTemplateAsync(Obrefen.EIP.ScanTemplateManagement.DeleteTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateResponse GetDefaultTemplate(Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateResponse> GetDefaultTemplateAsync(Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateResponse ReplaceDefaultTemplate(Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateResponse> ReplaceDefaultTemplateAsync(Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateResponse RestoreDefaultTemplate(Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateResponse> RestoreDefaultTemplateAsync(Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionResponse GetInterfaceVersion(Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionRequest1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionResponse> GetInterfaceVersionAsync(Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionRequest1 request);

    }

    [System.SerializableAttribute()]
    public partial class DeleteTemplateRequest {
    }

    [System.SerializableAttribute()]
    public partial class VoidResponse {
    }

    [System.SerializableAttribute()]
    public partial class GetDefaultTemplateRequest {
    }

    [System.SerializableAttribute()]
    public partial class GetTemplateResponse {
    }

    [System.SerializableAttribute()]
    public partial class ReplaceDefaultTemplateRequest {
    }

    [System.SerializableAttribute()]
    public partial class RestoreDefaultTemplateRequest {
    }

    [System.SerializableAttribute()]
    public partial class GetInterfaceVersionRequest {
    }

    [System.SerializableAttribute()]
    public partial class InterfaceVersion {
    }

    [System.SerializableAttribute()]
    public partial class ListTemplatesRequest {
    }

    [System.SerializableAttribute()]
    public partial class TemplateEntry {
    }

    [System.SerializableAttribute()]
    public partial class GetTemplateRequest {
    }

    [System.SerializableAttribute()]
    public partial class PutTemplateRequest {
    }
}
