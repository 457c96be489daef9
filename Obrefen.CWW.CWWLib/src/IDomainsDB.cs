using System.Data;

namespace Obrefen.CWW.CWWLib
{
	#region Interface declarations

	/// <summary>
	/// Directories, managed domains and the AD queue entries kept for them.
	/// </summary>
	interface IDomainsDB
	{
		// method to add a group record to the database. return the  new group id
		// Called by methods that attempt discovery (e.g. ActiveDirectory)
		int addDirectory(string strWindowsName,
						 string strFQDN); // Fully Qualified Domain Name


		/// <summary>
		/// Initially designed to Add a server.  It has expanded to Add a domain for the use of the
		/// Global server page.  Since I cannot find any difference between the two procedures other
		/// than the fact that this checks for "server" as opposed to domain.  I left them both in.
		/// </summary>
		int addDomainForServer(string strWindowsName,
							   string strFQDN); // Fully Qualified Server Name

		// method to add a group record to the database. return the  new group id
		int addManagedDomain(string strWindowsName,
							 string strFQDN,	// Domain FQDN e.g. corp.example
							 bool blDomainIsAD);

		// Dead Queue tracking, used to remove them.
		void ADEDeleteByDirectoryID(int intDirectoryID);

		// This is how we figure out which queues (bins) should be removed
		IDataReader ADEGetDeadEntries(int intDirectoryID, int queueNoLongerExistsFlag);

		// counts how many will be removed because the queue was no longer there.
		int ADEGetDeadEntriesCount(int intDirectoryID, int queueNoLongerExistsFlag);

		//  Track all print queues (bins)
		void ADEInsert(int intDirectoryID, string strComputerName, string strQueueName);

		// deletes the group designated by i32DomainsID.
		// if mode == had_bDeleteDevices then it will delete all printers in group
		// and all print_queues thate are in the printers being deleted.
		// if mode == had_bDeleteUnDevices then it will delete only printers
		// that are not associated with a managed computer or directory
		int deleteDomainSmart(int i32DomainsID, int enumMode);

		// gets printers count associated with this directory where it is an AD MANAGED queue
		int getADCount();

		// gets count of AD queues that have the XamEventDrivenExport flag set for the given PrinterID
		int getADCountXAMEventDrivenExportByPrinterID(int intPrinterID);

		// get local polling settings from Domains (Network in old codebase)
		int getADPollingSettingsByID(int iRecordID);

		// get all user-defined directories
		IDataReader getAll();

		// get all user-defined directories
		IDataReader getAllDirectories();

		// get all managed directories
		IDataReader getAllManaged();

		// get all managed domains
		IDataReader getAllManagedDomains();

		/// <summary>
		/// Returns managed directories that use the system default settings.
		/// </summary>
		IDataReader getAllUseSystemDefaultManagedDirectories();

		// get all printer info as it is to be exported
		IDataReader getAssetMgrPrintersToExport();

		// get specific data for the given domain
		IDataReader getDirectoryByDirectoryID(int directoryID);

		// get specific data for the given domain
		IDataReader getDomainByID(int domainID);

		// get domain name where the directoryid matches the one passes
		string getDomainNameByID(int iRecordID);

		/// <summary>
		/// Returns the ID of the first directory when sorted by name.
		/// </summary>
		int getFirstDirectoryIDByOrderedDirectoryName();

		// Returns the DirectoryID for a managed directory
		int getManagedDirectoryIDByName(string directoryName);

		// get domain name where the directoryid matches the one passes
		string getManagedDomainNameByID(int intID);

		// get managed domain count
		int getManagedDomainsCount();

		// get RecordID where name = passed name; if not found return -1
		int getRecordIDByName(string strWindowsName);

		/// <summary>
		/// Returns the managed-domain status of the record.
		/// </summary>
		int GetRecordManagedDomainStatus(int i32RecordID);

		/// <summary>
		/// Sets the asset manager export schedule and event values.
		/// </summary>
		void updateAssetMgrExportInfo(int i32RecordID, int i32AssetMgrExportSched, int i32AssetMgrExportEvent);

		/// <summary>
		/// Updates the owner contact details for the directory record.
		/// </summary>
		bool updateOwner(int intRecordID,
						string strOwnerName,
						string strOwnerEmail,
						string strOwnerLocation,
						string strOwnerPhone,
						string strOwnerComment,
						string strOwnerURL);

		// sets the local polling for this directory (Domains in old codebase)
		// NOTE: will set Statistics SETTINGS after applying any flag changes specified in intStatisticsSettings field
		void updatePollingInfo(int i32RecordID, int i32StatisticsSel, int i32StatisticsSettings);

		// converts an unmanaged directory to a managed Directory
		void updateToManagedADStatus(int i32RecordID, string strFQDN);

		// converts an unmanaged domain to a managed domain
		void updateToManagedDomainStatus(int i32RecordID, string strFQDN, bool blDomainIsAD);
	}
	#endregion
}
