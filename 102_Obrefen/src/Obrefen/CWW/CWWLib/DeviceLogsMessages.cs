// Written from DeviceLogs' web-service client (DeviceLogsService): the log retrieval service's
// request and response messages that carry no fields were not among the files.
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib
{
    /// <remarks/>
    [Serializable()]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class GetInterfaceVersionRequest
    {
    }

    /// <remarks/>
    [Serializable()]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class GetFileStatusRequest
    {
    }

    /// <remarks/>
    [Serializable()]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class DeleteFileRequest
    {
    }

    /// <remarks/>
    [Serializable()]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class VoidResponse
    {
    }
}
