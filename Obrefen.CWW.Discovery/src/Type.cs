using Obrefen.Infra.Snmp;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Unknown is 0, so a default value means the family was not identified.
    /// </summary>
    public enum ePrinterFamily
    {
        Unknown,
        Aldebaron,
        Brunel,
        Hodaka,
        Lakes,
        Silverstone,
        Muskegon,
        Spode,
        Leander,
        Mohican,
        Brooklands,
        Tigris,
        Gazelle,
        Other,
    }
    
    /// <summary>
    /// Unknown is 0, the default for an unset value.
    /// </summary>
    public enum eManufacturer
    {
        Unknown,
        Obrefen,
        HP,
        Olivetti,
        Brivotix,
        Other
    }
    
    public enum eLanguage
    {
        Unknown,
        English,
        Portugease,
        French,
        Italian,
        German,
        Spanish,
        Other,
    }

    /// <summary>
    /// The trailing numbers are kept as written; sizes without a unit are inches and the rest
    /// millimetres, e.g. A4 is 210x297.
    /// </summary>
    public enum ePaperTypes
    {
        Unknown,

        Letter,             //51 Size 8.5x11
        Legal,              //56 Size 8.5x14
        Folio,              //52               8.5x13
        Statement,          //1                5.5x8.5
        Executive,          //3                7.33x10.5
        Ledger,             //6                11x17
        Monarch,            //8                3.875x7.5
        A3,                 //114 Size 297x420
        A4,                 //109 Size 210x297
        A5,                 //121 Size 148x210
        A6,                 //141 Size 105x148
        B4_JIS,             //117 Size 257x364
        B5_JIS,             //120 Size 182x257
        B6_JIS,             //140 Size 128x182
        Com10,              //5               4.125x9.5
        C5,                 //202 Size 162x229
        DL,                 //28 Size 110x220
        B5_ISO,             //206 Size 176x250
        PT_UNKNOWN = Unknown,
        ePaperTypeUnknown = Unknown,
        LETTER_85_x_11 = Letter,
        ePaperTypeLetter8_5x11 = Letter,
        LEGAL_85_x_14 = Legal,
        ePaperTypeLegal8_5x14 = Legal,
        FOLIO = Folio,
        ePaperTypeFolio = Folio,
        STATEMENT = Statement,
        ePaperTypeStatement = Statement,
        EXECUTIVE = Executive,
        ePaperTypeExecutive = Executive,
        LEDGER_11 = Ledger,
        ePaperTypeLedger11x17 = Ledger,
        MONARCH = Monarch,
        ePaperTypeMonarch = Monarch,
        ePaperTypeA3 = A3,
        ePaperTypeA4 = A4,
        ePaperTypeA5 = A5,
        ePaperTypeA6 = A6,
        B4_JIS_B4 = B4_JIS,
        ePaperTypeB4JIS = B4_JIS,
        B5_JIS_B5 = B5_JIS,
        ePaperTypeB5JIS = B5_JIS,
        B6_JIS_B6 = B6_JIS,
        ePaperTypeB6JIS = B6_JIS,
        COM_10 = Com10,
        ePaperTypeCom10 = Com10,
        ePaperTypeC5 = C5,
        ePaperTypeDL = DL,
        B5_ISO_B5 = B5_ISO,
        ePaperTypeB5ISO = B5_ISO,
        Plain = 19,
        Bond,
        Recycled,
        Transparencies,
        OHP,
        Labels,
        Letterhead,
        Preprint,
        Cardstock,
        Cover,
        Heavy,
        Light,
        Glossy,
        Tab,
        Archival,
        Bright_White,
        Envelope,
        Continuous,
        Other
    }

    /// <summary>
    /// Lower values are more severe, from errorLog at 0 up to infoLog at 3.
    /// </summary>
    public enum LOGTYPE
    {
        errorLog = 0,
        warningLog = 1,
        traceLog = 2,
        infoLog = 3
    }

    /// <summary>
    /// Outcome codes for a device query; only 1 means the device answered.
    /// </summary>
    public enum CXrxDevStatus
    {
        Stat_NoResponse = 0,
        Stat_OkResponse = 1,
        Stat_MACAddrMismatch = 2,
        Stat_UnknownGetCommStr = 3,
        Stat_UnknownSetCommStr = 4,
        Stat_RequestNotSupported = 5,
        Stat_NoSysObjID = 6,
        Stat_SetFailed = 7,
        Stat_snmpV3WrongUserName = 8,
        Stat_snmpV3InvalidAuthKey = 9,
        Stat_snmpV3InvalidPrivacyKey = 10,
        Stat_snmpV3InvalidContextName = 11,
		Stat_snmpV3InternalError = 12,
        CXrxDevStatus_NoResponse = Stat_NoResponse,
        DISC_NO_RESPONSE = Stat_NoResponse,
        OFFLINE = Stat_NoResponse,
        CXrxDevStatus_OK = Stat_OkResponse,
        CXrxDevSuccess = Stat_OkResponse,
        cxrxOK = Stat_OkResponse,
        SUCCESS = Stat_OkResponse,
        Online = Stat_OkResponse,
        DISC_MAC_CHANGED = Stat_MACAddrMismatch,
        DISC_FAILED_COMMUNITY = Stat_UnknownGetCommStr,
        CXrxDevStatus_IncorrectGetDeviceCommunity = Stat_UnknownGetCommStr,
        CXrxDevStatus_IncorrectSetDeviceCommunity = Stat_UnknownSetCommStr,
        CXrxDevStatus_IncorrectSnmpV3UserName = Stat_snmpV3WrongUserName,
        CXrxDevStatus_IncorrectSnmpV3AuthenticationValue = Stat_snmpV3InvalidAuthKey,
        CXrxDevStatus_IncorrectSnmpV3EncryptionValue = Stat_snmpV3InvalidPrivacyKey,
        CXrxDevStatus_IncorrectSnmpV3ContextName = Stat_snmpV3InvalidContextName,
        CXrxDevStatus_Error = 13,
        CXrxDevStatus_IncompleteDeviceSupport = 14,
        CXrxDevStatus_InvalidSnmpV3Settings = 15,
        CXrxDevStatus_PrintSecurityNotAvailable = 16,
        CXrxDevStatus_AutoConfigureFailure = 17,
        NON_OBREFEN = 18,
        ATR_FOUND = 19,
        kAccessDenied = 20,
        kIdle = 21
    };

    /// <summary>
    /// Values start at 1, so a default 0 is not a valid status.
    /// </summary>
    public enum hrDeviceStatus
    {
        unknown = 1,
        running = 2,
        warning = 3,
        testing = 4,
        down = 5,
    }
}
