namespace Obrefen.CWW.CWWLib
{
    using System;

    /// <summary>
    /// Data access contract for computers, print servers and their agents. Readers returned here
    /// hold an open data source until disposed, so callers must close them.
    /// </summary>
    internal interface IComputersDB
    {
        int addComputer(string strServerName, int discoveryMethod);
        int addComputerDiscoveredByAD(int iDomainID, string strServerName, string strDNSAddress);
        int addDomainImportComputer(int iDomainID, string strComputerName, int howDiscovered);
        int addManagedServer(int iDomainID, string strServerName, string strIPAddress, string strDNSAddress, int intOSType, int iOSTypeStringID);
        bool ADUpdateComputer(int i32ComputerID);
        bool AreAgentEmailAlertsEnabled();
        void DeleteAllComputers();
        bool deleteComputer(int computerID);
        bool deleteComputerSmart(int i32ComputerID, int enumMode);
        void demoteFromManaged(int c_ComputersID);
        /// <summary>
        /// Returns the computers added to the domain through directory enumeration, keyed by the
        /// domain's database ID.
        /// </summary>
        System.Data.IDataReader getADQueueEnumAddedComputersByDomainID(int i32DomainID);
        System.Data.IDataReader getAllComputerIDsByIPAddress(string ipaddress);
        System.Data.IDataReader getAllComputers();
        System.Data.IDataReader getAllMmanagedComputers();
        System.Data.IDataReader getAllServerNames();
        System.Data.IDataReader getAllServerNamesOrdered();
        System.Data.IDataReader getAllServerWithSysDefaultStatus();
        System.Data.IDataReader getAllUnmanagedComputers();
        System.Data.IDataReader getAllUseSystemDefaultManagedServers();
        System.Data.IDataReader getAssetMgrPrintersToExport();
        System.Data.IDataReader getComputerByDNSName(string DnsName);
        System.Data.IDataReader getComputerByGUID(string strGUID);
        System.Data.IDataReader getComputerByID(int i32ComputerID);
        System.Data.IDataReader getComputerByName(string strComputerName);
        /// <summary>
        /// The count is restricted by the DNS status string passed in, so different status strings
        /// give different totals.
        /// </summary>
        int getComputerCount(string strActiveDNSStatusString);
        int getComputerIDByDNSName(string DnsName);
        int getComputerIDByMACAddress(string macAddress);
        int getComputerIDByName(string strComputerName);
        /// <summary>
        /// A single argument is matched against either the computer name or the IP address, so
        /// callers need not know which form they hold.
        /// </summary>
        int getComputerIDByNameOrIPAddress(string strComputerNameOrIPAddress);
        int getComputerIDByPrinterID(int intPrinterID);
        System.Data.IDataReader getComputerIDsForAgentMonitoring();
        string getComputerNameByID(int i32ComputerID);
        System.Data.IDataReader getComputerNamesWithPrintAgentInstalled();
        System.Data.IDataReader getComputersByDomainID(int intDomainID);
        int getDomainIDByComputerID(int iComputerID);
        System.Data.IDataReader getDomainImportAddedComputersByDomainID(int i32DomainID);
        /// <summary>
        /// Yields one server ID, the first in server name order, so the choice is stable for a
        /// given set of names.
        /// </summary>
        int getFirstServerIDByOrderedServerName();
        int getManagedServerCount();
        int getManagedServerCountXAMEventDrivenExportByPrinterID(int intPrinterID);
        string getManagedServerNameByIPAddress(string strIPAddress);
        System.Data.IDataReader getUnmanagedComputersByDomainID(int intDomainID);
        void updateAssetMgrExportInfo(int i32RecordID, int i32AssetMgrExportSched, int i32AssetMgrExportEvent);
        /// <summary>
        /// Writes only the agent configuration fields; the install, status and timestamp fields
        /// handled by updateComputerAgentProperties are left out.
        /// </summary>
        bool updateComputerAgentConfigProperties(int intServerID, bool EmailAlertsEnabled, int CommunicationFailureTimeout, DateTime HandshakeInterval, bool ReportImmediate, int ReportingTimeHour, int ReportingTimeInterval, bool SSLEnabled, DateTime ScheduledRemovalDate, int FailureRemovalTimeout, bool AttribJobNameEnabled, bool AttribUserNameEnabled, bool AttribClientMachineNameEnabled, bool AttribPrintServerNameEnabled);
        /// <summary>
        /// The computer is located by a string that may hold either its name or its IP address.
        /// </summary>
        void UpdateComputerAgentInstalled(string strNameORipadress, byte TalriraAcctAgentInstalled);
        /// <summary>
        /// Writes the full agent record, both runtime state and configuration, in one call.
        /// </summary>
        bool updateComputerAgentProperties(int intServerID, byte AgentInstalled, int CurrentStatus, DateTime LastMonitorTime, DateTime LastCommunicationTime, bool EmailAlertsEnabled, int CommunicationFailureTimeout, DateTime HandshakeInterval, DateTime InstalledDate, string ProductVersion, string ReportingServer, bool ReportingToThisServer, bool ReportImmediate, int ReportingTimeHour, int ReportingTimeInterval, bool SSLEnabled, DateTime ScheduledRemovalDate, int FailureRemovalTimeout, bool AttribJobNameEnabled, bool AttribUserNameEnabled, bool AttribClientMachineNameEnabled, bool AttribPrintServerNameEnabled);
        bool updateComputerAgentPropertiesModified(int intServerID, bool PropertiesModified);
        void UpdateComputerNameIsUnknown(int computerID, bool computerNameIsUnknown);
        /// <summary>
        /// Takes every field of an imported computer record in one call; the arguments are
        /// positional, so a change to the order must be made in every implementation and caller
        /// together.
        /// </summary>
        int UpdateComputerViaImport(string strDomainName, string strCompUID, string strComputerName, string strNameDNS, string strNameActiveDirectory, string strDomNamePrevious, string strBestIPAddress, string strBestMACAddress, int iOSType, int iOSTypeStringID, int iOSTypeEX, int iOSTypeEXStringID, string strOSVersion, string strOSBuildNumber, string strOSComment, string strOSManufacturer, string strOSSerialNumber, string strOSServicePackLevel, string strOSOwnerName, string strOSTimeZone, int iCPUNumberOfProcessors, string strCPUType, int iCPUSpeedMhz, int iCPULoadPercent, int iDevType, string strDevSerialNumber, string strDevManufacturer, string strDevModel, int iDevChassisTypeBitField, string strDevBIOSVersion, int iPhysMemTotalMB, int iPhysMemFreeMB, int iHDiskTotalMB, int iHDiskFreeMB, int iHDiskSpoolerFreeMB, DateTime dtDiscoveryDate, int iBasicStatusCode, DateTime dtBasicFetchDate, DateTime dtBasicAttemptDate, int iDetailedStatusCode, DateTime dtDetailedFetchDate, DateTime dtDetailedAttemptDate, int iCombinedStatusCode, int iCombinedStatusCodeStringID, string strIcon);
        bool updateOwner(int intComputerID, string strOwnerName, string strOwnerEmail, string strOwnerLocation, string strOwnerPhone, string strOwnerComment, string strOwnerURL);
        void updatePollingInfo(int i32RecordID, int i32StatisticsSel, int i32StatisticsSettings);
        bool updateServer(int intComputerID, string strServerName, string strIPAddress, string strDNSAddress, int intOSType);
        /// <summary>
        /// Marks the computer as brought in by a domain import under the given domain.
        /// </summary>
        void updateToDomainImportStatus(int iDomainID, int iComputerID);
        /// <summary>
        /// Moves the record to managed status and ties it to a domain; updateToManagedStatus does
        /// the same without setting a domain.
        /// </summary>
        void updateToManagedADStatus(int i32RecordID, string strDNSName, int c_domainsID);
        void updateToManagedStatus(int i32RecordID, string strDNSName);
        void SetPCMInstalled(string computerName, bool pcmInstalled);
        void SetXPAInstalled(string computerName, int agentStatus);
        /// <summary>
        /// Returns the computer name and gives the endpoint through the out parameter, so both come
        /// from one lookup.
        /// </summary>
        string GetMobilePrintComputerNameAndEndpoint(out string endpoint);
    }
}
