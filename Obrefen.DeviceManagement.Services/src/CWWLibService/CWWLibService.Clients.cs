namespace Obrefen.DeviceManagement.Services.CWWLibService {
    using System.Runtime.Serialization;

    // The data contracts and clients of the library services (ICWWLibCoreService,
    // ICWWLibDeviceService, ICWWLibLdapService) as the service reference generates them, with the
    // contract names and namespace of the service side (Obrefen.CWW.CWWLib.CWWLibService).

    [DataContract(Name="TrayInfo", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public partial class TrayInfo {
        [DataMember]
        public TrayEntry[] TrayEntries { get; set; }
        [DataMember]
        public bool IsValid { get; set; }
        [DataMember]
        public string Message { get; set; }
    }

    [DataContract(Name="TrayEntry", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public partial class TrayEntry {
        [DataMember]
        public float xSize;
        [DataMember]
        public float ySize;
        [DataMember]
        public EMediaUnit MediaUnit;
        [DataMember]
        public string MediaType;
        [DataMember]
        public string TrayDescription;
        [DataMember]
        public string TrayName;
        [DataMember]
        public EPaperLevel PaperLevel;
    }

    /// <summary>The password travels as the service side's Codeword member.</summary>
    [DataContract(Name="LdapUserQuery", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public partial class LdapUserQuery {
        [DataMember]
        public string DomainName { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember(Name="Codeword")]
        public string Password { get; set; }
    }

    [DataContract(Name="LdapUser", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public partial class LdapUser {
        [DataMember]
        public string DomainName { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember(Name="Codeword")]
        public string Password { get; set; }
        [DataMember]
        public string EmailAddress { get; set; }
    }

    [DataContract(Name="AppMessageLogEntry", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public partial class AppMessageLogEntry {
        [DataMember]
        public TraceEventSeverity Severity { get; set; }
        [DataMember]
        public string Message { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CWWLibCoreServiceClient : System.ServiceModel.ClientBase<ICWWLibCoreService>, ICWWLibCoreService {

        public CWWLibCoreServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public CWWLibCoreServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public System.Collections.Generic.Dictionary<string, string> TranslateAll(string languageID, string[] stringsToTranslate) {
            return base.Channel.TranslateAll(languageID, stringsToTranslate);
        }

        public void LogApplicationMessage(AppMessageLogEntry entry) {
            base.Channel.LogApplicationMessage(entry);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CWWLibDeviceServiceClient : System.ServiceModel.ClientBase<ICWWLibDeviceService>, ICWWLibDeviceService {

        public CWWLibDeviceServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public CWWLibDeviceServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public TrayInfo GetTrayInfoByIP(string ipaddress) {
            return base.Channel.GetTrayInfoByIP(ipaddress);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CWWLibLdapServiceClient : System.ServiceModel.ClientBase<ICWWLibLdapService>, ICWWLibLdapService {

        public CWWLibLdapServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public CWWLibLdapServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public LdapUser GetUser(LdapUserQuery userQuery) {
            return base.Channel.GetUser(userQuery);
        }
    }
}
