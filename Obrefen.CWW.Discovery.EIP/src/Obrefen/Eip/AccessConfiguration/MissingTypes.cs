// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.EIP.AccessConfiguration {

    [System.SerializableAttribute()]
    public partial class VoidResponse {
    }

    [System.SerializableAttribute()]
    public partial class GetApplicationFeatureAccessConfigInfoRequest {
    }

    [System.SerializableAttribute()]
    public partial class SecurityHeaderType : System.Web.Services.Protocols.SoapHeader {
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    public partial class GetAccessConfigInfoRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class SetAccessConfigurationRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class SetAccessConfigurationResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetApplicationFeatureAccessConfigInfoResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetApplicationFeatureAccessConfigInfoRequest1 {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetInterfaceVersionRequest1 {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class InterfaceVersionResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class SetApplicationFeatureAccessConfigInfoRequest1 {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class VoidResponse1 {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetAccessConfigInfoRequest1 {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetAccessConfigInfoResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class SetAccessConfigInfoRequest1 {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetAccountingMethodConfigurationRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetAccountingMethodConfigurationResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class SetAccountingMethodConfigurationRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class SetAccountingMethodConfigurationResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetAccessConfigurationRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetAccessConfigurationResponse {
    }
}
