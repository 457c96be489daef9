// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.EIP.UiConfiguration {

    [System.SerializableAttribute()]
    public partial class ToType : System.Web.Services.Protocols.SoapHeader {
    }

    [System.SerializableAttribute()]
    public partial class ActionType : System.Web.Services.Protocols.SoapHeader {
    }

    [System.SerializableAttribute()]
    public partial class MessageIdType : System.Web.Services.Protocols.SoapHeader {
    }

    [System.SerializableAttribute()]
    public partial class SetDefaultPathwayResponseType {
    }

    [System.SerializableAttribute()]
    public partial class SetPathwayDefaultApplicationResponseType {
    }

    [System.SerializableAttribute()]
    public partial class ApplicationType {
    }

    [System.SerializableAttribute()]
    public partial class GetInterfaceVersionResponseType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnumeratePathwayListRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnumeratePathwayListRequest", Order=0)]
        public EnumeratePathwayListRequestType EnumeratePathwayListRequest1;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public MessageIdType MessageID;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ActionType Action;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ToType To;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

    }

    [System.SerializableAttribute()]
    public partial class EnumeratePathwayListRequestType {
    }

    [System.SerializableAttribute()]
    public partial class SecurityHeaderType : System.Web.Services.Protocols.SoapHeader {
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnumerateApplicationListRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnumerateApplicationListRequest", Order=0)]
        public EnumerateApplicationListRequestType EnumerateApplicationListRequest1;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public MessageIdType MessageID;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ActionType Action;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ToType To;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDefaultPathwayRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDefaultPathwayRequest", Order=0)]
        public GetDefaultPathwayRequestType GetDefaultPathwayRequest1;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public MessageIdType MessageID;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ActionType Action;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ToType To;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

    }

    [System.SerializableAttribute()]
    public partial class GetDefaultPathwayRequestType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetDefaultPathwayRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetDefaultPathwayRequest", Order=0)]
        public SetDefaultPathwayRequestType SetDefaultPathwayRequest1;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public MessageIdType MessageID;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ActionType Action;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ToType To;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

    }

    [System.SerializableAttribute()]
    public partial class GetDADHDefaultApplicationResponseType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPathwayDefaultApplicationRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPathwayDefaultApplicationRequest", Order=0)]
        public GetPathwayDefaultApplicationRequestType GetPathwayDefaultApplicationRequest1;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public MessageIdType MessageID;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ActionType Action;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ToType To;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetPathwayDefaultApplicationRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetPathwayDefaultApplicationRequest", Order=0)]
        public SetPathwayDefaultApplicationRequestType SetPathwayDefaultApplicationRequest1;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public MessageIdType MessageID;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ActionType Action;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ToType To;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDADHDefaultApplicationRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDADHDefaultApplicationRequest", Order=0)]
        public GetDADHDefaultApplicationRequestType GetDADHDefaultApplicationRequest1;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public MessageIdType MessageID;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ActionType Action;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ToType To;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

    }

    [System.SerializableAttribute()]
    public partial class GetDADHDefaultApplicationRequestType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetDADHDefaultApplicationRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetDADHDefaultApplicationRequest", Order=0)]
        public SetDADHDefaultApplicationRequestType SetDADHDefaultApplicationRequest1;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public MessageIdType MessageID;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ActionType Action;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public ToType To;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public SecurityHeaderType Security;

    }

    [System.SerializableAttribute()]
    public partial class SetDADHDefaultApplicationRequestType {
    }

    [System.SerializableAttribute()]
    public partial class SetDADHDefaultApplicationResponseType {
    }

    [System.SerializableAttribute()]
    public partial class GetInterfaceVersionRequestType {
    }

    [System.SerializableAttribute()]
    public partial class ReplyToType : System.Web.Services.Protocols.SoapHeader {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1")]
    public partial class FailedAuthentication {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1")]
    public partial class EndpointReferenceType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1")]
    public partial class FailedNoAuthenticationProvided {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1")]
    public partial class InvalidPathway {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1")]
    public partial class UnsupportedArgs {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1")]
    public partial class InvalidApplication {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1")]
    public partial class ApplicationNotEnabled {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1")]
    public partial class NoSuchApplication {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1")]
    public partial class FunctionalityNotSupported {
    }
}
