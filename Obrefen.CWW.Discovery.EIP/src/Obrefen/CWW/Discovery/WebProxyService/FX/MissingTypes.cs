// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.CWW.Discovery.WebProxyService.FX {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class User {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class Fault {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class UserDeleteRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class SignaturePropertiesType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class ManifestType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class SignatureType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class AgreementMethodType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class Scope {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class ItemsChoiceType4 {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class GetUserRespond {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class Filters {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class NotUnderstoodType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class Fault2 {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class Envelope {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class Fault1 {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class ReleaseExclusiveContextResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class ReleaseExclusiveContext {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class UserSetRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class CreateExclusiveContextResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class CreateExclusiveContext {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class SetUserResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class GetUserResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class GetUser {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class DeleteUserResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class AddUserResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class EncryptedType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    public partial class SortKey {
    }

    public delegate void AddUserCompletedEventHandler(object sender, AddUserCompletedEventArgs e);

    public delegate void DeleteUserCompletedEventHandler(object sender, DeleteUserCompletedEventArgs e);

    public delegate void GetUserCompletedEventHandler(object sender, GetUserCompletedEventArgs e);

    public delegate void SetUserCompletedEventHandler(object sender, SetUserCompletedEventArgs e);

    [System.SerializableAttribute()]
    public partial class StatusConfigManagement {
    }
}
