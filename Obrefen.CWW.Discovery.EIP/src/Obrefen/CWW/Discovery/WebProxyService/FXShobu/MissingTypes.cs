// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.CWW.Discovery.WebProxyService.FXShobu {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.fujifilm.com/fb/2021/01/ssm/management/user")]
    public partial class EncryptedString {
    }

    [System.SerializableAttribute()]
    public partial class UserManagement {
    }

    [System.SerializableAttribute()]
    public partial class StatusConfigManagement {
    }
}
