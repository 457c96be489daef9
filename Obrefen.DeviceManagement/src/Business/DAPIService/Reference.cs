namespace Obrefen.DeviceManagement.Business.DAPIService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EMPMailServerType", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.WCFCommonLib.In" +
        "terfaces")]
    public enum EMPMailServerType : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IMAP = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        POP3 = 1,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EMPFileFormatType", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.WCFCommonLib.In" +
        "terfaces")]
    public enum EMPFileFormatType : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JPG = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GIF = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PNG = 2,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EMPMessageEncodingType", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.WCFCommonLib.In" +
        "terfaces")]
    public enum EMPMessageEncodingType : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BIG5 = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EUCJP = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EUCKR = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GB2312 = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISO2022JP = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISO2022KR = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISO88591 = 6,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISO88592 = 7,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISO88593 = 8,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISO88595 = 10,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISO88596 = 11,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISO88597 = 12,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISO88598 = 13,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISO88599 = 14,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KOI8R = 15,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SHIFTJIS = 16,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        USASCII = 17,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UTF7 = 18,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UTF8 = 19,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.MPCommonLib")]
    public enum EStatus : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotStarted = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProgress = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 3,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EMPDataNotificationType", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.WCFCommonLib.In" +
        "terfaces")]
    public enum EMPDataNotificationType : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllPrinters = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Printer = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllUsers = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Printers = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SMTP = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncomingMail = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MobilePrintGlobal = 6,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 99,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DistanceUnit", Namespace="http://schemas.datacontract.org/2004/07/Obrefen.MobilePrint.Common.WCFCommonLib.In" +
        "terfaces")]
    public enum DistanceUnit : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Miles = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Kilometers = 1,
    }
}
