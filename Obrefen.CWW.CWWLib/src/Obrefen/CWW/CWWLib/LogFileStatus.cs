using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib
{
    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [XmlType(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public enum LogFileStatus
    {
        xeNoFile = 0,
        xeFileCreationInProgress = 1,
        xeFileExists = 2,
    }
}
