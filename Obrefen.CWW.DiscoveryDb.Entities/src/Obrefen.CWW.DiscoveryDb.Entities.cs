namespace Obrefen.CWW.DiscoveryDb.Entities {
    using System;
    
    
    /// <summary>
    /// Keys and position of each column in the table
    /// </summary>
    [System.Serializable()]
    public enum SweepSettingsColumn : int {
        
        /// <summary>
        /// PrimKey
        /// </summary>
        [EnumTextValue("PrimKey")]
        [ColumnEnum("PrimKey", typeof(int), System.Data.DbType.Int32, true, true, false)]
        PrimKey = 1,
        
        /// <summary>
        /// SwpRanIPStartInt
        /// </summary>
        [EnumTextValue("SwpRanIPStartInt")]
        [ColumnEnum("SwpRanIPStartInt", typeof(byte[]), System.Data.DbType.Binary, false, false, false)]
        SwpRanIPStartInt = 2,
        
        /// <summary>
        /// SwpRanIPStart
        /// </summary>
        [EnumTextValue("SwpRanIPStart")]
        [ColumnEnum("SwpRanIPStart", typeof(string), System.Data.DbType.AnsiString, false, false, false, 39)]
        SwpRanIPStart = 3,
        
        /// <summary>
        /// SwpRanIPEnd
        /// </summary>
        [EnumTextValue("SwpRanIPEnd")]
        [ColumnEnum("SwpRanIPEnd", typeof(string), System.Data.DbType.AnsiString, false, false, false, 39)]
        SwpRanIPEnd = 4,
        
        /// <summary>
        /// SwpRanIPMask
        /// </summary>
        [EnumTextValue("SwpRanIPMask")]
        [ColumnEnum("SwpRanIPMask", typeof(string), System.Data.DbType.AnsiString, false, false, false, 15)]
        SwpRanIPMask = 5,
        
        /// <summary>
        /// SwpDnsName
        /// </summary>
        [EnumTextValue("SwpDnsName")]
        [ColumnEnum("SwpDnsName", typeof(string), System.Data.DbType.String, false, false, false, 255)]
        SwpDnsName = 6,
        
        /// <summary>
        /// SwpComment
        /// </summary>
        [EnumTextValue("SwpComment")]
        [ColumnEnum("SwpComment", typeof(string), System.Data.DbType.String, false, false, false, 255)]
        SwpComment = 7,
        
        /// <summary>
        /// IPv6Prefix
        /// </summary>
        [EnumTextValue("IPv6Prefix")]
        [ColumnEnum("IPv6Prefix", typeof(int), System.Data.DbType.Int32, false, false, false)]
        IPv6Prefix = 8,
        
        /// <summary>
        /// MethodPK: the sweep service filters sweep rows by their method.
        /// </summary>
        [EnumTextValue("MethodPK")]
        [ColumnEnum("MethodPK", typeof(int), System.Data.DbType.Int32, false, false, false)]
        MethodPK = 9,
    }
    
    /// <summary>
    /// Delegate to represent the OnRowAffected event of the corresponding table
    /// </summary>
    public delegate void SweepSettingsEventHandler(object sender, SweepSettingsEventArgs e);
    
    /// <summary>
    /// Keys and position of each column in the table
    /// </summary>
    [System.Serializable()]
    public enum SystemDefaultsColumn : int {
        
        /// <summary>
        /// sd_id
        /// </summary>
        [EnumTextValue("sd_id")]
        [ColumnEnum("sd_id", typeof(int), System.Data.DbType.Int32, true, true, false)]
        Sd_id = 1,
        
        /// <summary>
        /// sd_name
        /// </summary>
        [EnumTextValue("sd_name")]
        [ColumnEnum("sd_name", typeof(string), System.Data.DbType.AnsiString, false, false, false, 255)]
        Sd_name = 2,
        
        /// <summary>
        /// sd_value
        /// </summary>
        [EnumTextValue("sd_value")]
        [ColumnEnum("sd_value", typeof(string), System.Data.DbType.String, false, false, true, 255)]
        Sd_value = 3,
        
        /// <summary>
        /// sd_type
        /// </summary>
        [EnumTextValue("sd_type")]
        [ColumnEnum("sd_type", typeof(string), System.Data.DbType.AnsiString, false, false, false, 255)]
        Sd_type = 4,
    }
    
    /// <summary>
    /// Delegate to represent the OnRowAffected event of the corresponding table
    /// </summary>
    public delegate void SystemDefaultsEventHandler(object sender, SystemDefaultsEventArgs e);
    
    /// <summary>
    /// Defines the TrackingPolicy options which can be applied to a persistence model instance.
    /// </summary>
    [System.Flags()]
    public enum TrackingPolicy : int {

        /// <summary>
        /// The Flags attribute makes each member a separate bit that can be combined with the
        /// others, so TrackingUnchanged has to keep a value that shares no bit with the other
        /// members. No member has the value 0, so a default or uninitialised TrackingPolicy selects
        /// neither option, and ToString prints it as "0" rather than a name.
        /// </summary>
        TrackingUnchanged = 1,

        /// <summary>
        /// TrackingChanged takes the next bit. Combined with TrackingUnchanged it gives 3 (1 | 2),
        /// which ToString renders as "TrackingUnchanged, TrackingChanged". A new option must take
        /// the next unused power of two, 4. A value such as 3 would overlap both existing bits and
        /// be indistinguishable from their combination.
        /// </summary>
        TrackingChanged = 2,
    }
    
    /// <summary>
    /// Keys and position of each column in the table
    /// </summary>
    [System.Serializable()]
    public enum TrapCurrentSettingsColumn : int {
        
        /// <summary>
        /// PrimKey
        /// </summary>
        [EnumTextValue("PrimKey")]
        [ColumnEnum("PrimKey", typeof(int), System.Data.DbType.Int32, true, true, false)]
        PrimKey = 1,
        
        /// <summary>
        /// newTrapPort
        /// </summary>
        [EnumTextValue("newTrapPort")]
        [ColumnEnum("newTrapPort", typeof(int), System.Data.DbType.Int32, false, false, false)]
        NewTrapPort = 2,
        
        /// <summary>
        /// trapPort
        /// </summary>
        [EnumTextValue("trapPort")]
        [ColumnEnum("trapPort", typeof(int), System.Data.DbType.Int32, false, false, false)]
        TrapPort = 3,
        
        /// <summary>
        /// trapCommunity
        /// </summary>
        [EnumTextValue("trapCommunity")]
        [ColumnEnum("trapCommunity", typeof(string), System.Data.DbType.AnsiString, false, false, true, 50)]
        TrapCommunity = 4,
        
        /// <summary>
        /// trapIPAddress
        /// </summary>
        [EnumTextValue("trapIPAddress")]
        [ColumnEnum("trapIPAddress", typeof(string), System.Data.DbType.AnsiString, false, false, true, 16)]
        TrapIPAddress = 5,
        
        /// <summary>
        /// trapIPXAddress
        /// </summary>
        [EnumTextValue("trapIPXAddress")]
        [ColumnEnum("trapIPXAddress", typeof(string), System.Data.DbType.AnsiString, false, false, true, 32)]
        TrapIPXAddress = 6,
    }
    
    /// <summary>
    /// Delegate to represent the OnRowAffected event of the corresponding table
    /// </summary>
    public delegate void TrapCurrentSettingsEventHandler(object sender, TrapCurrentSettingsEventArgs e);
    
    /// <summary>
    /// Keys and position of each column in the table
    /// </summary>
    [System.Serializable()]
    public enum TrapSubscribersColumn : int {
        
        /// <summary>
        /// TrapSubscribersID
        /// </summary>
        [EnumTextValue("TrapSubscribersID")]
        [ColumnEnum("TrapSubscribersID", typeof(int), System.Data.DbType.Int32, true, true, false)]
        TrapSubscribersID = 1,
        
        /// <summary>
        /// DiscoveryDataID
        /// </summary>
        [EnumTextValue("DiscoveryDataID")]
        [ColumnEnum("DiscoveryDataID", typeof(int), System.Data.DbType.Int32, false, false, false)]
        DiscoveryDataID = 2,
        
        /// <summary>
        /// Address
        /// </summary>
        [EnumTextValue("Address")]
        [ColumnEnum("Address", typeof(string), System.Data.DbType.String, false, false, false, 255)]
        Address = 3,
        
        /// <summary>
        /// PortNumber
        /// </summary>
        [EnumTextValue("PortNumber")]
        [ColumnEnum("PortNumber", typeof(int), System.Data.DbType.Int32, false, false, false)]
        PortNumber = 4,
        
        /// <summary>
        /// ProtocolTypeEnumID
        /// </summary>
        [EnumTextValue("ProtocolTypeEnumID")]
        [ColumnEnum("ProtocolTypeEnumID", typeof(int), System.Data.DbType.Int32, false, false, false)]
        ProtocolTypeEnumID = 5,
        
        /// <summary>
        /// Community
        /// </summary>
        [EnumTextValue("Community")]
        [ColumnEnum("Community", typeof(string), System.Data.DbType.String, false, false, true, 255)]
        Community = 6,
        
        /// <summary>
        /// TypeFlag
        /// </summary>
        [EnumTextValue("TypeFlag")]
        [ColumnEnum("TypeFlag", typeof(int), System.Data.DbType.Int32, false, false, true)]
        TypeFlag = 7,
    }
    
    /// <summary>
    /// Delegate to represent the OnRowAffected event of the corresponding table
    /// </summary>
    public delegate void TrapSubscribersEventHandler(object sender, TrapSubscribersEventArgs e);
    
    /// <summary>
    /// Keys and position of each column in the table
    /// </summary>
    [System.Serializable()]
    public enum TypeEnumColumn : int {
        
        /// <summary>
        /// TypeEnumID
        /// </summary>
        [EnumTextValue("TypeEnumID")]
        [ColumnEnum("TypeEnumID", typeof(int), System.Data.DbType.Int32, true, true, false)]
        TypeEnumID = 1,
        
        /// <summary>
        /// Name
        /// </summary>
        [EnumTextValue("Name")]
        [ColumnEnum("Name", typeof(string), System.Data.DbType.AnsiString, false, false, false, 16)]
        Name = 2,
    }
    
    /// <summary>
    /// Delegate to represent the OnRowAffected event of the corresponding table
    /// </summary>
    public delegate void TypeEnumEventHandler(object sender, TypeEnumEventArgs e);
    
    /// <summary>
    /// Keys and position of each column in the table
    /// </summary>
    [System.Serializable()]
    public enum XcmDetailTableColumn : int {
        
        /// <summary>
        /// xcmDetail_Id
        /// </summary>
        [EnumTextValue("xcmDetail_Id")]
        [ColumnEnum("xcmDetail_Id", typeof(int), System.Data.DbType.Int32, true, true, false)]
        XcmDetail_Id = 1,
        
        /// <summary>
        /// DiscoveryDataFK
        /// </summary>
        [EnumTextValue("DiscoveryDataFK")]
        [ColumnEnum("DiscoveryDataFK", typeof(int), System.Data.DbType.Int32, false, false, false)]
        DiscoveryDataFK = 2,
        
        /// <summary>
        /// xcmDetail_Desc
        /// </summary>
        [EnumTextValue("xcmDetail_Desc")]
        [ColumnEnum("xcmDetail_Desc", typeof(string), System.Data.DbType.String, false, false, true, 255)]
        XcmDetail_Desc = 3,
        
        /// <summary>
        /// xcmDetail_Max
        /// </summary>
        [EnumTextValue("xcmDetail_Max")]
        [ColumnEnum("xcmDetail_Max", typeof(long), System.Data.DbType.Int64, false, false, true)]
        XcmDetail_Max = 4,
        
        /// <summary>
        /// xcmDetail_Cur
        /// </summary>
        [EnumTextValue("xcmDetail_Cur")]
        [ColumnEnum("xcmDetail_Cur", typeof(long), System.Data.DbType.Int64, false, false, true)]
        XcmDetail_Cur = 5,
        
        /// <summary>
        /// xcmDetail_Eol
        /// </summary>
        [EnumTextValue("xcmDetail_Eol")]
        [ColumnEnum("xcmDetail_Eol", typeof(long), System.Data.DbType.Int64, false, false, true)]
        XcmDetail_Eol = 6,
        
        /// <summary>
        /// xcmDetail_PollTime
        /// </summary>
        [EnumTextValue("xcmDetail_PollTime")]
        [ColumnEnum("xcmDetail_PollTime", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
        XcmDetail_PollTime = 7,
        
        /// <summary>
        /// xcmDetail_Unit
        /// </summary>
        [EnumTextValue("xcmDetail_Unit")]
        [ColumnEnum("xcmDetail_Unit", typeof(int), System.Data.DbType.Int32, false, false, true)]
        XcmDetail_Unit = 8,
    }
    
    /// <summary>
    /// Delegate to represent the OnRowAffected event of the corresponding table
    /// </summary>
    public delegate void XcmDetailTableEventHandler(object sender, XcmDetailTableEventArgs e);
    
    /// <summary>
    /// Keys and position of each column in the table
    /// </summary>
    [System.Serializable()]
    public enum XcmDevDetailTableColumn : int {
        
        /// <summary>
        /// xcmDevDetail_Id
        /// </summary>
        [EnumTextValue("xcmDevDetail_Id")]
        [ColumnEnum("xcmDevDetail_Id", typeof(int), System.Data.DbType.Int32, true, true, false)]
        XcmDevDetail_Id = 1,
        
        /// <summary>
        /// DiscoveryDataFK
        /// </summary>
        [EnumTextValue("DiscoveryDataFK")]
        [ColumnEnum("DiscoveryDataFK", typeof(int), System.Data.DbType.Int32, false, false, false)]
        DiscoveryDataFK = 2,
        
        /// <summary>
        /// xcmDevDetail_Desc
        /// </summary>
        [EnumTextValue("xcmDevDetail_Desc")]
        [ColumnEnum("xcmDevDetail_Desc", typeof(string), System.Data.DbType.String, false, false, true, 255)]
        XcmDevDetail_Desc = 3,
        
        /// <summary>
        /// xcmDevDetail_Max
        /// </summary>
        [EnumTextValue("xcmDevDetail_Max")]
        [ColumnEnum("xcmDevDetail_Max", typeof(long), System.Data.DbType.Int64, false, false, true)]
        XcmDevDetail_Max = 4,
        
        /// <summary>
        /// xcmDevDetail_Cur
        /// </summary>
        [EnumTextValue("xcmDevDetail_Cur")]
        [ColumnEnum("xcmDevDetail_Cur", typeof(long), System.Data.DbType.Int64, false, false, true)]
        XcmDevDetail_Cur = 5,
        
        /// <summary>
        /// xcmDevDetail_Eol
        /// </summary>
        [EnumTextValue("xcmDevDetail_Eol")]
        [ColumnEnum("xcmDevDetail_Eol", typeof(long), System.Data.DbType.Int64, false, false, true)]
        XcmDevDetail_Eol = 6,
        
        /// <summary>
        /// xcmDevDetail_PollTime
        /// </summary>
        [EnumTextValue("xcmDevDetail_PollTime")]
        [ColumnEnum("xcmDevDetail_PollTime", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
        XcmDevDetail_PollTime = 7,
        
        /// <summary>
        /// xcmDevDetail_Unit
        /// </summary>
        [EnumTextValue("xcmDevDetail_Unit")]
        [ColumnEnum("xcmDevDetail_Unit", typeof(int), System.Data.DbType.Int32, false, false, true)]
        XcmDevDetail_Unit = 8,
    }
    
    /// <summary>
    /// Delegate to represent the OnRowAffected event of the corresponding table
    /// </summary>
    public delegate void XcmDevDetailTableEventHandler(object sender, XcmDevDetailTableEventArgs e);
    
    /// <summary>
    /// Keys and position of each column in the table
    /// </summary>
    [System.Serializable()]
    public enum XcmSvcMonServiceTableColumn : int {
        
        /// <summary>
        /// PrimKey
        /// </summary>
        [EnumTextValue("PrimKey")]
        [ColumnEnum("PrimKey", typeof(int), System.Data.DbType.Int32, true, true, false)]
        PrimKey = 1,
        
        /// <summary>
        /// DiscoveryDataFK
        /// </summary>
        [EnumTextValue("DiscoveryDataFK")]
        [ColumnEnum("DiscoveryDataFK", typeof(int), System.Data.DbType.Int32, false, false, false)]
        DiscoveryDataFK = 2,
        
        /// <summary>
        /// XcmSvcMonServiceIndex
        /// </summary>
        [EnumTextValue("XcmSvcMonServiceIndex")]
        [ColumnEnum("XcmSvcMonServiceIndex", typeof(int), System.Data.DbType.Int32, false, false, false)]
        XcmSvcMonServiceIndex = 3,
        
        /// <summary>
        /// XcmSvcMonServiceRowStatus
        /// </summary>
        [EnumTextValue("XcmSvcMonServiceRowStatus")]
        [ColumnEnum("XcmSvcMonServiceRowStatus", typeof(int), System.Data.DbType.Int32, false, false, false)]
        XcmSvcMonServiceRowStatus = 4,
        
        /// <summary>
        /// XcmSvcMonServiceName
        /// </summary>
        [EnumTextValue("XcmSvcMonServiceName")]
        [ColumnEnum("XcmSvcMonServiceName", typeof(string), System.Data.DbType.String, false, false, false, 255)]
        XcmSvcMonServiceName = 5,
        
        /// <summary>
        /// XcmSvcMonServiceCurrentState
        /// </summary>
        [EnumTextValue("XcmSvcMonServiceCurrentState")]
        [ColumnEnum("XcmSvcMonServiceCurrentState", typeof(int), System.Data.DbType.Int32, false, false, false)]
        XcmSvcMonServiceCurrentState = 6,
        
        /// <summary>
        /// XcmSvcMonServicePreviousState
        /// </summary>
        [EnumTextValue("XcmSvcMonServicePreviousState")]
        [ColumnEnum("XcmSvcMonServicePreviousState", typeof(int), System.Data.DbType.Int32, false, false, false)]
        XcmSvcMonServicePreviousState = 7,
        
        /// <summary>
        /// XcmSvcMonServiceConditions
        /// </summary>
        [EnumTextValue("XcmSvcMonServiceConditions")]
        [ColumnEnum("XcmSvcMonServiceConditions", typeof(int), System.Data.DbType.Int32, false, false, false)]
        XcmSvcMonServiceConditions = 8,
        
        /// <summary>
        /// XcmSvcMonServiceAvailability
        /// </summary>
        [EnumTextValue("XcmSvcMonServiceAvailability")]
        [ColumnEnum("XcmSvcMonServiceAvailability", typeof(int), System.Data.DbType.Int32, false, false, false)]
        XcmSvcMonServiceAvailability = 9,
        
        /// <summary>
        /// XcmSvcMonServiceType
        /// </summary>
        [EnumTextValue("XcmSvcMonServiceType")]
        [ColumnEnum("XcmSvcMonServiceType", typeof(int), System.Data.DbType.Int32, false, false, false)]
        XcmSvcMonServiceType = 10,
        
        /// <summary>
        /// XcmSvcMonServiceStateDetail
        /// </summary>
        [EnumTextValue("XcmSvcMonServiceStateDetail")]
        [ColumnEnum("XcmSvcMonServiceStateDetail", typeof(long), System.Data.DbType.Int64, false, false, true)]
        XcmSvcMonServiceStateDetail = 11,
        
        /// <summary>
        /// ServiceStatus
        /// </summary>
        [EnumTextValue("ServiceStatus")]
        [ColumnEnum("ServiceStatus", typeof(int), System.Data.DbType.Int32, false, false, false)]
        ServiceStatus = 12,
        
        /// <summary>
        /// RetrievalDate
        /// </summary>
        [EnumTextValue("RetrievalDate")]
        [ColumnEnum("RetrievalDate", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
        RetrievalDate = 13,
    }
    
    /// <summary>
    /// Delegate to represent the OnRowAffected event of the corresponding table
    /// </summary>
    public delegate void XcmSvcMonServiceTableEventHandler(object sender, XcmSvcMonServiceTableEventArgs e);
}
