// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.EIP.Registration {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class ApplicationDebuggingEnabledOrActive {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutWebletResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public VoidResponse VoidResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutWebletRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PutWebletRequest", Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public PutWebletRequestType PutWebletRequest1;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class InternalServerError {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class InvalidArgumentException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class KeyNotFoundException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class RegistrationNotFoundException {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAdditionalRegInfoRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public GetAdditionalRegInfoRequest GetAdditionalRegInfoRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAdditionalRegInfoResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public GetAdditionalRegInfoResponse GetAdditionalRegInfoResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VoidResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public VoidResponse VoidResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteAdditionalRegInfoRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public DeleteAdditionalRegInfoRequest DeleteAdditionalRegInfoRequest;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class AppDataAlreadyExistsException {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateAdditionalRegInfoRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public CreateAdditionalRegInfoRequest CreateAdditionalRegInfoRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateAdditionalRegInfoRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public UpdateAdditionalRegInfoRequest UpdateAdditionalRegInfoRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public GetInterfaceVersionRequest GetInterfaceVersionRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InterfaceVersionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public Obrefen.EIP.Registration.InterfaceVersion InterfaceVersion;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class RegistrationExistsException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class RegistryFullException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class UnsupportedArgumentException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class BrowserNotSupportedException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class FailedAuthentication {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class FailedNoAuthenticationProvided {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class IPLockoutException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class AllowSoftKeypadValueError {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ChecksumResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public ChecksumResponse ChecksumResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PutRegistrationRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public PutRegistrationRequest PutRegistrationRequest;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class InvalidChecksumException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class InvalidStateException {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteRegistrationRequest1 {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public DeleteRegistrationRequest DeleteRegistrationRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateRegistrationRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public UpdateRegistrationRequest UpdateRegistrationRequest;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateChecksumResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public ChecksumResponse ChecksumResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRegistrationRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public GetRegistrationRequest GetRegistrationRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRegistrationResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public GetRegistrationResponse GetRegistrationResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListRegistrationsRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public ListRegistrationsRequest ListRegistrationsRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListRegistrationsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListRegistrationsResponse", Order=0, Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public ListRegistrationsResponseElement[] ListRegistrationsResponse1;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class WebletModificationDisabledException {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class RequestMustBeMTOM {
    }

    [System.SerializableAttribute()]
    public partial class ChecksumResponse {
    }

    [System.SerializableAttribute()]
    public partial class SecurityHeaderType : System.Web.Services.Protocols.SoapHeader {
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    public partial class UpdateRegistrationRequest {
        public string BrowserType { get; set; }

        public Registration entry { get; set; }

        public int checksum { get; set; }

    }

    [System.SerializableAttribute()]
    public partial class GetRegistrationResponse {
    }

    [System.SerializableAttribute()]
    public partial class GetRegistrationRequest {
        public string name { get; set; }

    }

    [System.SerializableAttribute()]
    public partial class ListRegistrationsResponseElement {
    }

    [System.SerializableAttribute()]
    public partial class ListRegistrationsRequest {
    }

    [System.SerializableAttribute()]
    public partial class VoidResponse {
    }

    [System.SerializableAttribute()]
    public partial class PutWebletRequestType {
        public byte[] WebletFile { get; set; }

    }

    [System.SerializableAttribute()]
    public partial class GetAdditionalRegInfoResponse {
    }

    [System.SerializableAttribute()]
    public partial class GetAdditionalRegInfoRequest {
        public string Key { get; set; }

        public string Name { get; set; }

    }

    [System.SerializableAttribute()]
    public partial class DeleteAdditionalRegInfoRequest {
        public string Key { get; set; }

        public string Name { get; set; }

    }

    [System.SerializableAttribute()]
    public partial class InterfaceVersion {
    }

    [System.SerializableAttribute()]
    public partial class GetInterfaceVersionRequest {
    }

    [System.SerializableAttribute()]
    public partial class PutRegistrationRequest {
    }

    [System.SerializableAttribute()]
    public partial class DeleteRegistrationRequest {
        public string name { get; set; }

        public int checksum { get; set; }

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class Registration {
        public string Name { get; set; }

        public string Description { get; set; }

        public string VendorName { get; set; }

        public string SmallIconUrl { get; set; }

        public string ToolsIconUrl { get; set; }

        public string Url { get; set; }

        public string DescriptionUrl { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Provides")]
        public RegistrationProvides[] Provides { get; set; }

        public bool AllowSoftKeypad { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowSoftKeypadSpecified { get; set; }

        public bool IsDisabled { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("Use", IsNullable=false)]
        public string[] Uses { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class RegistrationProvides {
        public ApplicationType Type { get; set; }

        public bool MustProvide { get; set; }
    }
}
