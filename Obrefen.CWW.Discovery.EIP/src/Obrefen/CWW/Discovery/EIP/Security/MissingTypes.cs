// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.CWW.Discovery.EIP.Security {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class GetTemplateResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class GetTemplateRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class ChecksumResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class PutTemplateRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class ReplaceTemplateRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class VoidResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class DeleteTemplateRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class GetDefaultTemplateRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class ReplaceDefaultTemplateRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class RestoreDefaultTemplateRequest {
    }

    public delegate void ListTemplatesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class GetInterfaceVersionRequest {
    }

    public delegate void GetTemplateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void PutTemplateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void ReplaceTemplateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void DeleteTemplateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void GetDefaultTemplateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void ReplaceDefaultTemplateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void RestoreDefaultTemplateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void GetInterfaceVersionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class TemplateEntry {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/")]
    public partial class ListTemplatesRequest {
    }
}
