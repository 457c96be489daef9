namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region Using Directives

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// Provides a list of column for DiscoveryComputers.
    /// </summary>
    [System.Serializable]
    public enum DiscoveryComputersColumn
    {
        /// <summary>
        /// Numbered key that other tables use as cdb_CompRowID.
        /// </summary>
        [EnumTextValue("co_CompRowID")]
        [ColumnEnum("co_CompRowID", typeof(int), DbType.Int32, true, true, false)]
        Co_CompRowID = 1,

        /// <summary>
        /// Required Unicode string capped at 32 characters.
        /// </summary>
        [EnumTextValue("co_CompUID")]
        [ColumnEnum("co_CompUID", typeof(string), DbType.String, false, false, false, 32)]
        Co_CompUID = 2,

        /// <summary>
        /// The current domain is stored as an integer, but the previous domain below is a nullable
        /// string. Code that compares the two must convert between these forms.
        /// </summary>
        [EnumTextValue("co_DomNameCurrent")]
        [ColumnEnum("co_DomNameCurrent", typeof(int), DbType.Int32, false, false, false)]
        Co_DomNameCurrent = 3,

        [EnumTextValue("co_DomNamePrevious")]
        [ColumnEnum("co_DomNamePrevious", typeof(string), DbType.String, false, false, true, 255)]
        Co_DomNamePrevious = 4,

        [EnumTextValue("co_CompNameCurrent")]
        [ColumnEnum("co_CompNameCurrent", typeof(string), DbType.String, false, false, false, 255)]
        Co_CompNameCurrent = 5,

        [EnumTextValue("co_CompNamePrevious")]
        [ColumnEnum("co_CompNamePrevious", typeof(string), DbType.String, false, false, true, 255)]
        Co_CompNamePrevious = 6,

        /// <summary>
        /// The DNS and directory names allow 512 characters, twice the 255 used for other names.
        /// </summary>
        [EnumTextValue("co_NameDNS")]
        [ColumnEnum("co_NameDNS", typeof(string), DbType.String, false, false, true, 512)]
        Co_NameDNS = 7,

        [EnumTextValue("co_NameActiveDirectory")]
        [ColumnEnum("co_NameActiveDirectory", typeof(string), DbType.String, false, false, true, 512)]
        Co_NameActiveDirectory = 8,

        [EnumTextValue("co_HasBeenImported")]
        [ColumnEnum("co_HasBeenImported", typeof(bool), DbType.Boolean, false, false, false)]
        Co_HasBeenImported = 9,

        /// <summary>
        /// The basic status is required, but the detail status is nullable, so a computer may have
        /// basic data and no detail result yet.
        /// </summary>
        [EnumTextValue("co_BasicDataStatusCode")]
        [ColumnEnum("co_BasicDataStatusCode", typeof(int), DbType.Int32, false, false, false)]
        Co_BasicDataStatusCode = 10,

        [EnumTextValue("co_DetailDataStatusCode")]
        [ColumnEnum("co_DetailDataStatusCode", typeof(int), DbType.Int32, false, false, true)]
        Co_DetailDataStatusCode = 11,

        /// <summary>
        /// Nullable flags hold three states, where null means not yet determined.
        /// </summary>
        [EnumTextValue("co_InMasterBrowserList")]
        [ColumnEnum("co_InMasterBrowserList", typeof(bool), DbType.Boolean, false, false, true)]
        Co_InMasterBrowserList = 12,

        [EnumTextValue("co_ICMPPingState")]
        [ColumnEnum("co_ICMPPingState", typeof(bool), DbType.Boolean, false, false, true)]
        Co_ICMPPingState = 13,

        /// <summary>
        /// Up to 39 ANSI characters, which fits a full-form IPv6 text address: 8 groups of 4 hex
        /// digits plus 7 colons gives 39.
        /// </summary>
        [EnumTextValue("co_BestIPAddress")]
        [ColumnEnum("co_BestIPAddress", typeof(string), DbType.AnsiString, false, false, true, 39)]
        Co_BestIPAddress = 14,

        /// <summary>
        /// Fixed length of 12 characters, for example twelve hex digits with no separators. Shorter
        /// values come back padded.
        /// </summary>
        [EnumTextValue("co_BestMACAddress")]
        [ColumnEnum("co_BestMACAddress", typeof(string), DbType.AnsiStringFixedLength, false, false, true, 12)]
        Co_BestMACAddress = 15,

        /// <summary>
        /// Required code matching os_OSTypeID in ComputerOSTypes.
        /// </summary>
        [EnumTextValue("co_OSTypeID")]
        [ColumnEnum("co_OSTypeID", typeof(int), DbType.Int32, false, false, false)]
        Co_OSTypeID = 16,

        /// <summary>
        /// Version and build are stored as strings of up to 15 characters, not as numbers.
        /// </summary>
        [EnumTextValue("co_OSVersion")]
        [ColumnEnum("co_OSVersion", typeof(string), DbType.String, false, false, true, 15)]
        Co_OSVersion = 17,

        [EnumTextValue("co_OSBuildNumber")]
        [ColumnEnum("co_OSBuildNumber", typeof(string), DbType.String, false, false, true, 15)]
        Co_OSBuildNumber = 18,

        [EnumTextValue("co_OSComment")]
        [ColumnEnum("co_OSComment", typeof(string), DbType.String, false, false, true, 255)]
        Co_OSComment = 19,

        [EnumTextValue("co_OSManufacturer")]
        [ColumnEnum("co_OSManufacturer", typeof(string), DbType.String, false, false, true, 125)]
        Co_OSManufacturer = 20,

        [EnumTextValue("co_OSSerialNumber")]
        [ColumnEnum("co_OSSerialNumber", typeof(string), DbType.String, false, false, true, 125)]
        Co_OSSerialNumber = 21,

        [EnumTextValue("co_OSServicePackLevel")]
        [ColumnEnum("co_OSServicePackLevel", typeof(string), DbType.AnsiString, false, false, true, 30)]
        Co_OSServicePackLevel = 22,

        [EnumTextValue("co_OSOwnerName")]
        [ColumnEnum("co_OSOwnerName", typeof(string), DbType.String, false, false, true, 255)]
        Co_OSOwnerName = 23,

        /// <summary>
        /// Only 6 ANSI characters are allowed, so longer time-zone text will not fit.
        /// </summary>
        [EnumTextValue("co_OSTimeZone")]
        [ColumnEnum("co_OSTimeZone", typeof(string), DbType.AnsiString, false, false, true, 6)]
        Co_OSTimeZone = 24,

        /// <summary>
        /// Stored as a byte, so the count must be between 0 and 255.
        /// </summary>
        [EnumTextValue("co_CPUNumberOfProcessors")]
        [ColumnEnum("co_CPUNumberOfProcessors", typeof(byte), DbType.Byte, false, false, true)]
        Co_CPUNumberOfProcessors = 25,

        [EnumTextValue("co_CPUType")]
        [ColumnEnum("co_CPUType", typeof(string), DbType.String, false, false, true, 125)]
        Co_CPUType = 26,

        [EnumTextValue("co_CPUSpeedMhz")]
        [ColumnEnum("co_CPUSpeedMhz", typeof(int), DbType.Int32, false, false, true)]
        Co_CPUSpeedMhz = 27,

        [EnumTextValue("co_CPULoadPercent")]
        [ColumnEnum("co_CPULoadPercent", typeof(int), DbType.Int32, false, false, true)]
        Co_CPULoadPercent = 28,

        /// <summary>
        /// Required code matching dt_DevType in DeviceTypes.
        /// </summary>
        [EnumTextValue("co_DevType")]
        [ColumnEnum("co_DevType", typeof(int), DbType.Int32, false, false, false)]
        Co_DevType = 29,

        [EnumTextValue("co_DevSerialNumber")]
        [ColumnEnum("co_DevSerialNumber", typeof(string), DbType.String, false, false, true, 125)]
        Co_DevSerialNumber = 30,

        [EnumTextValue("co_DevManufacturer")]
        [ColumnEnum("co_DevManufacturer", typeof(string), DbType.String, false, false, true, 125)]
        Co_DevManufacturer = 31,

        [EnumTextValue("co_DevModel")]
        [ColumnEnum("co_DevModel", typeof(string), DbType.String, false, false, true, 125)]
        Co_DevModel = 32,

        /// <summary>
        /// Bit field held in a nullable Int32, so each bit is a separate flag and null means
        /// unknown.
        /// </summary>
        [EnumTextValue("co_DevChassisTypeBitField")]
        [ColumnEnum("co_DevChassisTypeBitField", typeof(int), DbType.Int32, false, false, true)]
        Co_DevChassisTypeBitField = 33,

        [EnumTextValue("co_DevBIOSVersion")]
        [ColumnEnum("co_DevBIOSVersion", typeof(string), DbType.String, false, false, true, 125)]
        Co_DevBIOSVersion = 34,

        /// <summary>
        /// Memory and disk sizes are in megabytes as Int32, so the largest value is 2,147,483,647
        /// MB.
        /// </summary>
        [EnumTextValue("co_PhysMemTotalMB")]
        [ColumnEnum("co_PhysMemTotalMB", typeof(int), DbType.Int32, false, false, true)]
        Co_PhysMemTotalMB = 35,

        [EnumTextValue("co_PhysMemFreeMB")]
        [ColumnEnum("co_PhysMemFreeMB", typeof(int), DbType.Int32, false, false, true)]
        Co_PhysMemFreeMB = 36,

        [EnumTextValue("co_HDiskTotalMB")]
        [ColumnEnum("co_HDiskTotalMB", typeof(int), DbType.Int32, false, false, true)]
        Co_HDiskTotalMB = 37,

        [EnumTextValue("co_HDiskFreeMB")]
        [ColumnEnum("co_HDiskFreeMB", typeof(int), DbType.Int32, false, false, true)]
        Co_HDiskFreeMB = 38,

        [EnumTextValue("co_HDiskSpoolerFreeMB")]
        [ColumnEnum("co_HDiskSpoolerFreeMB", typeof(int), DbType.Int32, false, false, true)]
        Co_HDiskSpoolerFreeMB = 39,

        /// <summary>
        /// The discovery date is required, while the attempt and fetch times below start null until
        /// the first try.
        /// </summary>
        [EnumTextValue("co_DiscoveryDate")]
        [ColumnEnum("co_DiscoveryDate", typeof(DateTime), DbType.DateTime, false, false, false)]
        Co_DiscoveryDate = 40,

        [EnumTextValue("co_BasicAttemptTime")]
        [ColumnEnum("co_BasicAttemptTime", typeof(DateTime), DbType.DateTime, false, false, true)]
        Co_BasicAttemptTime = 41,

        [EnumTextValue("co_BasicFetchTime")]
        [ColumnEnum("co_BasicFetchTime", typeof(DateTime), DbType.DateTime, false, false, true)]
        Co_BasicFetchTime = 42,

        [EnumTextValue("co_DetailAttemptTime")]
        [ColumnEnum("co_DetailAttemptTime", typeof(DateTime), DbType.DateTime, false, false, true)]
        Co_DetailAttemptTime = 43,

        [EnumTextValue("co_DetailFetchTime")]
        [ColumnEnum("co_DetailFetchTime", typeof(DateTime), DbType.DateTime, false, false, true)]
        Co_DetailFetchTime = 44,

        /// <summary>
        /// Up to 8 ANSI characters.
        /// </summary>
        [EnumTextValue("co_CwwVersion")]
        [ColumnEnum("co_CwwVersion", typeof(string), DbType.AnsiString, false, false, true, 8)]
        Co_CwwVersion = 45,

        [EnumTextValue("co_OSTypeString")]
        [ColumnEnum("co_OSTypeString", typeof(string), DbType.String, false, false, true, 255)]
        Co_OSTypeString = 46,

        [EnumTextValue("co_OSArchitectureType")]
        [ColumnEnum("co_OSArchitectureType", typeof(string), DbType.String, false, false, true, 255)]
        Co_OSArchitectureType = 47,
    }
}
