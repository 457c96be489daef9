using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
	/// <summary>
	/// In-memory copy of one row of the Computers table. Fields start at -1, empty string or
	/// default DateTime so that a column that is missing or NULL in the database leaves a
	/// recognisable "not set" value. Every public setter feeds the shared _Changed flag, and Save
	/// writes the whole row only when that flag is set.
	/// </summary>
	public class Computer:ConfigSetBase
	{

        #region Variables
        protected int _c_ComputersID = -1;
        protected int _c_DomainsID = -1;
        protected bool _c_Managed = false;
        protected bool _c_DomainImportAdded = false;
        protected bool _c_ADQueueEnumAdded = false;
        protected string _c_CompUID = "";
        protected string _c_Name = "";
        protected string _c_DNSName = "";
        protected string _c_ADName = "";
        protected string _c_DomainNamePrevious = "";
        protected string _c_IPAddress = "";
        protected string _c_MACAddress = "";
        protected int _c_OSType = -1;
        protected int _c_OSTypeStringID = -1;
        protected int _c_OSTypeEX = -1;
        protected int _c_OSTypeEXStringID = -1;
        protected string _c_OSVersion = "";
        protected string _c_OSBuildNumber = "";
        protected string _c_OSComment = "";
        protected string _c_OSManufacturer = "";
        protected string _c_OSSerialNumber = "";
        protected string _c_OSServicePackLevel = "";
        protected string _c_OSOwnerName = "";
        protected string _c_OSTimeZone = "";
        protected int _c_CPUProcessors = -1;
        protected string _c_CPUType = "";
        protected int _c_CPUSpeedMHz = -1;
        protected int _c_CPULoadPercent = -1;
        protected int _c_DevType = -1;
        protected string _c_DevSerialNumber = "";
        protected string _c_DevManufacturer = "";
        protected string _c_DevModel = "";
        protected int _c_DevChassisType = -1;
        protected string _c_DevBIOSVersion = "";
        protected int _c_PhysMemTotalMB = -1;
        protected int _c_PhysMemFreeMB = -1;
        protected int _c_HDiskTotalMB = -1;
        protected int _c_HDiskFreeMB = -1;
        protected int _c_HDiskSpoolerFreeMB = -1;
        protected byte _c_XrxAcctAgent;
        protected DateTime _c_DiscoveryDate = new DateTime();
        protected int _c_HowFirstDiscovered = -1;
        protected int _c_BasicStatusCode = -1;
        protected DateTime _c_BasicFetchDate = new DateTime();
        protected DateTime _c_BasicAttemptDate = new DateTime();
        protected int _c_DetailedStatusCode = -1;
        protected DateTime _c_DetailedFetchDate = new DateTime();
        protected DateTime _c_DetailedAttemptDate = new DateTime();
        protected int _c_CombinedStatusCode = -1;
        protected int _c_CombinedStatusCodeStringID = -1;
        protected string _c_Icon = "";
        protected int _c_PollingSelection = -1;
        protected int _c_PollingSettings = -1;
        protected int _c_HistorySelection = -1;
        protected int _c_HistorySettings = -1;
        protected string _c_OwnerName = "";
        protected string _c_OwnerEmail = "";
        protected string _c_OwnerLocation = "";
        protected string _c_OwnerPhone = "";
        protected string _c_OwnerComment = "";
        protected string _c_OwnerURL = "";
        protected int _c_assetMgrExportSched = -1;
        protected int _c_assetMgrExportEvent = -1;
        protected DateTime _c_agentHandshakeInterval;
        protected int _c_agentCurrentStatus = -1;
        protected DateTime _c_agentLastMonitorTime;
        protected DateTime _c_agentLastCommunicationTime;
        protected int _c_agentCommunicationFailureTimeout = -1;
        protected Boolean _c_agentEmailAlerts;
        protected DateTime _c_agentInstalledDate;
        protected string _c_agentProductVersion = "";
        protected string _c_agentReportingServer = "";
        protected Boolean _c_agentReportingToThisServer;
        protected Boolean _c_agentReportImmediate;
        protected int _c_agentReportingTimeHour = -1;
        protected int _c_agentReportingTimeInterval = -1;
        protected Boolean _c_agentSSLEnabled;
        protected DateTime _c_agentScheduledRemovalDate;
        protected int _c_agentFailureRemovalTimeout = -1;
        protected Boolean _c_agentAttribJobNameEnabled;
        protected Boolean _c_agentAttribUserNameEnabled;
        protected Boolean _c_agentAttribClientMachineNameEnabled;
        protected Boolean _c_agentAttribPrintServerNameEnabled;
        protected Boolean _c_agentPropertiesModified;
        protected Boolean _c_computerNameUnknown;
        protected Boolean _c_XrxPCMInstalled = false;
        protected string _c_XrxPCMVersion = "";
        protected string _c_IpSort = "";
        /// <summary>
        /// Set by the property setters only. Direct field writes, such as those made by LoadFromDB
        /// and GetAllComputersFromDB, do not touch it, so a freshly loaded object reports no
        /// change.
        /// </summary>
        protected Boolean _Changed;
        #endregion Variables
         

        #region Constructors
        
        /// <summary>
        /// Leaves every field at its "not set" default with ComputersID -1. A Save after any
        /// property change then takes the INSERT branch, because no row has that id.
        /// </summary>
        public Computer(){}
        /// <summary>
        /// Queries the database immediately. If no row matches the id, the object keeps the given
        /// id and all other defaults, and no error is raised.
        /// </summary>
        public Computer(int id)
        {
            _c_ComputersID = id;
            LoadFromDB();
        }
        #endregion Constructors


        #region Properties
        /// <summary>
        /// The flag only ever goes from false to true here: once any setter sees a differing value,
        /// later setters leave it set even if they restore the original value. Comparison uses
        /// Equals on the incoming value, so assigning null to a string property throws instead of
        /// marking a change.
        /// </summary>
        public virtual int c_ComputersID {get {return _c_ComputersID;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_ComputersID); _c_ComputersID=value; }}
        public virtual int c_DomainsID {get {return _c_DomainsID;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DomainsID); _c_DomainsID=value; }}
        public virtual Boolean c_Managed {get {return _c_Managed;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_Managed); _c_Managed=value; }}
        public virtual Boolean c_DomainImportAdded { get { return _c_DomainImportAdded; } set { _Changed = _Changed ? _Changed : !value.Equals(_c_DomainImportAdded); _c_DomainImportAdded = value; } }
        public virtual Boolean c_ADQueueEnumAdded { get { return _c_ADQueueEnumAdded; } set { _Changed = _Changed ? _Changed : !value.Equals(_c_ADQueueEnumAdded); _c_ADQueueEnumAdded = value; } }
        public virtual string c_CompUID {get {return _c_CompUID;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_CompUID); _c_CompUID=value; }}
        public virtual string c_Name {get {return _c_Name;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_Name); _c_Name=value; }}
        public virtual string c_DNSName { get { return _c_DNSName; } set { _Changed = _Changed ? _Changed : !value.Equals(_c_DNSName); _c_DNSName = value; } }
        public virtual string c_ADName { get { return _c_ADName; } set { _Changed = _Changed ? _Changed : !value.Equals(_c_ADName); _c_ADName = value; } }
        public virtual string c_DomainNamePrevious {get {return _c_DomainNamePrevious;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DomainNamePrevious); _c_DomainNamePrevious=value; }}
        public virtual string c_IPAddress {get {return _c_IPAddress;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_IPAddress); _c_IPAddress=value; }}
        public virtual string c_MACAddress {get {return _c_MACAddress;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_MACAddress); _c_MACAddress=value; }}
        public virtual int c_OSType {get {return _c_OSType;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OSType); _c_OSType=value; }}
        public virtual int c_OSTypeStringID { get { return _c_OSTypeStringID; } set { _Changed = _Changed ? _Changed : !value.Equals(_c_OSTypeStringID); _c_OSTypeStringID = value; } }
        public virtual int c_OSTypeEX {get {return _c_OSTypeEX;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OSTypeEX); _c_OSTypeEX=value; }}
        public virtual int c_OSTypeEXStringID {get {return _c_OSTypeEXStringID;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OSTypeEXStringID); _c_OSTypeEXStringID=value; }}
        public virtual string c_OSVersion {get {return _c_OSVersion;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OSVersion); _c_OSVersion=value; }}
        public virtual string c_OSBuildNumber {get {return _c_OSBuildNumber;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OSBuildNumber); _c_OSBuildNumber=value; }}
        public virtual string c_OSComment {get {return _c_OSComment;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OSComment); _c_OSComment=value; }}
        public virtual string c_OSManufacturer {get {return _c_OSManufacturer;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OSManufacturer); _c_OSManufacturer=value; }}
        public virtual string c_OSSerialNumber {get {return _c_OSSerialNumber;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OSSerialNumber); _c_OSSerialNumber=value; }}
        public virtual string c_OSServicePackLevel {get {return _c_OSServicePackLevel;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OSServicePackLevel); _c_OSServicePackLevel=value; }}
        public virtual string c_OSOwnerName {get {return _c_OSOwnerName;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OSOwnerName); _c_OSOwnerName=value; }}
        public virtual string c_OSTimeZone {get {return _c_OSTimeZone;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OSTimeZone); _c_OSTimeZone=value; }}
        public virtual int c_CPUProcessors {get {return _c_CPUProcessors;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_CPUProcessors); _c_CPUProcessors=value; }}
        public virtual string c_CPUType {get {return _c_CPUType;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_CPUType); _c_CPUType=value; }}
        public virtual int c_CPUSpeedMHz {get {return _c_CPUSpeedMHz;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_CPUSpeedMHz); _c_CPUSpeedMHz=value; }}
        public virtual int c_CPULoadPercent {get {return _c_CPULoadPercent;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_CPULoadPercent); _c_CPULoadPercent=value; }}
        public virtual int c_DevType {get {return _c_DevType;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DevType); _c_DevType=value; }}
        public virtual string c_DevSerialNumber {get {return _c_DevSerialNumber;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DevSerialNumber); _c_DevSerialNumber=value; }}
        public virtual string c_DevManufacturer {get {return _c_DevManufacturer;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DevManufacturer); _c_DevManufacturer=value; }}
        public virtual string c_DevModel {get {return _c_DevModel;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DevModel); _c_DevModel=value; }}
        public virtual int c_DevChassisType {get {return _c_DevChassisType;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DevChassisType); _c_DevChassisType=value; }}
        public virtual string c_DevBIOSVersion {get {return _c_DevBIOSVersion;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DevBIOSVersion); _c_DevBIOSVersion=value; }}
        public virtual int c_PhysMemTotalMB {get {return _c_PhysMemTotalMB;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_PhysMemTotalMB); _c_PhysMemTotalMB=value; }}
        public virtual int c_PhysMemFreeMB {get {return _c_PhysMemFreeMB;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_PhysMemFreeMB); _c_PhysMemFreeMB=value; }}
        public virtual int c_HDiskTotalMB {get {return _c_HDiskTotalMB;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_HDiskTotalMB); _c_HDiskTotalMB=value; }}
        public virtual int c_HDiskFreeMB {get {return _c_HDiskFreeMB;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_HDiskFreeMB); _c_HDiskFreeMB=value; }}
        public virtual int c_HDiskSpoolerFreeMB {get {return _c_HDiskSpoolerFreeMB;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_HDiskSpoolerFreeMB); _c_HDiskSpoolerFreeMB=value; }}
        public virtual byte c_XrxAcctAgent {get {return _c_XrxAcctAgent;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_XrxAcctAgent); _c_XrxAcctAgent=value; }}
        public virtual DateTime c_DiscoveryDate {get {return _c_DiscoveryDate;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DiscoveryDate); _c_DiscoveryDate=value; }}
        public virtual int c_HowFirstDiscovered {get {return _c_HowFirstDiscovered;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_HowFirstDiscovered); _c_HowFirstDiscovered=value; }}
        public virtual int c_BasicStatusCode {get {return _c_BasicStatusCode;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_BasicStatusCode); _c_BasicStatusCode=value; }}
        public virtual DateTime c_BasicFetchDate {get {return _c_BasicFetchDate;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_BasicFetchDate); _c_BasicFetchDate=value; }}
        public virtual DateTime c_BasicAttemptDate {get {return _c_BasicAttemptDate;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_BasicAttemptDate); _c_BasicAttemptDate=value; }}
        public virtual int c_DetailedStatusCode {get {return _c_DetailedStatusCode;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DetailedStatusCode); _c_DetailedStatusCode=value; }}
        public virtual DateTime c_DetailedFetchDate {get {return _c_DetailedFetchDate;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DetailedFetchDate); _c_DetailedFetchDate=value; }}
        public virtual DateTime c_DetailedAttemptDate {get {return _c_DetailedAttemptDate;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_DetailedAttemptDate); _c_DetailedAttemptDate=value; }}
        public virtual int c_CombinedStatusCode {get {return _c_CombinedStatusCode;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_CombinedStatusCode); _c_CombinedStatusCode=value; }}
        public virtual int c_CombinedStatusCodeStringID {get {return _c_CombinedStatusCodeStringID;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_CombinedStatusCodeStringID); _c_CombinedStatusCodeStringID=value; }}
        public virtual string c_Icon {get {return _c_Icon;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_Icon); _c_Icon=value; }}
        public virtual int c_PollingSelection {get {return _c_PollingSelection;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_PollingSelection); _c_PollingSelection=value; }}
        public virtual int c_PollingSettings {get {return _c_PollingSettings;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_PollingSettings); _c_PollingSettings=value; }}
        public virtual int c_HistorySelection {get {return _c_HistorySelection;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_HistorySelection); _c_HistorySelection=value; }}
        public virtual int c_HistorySettings {get {return _c_HistorySettings;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_HistorySettings); _c_HistorySettings=value; }}
        public virtual string c_OwnerName {get {return _c_OwnerName;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OwnerName); _c_OwnerName=value; }}
        public virtual string c_OwnerEmail {get {return _c_OwnerEmail;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OwnerEmail); _c_OwnerEmail=value; }}
        public virtual string c_OwnerLocation {get {return _c_OwnerLocation;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OwnerLocation); _c_OwnerLocation=value; }}
        public virtual string c_OwnerPhone {get {return _c_OwnerPhone;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OwnerPhone); _c_OwnerPhone=value; }}
        public virtual string c_OwnerComment {get {return _c_OwnerComment;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OwnerComment); _c_OwnerComment=value; }}
        public virtual string c_OwnerURL {get {return _c_OwnerURL;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_OwnerURL); _c_OwnerURL=value; }}
        public virtual int c_assetMgrExportSched {get {return _c_assetMgrExportSched;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_assetMgrExportSched); _c_assetMgrExportSched=value; }}
        public virtual int c_assetMgrExportEvent {get {return _c_assetMgrExportEvent;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_assetMgrExportEvent); _c_assetMgrExportEvent=value; }}
        public virtual DateTime c_agentHandshakeInterval {get {return _c_agentHandshakeInterval;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentHandshakeInterval); _c_agentHandshakeInterval=value; }}
        public virtual int c_agentCurrentStatus {get {return _c_agentCurrentStatus;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentCurrentStatus); _c_agentCurrentStatus=value; }}
        public virtual DateTime c_agentLastMonitorTime {get {return _c_agentLastMonitorTime;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentLastMonitorTime); _c_agentLastMonitorTime=value; }}
        public virtual DateTime c_agentLastCommunicationTime {get {return _c_agentLastCommunicationTime;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentLastCommunicationTime); _c_agentLastCommunicationTime=value; }}
        public virtual int c_agentCommunicationFailureTimeout {get {return _c_agentCommunicationFailureTimeout;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentCommunicationFailureTimeout); _c_agentCommunicationFailureTimeout=value; }}
        public virtual Boolean c_agentEmailAlerts {get {return _c_agentEmailAlerts;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentEmailAlerts); _c_agentEmailAlerts=value; }}
        public virtual DateTime c_agentInstalledDate {get {return _c_agentInstalledDate;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentInstalledDate); _c_agentInstalledDate=value; }}
        public virtual string c_agentProductVersion {get {return _c_agentProductVersion;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentProductVersion); _c_agentProductVersion=value; }}
        public virtual string c_agentReportingServer {get {return _c_agentReportingServer;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentReportingServer); _c_agentReportingServer=value; }}
        public virtual Boolean c_agentReportingToThisServer {get {return _c_agentReportingToThisServer;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentReportingToThisServer); _c_agentReportingToThisServer=value; }}
        public virtual Boolean c_agentReportImmediate {get {return _c_agentReportImmediate;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentReportImmediate); _c_agentReportImmediate=value; }}
        public virtual int c_agentReportingTimeHour {get {return _c_agentReportingTimeHour;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentReportingTimeHour); _c_agentReportingTimeHour=value; }}
        public virtual int c_agentReportingTimeInterval {get {return _c_agentReportingTimeInterval;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentReportingTimeInterval); _c_agentReportingTimeInterval=value; }}
        public virtual Boolean c_agentSSLEnabled {get {return _c_agentSSLEnabled;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentSSLEnabled); _c_agentSSLEnabled=value; }}
        public virtual DateTime c_agentScheduledRemovalDate {get {return _c_agentScheduledRemovalDate;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentScheduledRemovalDate); _c_agentScheduledRemovalDate=value; }}
        public virtual int c_agentFailureRemovalTimeout {get {return _c_agentFailureRemovalTimeout;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentFailureRemovalTimeout); _c_agentFailureRemovalTimeout=value; }}
        public virtual Boolean c_agentAttribJobNameEnabled {get {return _c_agentAttribJobNameEnabled;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentAttribJobNameEnabled); _c_agentAttribJobNameEnabled=value; }}
        public virtual Boolean c_agentAttribUserNameEnabled {get {return _c_agentAttribUserNameEnabled;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentAttribUserNameEnabled); _c_agentAttribUserNameEnabled=value; }}
        public virtual Boolean c_agentAttribClientMachineNameEnabled {get {return _c_agentAttribClientMachineNameEnabled;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentAttribClientMachineNameEnabled); _c_agentAttribClientMachineNameEnabled=value; }}
        public virtual Boolean c_agentAttribPrintServerNameEnabled {get {return _c_agentAttribPrintServerNameEnabled;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentAttribPrintServerNameEnabled); _c_agentAttribPrintServerNameEnabled=value; }}
        public virtual Boolean c_agentPropertiesModified {get {return _c_agentPropertiesModified;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_agentPropertiesModified); _c_agentPropertiesModified=value; }}
        public virtual Boolean c_computerNameUnknown {get {return _c_computerNameUnknown;} set{ _Changed = _Changed ? _Changed : !value.Equals(_c_computerNameUnknown); _c_computerNameUnknown=value; }}
        public virtual Boolean c_XrxPCMInstalled { get { return _c_XrxPCMInstalled; } set { _Changed = _Changed ? _Changed : !value.Equals(_c_XrxPCMInstalled); _c_XrxPCMInstalled = value; } }
        public virtual string c_XrxPCMVersion { get { return _c_XrxPCMVersion; } set { _Changed = _Changed ? _Changed : !value.Equals(_c_XrxPCMVersion); _c_XrxPCMVersion = value; } }
        public virtual string c_IpSort { get { return _c_IpSort; } set { _Changed = _Changed ? _Changed : !value.Equals(_c_IpSort); _c_IpSort = value; } }
        #endregion Properties



        #region Core Methods
        /// <summary>
        /// Skips the round trip entirely when no setter has seen a differing value. An object built
        /// and only loaded is never written back.
        /// </summary>
        public virtual void Save()
        {
			if( _Changed == true ) //Only save if something has changed
			{
	            SaveToDB();
			}
         }

        #endregion Core Methods
        
        #region DB Methods

        /// <summary>
        /// Reads at most one row. A NULL column keeps the field's current value instead of
        /// overwriting it. The direct casts require the column types to match the field types
        /// exactly (int, bit, tinyint, datetime); a differing column type throws
        /// InvalidCastException.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            // The connection is in its own using block, so it is disposed even if loading throws.
            // It is also closed explicitly after the reader is done.
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            using (SqlCommand cmd = new SqlCommand("select * from Computers where c_ComputersID = @c_ComputersID",
            conn))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@c_ComputersID", SqlDbType.Int).Value = _c_ComputersID;
                cmd.Connection.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // No matching row leaves every field untouched.
                    if (reader.Read())
                    {
                        if (reader["c_ComputersID"] != DBNull.Value) _c_ComputersID = (int)reader["c_ComputersID"];
                        if (reader["c_DomainsID"] != DBNull.Value) _c_DomainsID = (int)reader["c_DomainsID"];
                        if (reader["c_Managed"] != DBNull.Value) _c_Managed = (Boolean)reader["c_Managed"];
                        if (reader["c_DomainImportAdded"] != DBNull.Value) _c_DomainImportAdded = (Boolean)reader["c_DomainImportAdded"];
                        if (reader["c_ADQueueEnumAdded"] != DBNull.Value) _c_ADQueueEnumAdded = (Boolean)reader["c_ADQueueEnumAdded"];
                        if (reader["c_CompUID"] != DBNull.Value) _c_CompUID = reader["c_CompUID"].ToString();
                        if (reader["c_Name"] != DBNull.Value) _c_Name = reader["c_Name"].ToString();
                        if (reader["c_DNSName"] != DBNull.Value) _c_DNSName = reader["c_DNSName"].ToString();
                        if (reader["c_ADName"] != DBNull.Value) _c_ADName = reader["c_ADName"].ToString();
                        if (reader["c_DomainNamePrevious"] != DBNull.Value) _c_DomainNamePrevious = reader["c_DomainNamePrevious"].ToString();
                        if (reader["c_IPAddress"] != DBNull.Value) _c_IPAddress = reader["c_IPAddress"].ToString();
                        if (reader["c_MACAddress"] != DBNull.Value) _c_MACAddress = reader["c_MACAddress"].ToString();
                        if (reader["c_OSType"] != DBNull.Value) _c_OSType = (int)reader["c_OSType"];
                        if (reader["c_OSTypeStringID"] != DBNull.Value) _c_OSTypeStringID = (int)reader["c_OSTypeStringID"];
                        if (reader["c_OSTypeEX"] != DBNull.Value) _c_OSTypeEX = (int)reader["c_OSTypeEX"];
                        if (reader["c_OSTypeEXStringID"] != DBNull.Value) _c_OSTypeEXStringID = (int)reader["c_OSTypeEXStringID"];
                        if (reader["c_OSVersion"] != DBNull.Value) _c_OSVersion = reader["c_OSVersion"].ToString();
                        if (reader["c_OSBuildNumber"] != DBNull.Value) _c_OSBuildNumber = reader["c_OSBuildNumber"].ToString();
                        if (reader["c_OSComment"] != DBNull.Value) _c_OSComment = reader["c_OSComment"].ToString();
                        if (reader["c_OSManufacturer"] != DBNull.Value) _c_OSManufacturer = reader["c_OSManufacturer"].ToString();
                        if (reader["c_OSSerialNumber"] != DBNull.Value) _c_OSSerialNumber = reader["c_OSSerialNumber"].ToString();
                        if (reader["c_OSServicePackLevel"] != DBNull.Value) _c_OSServicePackLevel = reader["c_OSServicePackLevel"].ToString();
                        if (reader["c_OSOwnerName"] != DBNull.Value) _c_OSOwnerName = reader["c_OSOwnerName"].ToString();
                        if (reader["c_OSTimeZone"] != DBNull.Value) _c_OSTimeZone = reader["c_OSTimeZone"].ToString();
                        if (reader["c_CPUProcessors"] != DBNull.Value) _c_CPUProcessors = (int)reader["c_CPUProcessors"];
                        if (reader["c_CPUType"] != DBNull.Value) _c_CPUType = reader["c_CPUType"].ToString();
                        if (reader["c_CPUSpeedMHz"] != DBNull.Value) _c_CPUSpeedMHz = (int)reader["c_CPUSpeedMHz"];
                        if (reader["c_CPULoadPercent"] != DBNull.Value) _c_CPULoadPercent = (int)reader["c_CPULoadPercent"];
                        if (reader["c_DevType"] != DBNull.Value) _c_DevType = (int)reader["c_DevType"];
                        if (reader["c_DevSerialNumber"] != DBNull.Value) _c_DevSerialNumber = reader["c_DevSerialNumber"].ToString();
                        if (reader["c_DevManufacturer"] != DBNull.Value) _c_DevManufacturer = reader["c_DevManufacturer"].ToString();
                        if (reader["c_DevModel"] != DBNull.Value) _c_DevModel = reader["c_DevModel"].ToString();
                        if (reader["c_DevChassisType"] != DBNull.Value) _c_DevChassisType = (int)reader["c_DevChassisType"];
                        if (reader["c_DevBIOSVersion"] != DBNull.Value) _c_DevBIOSVersion = reader["c_DevBIOSVersion"].ToString();
                        if (reader["c_PhysMemTotalMB"] != DBNull.Value) _c_PhysMemTotalMB = (int)reader["c_PhysMemTotalMB"];
                        if (reader["c_PhysMemFreeMB"] != DBNull.Value) _c_PhysMemFreeMB = (int)reader["c_PhysMemFreeMB"];
                        if (reader["c_HDiskTotalMB"] != DBNull.Value) _c_HDiskTotalMB = (int)reader["c_HDiskTotalMB"];
                        if (reader["c_HDiskFreeMB"] != DBNull.Value) _c_HDiskFreeMB = (int)reader["c_HDiskFreeMB"];
                        if (reader["c_HDiskSpoolerFreeMB"] != DBNull.Value) _c_HDiskSpoolerFreeMB = (int)reader["c_HDiskSpoolerFreeMB"];
                        if (reader["c_XrxAcctAgent"] != DBNull.Value) _c_XrxAcctAgent = (byte)reader["c_XrxAcctAgent"];
                        if (reader["c_DiscoveryDate"] != DBNull.Value) _c_DiscoveryDate = (DateTime)reader["c_DiscoveryDate"];
                        if (reader["c_HowFirstDiscovered"] != DBNull.Value) _c_HowFirstDiscovered = (int)reader["c_HowFirstDiscovered"];
                        if (reader["c_BasicStatusCode"] != DBNull.Value) _c_BasicStatusCode = (int)reader["c_BasicStatusCode"];
                        if (reader["c_BasicFetchDate"] != DBNull.Value) _c_BasicFetchDate = (DateTime)reader["c_BasicFetchDate"];
                        if (reader["c_BasicAttemptDate"] != DBNull.Value) _c_BasicAttemptDate = (DateTime)reader["c_BasicAttemptDate"];
                        if (reader["c_DetailedStatusCode"] != DBNull.Value) _c_DetailedStatusCode = (int)reader["c_DetailedStatusCode"];
                        if (reader["c_DetailedFetchDate"] != DBNull.Value) _c_DetailedFetchDate = (DateTime)reader["c_DetailedFetchDate"];
                        if (reader["c_DetailedAttemptDate"] != DBNull.Value) _c_DetailedAttemptDate = (DateTime)reader["c_DetailedAttemptDate"];
                        if (reader["c_CombinedStatusCode"] != DBNull.Value) _c_CombinedStatusCode = (int)reader["c_CombinedStatusCode"];
                        if (reader["c_CombinedStatusCodeStringID"] != DBNull.Value) _c_CombinedStatusCodeStringID = (int)reader["c_CombinedStatusCodeStringID"];
                        if (reader["c_Icon"] != DBNull.Value) _c_Icon = reader["c_Icon"].ToString();
                        if (reader["c_PollingSelection"] != DBNull.Value) _c_PollingSelection = (int)reader["c_PollingSelection"];
                        if (reader["c_PollingSettings"] != DBNull.Value) _c_PollingSettings = (int)reader["c_PollingSettings"];
                        if (reader["c_HistorySelection"] != DBNull.Value) _c_HistorySelection = (int)reader["c_HistorySelection"];
                        if (reader["c_HistorySettings"] != DBNull.Value) _c_HistorySettings = (int)reader["c_HistorySettings"];
                        if (reader["c_OwnerName"] != DBNull.Value) _c_OwnerName = reader["c_OwnerName"].ToString();
                        if (reader["c_OwnerEmail"] != DBNull.Value) _c_OwnerEmail = reader["c_OwnerEmail"].ToString();
                        if (reader["c_OwnerLocation"] != DBNull.Value) _c_OwnerLocation = reader["c_OwnerLocation"].ToString();
                        if (reader["c_OwnerPhone"] != DBNull.Value) _c_OwnerPhone = reader["c_OwnerPhone"].ToString();
                        if (reader["c_OwnerComment"] != DBNull.Value) _c_OwnerComment = reader["c_OwnerComment"].ToString();
                        if (reader["c_OwnerURL"] != DBNull.Value) _c_OwnerURL = reader["c_OwnerURL"].ToString();
                        if (reader["c_assetMgrExportSched"] != DBNull.Value) _c_assetMgrExportSched = (int)reader["c_assetMgrExportSched"];
                        if (reader["c_assetMgrExportEvent"] != DBNull.Value) _c_assetMgrExportEvent = (int)reader["c_assetMgrExportEvent"];
                        if (reader["c_agentHandshakeInterval"] != DBNull.Value) _c_agentHandshakeInterval = (DateTime)reader["c_agentHandshakeInterval"];
                        if (reader["c_agentCurrentStatus"] != DBNull.Value) _c_agentCurrentStatus = (int)reader["c_agentCurrentStatus"];
                        if (reader["c_agentLastMonitorTime"] != DBNull.Value) _c_agentLastMonitorTime = (DateTime)reader["c_agentLastMonitorTime"];
                        if (reader["c_agentLastCommunicationTime"] != DBNull.Value) _c_agentLastCommunicationTime = (DateTime)reader["c_agentLastCommunicationTime"];
                        if (reader["c_agentCommunicationFailureTimeout"] != DBNull.Value) _c_agentCommunicationFailureTimeout = (int)reader["c_agentCommunicationFailureTimeout"];
                        if (reader["c_agentEmailAlerts"] != DBNull.Value) _c_agentEmailAlerts = (Boolean)reader["c_agentEmailAlerts"];
                        if (reader["c_agentInstalledDate"] != DBNull.Value) _c_agentInstalledDate = (DateTime)reader["c_agentInstalledDate"];
                        if (reader["c_agentProductVersion"] != DBNull.Value) _c_agentProductVersion = reader["c_agentProductVersion"].ToString();
                        if (reader["c_agentReportingServer"] != DBNull.Value) _c_agentReportingServer = reader["c_agentReportingServer"].ToString();
                        if (reader["c_agentReportingToThisServer"] != DBNull.Value) _c_agentReportingToThisServer = (Boolean)reader["c_agentReportingToThisServer"];
                        if (reader["c_agentReportImmediate"] != DBNull.Value) _c_agentReportImmediate = (Boolean)reader["c_agentReportImmediate"];
                        if (reader["c_agentReportingTimeHour"] != DBNull.Value) _c_agentReportingTimeHour = (int)reader["c_agentReportingTimeHour"];
                        if (reader["c_agentReportingTimeInterval"] != DBNull.Value) _c_agentReportingTimeInterval = (int)reader["c_agentReportingTimeInterval"];
                        if (reader["c_agentSSLEnabled"] != DBNull.Value) _c_agentSSLEnabled = (Boolean)reader["c_agentSSLEnabled"];
                        if (reader["c_agentScheduledRemovalDate"] != DBNull.Value) _c_agentScheduledRemovalDate = (DateTime)reader["c_agentScheduledRemovalDate"];
                        if (reader["c_agentFailureRemovalTimeout"] != DBNull.Value) _c_agentFailureRemovalTimeout = (int)reader["c_agentFailureRemovalTimeout"];
                        if (reader["c_agentAttribJobNameEnabled"] != DBNull.Value) _c_agentAttribJobNameEnabled = (Boolean)reader["c_agentAttribJobNameEnabled"];
                        if (reader["c_agentAttribUserNameEnabled"] != DBNull.Value) _c_agentAttribUserNameEnabled = (Boolean)reader["c_agentAttribUserNameEnabled"];
                        if (reader["c_agentAttribClientMachineNameEnabled"] != DBNull.Value) _c_agentAttribClientMachineNameEnabled = (Boolean)reader["c_agentAttribClientMachineNameEnabled"];
                        if (reader["c_agentAttribPrintServerNameEnabled"] != DBNull.Value) _c_agentAttribPrintServerNameEnabled = (Boolean)reader["c_agentAttribPrintServerNameEnabled"];
                        if (reader["c_agentPropertiesModified"] != DBNull.Value) _c_agentPropertiesModified = (Boolean)reader["c_agentPropertiesModified"];
                        if (reader["c_computerNameUnknown"] != DBNull.Value) _c_computerNameUnknown = (Boolean)reader["c_computerNameUnknown"];
                        if (reader["c_XrxPCMInstalled"] != DBNull.Value) _c_XrxPCMInstalled = (Boolean)reader["c_XrxPCMInstalled"];
                        if (reader["c_XrxPCMVersion"] != DBNull.Value) _c_XrxPCMVersion = reader["c_XrxPCMVersion"].ToString();
                        if (reader["c_IpSort"] != DBNull.Value) _c_IpSort = reader["c_IpSort"].ToString();
                    }
                }
                cmd.Connection.Close();
            }
        }

        protected virtual void SaveToDB()
        {
			
			string SQL = @"IF NOT EXISTS(SELECT c_ComputersID FROM dbo.Computers WHERE c_ComputersID = @c_ComputersID)
 BEGIN 
   INSERT INTO dbo.Computers (c_DomainsID, c_Managed, c_DomainImportAdded, c_ADQueueEnumAdded, c_CompUID, c_Name, c_DNSName,c_ADName, c_DomainNamePrevious, c_IPAddress, c_MACAddress, c_OSType, c_OSTypeStringID, c_OSTypeEX, c_OSTypeEXStringID, c_OSVersion,c_OSBuildNumber, c_OSComment, c_OSManufacturer, c_OSSerialNumber, c_OSServicePackLevel, c_OSOwnerName, c_OSTimeZone, c_CPUProcessors,c_CPUType, c_CPUSpeedMHz, c_CPULoadPercent, c_DevType, c_DevSerialNumber, c_DevManufacturer, c_DevModel, c_DevChassisType,c_DevBIOSVersion, c_PhysMemTotalMB, c_PhysMemFreeMB, c_HDiskTotalMB, c_HDiskFreeMB, c_HDiskSpoolerFreeMB, c_XrxAcctAgent,c_DiscoveryDate, c_HowFirstDiscovered, c_BasicStatusCode, c_BasicFetchDate, c_BasicAttemptDate, c_DetailedStatusCode, c_DetailedFetchDate,c_DetailedAttemptDate, c_CombinedStatusCode, c_CombinedStatusCodeStringID, c_Icon, c_PollingSelection, c_PollingSettings, c_HistorySelection,c_HistorySettings, c_OwnerName, c_OwnerEmail, c_OwnerLocation, c_OwnerPhone, c_OwnerComment, c_OwnerURL, c_assetMgrExportSched,c_assetMgrExportEvent, c_agentHandshakeInterval, c_agentCurrentStatus, c_agentLastMonitorTime, c_agentLastCommunicationTime,c_agentCommunicationFailureTimeout, c_agentEmailAlerts, c_agentInstalledDate, c_agentProductVersion, c_agentReportingServer,c_agentReportingToThisServer, c_agentReportImmediate, c_agentReportingTimeHour, c_agentReportingTimeInterval, c_agentSSLEnabled,c_agentScheduledRemovalDate, c_agentFailureRemovalTimeout, c_agentAttribJobNameEnabled, c_agentAttribUserNameEnabled,c_agentAttribClientMachineNameEnabled, c_agentAttribPrintServerNameEnabled, c_agentPropertiesModified, c_computerNameUnknown,c_XrxPCMInstalled, c_XrxPCMVersion, c_IpSort) VALUES (@c_DomainsID, @c_Managed, @c_DomainImportAdded, @c_ADQueueEnumAdded, @c_CompUID, @c_Name, @c_DNSName, @c_ADName,@c_DomainNamePrevious, @c_IPAddress, @c_MACAddress, @c_OSType, @c_OSTypeStringID, @c_OSTypeEX, @c_OSTypeEXStringID,@c_OSVersion, @c_OSBuildNumber, @c_OSComment, @c_OSManufacturer, @c_OSSerialNumber, @c_OSServicePackLevel, @c_OSOwnerName,@c_OSTimeZone, @c_CPUProcessors, @c_CPUType, @c_CPUSpeedMHz, @c_CPULoadPercent, @c_DevType, @c_DevSerialNumber, @c_DevManufacturer,@c_DevModel, @c_DevChassisType, @c_DevBIOSVersion, @c_PhysMemTotalMB, @c_PhysMemFreeMB, @c_HDiskTotalMB, @c_HDiskFreeMB,@c_HDiskSpoolerFreeMB, @c_XrxAcctAgent, @c_DiscoveryDate, @c_HowFirstDiscovered, @c_BasicStatusCode, @c_BasicFetchDate,@c_BasicAttemptDate, @c_DetailedStatusCode, @c_DetailedFetchDate, @c_DetailedAttemptDate, @c_CombinedStatusCode,@c_CombinedStatusCodeStringID, @c_Icon, @c_PollingSelection, @c_PollingSettings, @c_HistorySelection, @c_HistorySettings,@c_OwnerName, @c_OwnerEmail, @c_OwnerLocation, @c_OwnerPhone, @c_OwnerComment, @c_OwnerURL, @c_assetMgrExportSched,@c_assetMgrExportEvent, @c_agentHandshakeInterval, @c_agentCurrentStatus, @c_agentLastMonitorTime, @c_agentLastCommunicationTime,@c_agentCommunicationFailureTimeout, @c_agentEmailAlerts, @c_agentInstalledDate, @c_agentProductVersion, @c_agentReportingServer,@c_agentReportingToThisServer, @c_agentReportImmediate, @c_agentReportingTimeHour, @c_agentReportingTimeInterval, @c_agentSSLEnabled,@c_agentScheduledRemovalDate, @c_agentFailureRemovalTimeout, @c_agentAttribJobNameEnabled, @c_agentAttribUserNameEnabled,@c_agentAttribClientMachineNameEnabled, @c_agentAttribPrintServerNameEnabled, @c_agentPropertiesModified, @c_computerNameUnknown,@c_XrxPCMInstalled, @c_XrxPCMVersion, @c_IpSort)
 END 
 ELSE 
 BEGIN 
   UPDATE dbo.Computers SET c_DomainsID = @c_DomainsID, c_Managed = @c_Managed, c_DomainImportAdded = @c_DomainImportAdded,c_ADQueueEnumAdded = @c_ADQueueEnumAdded, c_CompUID = @c_CompUID, c_Name = @c_Name, c_DNSName = @c_DNSName, c_ADName = @c_ADName,c_DomainNamePrevious = @c_DomainNamePrevious, c_IPAddress = @c_IPAddress, c_MACAddress = @c_MACAddress, c_OSType = @c_OSType,c_OSTypeStringID = @c_OSTypeStringID, c_OSTypeEX = @c_OSTypeEX, c_OSTypeEXStringID = @c_OSTypeEXStringID, c_OSVersion = @c_OSVersion,c_OSBuildNumber = @c_OSBuildNumber, c_OSComment = @c_OSComment, c_OSManufacturer = @c_OSManufacturer, c_OSSerialNumber = @c_OSSerialNumber,c_OSServicePackLevel = @c_OSServicePackLevel, c_OSOwnerName = @c_OSOwnerName, c_OSTimeZone = @c_OSTimeZone, c_CPUProcessors = @c_CPUProcessors,c_CPUType = @c_CPUType, c_CPUSpeedMHz = @c_CPUSpeedMHz, c_CPULoadPercent = @c_CPULoadPercent, c_DevType = @c_DevType,c_DevSerialNumber = @c_DevSerialNumber, c_DevManufacturer = @c_DevManufacturer, c_DevModel = @c_DevModel, c_DevChassisType = @c_DevChassisType,c_DevBIOSVersion = @c_DevBIOSVersion, c_PhysMemTotalMB = @c_PhysMemTotalMB, c_PhysMemFreeMB = @c_PhysMemFreeMB, c_HDiskTotalMB = @c_HDiskTotalMB,c_HDiskFreeMB = @c_HDiskFreeMB, c_HDiskSpoolerFreeMB = @c_HDiskSpoolerFreeMB, c_XrxAcctAgent = @c_XrxAcctAgent, c_DiscoveryDate = @c_DiscoveryDate,c_HowFirstDiscovered = @c_HowFirstDiscovered, c_BasicStatusCode = @c_BasicStatusCode, c_BasicFetchDate = @c_BasicFetchDate,c_BasicAttemptDate = @c_BasicAttemptDate, c_DetailedStatusCode = @c_DetailedStatusCode, c_DetailedFetchDate = @c_DetailedFetchDate,c_DetailedAttemptDate = @c_DetailedAttemptDate, c_CombinedStatusCode = @c_CombinedStatusCode, c_CombinedStatusCodeStringID = @c_CombinedStatusCodeStringID,c_Icon = @c_Icon, c_PollingSelection = @c_PollingSelection, c_PollingSettings = @c_PollingSettings, c_HistorySelection = @c_HistorySelection,c_HistorySettings = @c_HistorySettings, c_OwnerName = @c_OwnerName, c_OwnerEmail = @c_OwnerEmail, c_OwnerLocation = @c_OwnerLocation,c_OwnerPhone = @c_OwnerPhone, c_OwnerComment = @c_OwnerComment, c_OwnerURL = @c_OwnerURL, c_assetMgrExportSched = @c_assetMgrExportSched,c_assetMgrExportEvent = @c_assetMgrExportEvent, c_agentHandshakeInterval = @c_agentHandshakeInterval, c_agentCurrentStatus = @c_agentCurrentStatus,c_agentLastMonitorTime = @c_agentLastMonitorTime, c_agentLastCommunicationTime = @c_agentLastCommunicationTime,c_agentCommunicationFailureTimeout = @c_agentCommunicationFailureTimeout, c_agentEmailAlerts = @c_agentEmailAlerts,c_agentInstalledDate = @c_agentInstalledDate, c_agentProductVersion = @c_agentProductVersion, c_agentReportingServer = @c_agentReportingServer,c_agentReportingToThisServer = @c_agentReportingToThisServer, c_agentReportImmediate = @c_agentReportImmediate,c_agentReportingTimeHour = @c_agentReportingTimeHour, c_agentReportingTimeInterval = @c_agentReportingTimeInterval,c_agentSSLEnabled = @c_agentSSLEnabled, c_agentScheduledRemovalDate = @c_agentScheduledRemovalDate,c_agentFailureRemovalTimeout = @c_agentFailureRemovalTimeout, c_agentAttribJobNameEnabled = @c_agentAttribJobNameEnabled,c_agentAttribUserNameEnabled = @c_agentAttribUserNameEnabled, c_agentAttribClientMachineNameEnabled = @c_agentAttribClientMachineNameEnabled,c_agentAttribPrintServerNameEnabled = @c_agentAttribPrintServerNameEnabled, c_agentPropertiesModified = @c_agentPropertiesModified,c_computerNameUnknown = @c_computerNameUnknown, c_XrxPCMInstalled = @c_XrxPCMInstalled, c_XrxPCMVersion = @c_XrxPCMVersion, c_IpSort = @c_IpSort WHERE c_ComputersID = @c_ComputersID
 END 
SELECT @@Identity";


            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            using (SqlCommand cmd = new SqlCommand(SQL, conn))
            {

                cmd.CommandType = CommandType.Text;

                // Used by the existence check and by the WHERE of the UPDATE. It is never used as
                // an inserted value.
                cmd.Parameters.Add("@c_ComputersID", SqlDbType.Int).Value = _c_ComputersID;
                cmd.Parameters.Add("@c_DomainsID", SqlDbType.Int).Value = _c_DomainsID;
                cmd.Parameters.Add("@c_Managed", SqlDbType.Bit).Value = _c_Managed;
                cmd.Parameters.Add("@c_DomainImportAdded", SqlDbType.Bit).Value = _c_DomainImportAdded;
                cmd.Parameters.Add("@c_ADQueueEnumAdded", SqlDbType.Bit).Value = _c_ADQueueEnumAdded;
                cmd.Parameters.Add("@c_CompUID", SqlDbType.NVarChar).Value = _c_CompUID;
                cmd.Parameters.Add("@c_Name", SqlDbType.NVarChar).Value = _c_Name;
                cmd.Parameters.Add("@c_DNSName", SqlDbType.NVarChar).Value = _c_DNSName; 
                cmd.Parameters.Add("@c_ADName", SqlDbType.NVarChar).Value = _c_ADName;
                cmd.Parameters.Add("@c_DomainNamePrevious", SqlDbType.NVarChar).Value = _c_DomainNamePrevious;
                cmd.Parameters.Add("@c_IPAddress", SqlDbType.NVarChar).Value = _c_IPAddress;
                cmd.Parameters.Add("@c_MACAddress", SqlDbType.NVarChar).Value = _c_MACAddress;
                cmd.Parameters.Add("@c_OSType", SqlDbType.Int).Value = _c_OSType;
                cmd.Parameters.Add("@c_OSTypeStringID", SqlDbType.Int).Value = _c_OSTypeStringID;
                cmd.Parameters.Add("@c_OSTypeEX", SqlDbType.Int).Value = _c_OSTypeEX;
                cmd.Parameters.Add("@c_OSTypeEXStringID", SqlDbType.Int).Value = _c_OSTypeEXStringID;
                cmd.Parameters.Add("@c_OSVersion", SqlDbType.NVarChar).Value = _c_OSVersion;
                cmd.Parameters.Add("@c_OSBuildNumber", SqlDbType.NVarChar).Value = _c_OSBuildNumber;
                cmd.Parameters.Add("@c_OSComment", SqlDbType.NVarChar).Value = _c_OSComment;
                cmd.Parameters.Add("@c_OSManufacturer", SqlDbType.NVarChar).Value = _c_OSManufacturer;
                cmd.Parameters.Add("@c_OSSerialNumber", SqlDbType.NVarChar).Value = _c_OSSerialNumber;
                cmd.Parameters.Add("@c_OSServicePackLevel", SqlDbType.NVarChar).Value = _c_OSServicePackLevel;
                cmd.Parameters.Add("@c_OSOwnerName", SqlDbType.NVarChar).Value = _c_OSOwnerName;
                cmd.Parameters.Add("@c_OSTimeZone", SqlDbType.NVarChar).Value = _c_OSTimeZone;
                cmd.Parameters.Add("@c_CPUProcessors", SqlDbType.Int).Value = _c_CPUProcessors;
                cmd.Parameters.Add("@c_CPUType", SqlDbType.NVarChar).Value = _c_CPUType;
                cmd.Parameters.Add("@c_CPUSpeedMHz", SqlDbType.Int).Value = _c_CPUSpeedMHz;
                cmd.Parameters.Add("@c_CPULoadPercent", SqlDbType.Int).Value = _c_CPULoadPercent;
                cmd.Parameters.Add("@c_DevType", SqlDbType.Int).Value = _c_DevType;
                cmd.Parameters.Add("@c_DevSerialNumber", SqlDbType.NVarChar).Value = _c_DevSerialNumber;
                cmd.Parameters.Add("@c_DevManufacturer", SqlDbType.NVarChar).Value = _c_DevManufacturer;
                cmd.Parameters.Add("@c_DevModel", SqlDbType.NVarChar).Value = _c_DevModel; 
                cmd.Parameters.Add("@c_DevChassisType", SqlDbType.Int).Value = _c_DevChassisType;
                cmd.Parameters.Add("@c_DevBIOSVersion", SqlDbType.NVarChar).Value = _c_DevBIOSVersion;
                cmd.Parameters.Add("@c_PhysMemTotalMB", SqlDbType.Int).Value = _c_PhysMemTotalMB;
                cmd.Parameters.Add("@c_PhysMemFreeMB", SqlDbType.Int).Value = _c_PhysMemFreeMB;
                cmd.Parameters.Add("@c_HDiskTotalMB", SqlDbType.Int).Value = _c_HDiskTotalMB;
                cmd.Parameters.Add("@c_HDiskFreeMB", SqlDbType.Int).Value = _c_HDiskFreeMB;
                cmd.Parameters.Add("@c_HDiskSpoolerFreeMB", SqlDbType.Int).Value = _c_HDiskSpoolerFreeMB; 
                // A byte field maps to SQL tinyint, range 0 to 255.
                cmd.Parameters.Add("@c_XrxAcctAgent", SqlDbType.TinyInt).Value = _c_XrxAcctAgent;
                // SQL Server datetime cannot hold dates before 1753-01-01. A default DateTime
                // (0001-01-01) would be rejected, so anything at or below that minimum is sent as
                // 1753-01-01. Reading the row back therefore yields 1753-01-01, not the original
                // 0001-01-01. The same clamping is applied to every DateTime parameter below.
                cmd.Parameters.Add("@c_DiscoveryDate", SqlDbType.DateTime).Value = (_c_DiscoveryDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _c_DiscoveryDate;
                cmd.Parameters.Add("@c_HowFirstDiscovered", SqlDbType.Int).Value = _c_HowFirstDiscovered;
                cmd.Parameters.Add("@c_BasicStatusCode", SqlDbType.Int).Value = _c_BasicStatusCode;
                cmd.Parameters.Add("@c_BasicFetchDate", SqlDbType.DateTime).Value = (_c_BasicFetchDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _c_BasicFetchDate;
                cmd.Parameters.Add("@c_BasicAttemptDate", SqlDbType.DateTime).Value = (_c_BasicAttemptDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _c_BasicAttemptDate;
                cmd.Parameters.Add("@c_DetailedStatusCode", SqlDbType.Int).Value = _c_DetailedStatusCode;
                cmd.Parameters.Add("@c_DetailedFetchDate", SqlDbType.DateTime).Value = (_c_DetailedFetchDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _c_DetailedFetchDate;
                cmd.Parameters.Add("@c_DetailedAttemptDate", SqlDbType.DateTime).Value = (_c_DetailedAttemptDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _c_DetailedAttemptDate;
                cmd.Parameters.Add("@c_CombinedStatusCode", SqlDbType.Int).Value = _c_CombinedStatusCode;
                cmd.Parameters.Add("@c_CombinedStatusCodeStringID", SqlDbType.Int).Value = _c_CombinedStatusCodeStringID;
                cmd.Parameters.Add("@c_Icon", SqlDbType.NVarChar).Value = _c_Icon;
                cmd.Parameters.Add("@c_PollingSelection", SqlDbType.Int).Value = _c_PollingSelection;
                cmd.Parameters.Add("@c_PollingSettings", SqlDbType.Int).Value = _c_PollingSettings;
                cmd.Parameters.Add("@c_HistorySelection", SqlDbType.Int).Value = _c_HistorySelection;
                cmd.Parameters.Add("@c_HistorySettings", SqlDbType.Int).Value = _c_HistorySettings;
                cmd.Parameters.Add("@c_OwnerName", SqlDbType.NVarChar).Value = _c_OwnerName; 
                cmd.Parameters.Add("@c_OwnerEmail", SqlDbType.NVarChar).Value = _c_OwnerEmail;
                cmd.Parameters.Add("@c_OwnerLocation", SqlDbType.NVarChar).Value = _c_OwnerLocation;
                cmd.Parameters.Add("@c_OwnerPhone", SqlDbType.NVarChar).Value = _c_OwnerPhone;
                cmd.Parameters.Add("@c_OwnerComment", SqlDbType.NVarChar).Value = _c_OwnerComment;
                cmd.Parameters.Add("@c_OwnerURL", SqlDbType.NVarChar).Value = _c_OwnerURL;
                cmd.Parameters.Add("@c_assetMgrExportSched", SqlDbType.Int).Value = _c_assetMgrExportSched;
                cmd.Parameters.Add("@c_assetMgrExportEvent", SqlDbType.Int).Value = _c_assetMgrExportEvent;
                // The handshake interval is stored as a DateTime and is clamped like the other
                // dates.
                cmd.Parameters.Add("@c_agentHandshakeInterval", SqlDbType.DateTime).Value = (_c_agentHandshakeInterval <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _c_agentHandshakeInterval;
                cmd.Parameters.Add("@c_agentCurrentStatus", SqlDbType.Int).Value = _c_agentCurrentStatus;
                cmd.Parameters.Add("@c_agentLastMonitorTime", SqlDbType.DateTime).Value = (_c_agentLastMonitorTime <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _c_agentLastMonitorTime;
                cmd.Parameters.Add("@c_agentLastCommunicationTime", SqlDbType.DateTime).Value = (_c_agentLastCommunicationTime <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _c_agentLastCommunicationTime;
                cmd.Parameters.Add("@c_agentCommunicationFailureTimeout", SqlDbType.Int).Value = _c_agentCommunicationFailureTimeout;
                cmd.Parameters.Add("@c_agentEmailAlerts", SqlDbType.Bit).Value = _c_agentEmailAlerts;
                cmd.Parameters.Add("@c_agentInstalledDate", SqlDbType.DateTime).Value = (_c_agentInstalledDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _c_agentInstalledDate;
                cmd.Parameters.Add("@c_agentProductVersion", SqlDbType.NVarChar).Value = _c_agentProductVersion;
                cmd.Parameters.Add("@c_agentReportingServer", SqlDbType.NVarChar).Value = _c_agentReportingServer;
                cmd.Parameters.Add("@c_agentReportingToThisServer", SqlDbType.Bit).Value = _c_agentReportingToThisServer;
                cmd.Parameters.Add("@c_agentReportImmediate", SqlDbType.Bit).Value = _c_agentReportImmediate;
                cmd.Parameters.Add("@c_agentReportingTimeHour", SqlDbType.Int).Value = _c_agentReportingTimeHour;
                cmd.Parameters.Add("@c_agentReportingTimeInterval", SqlDbType.Int).Value = _c_agentReportingTimeInterval;
                cmd.Parameters.Add("@c_agentSSLEnabled", SqlDbType.Bit).Value = _c_agentSSLEnabled;
                cmd.Parameters.Add("@c_agentScheduledRemovalDate", SqlDbType.DateTime).Value = (_c_agentScheduledRemovalDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _c_agentScheduledRemovalDate;
                cmd.Parameters.Add("@c_agentFailureRemovalTimeout", SqlDbType.Int).Value = _c_agentFailureRemovalTimeout;
                cmd.Parameters.Add("@c_agentAttribJobNameEnabled", SqlDbType.Bit).Value = _c_agentAttribJobNameEnabled;
                cmd.Parameters.Add("@c_agentAttribUserNameEnabled", SqlDbType.Bit).Value = _c_agentAttribUserNameEnabled;
                cmd.Parameters.Add("@c_agentAttribClientMachineNameEnabled", SqlDbType.Bit).Value = _c_agentAttribClientMachineNameEnabled;
                cmd.Parameters.Add("@c_agentAttribPrintServerNameEnabled", SqlDbType.Bit).Value = _c_agentAttribPrintServerNameEnabled;
                cmd.Parameters.Add("@c_agentPropertiesModified", SqlDbType.Bit).Value = _c_agentPropertiesModified;
                cmd.Parameters.Add("@c_computerNameUnknown", SqlDbType.Bit).Value = _c_computerNameUnknown;
                cmd.Parameters.Add("@c_XrxPCMInstalled", SqlDbType.Bit).Value = _c_XrxPCMInstalled;
                cmd.Parameters.Add("@c_XrxPCMVersion", SqlDbType.NVarChar).Value = _c_XrxPCMVersion;
                cmd.Parameters.Add("@c_IpSort", SqlDbType.NVarChar).Value = _c_IpSort;
                cmd.Connection.Open();
                // The batch's last statement yields a single value from SELECT @@Identity.
                object res = cmd.ExecuteScalar();
                // After an INSERT this replaces -1 with the key the database generated. A NULL
                // result converts to an empty string, so the current id is kept. A non-numeric
                // result would make int.Parse throw.
                if (res.ToString().Length > 0) _c_ComputersID = int.Parse(res.ToString());
                cmd.Connection.Close();

            }
        }
        #endregion DB Methods

        /// <summary>
        /// Gets all computers and selects some critical data from the DB.
        /// </summary>
        /// <param name="computerAgentList"></param>
        public void GetAllComputersFromDB(out List<Computer> computerAgentList)
        {
            // The list is always created, even if the table is empty or the query fails later, so
            // the out parameter is assigned before any database work.
            computerAgentList = new List<Computer>();

            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            using (SqlCommand cmd = new SqlCommand("select * from Computers", conn))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Connection.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each entry fills only the eleven columns read below. All other fields
                        // stay at their defaults, including ComputersID at -1. Changing a property
                        // on one of these and calling Save would therefore insert a new row rather
                        // than update the original.
                        Computer computerAgent = new Computer();

                        // Fields are written directly, bypassing the setters, so these objects
                        // start with no pending change.
                        if (reader["c_Name"] != DBNull.Value) computerAgent._c_Name = reader["c_Name"].ToString();
                        if (reader["c_CombinedStatusCode"] != DBNull.Value) computerAgent._c_CombinedStatusCode = (int)reader["c_CombinedStatusCode"];
                        if (reader["c_OSType"] != DBNull.Value) computerAgent._c_OSType = (int)reader["c_OSType"];
                        if (reader["c_agentReportingToThisServer"] != DBNull.Value) computerAgent._c_agentReportingToThisServer = (Boolean)reader["c_agentReportingToThisServer"];
                        if (reader["c_agentReportingServer"] != DBNull.Value) computerAgent._c_agentReportingServer = reader["c_agentReportingServer"].ToString();
                        if (reader["c_XrxAcctAgent"] != DBNull.Value) computerAgent._c_XrxAcctAgent = (byte)reader["c_XrxAcctAgent"];
                        if (reader["c_agentInstalledDate"] != DBNull.Value) computerAgent._c_agentInstalledDate = (DateTime)reader["c_agentInstalledDate"];
                        if (reader["c_agentProductVersion"] != DBNull.Value) computerAgent._c_agentProductVersion = reader["c_agentProductVersion"].ToString();
                        if (reader["c_agentLastMonitorTime"] != DBNull.Value) computerAgent._c_agentLastMonitorTime = (DateTime)reader["c_agentLastMonitorTime"];
                        if (reader["c_agentCurrentStatus"] != DBNull.Value) computerAgent._c_agentCurrentStatus = (int)reader["c_agentCurrentStatus"];
                        if (reader["c_agentLastCommunicationTime"] != DBNull.Value) computerAgent._c_agentLastCommunicationTime = (DateTime)reader["c_agentLastCommunicationTime"];

                        // Add the retrieved computer node agent to the list
                        computerAgentList.Add(computerAgent);
                    }
                }
                cmd.Connection.Close();
            }
        }

		
        #region Device Methods

		/// <summary>
		/// Device methods are empty here; derived classes can override them.
		/// </summary>
		protected virtual void LoadFromDevice()
		{
		}
		protected virtual void SaveToDevice()
		{
		}
        #endregion Device Methods

	}
}
