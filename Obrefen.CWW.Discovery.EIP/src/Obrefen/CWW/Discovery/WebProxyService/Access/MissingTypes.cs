// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.CWW.Discovery.WebProxyService.Access {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetAccessConfigInfoResponseElement {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetAccessConfigInfoRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class SetAccessConfigInfoRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetAccountingMethodConfigurationResponseType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class VoidRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class SetAccountingMethodConfigurationRequestType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetAccessConfigurationResponseType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class SetAccessConfigurationRequestType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetApplicationFeatureAccessConfigInfoResponseElement {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class GetApplicationFeatureAccessConfigInfoRequest {
    }

    public delegate void GetInterfaceVersionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void GetAccessConfigInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void SetAccessConfigInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void GetAccountingMethodConfigurationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void SetAccountingMethodConfigurationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void GetAccessConfigurationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public enum AccessDisplayType {
        xeOPEN,
        xeLOCKED,
        xeHIDDEN,
    }

    public delegate void SetAccessConfigurationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void GetApplicationFeatureAccessConfigInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void SetApplicationFeatureAccessConfigInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    public partial class JobLimitsSettings {
        public string ServerURL { get; set; }

        public ushort Timeout { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeoutSpecified { get; set; }

    }
}
