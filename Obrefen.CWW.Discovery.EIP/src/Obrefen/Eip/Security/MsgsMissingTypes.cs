// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.EIP.Security.Msgs {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
    public partial class CertificateInfoRequestType {
    }
}
