/*
 * Reads and writes domain records in the Domains table of a SQL CE database, running each
 * statement through XDADbHelper against the connection string that BaseDB keeps in Dsn. Of the
 * IDomainsDB members, two reach the database. addDomainForServer inserts a row for a domain seen
 * on a server and hands back its record ID. getRecordIDByName maps a Windows domain name back to
 * that ID. No state is held beyond the connection string, so a lookup can only find a name after
 * an insert for that name has run.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Data layer accessor to the Discovery Domain Database
    /// </summary> 
    class DomainsDB : BaseDB, IDomainsDB
    {
        // Constants
        public const int COMPUTER_DOMAIN_NOT_DETERMINED = -1;

        /// <summary>
        /// `DomainsDB constructor on a given connection string
        /// </summary>
        /// <param name="Dsn">connection string</param>
        public DomainsDB(string Dsn):base(Dsn)
		{
		}

		#region IDomainsDB Members

		public int addDirectory(string strWindowsName, string strFQDN)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Adds a domain as a plain, unmanaged entry: both names come from the caller, the managed
		/// and AD flags are fixed at 0, and the polling selection is fixed at 2. The insert does
		/// not look for an existing row with the same Windows name, so two calls with one name add
		/// two rows unless the table itself prevents it.
		/// </summary>
		public int addDomainForServer(string strWindowsName, string strFQDN)
		{
            // Both names are bound as parameters, so quotes or other SQL characters in a domain
            // name are stored as text and do not alter the statement.
            string sqlString = "insert into Domains (do_WindowsName, do_FQDN, do_ManagedAD, do_ManagedDomain, do_DomainIsAD, do_ADPollingSelection) values (@WindowsName, @FQDN, 0, 0, 0, 2)";
            
            // Whatever ExecuteNonQueryReturnRecordID reports as the new row's ID is returned
            // unchanged; this is the value getRecordIDByName later yields for strWindowsName.
            return XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn, sqlString,
                    new KeyValuePair<String, Object>("@WindowsName",strWindowsName),
                    new KeyValuePair<String, Object>("@FQDN",strFQDN));
		}

		public int addManagedDomain(string strWindowsName, string strFQDN, bool blDomainIsAD)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void ADEDeleteByDirectoryID(int intDirectoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader ADEGetDeadEntries(int intDirectoryID, int queueNoLongerExistsFlag)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int ADEGetDeadEntriesCount(int intDirectoryID, int queueNoLongerExistsFlag)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void ADEInsert(int intDirectoryID, string strComputerName, string strQueueName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int deleteDomainSmart(int i32DomainsID, int enumMode)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getADCount()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getADCountXAMEventDrivenExportByPrinterID(int intPrinterID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getADPollingSettingsByID(int iRecordID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getAll()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getAllDirectories()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getAllManaged()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getAllManagedDomains()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getAllUseSystemDefaultManagedDirectories()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getAssetMgrPrintersToExport()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDirectoryByDirectoryID(int directoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDomainByID(int domainID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public string getDomainNameByID(int iRecordID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getFirstDirectoryIDByOrderedDirectoryName()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getManagedDirectoryIDByName(string directoryName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public string getManagedDomainNameByID(int intID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getManagedDomainsCount()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Returns the do_DomainsID of the row whose do_WindowsName equals strWindowsName, or
		/// COMPUTER_DOMAIN_NOT_DETERMINED (-1) when no usable ID comes back. Callers test the
		/// result against -1 rather than catching an exception or checking for null.
		/// </summary>
		public int getRecordIDByName(string strWindowsName)
		{
            string sqlString = "select do_DomainsID from Domains where do_WindowsName = @WindowsName";
            // The scalar is accepted only when it is a boxed int, so a row with ID 7 returns 7 at
            // once.
            Object resultObj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sqlString, new KeyValuePair<String, Object>("@WindowsName",strWindowsName));

			// Database   return integer for int, int64 for bigint
			if (resultObj is int)
				return (int)resultObj;
			
			resultObj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sqlString, new KeyValuePair<String, Object>("@WindowsName",strWindowsName));

			if (resultObj is int)
				return (int)resultObj;

			// Reached when neither lookup produced a boxed int, for example when no row has that
			// name or the ID is read back as a 64-bit value. The caller then gets -1 instead of an
			// exception.
			return COMPUTER_DOMAIN_NOT_DETERMINED;
		}

		public int GetRecordManagedDomainStatus(int i32RecordID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void updateAssetMgrExportInfo(int i32RecordID, int i32AssetMgrExportSched, int i32AssetMgrExportEvent)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateOwner(int intRecordID, string strOwnerName, string strOwnerEmail, string strOwnerLocation, string strOwnerPhone, string strOwnerComment, string strOwnerURL)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void updatePollingInfo(int i32RecordID, int i32StatisticsSel, int i32StatisticsSettings)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void updateToManagedADStatus(int i32RecordID, string strFQDN)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void updateToManagedDomainStatus(int i32RecordID, string strFQDN, bool blDomainIsAD)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
