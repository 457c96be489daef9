// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace xml.namespaces.obrefen.com.enterprise.XConfigNetwork._1 {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class FailedAuthentication {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class FailedNoAuthenticationProvided {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class ConflictingArgument {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class UnsupportedConfigurationMethod {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class InvalidArgument {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class FailedAutoConfigure {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Network/1")]
    public partial class UnsupportedProtocol {
    }
}
