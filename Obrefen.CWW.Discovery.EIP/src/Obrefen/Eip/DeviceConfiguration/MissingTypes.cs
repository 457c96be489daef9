// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.EIP.DeviceConfiguration {

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
        public Obrefen.EIP.DeviceConfiguration.GetInterfaceVersionRequest GetInterfaceVersionRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InterfaceVersionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
        public Obrefen.EIP.DeviceConfiguration.InterfaceVersion InterfaceVersion;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDeviceInformationRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
        public Obrefen.EIP.DeviceConfiguration.GetDeviceInformationRequest GetDeviceInformationRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeviceInformationResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
        public Obrefen.EIP.DeviceConfiguration.DeviceInformationResponse DeviceInformationResponse;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
    public partial class InternalServerError {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDeviceCapabilitiesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
        public Obrefen.EIP.DeviceConfiguration.VoidRequestType VoidRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDeviceCapabilitiesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDeviceCapabilitiesResponse", Order=0, Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
        public Obrefen.EIP.DeviceConfiguration.GetDeviceCapabilitiesResponseType GetDeviceCapabilitiesResponse1;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
    public partial class FunctionalityNotSupported {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWorkflowManagementStateRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
        public Obrefen.EIP.DeviceConfiguration.VoidRequestType GetWorkflowManagementStateVoidRequest;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWorkflowManagementStateResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetWorkflowManagementStateResponse", Order=0, Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
        public Obrefen.EIP.DeviceConfiguration.GetWorkflowManagementStateResponseType GetWorkflowManagementStateResponse1;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
    public partial class FailedAuthentication {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
    public partial class FailedNoAuthenticationProvided {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
    public partial class InvalidAddressBookProperty {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
    public partial class InvalidAddressBookParameter {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
    public partial class InvalidArgument {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
    public partial class InvalidXML {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
    public partial class ValidationFailed {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
    public partial class OperationNotAllowedForRemoteClients {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAddressBookRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAddressBookRequest", Order=0, Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
        public Obrefen.EIP.DeviceConfiguration.GetAddressBookRequestType GetAddressBookRequest1;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public Obrefen.EIP.DeviceConfiguration.SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAddressBookResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAddressBookResponse", Order=0, Namespace="http://www.obrefen.com/webservices/office/device_configuration/1")]
        public Obrefen.EIP.DeviceConfiguration.GetAddressBookResponseType GetAddressBookResponse1;

    }

    [System.SerializableAttribute()]
    public partial class VoidRequestType {
    }

    [System.SerializableAttribute()]
    public partial class GetWorkflowManagementStateResponseType {
    }

    [System.SerializableAttribute()]
    public partial class SecurityHeaderType : System.Web.Services.Protocols.SoapHeader {
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    public partial class GetAddressBookRequestType {
    }

    [System.SerializableAttribute()]
    public partial class GetAddressBookResponseType {
    }

    [System.SerializableAttribute()]
    public partial class GetInterfaceVersionRequest {
    }

    [System.SerializableAttribute()]
    public partial class InterfaceVersion {
    }

    [System.SerializableAttribute()]
    public partial class GetDeviceInformationRequest {
    }

    [System.SerializableAttribute()]
    public partial class DeviceInformationResponse {
    }

    [System.SerializableAttribute()]
    public partial class GetDeviceCapabilitiesResponseType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/office/cui/deviceinformation/1")]
    public partial class DeviceInformationEIPScanToEmail {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/office/cui/deviceinformation/1")]
    public partial class DeviceInformationEIPScanTemplateManagement {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/office/cui/deviceinformation/1")]
    public partial class DeviceInformationAddressBookAddressBookFieldsSupportedTel {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/office/cui/deviceinformation/1")]
    public partial class DeviceInformationEIPEIPBrowsers {
    }
}
