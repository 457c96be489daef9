// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.EIP.CardReader {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
    public partial class VoidResponseType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetCardDataClientExtRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public SetCardDataClientExtRequestType SetCardDataClientExtRequestArgs;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetCardDataClientExtResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public VoidResponseType VoidResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ClearCardDataClientRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public string ClearCardDataClientRequestArgs;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ClearCardDataClientResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public VoidResponseType VoidResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ClearCardDataClientExtRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public ClearCardDataClientExtRequestType ClearCardDataClientExtRequestArgs;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ClearCardDataClientExtResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public VoidResponseType VoidResponse;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInterfaceVersionRequest", Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public GetInterfaceVersionRequestType GetInterfaceVersionRequest1;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterfaceVersionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInterfaceVersionResponse", Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public GetInterfaceVersionResponseType GetInterfaceVersionResponse1;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
    public partial class GetInterfaceVersionRequestType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPeripheralsInfoRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public GetPeripheralsInfoRequestType GetPeripheralsInfoRequestArgs;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPeripheralsInfoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public GetPeripheralsInfoResponseType GetPeripheralsInfoResponseArgs;

    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
    public partial class GetPeripheralsInfoRequestType {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetCardDataClientRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public string SetCardDataClientRequestArgs;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetCardDataClientResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0, Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1")]
        public VoidResponseType VoidResponse;

    }
}
