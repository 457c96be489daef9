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
        B5_ISO              //206 Size 176x250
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
