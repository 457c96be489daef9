using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Computers table access for the compact database edition. Only some interface members run
    /// SQL; the rest throw a plain Exception on every call, so callers must not reach them here.
    /// </summary>
    class ComputersDB : BaseDB, IComputersDB
    {
        public ComputersDB(string Dsn) : base(Dsn)
        {
        }

        /// <summary>
        /// Adds a bare, unmanaged computer with no domain (domain ID 0) and returns the new record
        /// ID. Polling selection, icon and status columns get fixed starting values, and only the
        /// name and discovery method vary.
        /// </summary>
        public int addComputer(string strServerName, int discoveryMethod)
        {
            // The string ID 30838 goes with combined status code 1 here. addDomainImportComputer
            // pairs the same string ID with status 0, so the two inserts differ in that column.
            string sql = @"insert into Computers 
                (c_DomainsID,c_Managed,c_DomainImportAdded,c_ADQueueEnumAdded,c_Name,
                c_PollingSelection,c_Icon,c_CombinedStatusCode,c_CombinedStatusCodeStringID,c_HowFirstDiscovered)
                values
                (0,0,0,0, @computerName, 2, '0unknown', 1, 30838, @HowFirstDiscovered)";

            // The helper runs the insert and returns the identity of the new row, not a count of
            // affected rows.
            int newComputerID = XDADbHelper.ExecuteNonQueryReturnRecordID(this.Dsn, sql,
                new System.Collections.Generic.KeyValuePair<string, object>("@computerName", strServerName),
                new System.Collections.Generic.KeyValuePair<string, object>("@HowFirstDiscovered", discoveryMethod));
            return newComputerID;
        }

        /// <summary>
        /// Throws on every call in this edition.
        /// </summary>
        public int addComputerDiscoveredByAD(int iDomainID, string strServerName, string strDNSAddress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Adds a computer under the given domain with c_DomainImportAdded set to 1, so
        /// domain-import queries can tell it apart from computers added by addComputer. It also
        /// fills the OS type columns with 0 and string ID 30672.
        /// </summary>
        public int addDomainImportComputer(int iDomainID, string strComputerName, int howDiscovered)
        {
            string sql = @"insert into Computers 
                                (c_DomainsID, c_Managed, c_DomainImportAdded, c_ADQueueEnumAdded, c_Name, c_PollingSelection, c_Icon, c_CombinedStatusCode, c_CombinedStatusCodeStringID, c_OSType, c_OSTypeStringID, c_OSTypeEX, c_OSTypeEXStringID, c_HowFirstDiscovered) 
                                values (@iDomainID, 0, 1, 0, @strComputerName, 2, '0unknown', 0, 30838, 0, 30672, 0, 30672, @howDiscovered)";

            // Returns the identity of the inserted row.
            int newComputerID = XDADbHelper.ExecuteNonQueryReturnRecordID(this.Dsn, sql,
                new System.Collections.Generic.KeyValuePair<string, object>("@iDomainID", iDomainID),
                new System.Collections.Generic.KeyValuePair<string, object>("@strComputerName", strComputerName),
                 new System.Collections.Generic.KeyValuePair<string, object>("@howDiscovered", howDiscovered)); ;
            return newComputerID;
        }




        /// <summary>
        /// From here down, a body that only throws fails on every call. Callers must guard or catch
        /// the exception.
        /// </summary>
        public int addManagedServer(int iDomainID, string strServerName, string strIPAddress, string strDNSAddress, int intOSType, int iOSTypeStringID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool ADUpdateComputer(int i32ComputerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool AreAgentEmailAlertsEnabled()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DeleteAllComputers()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool deleteComputer(int computerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool deleteComputerSmart(int i32ComputerID, int enumMode)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void demoteFromManaged(int c_ComputersID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getADQueueEnumAddedComputersByDomainID(int i32DomainID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns a reader over every computer ID with this exact IP text. There can be several
        /// rows, or none. The caller owns the reader and must dispose it.
        /// </summary>
        public IDataReader getAllComputerIDsByIPAddress(string ipaddress)
        {
            string sql = @"select c_ComputersID from Computers where c_IPAddress = @ipaddress";
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql,
                new System.Collections.Generic.KeyValuePair<string, object>("@ipaddress", ipaddress));

        }

        public IDataReader getAllComputers()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getAllMmanagedComputers()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getAllServerNames()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getAllServerNamesOrdered()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getAllServerWithSysDefaultStatus()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getAllUnmanagedComputers()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getAllUseSystemDefaultManagedServers()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getAssetMgrPrintersToExport()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getComputerByDNSName(string DnsName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getComputerByGUID(string strGUID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The LEFT OUTER JOIN keeps computers whose domain ID matches no Domains row (such as 0
        /// from addComputer). For those rows do_FQDN comes back as DBNull. The caller disposes the
        /// reader.
        /// </summary>
        public IDataReader getComputerByID(int i32ComputerID)
        {
            string sql = @"select Computers.*,do_FQDN from Computers LEFT OUTER JOIN Domains on c_DomainsID = do_DomainsID where c_ComputersID=@i32ComputerID";
            return XDADbHelper.ExecuteReader(this.Dsn, System.Data.CommandType.Text, sql,
                new System.Collections.Generic.KeyValuePair<string, object>("@i32ComputerID", i32ComputerID));
        }

        public IDataReader getComputerByName(string strComputerName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Gets the number of computers supported by this server
        /// </summary>
        public int getComputerCount(string strActiveDNSStatusString)
        {
            // Counts only IDs of 100 and above, so rows below 100 are never counted.
            string strSql = "select count(1) from Computers where c_ComputersID >= 100";
            // The argument is pasted into the SQL unchanged. It must already be a parenthesised
            // list, for example "(1,2,3)", which gives "... and c_CombinedStatusCode in (1,2,3)".
            // A null or empty value means no status filter.
            if (!string.IsNullOrEmpty(strActiveDNSStatusString))
            {
                strSql += string.Format(" and c_CombinedStatusCode in {0}", strActiveDNSStatusString);
            }

            object retVal = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSql);
            // Any result that is not a boxed int returns 0 instead of throwing.
            if (retVal is int)
                return (int)retVal;
            else
                return 0;
        }

        public int getComputerIDByDNSName(string DnsName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getComputerIDByMACAddress(string macAddress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the ID of the first matching row, or 0 when no computer has this name. A null
        /// name is sent as an empty string, so no DBNull parameter reaches the query.
        /// </summary>
        public int getComputerIDByName(string strComputerName)
        {
            string sql = "select c_ComputersID from Computers where c_Name = @strComputerName";
            object retVal = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sql,
                new KeyValuePair<string, object>("@strComputerName", strComputerName ?? string.Empty));
            if (retVal is int)
                return (int)retVal;
            else
                return 0;
        }

        public int getComputerIDByNameOrIPAddress(string strComputerNameOrIPAddress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getComputerIDByPrinterID(int intPrinterID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getComputerIDsForAgentMonitoring()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string getComputerNameByID(int i32ComputerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        

        public IDataReader getComputerNamesWithPrintAgentInstalled()
        {
           
            // Only rows with c_TalriraAcctAgent = 1 are returned. updateComputerAgentProperties
            // writes that column from its AgentInstalled byte.
            string strSql = @"select c_Name, c_AgentProductVersion, c_agentReportingToThisServer from Computers where c_TalriraAcctAgent = 1";
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql);
        }

        public IDataReader getComputersByDomainID(int intDomainID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>  
        /// Get's Computer's DomainID.
        /// </summary>  
        /// <param name="iComputerID">Can be ManagedServerID</param>
        public int getDomainIDByComputerID(int iComputerID)
        {
            // Returns 0 both when the computer is missing and when it has no domain. The caller
            // cannot tell these apart.
            string sql = "select c_DomainsID from Computers where c_ComputersID = @iComputerID";
            object retVal = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql, new KeyValuePair<string, object>("@iComputerID", iComputerID));

            if (retVal is int)
                return (int)retVal;
            else
                return 0;
        }

        public IDataReader getDomainImportAddedComputersByDomainID(int i32DomainID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getFirstServerIDByOrderedServerName()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getManagedServerCount()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getManagedServerCountXAMEventDrivenExportByPrinterID(int intPrinterID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string getManagedServerNameByIPAddress(string strIPAddress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getUnmanagedComputersByDomainID(int intDomainID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void updateAssetMgrExportInfo(int i32RecordID, int i32AssetMgrExportSched, int i32AssetMgrExportEvent)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateComputerAgentConfigProperties(int intServerID,
                                                        bool EmailAlertsEnabled,
                                                        int CommunicationFailureTimeout,
                                                        DateTime HandshakeInterval,
                                                        bool ReportImmediate,
                                                        int ReportingTimeHour,
                                                        int ReportingTimeInterval,
                                                        bool SSLEnabled,
                                                        DateTime ScheduledRemovalDate,
                                                        int FailureRemovalTimeout,
                                                        bool AttribJobNameEnabled,
                                                        bool AttribUserNameEnabled,
                                                        bool AttribClientMachineNameEnabled,
                                                        bool AttribPrintServerNameEnabled)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateComputerAgentInstalled(string strNameORipadress, byte TalriraAcctAgentInstalled)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Overwrites every agent column of one computer in a single UPDATE. Callers must pass the
        /// full current state, because any value left at a default is written as well.
        /// </summary>
        public bool updateComputerAgentProperties(int intServerID,
                                                  byte AgentInstalled,
                                                  int CurrentStatus,
                                                  DateTime LastMonitorTime,
                                                  DateTime LastCommunicationTime,
                                                  bool EmailAlertsEnabled,
                                                  int CommunicationFailureTimeout,
                                                  DateTime HandshakeInterval,
                                                  DateTime InstalledDate,
                                                  string ProductVersion,
                                                  string ReportingServer,
                                                  bool ReportingToThisServer,
                                                  bool ReportImmediate,
                                                  int ReportingTimeHour,
                                                  int ReportingTimeInterval,
                                                  bool SSLEnabled,
                                                  DateTime ScheduledRemovalDate,
                                                  int FailureRemovalTimeout,
                                                  bool AttribJobNameEnabled,
                                                  bool AttribUserNameEnabled,
                                                  bool AttribClientMachineNameEnabled,
                                                  bool AttribPrintServerNameEnabled)
        {
            string sql = @"update Computers
		    set
			    c_TalriraAcctAgent=@AgentInstalled,
			    c_agentCurrentStatus = @CurrentStatus,
			    c_agentLastMonitorTime = @LastMonitorTime,
			    c_agentLastCommunicationTime= @LastCommunicationTime,
			    c_agentEmailAlerts= @EmailAlertsEnabled,
			    c_agentCommunicationFailureTimeout= @CommunicationFailureTimeout,
			    c_agentHandshakeInterval= @HandshakeInterval,
			    c_agentInstalledDate=@InstalledDate ,
			    c_agentProductVersion=@ProductVersion ,
			    c_agentReportingServer=@ReportingServer ,
			    c_agentReportingToThisServer=@ReportingToThisServer,
			    c_agentReportImmediate=@ReportImmediate,
			    c_agentReportingTimeHour=@ReportingTimeHour ,
			    c_agentReportingTimeInterval=@ReportingTimeInterval ,
			    c_agentSSLEnabled=@SSLEnabled ,
			    c_agentScheduledRemovalDate=@ScheduledRemovalDate ,
			    c_agentFailureRemovalTimeout=@FailureRemovalTimeout ,
			    c_agentAttribJobNameEnabled=@AttribJobNameEnabled ,
			    c_agentAttribUserNameEnabled=@AttribUserNameEnabled ,
			    c_agentAttribClientMachineNameEnabled=@AttribClientMachineNameEnabled ,
			    c_agentAttribPrintServerNameEnabled=@AttribPrintServerNameEnabled 

		    where  c_ComputersID = @CompID";

            // The affected-row count is not checked. The method returns true even when no row has
            // this ID.
            XDADbHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.Text, sql,
                   new KeyValuePair<string, object>("@AgentInstalled",AgentInstalled),
                   new KeyValuePair<string, object>("@CurrentStatus", CurrentStatus),
                   new KeyValuePair<string, object>("@LastMonitorTime", LastMonitorTime),
                   new KeyValuePair<string, object>("@LastCommunicationTime", LastCommunicationTime),
                   new KeyValuePair<string, object>("@EmailAlertsEnabled", EmailAlertsEnabled),
                   new KeyValuePair<string, object>("@CommunicationFailureTimeout", CommunicationFailureTimeout),
                   new KeyValuePair<string, object>("@HandshakeInterval", HandshakeInterval),
                   new KeyValuePair<string, object>("@InstalledDate",InstalledDate),
                   new KeyValuePair<string, object>("@ProductVersion", ProductVersion),
                   new KeyValuePair<string, object>("@ReportingServer", ReportingServer),
                   new KeyValuePair<string, object>("@ReportingToThisServer", ReportingToThisServer),
                   new KeyValuePair<string, object>("@ReportImmediate", ReportImmediate),
                   new KeyValuePair<string, object>("@ReportingTimeHour", ReportingTimeHour),
                   new KeyValuePair<string, object>("@ReportingTimeInterval", ReportingTimeInterval),
                   new KeyValuePair<string, object>("@SSLEnabled", SSLEnabled),
                   new KeyValuePair<string, object>("@ScheduledRemovalDate",ScheduledRemovalDate),
                   new KeyValuePair<string, object>("@FailureRemovalTimeout", FailureRemovalTimeout),
                   new KeyValuePair<string, object>("@AttribJobNameEnabled", AttribJobNameEnabled),
                   new KeyValuePair<string, object>("@AttribUserNameEnabled", AttribUserNameEnabled),
                   new KeyValuePair<string, object>("@AttribClientMachineNameEnabled", AttribClientMachineNameEnabled),
                   new KeyValuePair<string, object>("@AttribPrintServerNameEnabled", AttribPrintServerNameEnabled),
                   new KeyValuePair<string, object>("@CompID", intServerID));

            return true;
        }

        /// <summary>
        /// Sets only the modified flag for one computer, and returns true whatever the row count.
        /// </summary>
        public bool updateComputerAgentPropertiesModified(int intServerID,
                                                          bool PropertiesModified)
        {
            string sql = @"update Computers
		                            set
			                        c_agentPropertiesModified=@PropertiesModified 
	
		                            where  c_ComputersID = @CompID";

            XDADbHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.Text, sql,
                   new KeyValuePair<string, object>("@PropertiesModified", PropertiesModified),
                   new KeyValuePair<string, object>("@CompID", intServerID));
            return true;
        }

        public void UpdateComputerNameIsUnknown(int computerID, bool computerNameIsUnknown)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int UpdateComputerViaImport(string strDomainName,
                                           string strCompUID,
                                           string strComputerName,
                                           string strNameDNS,
                                           string strNameActiveDirectory,
                                           string strDomNamePrevious,
                                           string strBestIPAddress,
                                           string strBestMACAddress,
                                           int iOSType,
                                           int iOSTypeStringID,
                                           int iOSTypeEX,
                                           int iOSTypeEXStringID,
                                           string strOSVersion,
                                           string strOSBuildNumber,
                                           string strOSComment,
                                           string strOSManufacturer,
                                           string strOSSerialNumber,
                                           string strOSServicePackLevel,
                                           string strOSOwnerName,
                                           string strOSTimeZone,
                                           int iCPUNumberOfProcessors,
                                           string strCPUType,
                                           int iCPUSpeedMhz,
                                           int iCPULoadPercent,
                                           int iDevType,
                                           string strDevSerialNumber,
                                           string strDevManufacturer,
                                           string strDevModel,
                                           int iDevChassisTypeBitField,
                                           string strDevBIOSVersion,
                                           int iPhysMemTotalMB,
                                           int iPhysMemFreeMB,
                                           int iHDiskTotalMB,
                                           int iHDiskFreeMB,
                                           int iHDiskSpoolerFreeMB,
                                           DateTime dtDiscoveryDate,
                                           int iBasicStatusCode,
                                           DateTime dtBasicFetchDate,
                                           DateTime dtBasicAttemptDate,
                                           int iDetailedStatusCode,
                                           DateTime dtDetailedFetchDate,
                                           DateTime dtDetailedAttemptDate,
                                           int iCombinedStatusCode,
                                           int iCombinedStatusCodeStringID,
                                           string strIcon)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateOwner(int intComputerID,
                                string strOwnerName,
                                string strOwnerEmail,
                                string strOwnerLocation,
                                string strOwnerPhone,
                                string strOwnerComment,
                                string strOwnerURL)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void updatePollingInfo(int i32RecordID, int i32StatisticsSel, int i32StatisticsSettings)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Updates name, addresses and OS type, and recomputes the IP sort key from the same IP
        /// string so the two columns stay consistent.
        /// </summary>
        public bool updateServer(int intComputerID,
                                 string strServerName,
                                 string strIPAddress,
                                 string strDNSAddress,
                                 int intOSType)
        {
            string sql = @"update Computers 
                 set c_Name = @strServerName,
		             c_IPAddress = @strIPAddress,
	                 c_DNSName = @strDNSAddress,
		             c_OSType = @intOSType,
		             c_IpSort = @IPSort
	             where c_ComputersID = @intComputerID";

            // A null or empty IP stores an empty sort key. Otherwise the address is parsed and
            // stored as padded hex with no colons, so that ordering the text orders the addresses.
            // A string that fails to parse throws before the UPDATE runs.
            string ipSort = string.IsNullOrEmpty(strIPAddress)
                ? ""
                : new Obrefen.Net.Address.TalriraAddress(strIPAddress).IpAddress.ToIPv6PaddedHexStringNoColons();
            XDADbHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.Text, sql, 
                new KeyValuePair<string, object>("@strServerName", strServerName),
                new KeyValuePair<string, object>("@strIPAddress", strIPAddress),
                new KeyValuePair<string, object>("@strDNSAddress", strDNSAddress),
                new KeyValuePair<string, object>("@intOSType", intOSType),
                new KeyValuePair<string, object>("@IPSort", ipSort),
                new KeyValuePair<string, object>("@intComputerID", intComputerID));

            return true;
        }

        public void updateToDomainImportStatus(int iDomainID, int iComputerID)
        {
            // The computer is marked as domain-imported and assigned to the importing domain.
            string sql = @"update Computers set c_DomainImportAdded = 1, c_DomainsID = @iDomainID where c_ComputersID = @iComputerID";
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql,
                new KeyValuePair<string, object>("@iDomainID", iDomainID),
                new KeyValuePair<string, object>("@iComputerID", iComputerID));
        }

        public void updateToManagedADStatus(int i32RecordID, string strDNSName, int c_domainsID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void updateToManagedStatus(int i32RecordID, string strDNSName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetPCMInstalled(string computerName, bool pcmInstalled)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetXPAInstalled(string computerName, int agentStatus)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetMobilePrintComputerNameAndEndpoint(out string endpoint)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
