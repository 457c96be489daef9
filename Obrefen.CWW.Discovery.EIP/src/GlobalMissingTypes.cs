// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
        public Obrefen.EIP.ScanTemplateManagement.InterfaceVersion InterfaceVersion;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInterfaceVersionResponse", Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
        public Obrefen.EIP.SNMP.GetInterfaceVersionResponseType GetInterfaceVersionResponse1;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInterfaceVersionRequest", Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
        public Obrefen.EIP.SNMP.GetInterfaceVersionRequestType GetInterfaceVersionRequest1;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class EndpointReferenceType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class GetProxyRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class GetProxyResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class SetProxyRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class SetProxyResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class GetNetworkConfigRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class GetNetworkConfigResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class SetNetworkConfigRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class SetNetworkConfigResponse {
    }
