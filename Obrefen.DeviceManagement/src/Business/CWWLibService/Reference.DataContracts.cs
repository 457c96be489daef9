// The data contracts of the library service that the generated ICWWLib*Service clients pass, as the
// service side declares them (namespace Obrefen.CWW.CWWLib.CWWLibService).
namespace Obrefen.DeviceManagement.Business.CWWLibService {

    [System.Runtime.Serialization.DataContractAttribute(Name="TrayInfo", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public class TrayInfo {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrayEntry[] TrayEntries { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsValid { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="TrayEntry", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public class TrayEntry {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float xSize;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float ySize;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EMediaUnit MediaUnit;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MediaType;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrayDescription;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrayName;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EPaperLevel PaperLevel;
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LdapUserQuery", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public class LdapUserQuery {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DomainName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Codeword { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LdapUser", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public class LdapUser {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DomainName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Codeword { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="AppMessageLogEntry", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public class AppMessageLogEntry {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TraceEventSeverity Severity { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message { get; set; }
    }

    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfKeyValueOfstringstring", Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", ItemName="KeyValueOfstringstring", KeyName="Key", ValueName="Value")]
    public class ArrayOfKeyValueOfstringstring : System.Collections.Generic.Dictionary<string, string> {
    }
}
