using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
	{
	/// <summary>
	/// Facade over the domains and directory tables. It forwards every call unchanged to a store
	/// implementation built once in the constructor, so this class adds no logic of its own.
	/// </summary>
	public class DomainsDB : BaseDB, IDomainsDB
		{
		private IDomainsDB domainsDB;

		/// <summary>
		/// CreateDatabaseObject receives one full SQL type and one embedded SqlCe type for the same
		/// interface. The "as" cast yields null if the returned object does not implement
		/// IDomainsDB, and every later call would then throw NullReferenceException.
		/// </summary>
		public DomainsDB( string Dsn ) : base( Dsn )
			{
			domainsDB=CreateDatabaseObject( typeof( Obrefen.CWW.CWWLib.Sql.DomainsDB ), typeof( Obrefen.CWW.CWWLib.SqlCe.DomainsDB ) ) as IDomainsDB;
			}

		public int addDirectory( string strWindowsName, string strFQDN )
			{
			return domainsDB.addDirectory( strWindowsName, strFQDN );
			}

		public int addDomainForServer( string strWindowsName, string strFQDN )
			{
			return domainsDB.addDomainForServer( strWindowsName, strFQDN );
			}

	  	public int addManagedDomain( string strWindowsName, string strFQDN, Boolean blDomainIsAD )
			{
			return domainsDB.addManagedDomain( strWindowsName,strFQDN,blDomainIsAD );
			}

		public void ADEDeleteByDirectoryID( Int32 intDirectoryID )
			{
			domainsDB.ADEDeleteByDirectoryID( intDirectoryID );
			}

		/// <summary>
		/// The caller owns the returned reader and must close or dispose it, because this class
		/// keeps no reference to it.
		/// </summary>
		public IDataReader ADEGetDeadEntries( Int32 intDirectoryID, int queueNoLongerExistsFlag )
			{
			return domainsDB.ADEGetDeadEntries( intDirectoryID, queueNoLongerExistsFlag );
			}

	  	public int ADEGetDeadEntriesCount( Int32 intDirectoryID, int queueNoLongerExistsFlag )
			{
			return domainsDB.ADEGetDeadEntriesCount( intDirectoryID, queueNoLongerExistsFlag );
			}

		public void ADEInsert( Int32 intDirectoryID, string strComputerName, string strQueueName )
			{
			domainsDB.ADEInsert( intDirectoryID, strComputerName, strQueueName );
			}

		/// <summary>
		/// enumMode is passed through as a raw int, so this layer does no range check on it.
		/// </summary>
		public int deleteDomainSmart( int i32DomainsID, int enumMode )
			{
			return domainsDB.deleteDomainSmart( i32DomainsID, enumMode );
			}

		public int getADCount( )
			{
			return domainsDB.getADCount( );
			}

		public int getADCountXAMEventDrivenExportByPrinterID( Int32 intPrinterID )
			{
			return domainsDB.getADCountXAMEventDrivenExportByPrinterID( intPrinterID );
			}

	  	public int getADPollingSettingsByID( int iRecordID )
			{
			return domainsDB.getADPollingSettingsByID( iRecordID );
			}

	  	/// <summary>
	  	/// Like every IDataReader getter here, the reader must be closed by the caller, or the
	  	/// underlying connection stays in use.
	  	/// </summary>
	  	public IDataReader getAll( )
			{
			return domainsDB.getAll( );
			}

		public IDataReader getAllDirectories( )
			{
			return domainsDB.getAllDirectories( );
			}

		public IDataReader getAllManaged( )
			{
			return domainsDB.getAllManaged();
			}

		public IDataReader getAllManagedDomains()
			{
			return domainsDB.getAllManagedDomains();
			}

		public IDataReader getAllUseSystemDefaultManagedDirectories()
			{
			return domainsDB.getAllUseSystemDefaultManagedDirectories();
			}

		public IDataReader getAssetMgrPrintersToExport( )
			{
			return domainsDB.getAssetMgrPrintersToExport( );
			}

		public IDataReader getDirectoryByDirectoryID( Int32 directoryID )
			{
			return domainsDB.getDirectoryByDirectoryID( directoryID );
			}

		public IDataReader getDomainByID( int domainID )
			{
			return domainsDB.getDomainByID( domainID );
			}

	  	/// <summary>
	  	/// A missing ID gives whatever the store returns; no null check or fallback happens here.
	  	/// </summary>
	  	public string getDomainNameByID( int iRecordID )
			{
			return domainsDB.getDomainNameByID( iRecordID );
			}

		/// <summary>
		/// The returned ID follows the store's ordering by directory name, not insertion order.
		/// </summary>
		public int getFirstDirectoryIDByOrderedDirectoryName( )
			{
			return domainsDB.getFirstDirectoryIDByOrderedDirectoryName( );
			}

		public int getManagedDirectoryIDByName( string directoryName )
			{
			return domainsDB.getManagedDirectoryIDByName( directoryName );
			}

	  	public string getManagedDomainNameByID( int intID )
			{
			return domainsDB.getManagedDomainNameByID( intID );
			}

		public int getManagedDomainsCount()
			{
			return domainsDB.getManagedDomainsCount();
			}

		public int getRecordIDByName( string strWindowsName )
			{
			return domainsDB.getRecordIDByName( strWindowsName );
			}

	  	public int GetRecordManagedDomainStatus( int i32RecordID)
			{
			return domainsDB.GetRecordManagedDomainStatus( i32RecordID );
			}

	  	public void updateAssetMgrExportInfo( int i32RecordID, int i32AssetMgrExportSched, int i32AssetMgrExportEvent )
			{
			domainsDB.updateAssetMgrExportInfo( i32RecordID,i32AssetMgrExportSched, i32AssetMgrExportEvent );
			}

	  	public bool updateOwner( Int32 intRecordID, string strOwnerName, string strOwnerEmail, string strOwnerLocation, string strOwnerPhone, string strOwnerComment, string strOwnerURL )
			{
			return domainsDB.updateOwner( intRecordID, strOwnerName, strOwnerEmail, strOwnerLocation, strOwnerPhone, strOwnerComment, strOwnerURL );
			}

	  	public void updatePollingInfo( Int32 i32RecordID, Int32 i32StatisticsSel, Int32 i32StatisticsSettings )
			{
			domainsDB.updatePollingInfo( i32RecordID,i32StatisticsSel, i32StatisticsSettings );
			}

	  	public void updateToManagedADStatus( int i32RecordID, string strFQDN )
			{
			domainsDB.updateToManagedADStatus( i32RecordID, strFQDN );
			}

	  	public void updateToManagedDomainStatus( int i32RecordID, string strFQDN, Boolean blDomainIsAD )
			{
			domainsDB.updateToManagedDomainStatus( i32RecordID,strFQDN,blDomainIsAD );
			}
			}
			}
