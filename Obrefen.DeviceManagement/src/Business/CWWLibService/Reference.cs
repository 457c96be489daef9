namespace Obrefen.DeviceManagement.Business.CWWLibService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EMediaUnit", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public enum EMediaUnit : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inches = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Millimeters = 4,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EPaperLevel", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public enum EPaperLevel : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThreeQuarter = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Half = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OneQuarter = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AtLeastOneSheet = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Empty = 6,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TraceEventSeverity", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public enum TraceEventSeverity : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Information = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Verbose = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 4,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CWWLibService.ICWWLibCoreService")]
    public interface ICWWLibCoreService {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICWWLibCoreService/TranslateAll", ReplyAction="http://tempuri.org/ICWWLibCoreService/TranslateAllResponse")]
        ArrayOfKeyValueOfstringstring TranslateAll(string languageID, string[] stringsToTranslate);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICWWLibCoreService/LogApplicationMessage", ReplyAction="http://tempuri.org/ICWWLibCoreService/LogApplicationMessageResponse")]
        void LogApplicationMessage(AppMessageLogEntry entry);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CWWLibService.ICWWLibDeviceService")]
    public interface ICWWLibDeviceService {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICWWLibDeviceService/GetTrayInfoByIP", ReplyAction="http://tempuri.org/ICWWLibDeviceService/GetTrayInfoByIPResponse")]
        TrayInfo GetTrayInfoByIP(string ipaddress);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CWWLibService.ICWWLibLdapService")]
    public interface ICWWLibLdapService {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICWWLibLdapService/GetUser", ReplyAction="http://tempuri.org/ICWWLibLdapService/GetUserResponse")]
        LdapUser GetUser(LdapUserQuery userQuery);
    }
}
