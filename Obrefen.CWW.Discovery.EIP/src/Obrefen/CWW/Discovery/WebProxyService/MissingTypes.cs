// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.CWW.Discovery.WebProxyService {

        [System.Web.Services.WebServiceBindingAttribute(Name="XConfigNetworkBinding", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class XConfigNetworkWebProxy : Microsoft.Web.Services3.WebServicesClientProtocol {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class SecurityHeaderType : System.Web.Services.Protocols.SoapHeader {
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    public delegate void GetInterfaceVersionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void PutRegistrationCompletedEventHandler(object sender, PutRegistrationCompletedEventArgs e);

    public delegate void DeleteRegistrationCompletedEventHandler(object sender, DeleteRegistrationCompletedEventArgs e);

    public delegate void UpdateRegistrationCompletedEventHandler(object sender, UpdateRegistrationCompletedEventArgs e);

    public delegate void GetRegistrationCompletedEventHandler(object sender, GetRegistrationCompletedEventArgs e);

    public delegate void ListRegistrationsCompletedEventHandler(object sender, ListRegistrationsCompletedEventArgs e);

    public delegate void PutWebletCompletedEventHandler(object sender, PutWebletCompletedEventArgs e);

    public delegate void GetWebletCompletedEventHandler(object sender, GetWebletCompletedEventArgs e);

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public enum ApplicationType {
        xeSERVICE,
        xeACCOUNTING,
        xeAUTHORIZATION,
        xeAUTHENTICATION,
    }

        /// <summary>How a device's SSL certificate is trusted.</summary>
    public enum SSLCertificationTrustType {
        Ignore,
        Authority,
        Name,
        ExpiredAuthority,
    }
}
namespace Obrefen.CWW.Discovery.WebProxyService {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class ProxyType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class SetProxyResponseType {
    }
}
