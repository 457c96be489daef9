namespace Obrefen.DeviceManagement.Services.CWWLibService {
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Media measurement units.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EMediaUnit", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public enum EMediaUnit : int {
        
        /// <summary>
        /// Unknown (error).
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        /// <summary>
        /// Inches.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inches = 3,
        
        /// <summary>
        /// Millimeters.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Millimeters = 4,
    }

    /// <summary>
    /// Paper fill levels.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EPaperLevel", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public enum EPaperLevel : int {
        
        /// <summary>
        /// Unknown.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        /// <summary>
        /// Full.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 1,
        
        /// <summary>
        /// ThreeQuarter.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThreeQuarter = 2,
        
        /// <summary>
        /// Half.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Half = 3,
        
        /// <summary>
        /// OneQuarter.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OneQuarter = 4,
        
        /// <summary>
        /// AtLeastOneSheet.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AtLeastOneSheet = 5,
        
        /// <summary>
        /// Empty.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Empty = 6,
    }
    
    /// <summary>
    /// Core services provided by CWWLib.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CWWLibService.ICWWLibCoreService")]
    public interface ICWWLibCoreService {
        
        /// <summary>
        /// Translates the given string tokens into the given language.
        /// </summary>
        /// <param name="languageID">Language ID.</param>
        /// <param name="stringsToTranslate">Array of string tokens to translate.</param>
        /// <returns>Map of request tokens to translated strings.</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICWWLibCoreService/TranslateAll", ReplyAction="http://tempuri.org/ICWWLibCoreService/TranslateAllResponse")]
        System.Collections.Generic.Dictionary<string, string> TranslateAll(string languageID, string[] stringsToTranslate);
        
        /// <summary>
        /// Logs an application message.
        /// </summary>
        /// <param name="entry">The entry.</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICWWLibCoreService/LogApplicationMessage", ReplyAction="http://tempuri.org/ICWWLibCoreService/LogApplicationMessageResponse")]
        void LogApplicationMessage(AppMessageLogEntry entry);
    }
    
    /// <summary>
    /// Device/printer related services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CWWLibService.ICWWLibDeviceService")]
    public interface ICWWLibDeviceService {
        
        /// <summary>
        /// Gets tray information for a device by IP address.
        /// </summary>
        /// <param name="ipaddress">Device IP address.</param>
        /// <returns>Tray information for the device.</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICWWLibDeviceService/GetTrayInfoByIP", ReplyAction="http://tempuri.org/ICWWLibDeviceService/GetTrayInfoByIPResponse")]
        TrayInfo GetTrayInfoByIP(string ipaddress);
    }
    
    /// <summary>
    /// LDAP related services.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CWWLibService.ICWWLibLdapService")]
    public interface ICWWLibLdapService {
        
        /// <summary>
        /// Gets user data from a ldap server.
        /// </summary>
        /// <param name="userQuery">Ldap user query.</param>
        /// <returns>Ldap user data.</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICWWLibLdapService/GetUser", ReplyAction="http://tempuri.org/ICWWLibLdapService/GetUserResponse")]
        LdapUser GetUser(LdapUserQuery userQuery);
    }
    
    /// <summary>
    /// Severity levels that can be attached to each event.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TraceEventSeverity", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.CWW.CWWLib.CWWLibService")]
    public enum TraceEventSeverity : int {
        
        /// <summary>
        /// Unknown.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        /// <summary>
        /// Information.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Information = 1,
        
        /// <summary>
        /// Verbose.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Verbose = 2,
        
        /// <summary>
        /// Warning.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 3,
        
        /// <summary>
        /// Error.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 4,
    }
}
