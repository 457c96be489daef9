// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.EIP.SNMP {

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetResponse", Order=0)]
        public Obrefen.EIP.SNMP.SetResponseType SetResponse1;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetRequest", Order=0)]
        public Obrefen.EIP.SNMP.SetRequestType SetRequest1;

    }

    [System.SerializableAttribute()]
    public partial class SetResponseType {
    }

    [System.SerializableAttribute()]
    public partial class SetRequestType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMultipleRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMultipleRequest", Order=0)]
        public Obrefen.EIP.SNMP.GetMultipleRequestType GetMultipleRequest1;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMultipleResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMultipleResponse", Order=0)]
        public Obrefen.EIP.SNMP.GetMultipleResponseType GetMultipleResponse1;

    }

    [System.SerializableAttribute()]
    public partial class GetMultipleResponseType {
    }

    [System.SerializableAttribute()]
    public partial class GetMultipleRequestType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMultipleNextRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMultipleNextRequest", Order=0)]
        public Obrefen.EIP.SNMP.GetMultipleRequestType GetMultipleNextRequest1;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMultipleNextResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMultipleNextResponse", Order=0)]
        public Obrefen.EIP.SNMP.GetMultipleResponseType GetMultipleNextResponse1;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetMultipleRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetMultipleRequest", Order=0)]
        public Obrefen.EIP.SNMP.SetMultipleRequestType SetMultipleRequest1;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetMultipleResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetMultipleResponse", Order=0)]
        public Obrefen.EIP.SNMP.SetMultipleResponseType SetMultipleResponse1;

    }

    [System.SerializableAttribute()]
    public partial class SetMultipleResponseType {
    }

    [System.SerializableAttribute()]
    public partial class SetMultipleRequestType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SNMPWalkResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SNMPWalkResponse", Order=0)]
        public Obrefen.EIP.SNMP.SNMPWalkResponseType SNMPWalkResponse1;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SNMPWalkRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SNMPWalkRequest", Order=0)]
        public Obrefen.EIP.SNMP.SNMPWalkRequestType SNMPWalkRequest1;

    }

    [System.SerializableAttribute()]
    public partial class SNMPWalkResponseType {
    }

    [System.SerializableAttribute()]
    public partial class SNMPWalkRequestType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInterfaceVersionRequest", Order=0)]
        public Obrefen.EIP.SNMP.GetInterfaceVersionRequestType GetInterfaceVersionRequest1;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInterfaceVersionResponse", Order=0)]
        public Obrefen.EIP.SNMP.GetInterfaceVersionResponseType GetInterfaceVersionResponse1;

    }

    [System.SerializableAttribute()]
    public partial class GetInterfaceVersionRequestType {
    }

    [System.SerializableAttribute()]
    public partial class GetInterfaceVersionResponseType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetResponse", Order=0)]
        public Obrefen.EIP.SNMP.GetResponseType GetResponse1;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRequest", Order=0)]
        public Obrefen.EIP.SNMP.GetRequestType GetRequest1;

    }

    [System.SerializableAttribute()]
    public partial class GetResponseType {
    }

    [System.SerializableAttribute()]
    public partial class GetRequestType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNextResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNextResponse", Order=0)]
        public Obrefen.EIP.SNMP.GetResponseType GetNextResponse1;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNextRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNextRequest", Order=0)]
        public Obrefen.EIP.SNMP.GetRequestType GetNextRequest1;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class InternalServerError {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class InvalidArgument {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class SNMPGenErrorFault {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class SNMPNoSuchNameFault {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class ServiceDisabled {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class SNMPInvalidCommunityString {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class SNMPTimeOutFault {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class InvalidXML {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class ValidationFailed {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class FailedAuthentication {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class SNMPBadValueFault {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public partial class SNMPReadOnlyFault {
    }
}
