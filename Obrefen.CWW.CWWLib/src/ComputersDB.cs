using System;
using System.Data;
using System.Collections.Generic;

using Obrefen.CWW.Discovery;

using System.Data.SqlServerCe;



namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This class manages all oprations related to Computers table
	/// </summary>
	public class ComputersDB : BaseDB , IComputersDB
	{
        /// <summary>
        /// Every public member of this class forwards to this field, so it must be set before any
        /// call; the constructor is the only place that assigns it.
        /// </summary>
        private IComputersDB computersDB;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Dsn">Database Source Name</param>
		public ComputersDB(string Dsn)
			: base(Dsn)
		{
            // CreateDatabaseObject picks the full SQL Server or the compact implementation for
            // this Dsn; the "as" cast yields null rather than throwing if the result does not
            // implement IComputersDB.
            computersDB = CreateDatabaseObject(
               typeof(Sql.ComputersDB),
               typeof(SqlCe.ComputersDB)) as IComputersDB;

		}

		/// <summary>
		/// Add a new server
		/// The method also refreshes all printers to update their parentserverid
		/// </summary>
		/// <param name="strServerName">Server Name</param>
		/// <param name="discoveryMethod">D_SE_COMPUTER_natural=30, D_SE_COMPUTER_snmp=32, D_SE_COMPUTER_csv=33, D_SE_COMPUTER_ActiveDir=34</param>
		/// <returns>ID of newly inserted member</returns>
		public int addComputer(string strServerName, int discoveryMethod)
		{
			// The whole body is one forwarded call, so the return value and any exception come
			// from the chosen back end unchanged.
			return computersDB.addComputer(strServerName, discoveryMethod);
		}

       
		/// <summary>
		/// addComputerDiscoveredByAD
		/// added for AD dscovery v2 
		/// </summary>
		/// <param name="iDomainID"> the domain from which we are discovering the computer</param>
		/// <param name="strServerName">Server Name</param>
		/// <returns>ID of newly inserted member</returns>
		public int addComputerDiscoveredByAD(int iDomainID, string strServerName, string strDNSAddress)
		{
			// Forwards as is; no check is made here on the domain ID or on the server or DNS
			// names.
			return computersDB.addComputerDiscoveredByAD(iDomainID, strServerName, strDNSAddress);
		}

		/// <summary>
		/// Add a new computer discovered by import.
		/// </summary>
		/// <param name="iDomainID">catItem or domain ID</param>
		/// <param name="strComputerName">Computer Name</param>
		/// <param name="howDiscovered">how we discovered it.
		/// D_SE_COMPUTER_natural=30, D_SE_COMPUTER_snmp=32, D_SE_COMPUTER_csv=33, D_SE_COMPUTER_ActiveDir=34</param>
		/// <returns>ID of newly inserted member</returns>
		public int addDomainImportComputer(int iDomainID, string strComputerName, int howDiscovered)
		{
			return computersDB.addDomainImportComputer(iDomainID,strComputerName, howDiscovered);
		}

		/// <summary>
		/// Add a new managed server here we send all the computer properties that we have gathered so far.
		/// </summary>
		/// <param name="iDomainID">Domain ID</param>
		/// <param name="strServerName">Server Name</param>
		/// <param name="strIPAddress">IP Address</param>
		/// <param name="strDNSAddress">DNS address</param>
		/// <param name="intOSType">OS Type</param>
		/// <param name="iOSTypeStringID">OS Type String ID</param>
		/// <returns>ID of newly inserted member</returns>
		public int addManagedServer(int iDomainID, string strServerName, string strIPAddress, string strDNSAddress, int intOSType,int iOSTypeStringID)
		{
			return computersDB.addManagedServer(iDomainID,strServerName, strIPAddress, strDNSAddress, intOSType,iOSTypeStringID);
		}


		/// <summary>
		/// Updates the Computer that was set to te * * update on next system pass* from AD.
		/// </summary>
		/// <param name="i32ComputerID">existing computer ID</param>
		/// <returns>true if successful, false if anything goes wrong.</returns>
		public bool ADUpdateComputer(int i32ComputerID)
		{
			// Forwards the computer ID unchanged; the bool result is whatever the back end
			// reports.
			return computersDB.ADUpdateComputer(i32ComputerID);
		}




		/// <summary>
		/// Check if email alerts are enabled
		/// </summary>
		/// <returns></returns>
		public bool AreAgentEmailAlertsEnabled()
		{
			return computersDB.AreAgentEmailAlertsEnabled();
		}




		/// <summary>
		/// Delete all Computers and Printers
		/// </summary>
		public void DeleteAllComputers()
		{
			// Removes every computer row through the back end; nothing here asks for confirmation
			// or limits the scope.
			computersDB.DeleteAllComputers();
		}



		/// <summary>
		/// Delete a computer
		/// </summary>
		/// <param name="computerID"> computer Id to be deleted</param>
		/// <returns></returns>
		public bool deleteComputer(int computerID)
		{
			return computersDB.deleteComputer(computerID);
		}

		/// <summary>
		/// Deletes the computer same as deletecomputer() above except adds an input parameter for the delete mode
		/// DbDefines.MANAGED_DELETE_MODE_SMART=131, MANAGED_DELETE_MODE_IGNORE=132, MANAGED_DELETE_MODE_UNBLOCK=133
		/// </summary>
		/// <param name="i32ComputerID"></param>
		/// <returns>true if delete was successful ("computer deleted"), else false ("unable to delete computer") or ("computer doesn't exists")</returns>
		public bool deleteComputerSmart(int i32ComputerID, int enumMode)
		{
			// enumMode is passed through without checking, so a value outside the listed delete
			// modes reaches the back end untouched.
			return computersDB.deleteComputerSmart(i32ComputerID, enumMode);
		}
		/// <summary>
		/// Demotes a MANAGED computer/server to Unmanaged computers/servers
		/// </summary>
		/// <param name="c_ComputersID">Id of the Managed computer/server</param>
		/// <returns>None</returns>
		public void demoteFromManaged(int c_ComputersID)
		{
			computersDB.demoteFromManaged(c_ComputersID);
		}


		/// <summary>
		/// get the list of Computers that were discovered by AD and added in DB to be validated or discovered on next AD discovery pass.
		/// </summary>
		/// <param name="i32DomainID">domain ID</param>
		/// <returns>list of IDataReader objects</returns>
		public IDataReader getADQueueEnumAddedComputersByDomainID(int i32DomainID)
		{
			// The caller owns the returned reader and must dispose of it to release its
			// connection.
			return computersDB.getADQueueEnumAddedComputersByDomainID(i32DomainID);
		}

		/// <summary>
		/// Gets all the computers by IP Address in Computer and Network IP table
		/// </summary>
		/// <returns></returns>
		public IDataReader getAllComputerIDsByIPAddress(string ipaddress)
		{
			return computersDB.getAllComputerIDsByIPAddress(ipaddress);
		}

		/// <summary>
		/// returns all computers in the database
		/// </summary>
		/// <returns>List of IDataReader</returns>
		public IDataReader getAllComputers()
		{
			return computersDB.getAllComputers();
		}

		/// <summary>
		/// gets all the managed computers in db.
		/// </summary>
		/// <returns>list of managed computers.</returns>
		public IDataReader getAllMmanagedComputers()
		{
			return computersDB.getAllMmanagedComputers();
		}

		/// <summary>
		/// Gets all server names
		/// </summary>
		/// <returns></returns>
		public IDataReader getAllServerNames()
		{
			return computersDB.getAllServerNames();
		}

		/// <summary>
		/// Get all the servers name for First Scan SP
		/// </summary>
		/// <returns></returns>
		public IDataReader getAllServerNamesOrdered()
		{
			return computersDB.getAllServerNamesOrdered();
		}

		/// <summary>
		/// The method used to populate a tree construct for drilldown
		/// </summary>
		/// <returns></returns>
		public IDataReader getAllServerWithSysDefaultStatus()
		{
			return computersDB.getAllServerWithSysDefaultStatus();
		}

		/// <summary>
		/// gets all the unmanaged computers in db.
		/// </summary>
		/// <returns>list of unmanaged computers.</returns>
		public IDataReader getAllUnmanagedComputers()
		{
			return computersDB.getAllUnmanagedComputers();
		}

		/// <summary>
		/// Gets the managed servers that use the system defaults
		/// </summary>
		/// <returns>IDataReader</returns>
		public IDataReader getAllUseSystemDefaultManagedServers()
		{
			return computersDB.getAllUseSystemDefaultManagedServers();
		}



		/// <summary>
		/// // return all printers that are associated with a computer where the computer agent is checked in DB
		/// </summary>
		/// <returns>list of printers</returns>
		public IDataReader getAssetMgrPrintersToExport()
		{
			return computersDB.getAssetMgrPrintersToExport();
		}

		/// <summary>
		/// Forwards the DNS name as is; the returned reader is owned by the caller and must be
		/// disposed.
		/// </summary>
		public IDataReader getComputerByDNSName(string DnsName)
		{
			return computersDB.getComputerByDNSName(DnsName);
		}

		public IDataReader getComputerByGUID(string strGUID)
		{
			return computersDB.getComputerByGUID(strGUID);
		}


		public IDataReader getComputerByID(int i32ComputerID)
		{
			return computersDB.getComputerByID(i32ComputerID);
		}

		public IDataReader getComputerByName(string strComputerName)
		{
			return computersDB.getComputerByName(strComputerName);
		}
		/// <summary>
		/// Gets the number of computers that match the input criteria
		/// </summary>
		/// <param name="strActiveDNSStatusString">either "notUsed" or "up to date" depending on counting which subset of computers</param>
		/// <returns>Integer count of Computers satisfying input criteria</returns>
		public int getComputerCount(string strActiveDNSStatusString)
		{
			return computersDB.getComputerCount(strActiveDNSStatusString);
		}

		/// <summary>
		/// The int result comes straight from the back end; this wrapper adds no handling for a
		/// name that is not found.
		/// </summary>
		public int getComputerIDByDNSName(string DnsName)
		{
			return computersDB.getComputerIDByDNSName(DnsName);
		}
		
		public int getComputerIDByMACAddress(string macAddress)
		{
			return computersDB.getComputerIDByMACAddress(macAddress);
		}

		public int getComputerIDByName(string strComputerName)
		{
			return computersDB.getComputerIDByName(strComputerName);
		}

		/// <summary>
		/// One string is passed to the back end for matching as either a name or an IP address;
		/// this wrapper does not tell the two apart.
		/// </summary>
		public int getComputerIDByNameOrIPAddress(string strComputerNameOrIPAddress)
		{
			return computersDB.getComputerIDByNameOrIPAddress(strComputerNameOrIPAddress);
		}

		public int getComputerIDByPrinterID(int intPrinterID)
		{
			return computersDB.getComputerIDByPrinterID(intPrinterID);
		}


		/// <summary>
		/// returns a datareader for all computers that host thepc printer services
		/// (i.e., this function simply retruns list of computers).
		/// </summary>
		/// <returns>IDataReader of all computers.</returns>
		public IDataReader getComputerIDsForAgentMonitoring()
		{
			return computersDB.getComputerIDsForAgentMonitoring();
		}

        /// <summary>
        /// This function is here only because we need to call a method
        /// on the Computers table in PrintQueuesDB, but we don't want
        /// to go through static classes anymore
        /// </summary>
        /// <returns></returns>
        public List<int> getPrinterIDsWithPrintAgentInstalled()
        {
            // I didn't want this to go through an intermediate object
            // so I duplicated the code
            List<int> list = new List<int>();

            // DISTINCT keeps a printer that sits behind several queues on agent-enabled computers
            // from appearing more than once. This query goes straight to Dsn and never reaches the
            // compact back end chosen in the constructor.
            string sql = @"SELECT DISTINCT 
	                                q_printerID 
	                                FROM  queue 
	                                INNER JOIN Computers 
	                                ON  Computers.c_ComputersID = queue.q_ComputersID 
   	                                WHERE     (Computers.c_XrxAcctAgent = 1)";

            // The using block disposes of the reader, and with it the connection, even if the cast
            // below throws.
            using (IDataReader dr = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql))
            {
                while( dr.Read() )
                {
                    // Rows whose q_printerID is NULL are skipped, because unboxing DBNull to int
                    // would throw an InvalidCastException.
                    if( ! Convert.IsDBNull( dr["q_printerID"] ) )
                        list.Add( (int) dr["q_printerID"] );
                }
            }

            // An empty list means no queue is linked to a computer with c_XrxAcctAgent = 1; it is
            // never null.
            return list;
        }


		public string getComputerNameByID(int i32ComputerID)
		{
			return computersDB.getComputerNameByID(i32ComputerID);
		}

		/// <summary>
		/// returns the list of computer names that are checked for pc printer
		/// services installed.
		/// </summary>
		/// <returns>
		/// list of IDataReader that has names of computers whose c_XrxAcctAgent is checked.
		/// </returns>
		public IDataReader getComputerNamesWithPrintAgentInstalled()
		{
			return computersDB.getComputerNamesWithPrintAgentInstalled();
		}

		/// <summary>
		/// returns all computers for a given domain in db.
		/// </summary>
		/// <param name="intDomainID">domain ID</param>
		/// <returns>list of IDataReader objects</returns>
		public IDataReader getComputersByDomainID(int intDomainID)
		{
			return computersDB.getComputersByDomainID(intDomainID);
		}

		public int getDomainIDByComputerID(int iComputerID)
		{
			return computersDB.getDomainIDByComputerID(iComputerID);			
		}

		/// <summary>
		/// get the list of Computers that were discovered by Import and added in DB to be validated or discovered on next pass.
		/// </summary>
		/// <param name="i32DomainID">Domain ID or Category Item ID</param>
		/// <returns>IDataReader</returns>
		public IDataReader getDomainImportAddedComputersByDomainID(int i32DomainID)
		{
			return computersDB.getDomainImportAddedComputersByDomainID(i32DomainID);
		}

		/// <summary>
		/// Get the ID of the first server ordered by server name
		/// </summary>
		/// <returns>The server ID.</returns>
		public int getFirstServerIDByOrderedServerName()
		{
			return computersDB.getFirstServerIDByOrderedServerName();
		}





		/// <summary>
		/// Get the numbers of Managed computers present
		/// </summary>
		/// <returns>The count.</returns>
		public int getManagedServerCount()
		{
			return computersDB.getManagedServerCount();
		}

		/// <summary>
		/// Used by the event driven exporter
		/// </summary>
		/// <param name="intPrinterID"></param>
		/// <returns></returns>
		public int getManagedServerCountXAMEventDrivenExportByPrinterID (int intPrinterID)
		{
			return computersDB.getManagedServerCountXAMEventDrivenExportByPrinterID (intPrinterID);
		}

		/// <summary>
		/// getManagedServerNameByIPAddress()
		/// </summary>
		/// <param name="strIPAddress"></param>
		/// <returns></returns>
		public string getManagedServerNameByIPAddress(string strIPAddress)
		{
			return computersDB.getManagedServerNameByIPAddress(strIPAddress);
		}

        /// <summary>
        /// returns all unmanaged computers for a given domain in db.
        /// </summary>
        /// <param name="intDomainID">domain ID</param>
        /// <returns>list of IDataReader objects</returns>
        public IDataReader getUnmanagedComputersByDomainID(int intDomainID)
        {
            return computersDB.getUnmanagedComputersByDomainID(intDomainID);
        }

		/// <summary>
		/// Updates the asset manager export settings
		/// </summary>
		public void updateAssetMgrExportInfo  
		    (
		    int i32RecordID, 
		    int i32AssetMgrExportSched, 
		    int i32AssetMgrExportEvent
		    )
		{
			computersDB.updateAssetMgrExportInfo(i32RecordID, i32AssetMgrExportSched, i32AssetMgrExportEvent);
		}

		/// <summary>
		/// Updates the polling settings
		/// </summary>
		/// <param name="i32RecordID"></param>
		/// <param name="i32StatisticsSel"></param>
		/// <param name="i32StatisticsSettings"></param>
		public void updatePollingInfo (int i32RecordID, int i32StatisticsSel, int i32StatisticsSettings)
		{
			computersDB.updatePollingInfo (i32RecordID, i32StatisticsSel, i32StatisticsSettings) ;
		}

		/// <summary>
		/// update Server function.
		/// </summary>
		/// <param name="intComputerID">existing computer ID</param>
		/// <param name="strServerName">may be null; if so, doesn't change server name</param>
		/// <param name="strIPAddress">may be null; if so, doesn't change IP address</param>
		/// <param name="strDNSAddress">may be null; if so, doesn't change DNS name</param>
		/// <param name="intOSType">valid OS type string id; if less than or equal to 0, doesn't change OS type</param>
		/// <returns>true if successful, false if anything goes wrong. Transaction aborted if false.</returns>
		public bool updateServer(int intComputerID, string strServerName, string strIPAddress, string strDNSAddress, int intOSType)
		{
			return computersDB.updateServer(intComputerID, strServerName, strIPAddress, strDNSAddress, intOSType);
		}



		public void updateToDomainImportStatus(int iDomainID, int iComputerID)
		{
			computersDB.updateToDomainImportStatus(iDomainID, iComputerID);
		}

		/// <summary>
		/// UpdateToManagedADStatus
		/// </summary>
		/// <param name="i32RecordID"></param>
		/// <param name="strDNSName"></param>
		/// <param name="c_domainsID"></param>
		public void updateToManagedADStatus (int i32RecordID, string strDNSName, int c_domainsID)
		{
			computersDB.updateToManagedADStatus(i32RecordID, strDNSName, c_domainsID);
		}

		/// <summary>
		/// UpdateToManagedStatus
		/// </summary>
		/// <param name="i32RecordID"></param>
		/// <param name="strDNSName"></param>
		public void updateToManagedStatus (int i32RecordID, string strDNSName)
		{
			computersDB.updateToManagedStatus(i32RecordID, strDNSName);
		}

		public void SetPCMInstalled(string computerName, bool pcmInstalled)
		{
			computersDB.SetPCMInstalled(computerName,pcmInstalled);
		}
		/// <summary>
		/// SetXPAInstalled.
		/// </summary>
		/// <param name="computerName"></param>
		/// <param name="agentStatus"></param>
        public void SetXPAInstalled(string computerName, int agentStatus)
        {
            computersDB.SetXPAInstalled(computerName, agentStatus);
        }

        /// <summary>
        /// The byte is passed through unchanged; this wrapper does not check its range.
        /// </summary>
        public void UpdateComputerAgentInstalled(string strNameORipadress, byte XrxAcctAgentInstalled)
        {
            computersDB.UpdateComputerAgentInstalled(strNameORipadress, XrxAcctAgentInstalled);
        }
		/// <summary>
		/// All arguments go through in the same order as the back-end signature, so reordering
		/// parameters here requires the same change to IComputersDB.
		/// </summary>
		public bool updateComputerAgentConfigProperties (
			int           intServerID,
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
			bool AttribPrintServerNameEnabled
			)
		{
		 return computersDB.updateComputerAgentConfigProperties( intServerID, EmailAlertsEnabled, CommunicationFailureTimeout, HandshakeInterval, ReportImmediate, ReportingTimeHour, ReportingTimeInterval, SSLEnabled, ScheduledRemovalDate, FailureRemovalTimeout, AttribJobNameEnabled, AttribUserNameEnabled, AttribClientMachineNameEnabled, AttribPrintServerNameEnabled ) ;
		}

		public bool updateComputerAgentProperties (
			int           intServerID,
			byte      AgentInstalled,                          
			int          CurrentStatus,  
			DateTime    LastMonitorTime,                         
			DateTime    LastCommunicationTime,                       
			bool          EmailAlertsEnabled,                       
			int          CommunicationFailureTimeout,     
			DateTime    HandshakeInterval,                  
			DateTime    InstalledDate,
			string     ProductVersion,
			string     ReportingServer,
			bool          ReportingToThisServer,
			bool          ReportImmediate,     
			int          ReportingTimeHour,    
			int          ReportingTimeInterval,     
			bool          SSLEnabled,                  
			DateTime    ScheduledRemovalDate,         
			int          FailureRemovalTimeout,      
			bool          AttribJobNameEnabled,       
			bool          AttribUserNameEnabled,    
			bool          AttribClientMachineNameEnabled,
			bool          AttribPrintServerNameEnabled              
			)
		{
			// Positional forwarding of 22 values, several sharing a type, means a swapped argument
			// still compiles; keep this order identical to the interface.
			return computersDB.updateComputerAgentProperties
				(intServerID,
				AgentInstalled,                          
				CurrentStatus,  
				LastMonitorTime,                         
				LastCommunicationTime,                       
				EmailAlertsEnabled,                       
				CommunicationFailureTimeout,     
				HandshakeInterval,                  
				InstalledDate,
				ProductVersion,
				ReportingServer,
				ReportingToThisServer,
				ReportImmediate,     
				ReportingTimeHour,    
				ReportingTimeInterval,     
				SSLEnabled,                  
				ScheduledRemovalDate,         
				FailureRemovalTimeout,      
				AttribJobNameEnabled,       
				AttribUserNameEnabled,    
				AttribClientMachineNameEnabled,
				AttribPrintServerNameEnabled );
		}


		public bool updateComputerAgentPropertiesModified(int intServerID,bool PropertiesModified)
		{
			return computersDB.updateComputerAgentPropertiesModified(intServerID,PropertiesModified);
		}

        public void UpdateComputerNameIsUnknown(int computerID, bool computerNameIsUnknown)
        {
            computersDB.UpdateComputerNameIsUnknown(computerID, computerNameIsUnknown);
        }


		/// <summary>
		/// to update to a computer if the computer gets updated by import discovery
		/// the parameter is subset.
		/// </summary>
		/// <returns>checksuccess</returns>
		public int UpdateComputerViaImport  (
			string strDomainName, 
			string  strCompUID,                  
			string  strComputerName,             
			string  strNameDNS,                  
			string  strNameActiveDirectory,              
			string  strDomNamePrevious,              
			string  strBestIPAddress,               
			string  strBestMACAddress,           
			int iOSType,                     
			int iOSTypeStringID,             
			int iOSTypeEX,                      
			int iOSTypeEXStringID,       
			string  strOSVersion,               
			string  strOSBuildNumber,           
			string  strOSComment,                
			string  strOSManufacturer,          
			string  strOSSerialNumber,          
			string  strOSServicePackLevel,      
			string  strOSOwnerName,             
			string  strOSTimeZone,              
			int     iCPUNumberOfProcessors,      
			string  strCPUType,                 
			int     iCPUSpeedMhz,               
			int     iCPULoadPercent,            
			int     iDevType,                   
			string  strDevSerialNumber,               
			string  strDevManufacturer,              
			string  strDevModel,                      
			int     iDevChassisTypeBitField,   
			string  strDevBIOSVersion,             
			int     iPhysMemTotalMB,          
			int     iPhysMemFreeMB,          
			int     iHDiskTotalMB,            
			int     iHDiskFreeMB,           
			int     iHDiskSpoolerFreeMB,
			DateTime    dtDiscoveryDate,	
			int     iBasicStatusCode,        
			DateTime    dtBasicFetchDate,        
			DateTime    dtBasicAttemptDate,
			int     iDetailedStatusCode,     
			DateTime    dtDetailedFetchDate,   
			DateTime    dtDetailedAttemptDate,
			int     iCombinedStatusCode,		
			int		iCombinedStatusCodeStringID,
			string	strIcon
		)		
		{
			// The 45 arguments are positional, and many neighbouring ones share a type (int,
			// string, DateTime), so the compiler cannot catch a misordered call; keep the order
			// matched to the interface.
			return (  computersDB.UpdateComputerViaImport
				(
					strDomainName, 
					strCompUID,                  
					strComputerName,             
					strNameDNS,                  
					strNameActiveDirectory,              
					strDomNamePrevious,              
					strBestIPAddress,               
					strBestMACAddress,           
					iOSType,                     
					iOSTypeStringID,             
					iOSTypeEX,                      
					iOSTypeEXStringID,       
					strOSVersion,               
					strOSBuildNumber,           
					strOSComment,                
					strOSManufacturer,          
					strOSSerialNumber,          
					strOSServicePackLevel,      
					strOSOwnerName,             
					strOSTimeZone,              
					iCPUNumberOfProcessors,      
					strCPUType,                 
					iCPUSpeedMhz,               
					iCPULoadPercent,            
					iDevType,                   
					strDevSerialNumber,               
					strDevManufacturer,              
					strDevModel,                      
					iDevChassisTypeBitField,   
					strDevBIOSVersion,             
					iPhysMemTotalMB,          
					iPhysMemFreeMB,          
					iHDiskTotalMB,            
					iHDiskFreeMB,           
					iHDiskSpoolerFreeMB,
					dtDiscoveryDate,	
					iBasicStatusCode,        
					dtBasicFetchDate,        
					dtBasicAttemptDate,
					iDetailedStatusCode,     
					dtDetailedFetchDate,   
					dtDetailedAttemptDate,
					iCombinedStatusCode,		
					iCombinedStatusCodeStringID,
					strIcon
				)
				);
		}


		public bool updateOwner(int intComputerID, string strOwnerName, string strOwnerEmail, string strOwnerLocation,   
			string strOwnerPhone, string strOwnerComment, string strOwnerURL)
		{
			return computersDB.updateOwner( intComputerID,  strOwnerName,  strOwnerEmail,  strOwnerLocation,   
				strOwnerPhone,  strOwnerComment,  strOwnerURL);
		}	

		/// <summary>
		/// Gets the name of the mobile print computer and its endpoint
		/// </summary>
		/// <param name="endpoint">the endpoint of the mobile print computer</param>
		/// <returns>the computer name</returns>
		public string GetMobilePrintComputerNameAndEndpoint(out string endpoint)
		{
			// endpoint is assigned by the back end, since an out parameter must be set before the
			// call returns.
			return computersDB.GetMobilePrintComputerNameAndEndpoint(out endpoint);
		}
	}
}
