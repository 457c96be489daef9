#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

using System.Xml.Xsl;
using System.Xml.XPath;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	///This class is to allow you to create a new instance of the strongly typed DiscoveryComputersProviderBase
	///with a user-specified System.Data.Common.DbProviderFactory rather than the built-in implementations.
	///</summary>
	public class GenericDiscoveryComputersProviderBase : DiscoveryComputersProviderBase
	{
		#region Generic Factory Declarations
		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
		DbProviderFactory _providerFactory;
		#endregion
	
		#region Constructors
		///<summary>
		/// The default constructor.
		///</summary>
		public GenericDiscoveryComputersProviderBase()
		{
			
		}
		
		///<summary>
		/// Constructs a new instance of the GenericDiscoveryComputersProviderBase class with a user-specified System.Data.Common.DbProviderFactory.
		///</summary>
		public GenericDiscoveryComputersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region Properties
		///<summary>
		/// Gets or sets the underlying connection string for use by methods within the database provider.
		///</summary>
		public string ConnectionString
		{
			set{ _connectionString = value; }
			get{ return _connectionString; }
		}
		
		///<summary>
		/// Gets or sets whether to generate IDbCommands for query methods (SELECTs) using Stored Procedures or inline SQL.
		/// This value is set to false by default.
		///</summary>
		public bool UseStoredProcedure
		{
			set{ _useStoredProcedure = value; }
			get{ return _useStoredProcedure; }
		}
		
		///<summary>
		/// Gets or sets the System.Data.Common.DbProviderFactory invariant name for the <see cref="GenericDiscoveryComputersProviderBase"/> class.
		///</summary>
		public string ProviderInvariantName
		{
			set{ _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
			get{ return _providerInvariantName; }
		}
		#endregion

		
		#region Delete Methods

		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="co_CompRowID">Key field of the Discovery Computers records.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 co_CompRowID)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Delete", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Co_CompRowID", DbType.Int32, co_CompRowID);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
		
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				#region EntityTracking
			
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryComputers), co_CompRowID));

				#endregion
			}	
			
			
			if (results == 0)
			{
				return false;
			}
			return Convert.ToBoolean(results);
			
	 	}

		#endregion
		
		#region Find

		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// This method is derived from the query Procedure "Get by co_domnamecurrent,co_compnamecurrent" and should be used for exploration of data only.
		/// </summary>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <remarks>String values must be included in single quotes ('Smith')</remarks>
		/// <remarks>Values are not escaped. Whitespace is not trimmed.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Do not include the WHERE keyword).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows affected.</param>
		/// <returns>Returns a typed collection of <c>DiscoveryComputersBase</c> class.</returns>
		public override TList<DiscoveryComputers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			// While the current Dynamic Query System is not yet complete,
			// we must ensure that any ";" do not get passed to the database, so
			// if a ";" exists in the whereClause, return early
			// with an empty TList object rather risk a SqlInjection attack...
			if ( whereClause.IndexOf(";") > -1 )
				return new TList<DiscoveryComputers>();
			
			
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Find", _useStoredProcedure, _providerInvariantName);
			
			bool _searchUsingOR = false;
			
			if ( whereClause.IndexOf(" OR ") > 0 )
				_searchUsingOR = true;		
			
				
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, _searchUsingOR);
			
			database.AddInParameter(commandWrapper, "@Co_CompRowID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CompUID", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DomNameCurrent", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DomNamePrevious", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CompNameCurrent", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CompNamePrevious", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_NameDNS", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_NameActiveDirectory", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_HasBeenImported", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_BasicDataStatusCode", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DetailDataStatusCode", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_InMasterBrowserList", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_ICMPPingState", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_BestIPAddress", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_BestMACAddress", DbType.AnsiStringFixedLength, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_OSTypeID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_OSVersion", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_OSBuildNumber", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_OSComment", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_OSManufacturer", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_OSSerialNumber", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_OSServicePackLevel", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_OSOwnerName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_OSTimeZone", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CPUNumberOfProcessors", DbType.Byte, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CPUType", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CPUSpeedMhz", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CPULoadPercent", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DevType", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DevSerialNumber", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DevManufacturer", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DevModel", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DevChassisTypeBitField", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DevBIOSVersion", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_PhysMemTotalMB", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_PhysMemFreeMB", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_HDiskTotalMB", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_HDiskFreeMB", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_HDiskSpoolerFreeMB", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DiscoveryDate", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_BasicAttemptTime", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_BasicFetchTime", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DetailAttemptTime", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DetailFetchTime", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CwwVersion", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_OSTypeString", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_OSArchitectureType", DbType.String, DBNull.Value);
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] parts = whereClause.ToLower().Split('|');
			foreach ( string p in parts)
			{
				if ( p.Trim().StartsWith("co_comprowid ") || p.Trim().StartsWith("co_comprowid=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_CompRowID", p.Replace("co_comprowid", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_compuid ") || p.Trim().StartsWith("co_compuid=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_CompUID", p.Replace("co_compuid", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_domnamecurrent ") || p.Trim().StartsWith("co_domnamecurrent=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DomNameCurrent", p.Replace("co_domnamecurrent", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_domnameprevious ") || p.Trim().StartsWith("co_domnameprevious=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DomNamePrevious", p.Replace("co_domnameprevious", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_compnamecurrent ") || p.Trim().StartsWith("co_compnamecurrent=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_CompNameCurrent", p.Replace("co_compnamecurrent", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_compnameprevious ") || p.Trim().StartsWith("co_compnameprevious=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_CompNamePrevious", p.Replace("co_compnameprevious", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_namedns ") || p.Trim().StartsWith("co_namedns=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_NameDNS", p.Replace("co_namedns", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_nameactivedirectory ") || p.Trim().StartsWith("co_nameactivedirectory=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_NameActiveDirectory", p.Replace("co_nameactivedirectory", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_hasbeenimported ") || p.Trim().StartsWith("co_hasbeenimported=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_HasBeenImported", p.Replace("co_hasbeenimported", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_basicdatastatuscode ") || p.Trim().StartsWith("co_basicdatastatuscode=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_BasicDataStatusCode", p.Replace("co_basicdatastatuscode", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_detaildatastatuscode ") || p.Trim().StartsWith("co_detaildatastatuscode=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DetailDataStatusCode", p.Replace("co_detaildatastatuscode", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_inmasterbrowserlist ") || p.Trim().StartsWith("co_inmasterbrowserlist=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_InMasterBrowserList", p.Replace("co_inmasterbrowserlist", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_icmppingstate ") || p.Trim().StartsWith("co_icmppingstate=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_ICMPPingState", p.Replace("co_icmppingstate", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_bestipaddress ") || p.Trim().StartsWith("co_bestipaddress=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_BestIPAddress", p.Replace("co_bestipaddress", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_bestmacaddress ") || p.Trim().StartsWith("co_bestmacaddress=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_BestMACAddress", p.Replace("co_bestmacaddress", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_ostypeid ") || p.Trim().StartsWith("co_ostypeid=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_OSTypeID", p.Replace("co_ostypeid", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_osversion ") || p.Trim().StartsWith("co_osversion=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_OSVersion", p.Replace("co_osversion", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_osbuildnumber ") || p.Trim().StartsWith("co_osbuildnumber=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_OSBuildNumber", p.Replace("co_osbuildnumber", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_oscomment ") || p.Trim().StartsWith("co_oscomment=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_OSComment", p.Replace("co_oscomment", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_osmanufacturer ") || p.Trim().StartsWith("co_osmanufacturer=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_OSManufacturer", p.Replace("co_osmanufacturer", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_osserialnumber ") || p.Trim().StartsWith("co_osserialnumber=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_OSSerialNumber", p.Replace("co_osserialnumber", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_osservicepacklevel ") || p.Trim().StartsWith("co_osservicepacklevel=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_OSServicePackLevel", p.Replace("co_osservicepacklevel", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_osownername ") || p.Trim().StartsWith("co_osownername=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_OSOwnerName", p.Replace("co_osownername", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_ostimezone ") || p.Trim().StartsWith("co_ostimezone=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_OSTimeZone", p.Replace("co_ostimezone", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_cpunumberofprocessors ") || p.Trim().StartsWith("co_cpunumberofprocessors=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_CPUNumberOfProcessors", p.Replace("co_cpunumberofprocessors", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_cputype ") || p.Trim().StartsWith("co_cputype=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_CPUType", p.Replace("co_cputype", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_cpuspeedmhz ") || p.Trim().StartsWith("co_cpuspeedmhz=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_CPUSpeedMhz", p.Replace("co_cpuspeedmhz", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_cpuloadpercent ") || p.Trim().StartsWith("co_cpuloadpercent=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_CPULoadPercent", p.Replace("co_cpuloadpercent", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_devtype ") || p.Trim().StartsWith("co_devtype=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DevType", p.Replace("co_devtype", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_devserialnumber ") || p.Trim().StartsWith("co_devserialnumber=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DevSerialNumber", p.Replace("co_devserialnumber", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_devmanufacturer ") || p.Trim().StartsWith("co_devmanufacturer=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DevManufacturer", p.Replace("co_devmanufacturer", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_devmodel ") || p.Trim().StartsWith("co_devmodel=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DevModel", p.Replace("co_devmodel", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_devchassistypebitfield ") || p.Trim().StartsWith("co_devchassistypebitfield=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DevChassisTypeBitField", p.Replace("co_devchassistypebitfield", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_devbiosversion ") || p.Trim().StartsWith("co_devbiosversion=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DevBIOSVersion", p.Replace("co_devbiosversion", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_physmemtotalmb ") || p.Trim().StartsWith("co_physmemtotalmb=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_PhysMemTotalMB", p.Replace("co_physmemtotalmb", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_physmemfreemb ") || p.Trim().StartsWith("co_physmemfreemb=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_PhysMemFreeMB", p.Replace("co_physmemfreemb", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_hdisktotalmb ") || p.Trim().StartsWith("co_hdisktotalmb=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_HDiskTotalMB", p.Replace("co_hdisktotalmb", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_hdiskfreemb ") || p.Trim().StartsWith("co_hdiskfreemb=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_HDiskFreeMB", p.Replace("co_hdiskfreemb", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_hdiskspoolerfreemb ") || p.Trim().StartsWith("co_hdiskspoolerfreemb=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_HDiskSpoolerFreeMB", p.Replace("co_hdiskspoolerfreemb", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_discoverydate ") || p.Trim().StartsWith("co_discoverydate=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DiscoveryDate", p.Replace("co_discoverydate", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_basicattempttime ") || p.Trim().StartsWith("co_basicattempttime=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_BasicAttemptTime", p.Replace("co_basicattempttime", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_basicfetchtime ") || p.Trim().StartsWith("co_basicfetchtime=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_BasicFetchTime", p.Replace("co_basicfetchtime", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_detailattempttime ") || p.Trim().StartsWith("co_detailattempttime=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DetailAttemptTime", p.Replace("co_detailattempttime", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_detailfetchtime ") || p.Trim().StartsWith("co_detailfetchtime=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_DetailFetchTime", p.Replace("co_detailfetchtime", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_cwwversion ") || p.Trim().StartsWith("co_cwwversion=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_CwwVersion", p.Replace("co_cwwversion", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_ostypestring ") || p.Trim().StartsWith("co_ostypestring=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_OSTypeString", p.Replace("co_ostypestring", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else if ( p.Trim().StartsWith("co_osarchitecturetype ") || p.Trim().StartsWith("co_osarchitecturetype=") ) 
				{
					database.SetParameterValue(commandWrapper, "@co_OSArchitectureType", p.Replace("co_osarchitecturetype", "").Trim().TrimStart('=').Trim().Trim(new char[] { '\''}));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + p);
				}
			}						
			
			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			
			// Read all records
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{ 
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
                if (reader.NextResult() && reader.Read())
                {
                    // fill and get total count
                    count = reader.GetInt32(0);
                }
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return rows;
		}
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// This method is derived from the query Procedure "Get by co_domnamecurrent,co_compnamecurrent" and should be used for exploration of data only.
        /// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Specifies the parameters used to filter the result set (should only be used with the "Find" method)</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set (should only be used with the "Find" method)</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows affected.</param>
		/// <returns>Returns a typed collection of <c>DiscoveryComputersBase</c> class.</returns>
		public override TList<DiscoveryComputers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Find_Dynamic", typeof( Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputersColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
				
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			IDataReader reader = null;
			
			// Read all records
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{ 
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
                if (reader.NextResult() && reader.Read())
                {
                    // fill and get total count
                    count = reader.GetInt32(0);
                }
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}

		#endregion Find Methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_DiscoveryComputers index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pageStart">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalRowCount">Out. Total number of rows in query.</param>
		/// <result>A <see cref="DiscoveryComputers"/> instance.</result>
		public override TList<DiscoveryComputers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Get_List", _useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;
			TList<DiscoveryComputers> entityList = new TList<DiscoveryComputers>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{ 
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, entityList, start, pageLength);		
				count = -1;		
                if (reader.NextResult() && reader.Read())
                {
                    // fill and get total count
                    count = reader.GetInt32(0);
                }
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return entityList;
			
		}
		
		#endregion

		#region Paged Methods
		
		/// <summary>
		///		Returns all rows from the DataSource as pages.
		///		WhereClause and OrderBy do not include the WHERE or ORDER BY keywords
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Do not include the WHERE keyword).</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set (Do not include the ORDER BY keyword).</param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count"></param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryComputers"/>class.</returns>
		public override TList<DiscoveryComputers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			// Create command object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			
			// Add in parameters
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			bool hasTransaction = false;
			if ( transactionManager == null )
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				hasTransaction = true;
			}
			
			TList<DiscoveryComputers> entityList = new TList<DiscoveryComputers>();
			try
			{
				// Execute the command
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);			
				Fill(reader, entityList, 0, int.MaxValue); // Creates the TList object

			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (hasTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			// Create command object
			DbCommand commandWrapperCount = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapperCount, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapperCount, "@OrderBy", DbType.String, orderBy);

			// Execute the command
			object sqlCount;
			try
			{
				sqlCount = Utility.ExecuteScalar(transactionManager, commandWrapperCount);
			}
			catch (Exception)
			{
				if (hasTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			count = Convert.ToInt32(sqlCount);
			
			if ( hasTransaction ) transactionManager.Commit();

			return entityList;
		}
		
		#endregion
		
		#region GetByCo_DomNameCurrent

		/// <summary>
		///  This method wrap the 'DiscoveryComputers_GetByCo_DomNameCurrent' stored procedure.
		/// </summary>
		/// <param name="co_DomNameCurrent"> A <c>System.Int32</c> instance.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pageStart">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalRowCount">Out. Total number of rows in query.</param>
		/// <returns>A <see cref="DiscoveryComputers"/> instance.</returns>
		public override TList<DiscoveryComputers> GetByCo_DomNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent, int start, int pageLength, out int count)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_DomNameCurrent", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Co_DomNameCurrent", DbType.Int32, co_DomNameCurrent);
			IDataReader reader = null;
			TList<DiscoveryComputers> entityList = new TList<DiscoveryComputers>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{ 
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, entityList, start, pageLength);		
				count = -1;		
                if (reader.NextResult() && reader.Read())
                {
					// fill and get total count
					count = reader.GetInt32(0);
                }
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return entityList;
		}
					
		#endregion
		
		#region GetByCo_DevType

		/// <summary>
		///  This method wrap the 'DiscoveryComputers_GetByCo_DevType' stored procedure.
		/// </summary>
		/// <param name="co_DevType"> A <c>System.Int32</c> instance.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pageStart">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalRowCount">Out. Total number of rows in query.</param>
		/// <returns>A <see cref="DiscoveryComputers"/> instance.</returns>
		public override TList<DiscoveryComputers> GetByCo_DevType(TransactionManager transactionManager, System.Int32 co_DevType, int start, int pageLength, out int count)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_DevType", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Co_DevType", DbType.Int32, co_DevType);
			IDataReader reader = null;
			TList<DiscoveryComputers> entityList = new TList<DiscoveryComputers>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{ 
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, entityList, start, pageLength);		
				count = -1;		
                if (reader.NextResult() && reader.Read())
                {
					// fill and get total count
					count = reader.GetInt32(0);
                }
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return entityList;
		}
					
		#endregion
		
		#region GetByCo_OSTypeID

		/// <summary>
		///  This method wrap the 'DiscoveryComputers_GetByCo_OSTypeID' stored procedure.
		/// </summary>
		/// <param name="co_OSTypeID"> A <c>System.Int32</c> instance.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pageStart">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalRowCount">Out. Total number of rows in query.</param>
		/// <returns>A <see cref="DiscoveryComputers"/> instance.</returns>
		public override TList<DiscoveryComputers> GetByCo_OSTypeID(TransactionManager transactionManager, System.Int32 co_OSTypeID, int start, int pageLength, out int count)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_OSTypeID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Co_OSTypeID", DbType.Int32, co_OSTypeID);
			IDataReader reader = null;
			TList<DiscoveryComputers> entityList = new TList<DiscoveryComputers>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{ 
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, entityList, start, pageLength);		
				count = -1;		
                if (reader.NextResult() && reader.Read())
                {
					// fill and get total count
					count = reader.GetInt32(0);
                }
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return entityList;
		}
					
		#endregion
		
		#region DiscoveryComputers_GetByCo_DomNameCurrentCo_CompNameCurrent

		/// <summary>
		///  This method wrap the 'DiscoveryComputers_GetByCo_DomNameCurrentCo_CompNameCurrent' stored procedure.
		/// </summary>
		/// <param name="co_DomNameCurrent"> A <c>System.Int32</c> instance.</param>
		/// <param name="co_CompNameCurrent"> A <c>System.String</c> instance.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pageStart">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalRowCount">Out. Total number of rows in query.</param>
		/// <returns>A <see cref="DiscoveryComputers"/> instance.</returns>
		public override DiscoveryComputers GetByCo_DomNameCurrentCo_CompNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent, int start, int pageLength, out int count)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_DomNameCurrentCo_CompNameCurrent", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Co_DomNameCurrent", DbType.Int32, co_DomNameCurrent);
			database.AddInParameter(commandWrapper, "@Co_CompNameCurrent", DbType.String, co_CompNameCurrent);
			IDataReader reader = null;
			TList<DiscoveryComputers> entityList = new TList<DiscoveryComputers>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{ 
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, entityList, start, pageLength);		
				count = -1;		
                if (reader.NextResult() && reader.Read())
                {
					// fill and get total count
					count = reader.GetInt32(0);
                }
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			if (entityList.Count == 1)
			{
				return entityList[0];
			}
			if (entityList.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
					
		#endregion
		
		#region GetByCo_CompUID

		/// <summary>
		///  This method wrap the 'DiscoveryComputers_GetByCo_CompUID' stored procedure.
		/// </summary>
		/// <param name="co_CompUID"> A <c>System.String</c> instance.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pageStart">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalRowCount">Out. Total number of rows in query.</param>
		/// <returns>A <see cref="DiscoveryComputers"/> instance.</returns>
		public override DiscoveryComputers GetByCo_CompUID(TransactionManager transactionManager, System.String co_CompUID, int start, int pageLength, out int count)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_CompUID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Co_CompUID", DbType.String, co_CompUID);
			IDataReader reader = null;
			TList<DiscoveryComputers> entityList = new TList<DiscoveryComputers>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{ 
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, entityList, start, pageLength);		
				count = -1;		
                if (reader.NextResult() && reader.Read())
                {
					// fill and get total count
					count = reader.GetInt32(0);
                }
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			if (entityList.Count == 1)
			{
				return entityList[0];
			}
			if (entityList.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
					
		#endregion
		
		#region GetByCo_CompRowID

		/// <summary>
		///  This method wrap the 'DiscoveryComputers_GetByCo_CompRowID' stored procedure.
		/// </summary>
		/// <param name="co_CompRowID"> A <c>System.Int32</c> instance.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pageStart">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalRowCount">Out. Total number of rows in query.</param>
		/// <returns>A <see cref="DiscoveryComputers"/> instance.</returns>
		public override DiscoveryComputers GetByCo_CompRowID(TransactionManager transactionManager, System.Int32 co_CompRowID, int start, int pageLength, out int count)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_CompRowID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Co_CompRowID", DbType.Int32, co_CompRowID);
			IDataReader reader = null;
			TList<DiscoveryComputers> entityList = new TList<DiscoveryComputers>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{ 
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, entityList, start, pageLength);		
				count = -1;		
                if (reader.NextResult() && reader.Read())
                {
					// fill and get total count
					count = reader.GetInt32(0);
                }
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			if (entityList.Count == 1)
			{
				return entityList[0];
			}
			if (entityList.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
					
		#endregion

		#region BulkInsert
		///<summary>
		/// Bulk Inserts a collection of <see cref="DiscoveryComputers"/> instances using the <see cref="System.Data.SqlClient.SqlBulkCopy"/>. 
		/// The table metadata can be referenced in the corresponding Column Metadata class. <seealso cref="DiscoveryComputersColumn"></seealso>.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entities">A collection of <see cref="DiscoveryComputers"/> instances to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveryComputers> entities)
		{
            SqlBulkCopy copy = null;
            
			if ( transactionManager != null && transactionManager.IsOpen ) { 
			    SqlConnection con = transactionManager.TransactionObject.Connection as SqlConnection;
	            SqlTransaction tx = transactionManager.TransactionObject as SqlTransaction;
	            copy = new SqlBulkCopy(con, SqlBulkCopyOptions.CheckConstraints, tx);
	        } else {
	            copy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
	        }
            
            copy.BulkCopyTimeout = 360;
			copy.DestinationTableName = "DiscoveryComputers";
			DataTable table = new DataTable();
			table.Columns.Add("co_CompRowID", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("co_CompUID", typeof(System.String)).AllowDBNull = false;
			table.Columns.Add("co_DomNameCurrent", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("co_DomNamePrevious", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_CompNameCurrent", typeof(System.String)).AllowDBNull = false;
			table.Columns.Add("co_CompNamePrevious", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_NameDNS", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_NameActiveDirectory", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_HasBeenImported", typeof(System.Boolean)).AllowDBNull = false;
			table.Columns.Add("co_BasicDataStatusCode", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("co_DetailDataStatusCode", typeof(System.Int32)).AllowDBNull = true;
			table.Columns.Add("co_InMasterBrowserList", typeof(System.Boolean)).AllowDBNull = true;
			table.Columns.Add("co_ICMPPingState", typeof(System.Boolean)).AllowDBNull = true;
			table.Columns.Add("co_BestIPAddress", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_BestMACAddress", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_OSTypeID", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("co_OSVersion", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_OSBuildNumber", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_OSComment", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_OSManufacturer", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_OSSerialNumber", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_OSServicePackLevel", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_OSOwnerName", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_OSTimeZone", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_CPUNumberOfProcessors", typeof(System.Byte)).AllowDBNull = true;
			table.Columns.Add("co_CPUType", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_CPUSpeedMhz", typeof(System.Int32)).AllowDBNull = true;
			table.Columns.Add("co_CPULoadPercent", typeof(System.Int32)).AllowDBNull = true;
			table.Columns.Add("co_DevType", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("co_DevSerialNumber", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_DevManufacturer", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_DevModel", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_DevChassisTypeBitField", typeof(System.Int32)).AllowDBNull = true;
			table.Columns.Add("co_DevBIOSVersion", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_PhysMemTotalMB", typeof(System.Int32)).AllowDBNull = true;
			table.Columns.Add("co_PhysMemFreeMB", typeof(System.Int32)).AllowDBNull = true;
			table.Columns.Add("co_HDiskTotalMB", typeof(System.Int32)).AllowDBNull = true;
			table.Columns.Add("co_HDiskFreeMB", typeof(System.Int32)).AllowDBNull = true;
			table.Columns.Add("co_HDiskSpoolerFreeMB", typeof(System.Int32)).AllowDBNull = true;
			table.Columns.Add("co_DiscoveryDate", typeof(System.DateTime)).AllowDBNull = false;
			table.Columns.Add("co_BasicAttemptTime", typeof(System.DateTime)).AllowDBNull = true;
			table.Columns.Add("co_BasicFetchTime", typeof(System.DateTime)).AllowDBNull = true;
			table.Columns.Add("co_DetailAttemptTime", typeof(System.DateTime)).AllowDBNull = true;
			table.Columns.Add("co_DetailFetchTime", typeof(System.DateTime)).AllowDBNull = true;
			table.Columns.Add("co_CwwVersion", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_OSTypeString", typeof(System.String)).AllowDBNull = true;
			table.Columns.Add("co_OSArchitectureType", typeof(System.String)).AllowDBNull = true;
			copy.ColumnMappings.Add("co_CompRowID", "co_CompRowID" );
			copy.ColumnMappings.Add("co_CompUID", "co_CompUID" );
			copy.ColumnMappings.Add("co_DomNameCurrent", "co_DomNameCurrent" );
			copy.ColumnMappings.Add("co_DomNamePrevious", "co_DomNamePrevious" );
			copy.ColumnMappings.Add("co_CompNameCurrent", "co_CompNameCurrent" );
			copy.ColumnMappings.Add("co_CompNamePrevious", "co_CompNamePrevious" );
			copy.ColumnMappings.Add("co_NameDNS", "co_NameDNS" );
			copy.ColumnMappings.Add("co_NameActiveDirectory", "co_NameActiveDirectory" );
			copy.ColumnMappings.Add("co_HasBeenImported", "co_HasBeenImported" );
			copy.ColumnMappings.Add("co_BasicDataStatusCode", "co_BasicDataStatusCode" );
			copy.ColumnMappings.Add("co_DetailDataStatusCode", "co_DetailDataStatusCode" );
			copy.ColumnMappings.Add("co_InMasterBrowserList", "co_InMasterBrowserList" );
			copy.ColumnMappings.Add("co_ICMPPingState", "co_ICMPPingState" );
			copy.ColumnMappings.Add("co_BestIPAddress", "co_BestIPAddress" );
			copy.ColumnMappings.Add("co_BestMACAddress", "co_BestMACAddress" );
			copy.ColumnMappings.Add("co_OSTypeID", "co_OSTypeID" );
			copy.ColumnMappings.Add("co_OSVersion", "co_OSVersion" );
			copy.ColumnMappings.Add("co_OSBuildNumber", "co_OSBuildNumber" );
			copy.ColumnMappings.Add("co_OSComment", "co_OSComment" );
			copy.ColumnMappings.Add("co_OSManufacturer", "co_OSManufacturer" );
			copy.ColumnMappings.Add("co_OSSerialNumber", "co_OSSerialNumber" );
			copy.ColumnMappings.Add("co_OSServicePackLevel", "co_OSServicePackLevel" );
			copy.ColumnMappings.Add("co_OSOwnerName", "co_OSOwnerName" );
			copy.ColumnMappings.Add("co_OSTimeZone", "co_OSTimeZone" );
			copy.ColumnMappings.Add("co_CPUNumberOfProcessors", "co_CPUNumberOfProcessors" );
			copy.ColumnMappings.Add("co_CPUType", "co_CPUType" );
			copy.ColumnMappings.Add("co_CPUSpeedMhz", "co_CPUSpeedMhz" );
			copy.ColumnMappings.Add("co_CPULoadPercent", "co_CPULoadPercent" );
			copy.ColumnMappings.Add("co_DevType", "co_DevType" );
			copy.ColumnMappings.Add("co_DevSerialNumber", "co_DevSerialNumber" );
			copy.ColumnMappings.Add("co_DevManufacturer", "co_DevManufacturer" );
			copy.ColumnMappings.Add("co_DevModel", "co_DevModel" );
			copy.ColumnMappings.Add("co_DevChassisTypeBitField", "co_DevChassisTypeBitField" );
			copy.ColumnMappings.Add("co_DevBIOSVersion", "co_DevBIOSVersion" );
			copy.ColumnMappings.Add("co_PhysMemTotalMB", "co_PhysMemTotalMB" );
			copy.ColumnMappings.Add("co_PhysMemFreeMB", "co_PhysMemFreeMB" );
			copy.ColumnMappings.Add("co_HDiskTotalMB", "co_HDiskTotalMB" );
			copy.ColumnMappings.Add("co_HDiskFreeMB", "co_HDiskFreeMB" );
			copy.ColumnMappings.Add("co_HDiskSpoolerFreeMB", "co_HDiskSpoolerFreeMB" );
			copy.ColumnMappings.Add("co_DiscoveryDate", "co_DiscoveryDate" );
			copy.ColumnMappings.Add("co_BasicAttemptTime", "co_BasicAttemptTime" );
			copy.ColumnMappings.Add("co_BasicFetchTime", "co_BasicFetchTime" );
			copy.ColumnMappings.Add("co_DetailAttemptTime", "co_DetailAttemptTime" );
			copy.ColumnMappings.Add("co_DetailFetchTime", "co_DetailFetchTime" );
			copy.ColumnMappings.Add("co_CwwVersion", "co_CwwVersion" );
			copy.ColumnMappings.Add("co_OSTypeString", "co_OSTypeString" );
			copy.ColumnMappings.Add("co_OSArchitectureType", "co_OSArchitectureType" );
			foreach ( DiscoveryComputers row in entities )
			{
				if ( row.EntityState == EntityState.Added ) 
				{
					DataRow dataRow = table.NewRow();
					dataRow["co_CompRowID"] = row.Co_CompRowID;
					dataRow["co_CompUID"] = row.Co_CompUID;
					dataRow["co_DomNameCurrent"] = row.Co_DomNameCurrent;
					dataRow["co_DomNamePrevious"] = row.Co_DomNamePrevious;
					dataRow["co_CompNameCurrent"] = row.Co_CompNameCurrent;
					dataRow["co_CompNamePrevious"] = row.Co_CompNamePrevious;
					dataRow["co_NameDNS"] = row.Co_NameDNS;
					dataRow["co_NameActiveDirectory"] = row.Co_NameActiveDirectory;
					dataRow["co_HasBeenImported"] = row.Co_HasBeenImported;
					dataRow["co_BasicDataStatusCode"] = row.Co_BasicDataStatusCode;
					dataRow["co_DetailDataStatusCode"] = (row.Co_DetailDataStatusCode.HasValue) ? row.Co_DetailDataStatusCode : (object)(System.DBNull.Value);
					dataRow["co_InMasterBrowserList"] = (row.Co_InMasterBrowserList.HasValue) ? row.Co_InMasterBrowserList : (object)(System.DBNull.Value);
					dataRow["co_ICMPPingState"] = (row.Co_ICMPPingState.HasValue) ? row.Co_ICMPPingState : (object)(System.DBNull.Value);
					dataRow["co_BestIPAddress"] = row.Co_BestIPAddress;
					dataRow["co_BestMACAddress"] = row.Co_BestMACAddress;
					dataRow["co_OSTypeID"] = row.Co_OSTypeID;
					dataRow["co_OSVersion"] = row.Co_OSVersion;
					dataRow["co_OSBuildNumber"] = row.Co_OSBuildNumber;
					dataRow["co_OSComment"] = row.Co_OSComment;
					dataRow["co_OSManufacturer"] = row.Co_OSManufacturer;
					dataRow["co_OSSerialNumber"] = row.Co_OSSerialNumber;
					dataRow["co_OSServicePackLevel"] = row.Co_OSServicePackLevel;
					dataRow["co_OSOwnerName"] = row.Co_OSOwnerName;
					dataRow["co_OSTimeZone"] = row.Co_OSTimeZone;
					dataRow["co_CPUNumberOfProcessors"] = (row.Co_CPUNumberOfProcessors.HasValue) ? row.Co_CPUNumberOfProcessors : (object)(System.DBNull.Value);
					dataRow["co_CPUType"] = row.Co_CPUType;
					dataRow["co_CPUSpeedMhz"] = (row.Co_CPUSpeedMhz.HasValue) ? row.Co_CPUSpeedMhz : (object)(System.DBNull.Value);
					dataRow["co_CPULoadPercent"] = (row.Co_CPULoadPercent.HasValue) ? row.Co_CPULoadPercent : (object)(System.DBNull.Value);
					dataRow["co_DevType"] = row.Co_DevType;
					dataRow["co_DevSerialNumber"] = row.Co_DevSerialNumber;
					dataRow["co_DevManufacturer"] = row.Co_DevManufacturer;
					dataRow["co_DevModel"] = row.Co_DevModel;
					dataRow["co_DevChassisTypeBitField"] = (row.Co_DevChassisTypeBitField.HasValue) ? row.Co_DevChassisTypeBitField : (object)(System.DBNull.Value);
					dataRow["co_DevBIOSVersion"] = row.Co_DevBIOSVersion;
					dataRow["co_PhysMemTotalMB"] = (row.Co_PhysMemTotalMB.HasValue) ? row.Co_PhysMemTotalMB : (object)(System.DBNull.Value);
					dataRow["co_PhysMemFreeMB"] = (row.Co_PhysMemFreeMB.HasValue) ? row.Co_PhysMemFreeMB : (object)(System.DBNull.Value);
					dataRow["co_HDiskTotalMB"] = (row.Co_HDiskTotalMB.HasValue) ? row.Co_HDiskTotalMB : (object)(System.DBNull.Value);
					dataRow["co_HDiskFreeMB"] = (row.Co_HDiskFreeMB.HasValue) ? row.Co_HDiskFreeMB : (object)(System.DBNull.Value);
					dataRow["co_HDiskSpoolerFreeMB"] = (row.Co_HDiskSpoolerFreeMB.HasValue) ? row.Co_HDiskSpoolerFreeMB : (object)(System.DBNull.Value);
					dataRow["co_DiscoveryDate"] = row.Co_DiscoveryDate;
					dataRow["co_BasicAttemptTime"] = (row.Co_BasicAttemptTime.HasValue) ? row.Co_BasicAttemptTime : (object)(System.DBNull.Value);
					dataRow["co_BasicFetchTime"] = (row.Co_BasicFetchTime.HasValue) ? row.Co_BasicFetchTime : (object)(System.DBNull.Value);
					dataRow["co_DetailAttemptTime"] = (row.Co_DetailAttemptTime.HasValue) ? row.Co_DetailAttemptTime : (object)(System.DBNull.Value);
					dataRow["co_DetailFetchTime"] = (row.Co_DetailFetchTime.HasValue) ? row.Co_DetailFetchTime : (object)(System.DBNull.Value);
					dataRow["co_CwwVersion"] = row.Co_CwwVersion;
					dataRow["co_OSTypeString"] = row.Co_OSTypeString;
					dataRow["co_OSArchitectureType"] = row.Co_OSArchitectureType;
					table.Rows.Add(dataRow);
				}
			}
			try
			{
				copy.WriteToServer(table);
			}
			finally
			{
				copy.Close();
			}
			foreach ( DiscoveryComputers row in entities )
			{
				if ( row.EntityState == EntityState.Added ) 
				{
					row.AcceptChanges();
				}
			}
		}
		#endregion

		#region Insert Methods

		/// <summary>
		/// 	Inserts a <see cref="DiscoveryComputers"/> object into the datasource using a transaction.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="DiscoveryComputers"/> object to insert.</param>
		/// <remarks>After inserting into the datasource, the <see cref="DiscoveryComputers"/> object receives its new Co_CompRowID.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, DiscoveryComputers entity)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Insert", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Co_CompUID", DbType.String, entity.Co_CompUID);
			database.AddInParameter(commandWrapper, "@Co_DomNameCurrent", DbType.Int32, entity.Co_DomNameCurrent);
			database.AddInParameter(commandWrapper, "@Co_DomNamePrevious", DbType.String, entity.Co_DomNamePrevious);
			database.AddInParameter(commandWrapper, "@Co_CompNameCurrent", DbType.String, entity.Co_CompNameCurrent);
			database.AddInParameter(commandWrapper, "@Co_CompNamePrevious", DbType.String, entity.Co_CompNamePrevious);
			database.AddInParameter(commandWrapper, "@Co_NameDNS", DbType.String, entity.Co_NameDNS);
			database.AddInParameter(commandWrapper, "@Co_NameActiveDirectory", DbType.String, entity.Co_NameActiveDirectory);
			database.AddInParameter(commandWrapper, "@Co_HasBeenImported", DbType.Boolean, entity.Co_HasBeenImported);
			database.AddInParameter(commandWrapper, "@Co_BasicDataStatusCode", DbType.Int32, entity.Co_BasicDataStatusCode);
			database.AddInParameter(commandWrapper, "@Co_DetailDataStatusCode", DbType.Int32, (entity.Co_DetailDataStatusCode.HasValue ? (object) entity.Co_DetailDataStatusCode : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_InMasterBrowserList", DbType.Boolean, (entity.Co_InMasterBrowserList.HasValue ? (object) entity.Co_InMasterBrowserList : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_ICMPPingState", DbType.Boolean, (entity.Co_ICMPPingState.HasValue ? (object) entity.Co_ICMPPingState : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_BestIPAddress", DbType.AnsiString, entity.Co_BestIPAddress);
			database.AddInParameter(commandWrapper, "@Co_BestMACAddress", DbType.AnsiStringFixedLength, entity.Co_BestMACAddress);
			database.AddInParameter(commandWrapper, "@Co_OSTypeID", DbType.Int32, entity.Co_OSTypeID);
			database.AddInParameter(commandWrapper, "@Co_OSVersion", DbType.String, entity.Co_OSVersion);
			database.AddInParameter(commandWrapper, "@Co_OSBuildNumber", DbType.String, entity.Co_OSBuildNumber);
			database.AddInParameter(commandWrapper, "@Co_OSComment", DbType.String, entity.Co_OSComment);
			database.AddInParameter(commandWrapper, "@Co_OSManufacturer", DbType.String, entity.Co_OSManufacturer);
			database.AddInParameter(commandWrapper, "@Co_OSSerialNumber", DbType.String, entity.Co_OSSerialNumber);
			database.AddInParameter(commandWrapper, "@Co_OSServicePackLevel", DbType.AnsiString, entity.Co_OSServicePackLevel);
			database.AddInParameter(commandWrapper, "@Co_OSOwnerName", DbType.String, entity.Co_OSOwnerName);
			database.AddInParameter(commandWrapper, "@Co_OSTimeZone", DbType.AnsiString, entity.Co_OSTimeZone);
			database.AddInParameter(commandWrapper, "@Co_CPUNumberOfProcessors", DbType.Byte, (entity.Co_CPUNumberOfProcessors.HasValue ? (object) entity.Co_CPUNumberOfProcessors : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_CPUType", DbType.String, entity.Co_CPUType);
			database.AddInParameter(commandWrapper, "@Co_CPUSpeedMhz", DbType.Int32, (entity.Co_CPUSpeedMhz.HasValue ? (object) entity.Co_CPUSpeedMhz : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_CPULoadPercent", DbType.Int32, (entity.Co_CPULoadPercent.HasValue ? (object) entity.Co_CPULoadPercent : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_DevType", DbType.Int32, entity.Co_DevType);
			database.AddInParameter(commandWrapper, "@Co_DevSerialNumber", DbType.String, entity.Co_DevSerialNumber);
			database.AddInParameter(commandWrapper, "@Co_DevManufacturer", DbType.String, entity.Co_DevManufacturer);
			database.AddInParameter(commandWrapper, "@Co_DevModel", DbType.String, entity.Co_DevModel);
			database.AddInParameter(commandWrapper, "@Co_DevChassisTypeBitField", DbType.Int32, (entity.Co_DevChassisTypeBitField.HasValue ? (object) entity.Co_DevChassisTypeBitField : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_DevBIOSVersion", DbType.String, entity.Co_DevBIOSVersion);
			database.AddInParameter(commandWrapper, "@Co_PhysMemTotalMB", DbType.Int32, (entity.Co_PhysMemTotalMB.HasValue ? (object) entity.Co_PhysMemTotalMB : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_PhysMemFreeMB", DbType.Int32, (entity.Co_PhysMemFreeMB.HasValue ? (object) entity.Co_PhysMemFreeMB : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_HDiskTotalMB", DbType.Int32, (entity.Co_HDiskTotalMB.HasValue ? (object) entity.Co_HDiskTotalMB : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_HDiskFreeMB", DbType.Int32, (entity.Co_HDiskFreeMB.HasValue ? (object) entity.Co_HDiskFreeMB : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_HDiskSpoolerFreeMB", DbType.Int32, (entity.Co_HDiskSpoolerFreeMB.HasValue ? (object) entity.Co_HDiskSpoolerFreeMB : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_DiscoveryDate", DbType.DateTime, entity.Co_DiscoveryDate);
			database.AddInParameter(commandWrapper, "@Co_BasicAttemptTime", DbType.DateTime, (entity.Co_BasicAttemptTime.HasValue ? (object) entity.Co_BasicAttemptTime : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_BasicFetchTime", DbType.DateTime, (entity.Co_BasicFetchTime.HasValue ? (object) entity.Co_BasicFetchTime : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_DetailAttemptTime", DbType.DateTime, (entity.Co_DetailAttemptTime.HasValue ? (object) entity.Co_DetailAttemptTime : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_DetailFetchTime", DbType.DateTime, (entity.Co_DetailFetchTime.HasValue ? (object) entity.Co_DetailFetchTime : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_CwwVersion", DbType.AnsiString, entity.Co_CwwVersion);
			database.AddInParameter(commandWrapper, "@Co_OSTypeString", DbType.String, entity.Co_OSTypeString);
			database.AddInParameter(commandWrapper, "@Co_OSArchitectureType", DbType.String, entity.Co_OSArchitectureType);
			
			int results = 0;
			bool ownsTransaction = false;
			if (transactionManager == null)
			{
				ownsTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// Read back the identity of the inserted row
			DbCommand lastInsertCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputersLast_Insert", _useStoredProcedure, _providerInvariantName);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, lastInsertCommand);
			if (reader.HasRows)
			{
				reader.Read();
				entity.Co_CompRowID = (int)reader["co_CompRowID"];
			}
			reader.Close();
			
			if (ownsTransaction) transactionManager.Commit();
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (ownsTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// 	Updates a <see cref="DiscoveryComputers"/> object in the datasource using a transaction.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="DiscoveryComputers"/> object to update.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, DiscoveryComputers entity)
		{
			// Creates the database object using the System.Data.Common.DbProviderFactory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Update", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Co_CompRowID", DbType.Int32, entity.Co_CompRowID);
			database.AddInParameter(commandWrapper, "@Co_CompUID", DbType.String, entity.Co_CompUID);
			database.AddInParameter(commandWrapper, "@Co_DomNameCurrent", DbType.Int32, entity.Co_DomNameCurrent);
			database.AddInParameter(commandWrapper, "@Co_DomNamePrevious", DbType.String, entity.Co_DomNamePrevious);
			database.AddInParameter(commandWrapper, "@Co_CompNameCurrent", DbType.String, entity.Co_CompNameCurrent);
			database.AddInParameter(commandWrapper, "@Co_CompNamePrevious", DbType.String, entity.Co_CompNamePrevious);
			database.AddInParameter(commandWrapper, "@Co_NameDNS", DbType.String, entity.Co_NameDNS);
			database.AddInParameter(commandWrapper, "@Co_NameActiveDirectory", DbType.String, entity.Co_NameActiveDirectory);
			database.AddInParameter(commandWrapper, "@Co_HasBeenImported", DbType.Boolean, entity.Co_HasBeenImported);
			database.AddInParameter(commandWrapper, "@Co_BasicDataStatusCode", DbType.Int32, entity.Co_BasicDataStatusCode);
			database.AddInParameter(commandWrapper, "@Co_DetailDataStatusCode", DbType.Int32, (entity.Co_DetailDataStatusCode.HasValue ? (object) entity.Co_DetailDataStatusCode : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_InMasterBrowserList", DbType.Boolean, (entity.Co_InMasterBrowserList.HasValue ? (object) entity.Co_InMasterBrowserList : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_ICMPPingState", DbType.Boolean, (entity.Co_ICMPPingState.HasValue ? (object) entity.Co_ICMPPingState : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_BestIPAddress", DbType.AnsiString, entity.Co_BestIPAddress);
			database.AddInParameter(commandWrapper, "@Co_BestMACAddress", DbType.AnsiStringFixedLength, entity.Co_BestMACAddress);
			database.AddInParameter(commandWrapper, "@Co_OSTypeID", DbType.Int32, entity.Co_OSTypeID);
			database.AddInParameter(commandWrapper, "@Co_OSVersion", DbType.String, entity.Co_OSVersion);
			database.AddInParameter(commandWrapper, "@Co_OSBuildNumber", DbType.String, entity.Co_OSBuildNumber);
			database.AddInParameter(commandWrapper, "@Co_OSComment", DbType.String, entity.Co_OSComment);
			database.AddInParameter(commandWrapper, "@Co_OSManufacturer", DbType.String, entity.Co_OSManufacturer);
			database.AddInParameter(commandWrapper, "@Co_OSSerialNumber", DbType.String, entity.Co_OSSerialNumber);
			database.AddInParameter(commandWrapper, "@Co_OSServicePackLevel", DbType.AnsiString, entity.Co_OSServicePackLevel);
			database.AddInParameter(commandWrapper, "@Co_OSOwnerName", DbType.String, entity.Co_OSOwnerName);
			database.AddInParameter(commandWrapper, "@Co_OSTimeZone", DbType.AnsiString, entity.Co_OSTimeZone);
			database.AddInParameter(commandWrapper, "@Co_CPUNumberOfProcessors", DbType.Byte, (entity.Co_CPUNumberOfProcessors.HasValue ? (object) entity.Co_CPUNumberOfProcessors : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_CPUType", DbType.String, entity.Co_CPUType);
			database.AddInParameter(commandWrapper, "@Co_CPUSpeedMhz", DbType.Int32, (entity.Co_CPUSpeedMhz.HasValue ? (object) entity.Co_CPUSpeedMhz : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_CPULoadPercent", DbType.Int32, (entity.Co_CPULoadPercent.HasValue ? (object) entity.Co_CPULoadPercent : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_DevType", DbType.Int32, entity.Co_DevType);
			database.AddInParameter(commandWrapper, "@Co_DevSerialNumber", DbType.String, entity.Co_DevSerialNumber);
			database.AddInParameter(commandWrapper, "@Co_DevManufacturer", DbType.String, entity.Co_DevManufacturer);
			database.AddInParameter(commandWrapper, "@Co_DevModel", DbType.String, entity.Co_DevModel);
			database.AddInParameter(commandWrapper, "@Co_DevChassisTypeBitField", DbType.Int32, (entity.Co_DevChassisTypeBitField.HasValue ? (object) entity.Co_DevChassisTypeBitField : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_DevBIOSVersion", DbType.String, entity.Co_DevBIOSVersion);
			database.AddInParameter(commandWrapper, "@Co_PhysMemTotalMB", DbType.Int32, (entity.Co_PhysMemTotalMB.HasValue ? (object) entity.Co_PhysMemTotalMB : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_PhysMemFreeMB", DbType.Int32, (entity.Co_PhysMemFreeMB.HasValue ? (object) entity.Co_PhysMemFreeMB : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_HDiskTotalMB", DbType.Int32, (entity.Co_HDiskTotalMB.HasValue ? (object) entity.Co_HDiskTotalMB : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_HDiskFreeMB", DbType.Int32, (entity.Co_HDiskFreeMB.HasValue ? (object) entity.Co_HDiskFreeMB : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_HDiskSpoolerFreeMB", DbType.Int32, (entity.Co_HDiskSpoolerFreeMB.HasValue ? (object) entity.Co_HDiskSpoolerFreeMB : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_DiscoveryDate", DbType.DateTime, entity.Co_DiscoveryDate);
			database.AddInParameter(commandWrapper, "@Co_BasicAttemptTime", DbType.DateTime, (entity.Co_BasicAttemptTime.HasValue ? (object) entity.Co_BasicAttemptTime : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_BasicFetchTime", DbType.DateTime, (entity.Co_BasicFetchTime.HasValue ? (object) entity.Co_BasicFetchTime : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_DetailAttemptTime", DbType.DateTime, (entity.Co_DetailAttemptTime.HasValue ? (object) entity.Co_DetailAttemptTime : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_DetailFetchTime", DbType.DateTime, (entity.Co_DetailFetchTime.HasValue ? (object) entity.Co_DetailFetchTime : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Co_CwwVersion", DbType.AnsiString, entity.Co_CwwVersion);
			database.AddInParameter(commandWrapper, "@Co_OSTypeString", DbType.String, entity.Co_OSTypeString);
			database.AddInParameter(commandWrapper, "@Co_OSArchitectureType", DbType.String, entity.Co_OSArchitectureType);
			
			int results = 0;
			bool ownsTransaction = false;
			if (transactionManager == null)
			{
				ownsTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// Stop entity tracking
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			DbCommand refreshCommand = DbCommandProvider.GetCommandWrapper(database, "DiscoveryComputers_GetByCo_CompRowID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(refreshCommand, "@Co_CompRowID", DbType.Int32, entity.Co_CompRowID);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, refreshCommand);
			if (reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();
			
			if (ownsTransaction) transactionManager.Commit();
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (ownsTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
	}
}
