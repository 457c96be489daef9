// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.CWW.Discovery.FX.GetKey {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/key")]
    public partial class KeyPasswordTypeEnum {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/key")]
    public partial class KeyInformation {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/key")]
    public partial class reasontext {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/key")]
    public partial class Detail {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/key")]
    public partial class Key {
    }

    [System.SerializableAttribute()]
    public partial class KeyManagement {
    }
}
