#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
	{
	/// <summary>
	/// This class is the base class for any <see cref="DiscoveryComputersProviderBase"/> implementation.
	/// It exposes methods for accessing a SqlServer-managed database.
	/// </summary>
	public class SqlDiscoveryComputersProviderBase : DiscoveryComputersProviderBase
		{
		#region Private Members

		/// <summary>
		/// Each data method builds a new SqlDatabase from this value on every call, so a change
		/// through ConnectionString takes effect on the next call. The default constructor leaves
		/// it null, so it must be set before any method runs.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed to GetCommandWrapper by every method except the SqlFilterParameterCollection
		/// overload of Find. It decides whether the named "dbo.DiscoveryComputers_*" procedure is
		/// called directly.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Kept and exposed for callers. No method in this class reads it when it builds a command.
		/// </summary>
		private string _providerInvariantName;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="SqlDiscoveryComputersProviderBase"/> instance.
		/// (default constructor).
		/// </summary>
		public SqlDiscoveryComputersProviderBase()
			{
			}

		/// <summary>
		/// Creates a new <see cref="SqlDiscoveryComputersProviderBase"/> instance
		/// using the supplied connection string.
		/// </summary>
		public SqlDiscoveryComputersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
			{
			// The three settings are stored as given, with no checks. A null or bad connection
			// string only fails when a data method first builds its SqlDatabase.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the SqlServer connection string for data access.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
			{
			get { return _connectionString; }
			set { _connectionString = value; }
			}

		/// <summary>
		/// Gets or sets a value indicating whether the provider should
		/// use SPROCs or straight parameterized SQL statements.
		/// </summary>
		/// <value><c>true</c> if [use stored procedures]; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
			{
			get { return this._useStoredProcedure; }
			set { this._useStoredProcedure = value; }
			}

		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
			{
			get { return this._providerInvariantName; }
			set { this._providerInvariantName = value; }
			}

		#endregion

		#region Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="co_CompRowID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int32 co_CompRowID)
			{
			// A new SqlDatabase is built for each call, so this method holds no connection state
			// between calls.
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Delete", _useStoredProcedure);

			// The primary key is the only input to the delete. Every other column is ignored.
			database.AddInParameter(commandWrapper, "@Co_CompRowID", DbType.Int32, co_CompRowID);

			// OnDataRequesting and OnDataRequested wrap the execution so that listeners see the
			// same command before and after it runs.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			// With a TransactionManager the delete joins the caller's transaction, and commit or
			// rollback stays with the caller. Without one it runs as its own statement.
			if (transactionManager != null)
				{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				}
			else
				{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
				}
			// Tracking stops on this key whether or not a row was deleted, so a zero-row delete
			// still drops any tracked instance with this key.
			if (DataRepository.Provider.EnableEntityTracking)
				{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof (DiscoveryComputers), co_CompRowID));
				}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));


			// Zero affected rows, for example a key that does not exist, gives false rather than
			// an exception.
			if (results == 0)
				{
				return false;
				}

			commandWrapper = null;
			// Any non-zero count gives true, so a delete that also touches other rows still counts
			// as success.
			return Convert.ToBoolean(results);
			}

		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="whereClause">The query WHERE clause</param>
		/// <param name="start">The Start Index</param>
		/// <param name="pageLength">The Page Size</param>
		/// <param name="count">out: The number of rows affected by query</param>
		/// <returns>Returns a typed collection of DiscoveryComputers objects.</returns>
		public override TList<DiscoveryComputers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
			{
			#region Parse WhereClause

			// count stays at -1 when the semicolon check returns early, or when the procedure
			// sends no second result set holding the total.
			count = -1;
			// Any semicolon anywhere in the clause, even inside a quoted value, returns an empty
			// list instead of running the query.
			if (whereClause.IndexOf(";") > -1)
				{
				//invalid character, sql injection attack?
				return new TList<DiscoveryComputers>();
				}

			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Find", _useStoredProcedure);

			// search for OR
			bool useOr = false;
			// The test uses the case-sensitive " OR " with spaces around it. Lowercase " or " does
			// not switch the procedure to OR mode, and a clause that starts with "OR " (index 0)
			// does not either. The choice applies to every term, so AND and OR cannot be mixed.
			if (whereClause.IndexOf(" OR ") > 0)
				{
				useOr = true;
				}
			// Every filter parameter below is first added as DBNull. Only the columns named in the
			// clause get a value, and the rest are sent as null.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useOr);
			// build the sql to call the proc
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
			// The split happens before lowercasing, so only uppercase " AND " and " OR " separate
			// terms. For example, "Co_CompNameCurrent = 'PC1' AND Co_OSTypeID = 3" becomes the
			// terms "co_compnamecurrent = 'pc1'" and " co_ostypeid = 3".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowercasing the whole clause also lowercases the values, so 'PC1' reaches the
			// procedure as "pc1".
			string[] args = whereClause.ToLower().Split(new char[] {'|'});
			//only allow specific parameters to be passed, do not allow any other parameters
			foreach (string s in args)
				{
				// Each test needs the column name to be followed by a space or '=', so a column
				// name that only starts with a known name is not taken for it. The value is what
				// remains after the name is removed, surrounding spaces and a leading '=' are
				// trimmed, and single quotes are trimmed. For example, "co_comprowid = '42'" gives
				// "42".
				if (s.Trim().StartsWith("co_comprowid ") || s.Trim().StartsWith("co_comprowid="))
					{
					// Values are set as strings. They are converted to the parameter's DbType only
					// when the command runs, so a non-numeric value for an Int32 column fails at
					// execution, not here.
					database.SetParameterValue(commandWrapper, "@co_CompRowID", s.Replace("co_comprowid", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_compuid ") || s.Trim().StartsWith("co_compuid="))
					{
					// The same extraction rule applies to every column below. Only the column name
					// and the target parameter change.
					database.SetParameterValue(commandWrapper, "@co_CompUID", s.Replace("co_compuid", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_domnamecurrent ") || s.Trim().StartsWith("co_domnamecurrent="))
					{
					database.SetParameterValue(commandWrapper, "@co_DomNameCurrent", s.Replace("co_domnamecurrent", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_domnameprevious ") || s.Trim().StartsWith("co_domnameprevious="))
					{
					database.SetParameterValue(commandWrapper, "@co_DomNamePrevious", s.Replace("co_domnameprevious", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_compnamecurrent ") || s.Trim().StartsWith("co_compnamecurrent="))
					{
					database.SetParameterValue(commandWrapper, "@co_CompNameCurrent", s.Replace("co_compnamecurrent", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_compnameprevious ") || s.Trim().StartsWith("co_compnameprevious="))
					{
					database.SetParameterValue(commandWrapper, "@co_CompNamePrevious", s.Replace("co_compnameprevious", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_namedns ") || s.Trim().StartsWith("co_namedns="))
					{
					database.SetParameterValue(commandWrapper, "@co_NameDNS", s.Replace("co_namedns", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_nameactivedirectory ") || s.Trim().StartsWith("co_nameactivedirectory="))
					{
					database.SetParameterValue(commandWrapper, "@co_NameActiveDirectory", s.Replace("co_nameactivedirectory", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_hasbeenimported ") || s.Trim().StartsWith("co_hasbeenimported="))
					{
					// A boolean column gets the lowercased text, for example "true" or "1". How
					// the text is read as a boolean is left to the conversion at execution.
					database.SetParameterValue(commandWrapper, "@co_HasBeenImported", s.Replace("co_hasbeenimported", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_basicdatastatuscode ") || s.Trim().StartsWith("co_basicdatastatuscode="))
					{
					database.SetParameterValue(commandWrapper, "@co_BasicDataStatusCode", s.Replace("co_basicdatastatuscode", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_detaildatastatuscode ") || s.Trim().StartsWith("co_detaildatastatuscode="))
					{
					database.SetParameterValue(commandWrapper, "@co_DetailDataStatusCode", s.Replace("co_detaildatastatuscode", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_inmasterbrowserlist ") || s.Trim().StartsWith("co_inmasterbrowserlist="))
					{
					database.SetParameterValue(commandWrapper, "@co_InMasterBrowserList", s.Replace("co_inmasterbrowserlist", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_icmppingstate ") || s.Trim().StartsWith("co_icmppingstate="))
					{
					database.SetParameterValue(commandWrapper, "@co_ICMPPingState", s.Replace("co_icmppingstate", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_bestipaddress ") || s.Trim().StartsWith("co_bestipaddress="))
					{
					database.SetParameterValue(commandWrapper, "@co_BestIPAddress", s.Replace("co_bestipaddress", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_bestmacaddress ") || s.Trim().StartsWith("co_bestmacaddress="))
					{
					database.SetParameterValue(commandWrapper, "@co_BestMACAddress", s.Replace("co_bestmacaddress", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_ostypeid ") || s.Trim().StartsWith("co_ostypeid="))
					{
					database.SetParameterValue(commandWrapper, "@co_OSTypeID", s.Replace("co_ostypeid", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_osversion ") || s.Trim().StartsWith("co_osversion="))
					{
					database.SetParameterValue(commandWrapper, "@co_OSVersion", s.Replace("co_osversion", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_osbuildnumber ") || s.Trim().StartsWith("co_osbuildnumber="))
					{
					database.SetParameterValue(commandWrapper, "@co_OSBuildNumber", s.Replace("co_osbuildnumber", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_oscomment ") || s.Trim().StartsWith("co_oscomment="))
					{
					database.SetParameterValue(commandWrapper, "@co_OSComment", s.Replace("co_oscomment", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_osmanufacturer ") || s.Trim().StartsWith("co_osmanufacturer="))
					{
					database.SetParameterValue(commandWrapper, "@co_OSManufacturer", s.Replace("co_osmanufacturer", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_osserialnumber ") || s.Trim().StartsWith("co_osserialnumber="))
					{
					database.SetParameterValue(commandWrapper, "@co_OSSerialNumber", s.Replace("co_osserialnumber", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_osservicepacklevel ") || s.Trim().StartsWith("co_osservicepacklevel="))
					{
					database.SetParameterValue(commandWrapper, "@co_OSServicePackLevel", s.Replace("co_osservicepacklevel", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_osownername ") || s.Trim().StartsWith("co_osownername="))
					{
					database.SetParameterValue(commandWrapper, "@co_OSOwnerName", s.Replace("co_osownername", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_ostimezone ") || s.Trim().StartsWith("co_ostimezone="))
					{
					database.SetParameterValue(commandWrapper, "@co_OSTimeZone", s.Replace("co_ostimezone", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_cpunumberofprocessors ") || s.Trim().StartsWith("co_cpunumberofprocessors="))
					{
					database.SetParameterValue(commandWrapper, "@co_CPUNumberOfProcessors", s.Replace("co_cpunumberofprocessors", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_cputype ") || s.Trim().StartsWith("co_cputype="))
					{
					database.SetParameterValue(commandWrapper, "@co_CPUType", s.Replace("co_cputype", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_cpuspeedmhz ") || s.Trim().StartsWith("co_cpuspeedmhz="))
					{
					database.SetParameterValue(commandWrapper, "@co_CPUSpeedMhz", s.Replace("co_cpuspeedmhz", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_cpuloadpercent ") || s.Trim().StartsWith("co_cpuloadpercent="))
					{
					database.SetParameterValue(commandWrapper, "@co_CPULoadPercent", s.Replace("co_cpuloadpercent", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_devtype ") || s.Trim().StartsWith("co_devtype="))
					{
					database.SetParameterValue(commandWrapper, "@co_DevType", s.Replace("co_devtype", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_devserialnumber ") || s.Trim().StartsWith("co_devserialnumber="))
					{
					database.SetParameterValue(commandWrapper, "@co_DevSerialNumber", s.Replace("co_devserialnumber", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_devmanufacturer ") || s.Trim().StartsWith("co_devmanufacturer="))
					{
					database.SetParameterValue(commandWrapper, "@co_DevManufacturer", s.Replace("co_devmanufacturer", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_devmodel ") || s.Trim().StartsWith("co_devmodel="))
					{
					database.SetParameterValue(commandWrapper, "@co_DevModel", s.Replace("co_devmodel", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_devchassistypebitfield ") || s.Trim().StartsWith("co_devchassistypebitfield="))
					{
					database.SetParameterValue(commandWrapper, "@co_DevChassisTypeBitField", s.Replace("co_devchassistypebitfield", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_devbiosversion ") || s.Trim().StartsWith("co_devbiosversion="))
					{
					database.SetParameterValue(commandWrapper, "@co_DevBIOSVersion", s.Replace("co_devbiosversion", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_physmemtotalmb ") || s.Trim().StartsWith("co_physmemtotalmb="))
					{
					database.SetParameterValue(commandWrapper, "@co_PhysMemTotalMB", s.Replace("co_physmemtotalmb", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_physmemfreemb ") || s.Trim().StartsWith("co_physmemfreemb="))
					{
					database.SetParameterValue(commandWrapper, "@co_PhysMemFreeMB", s.Replace("co_physmemfreemb", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_hdisktotalmb ") || s.Trim().StartsWith("co_hdisktotalmb="))
					{
					database.SetParameterValue(commandWrapper, "@co_HDiskTotalMB", s.Replace("co_hdisktotalmb", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_hdiskfreemb ") || s.Trim().StartsWith("co_hdiskfreemb="))
					{
					database.SetParameterValue(commandWrapper, "@co_HDiskFreeMB", s.Replace("co_hdiskfreemb", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_hdiskspoolerfreemb ") || s.Trim().StartsWith("co_hdiskspoolerfreemb="))
					{
					database.SetParameterValue(commandWrapper, "@co_HDiskSpoolerFreeMB", s.Replace("co_hdiskspoolerfreemb", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_discoverydate ") || s.Trim().StartsWith("co_discoverydate="))
					{
					// Date values are passed as lowercased text, so the date format must be one
					// the runtime conversion can parse.
					database.SetParameterValue(commandWrapper, "@co_DiscoveryDate", s.Replace("co_discoverydate", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_basicattempttime ") || s.Trim().StartsWith("co_basicattempttime="))
					{
					database.SetParameterValue(commandWrapper, "@co_BasicAttemptTime", s.Replace("co_basicattempttime", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_basicfetchtime ") || s.Trim().StartsWith("co_basicfetchtime="))
					{
					database.SetParameterValue(commandWrapper, "@co_BasicFetchTime", s.Replace("co_basicfetchtime", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_detailattempttime ") || s.Trim().StartsWith("co_detailattempttime="))
					{
					database.SetParameterValue(commandWrapper, "@co_DetailAttemptTime", s.Replace("co_detailattempttime", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_detailfetchtime ") || s.Trim().StartsWith("co_detailfetchtime="))
					{
					database.SetParameterValue(commandWrapper, "@co_DetailFetchTime", s.Replace("co_detailfetchtime", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_cwwversion ") || s.Trim().StartsWith("co_cwwversion="))
					{
					database.SetParameterValue(commandWrapper, "@co_CwwVersion", s.Replace("co_cwwversion", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_ostypestring ") || s.Trim().StartsWith("co_ostypestring="))
					{
					database.SetParameterValue(commandWrapper, "@co_OSTypeString", s.Replace("co_ostypestring", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else if (s.Trim().StartsWith("co_osarchitecturetype ") || s.Trim().StartsWith("co_osarchitecturetype="))
					{
					database.SetParameterValue(commandWrapper, "@co_OSArchitectureType", s.Replace("co_osarchitecturetype", "").Trim().TrimStart('=').Trim().Trim('\''));
					}
				else { throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s); }
				}

			#endregion

			// The reader is declared outside the try block so that the finally block can close it
			// even when execution or Fill throws.
			IDataReader reader = null;

			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();

			try
				{
				// The rows list is passed to OnDataRequesting while it is still empty, and the
				// same list reaches OnDataRequested once it is filled.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}
				// Paging happens here on the client: Fill skips the first start rows and keeps at
				// most pageLength rows. For example, start 20 and pageLength 10 keep rows 21 to 30
				// of the result.
				DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				// A second result set, if one is present, carries the total match count in its
				// first column. Without it count stays -1.
				if (reader.NextResult())
					{
					if (reader.Read())
						{
						count = reader.GetInt32(0);
						}
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
				}
			finally
				{
				// The finally block closes the reader on every path, so an exception from Fill or
				// NextResult does not leave it open.
				if (reader != null) reader.Close();
				commandWrapper = null;
				}

			return rows;
			}

		/// <summary>
		/// Gets rows from the datasource based on the SqlFilterParameters provided.
		/// </summary>
		/// <param name="parameters"><see cref="SqlFilterParameterCollection"/></param>
		/// <param name="orderBy">The order by clause</param>
		/// <param name="start">The Start Index</param>
		/// <param name="pageLength">The Page Size</param>
		/// <param name="count">out: The number of rows affected by query</param>
		/// <returns>Returns a typed collection of DiscoveryComputers objects.</returns>
		public override TList<DiscoveryComputers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
			{
			// This overload ignores UseStoredProcedure. Its command comes from the filter
			// parameters, orderBy, start and pageLength, with DiscoveryComputersColumn giving the
			// column set.
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Find_Dynamic", typeof (DiscoveryComputersColumn), parameters, orderBy, start, pageLength);

			// A null collection adds no parameters, and the command runs with no filter values.
			if (parameters != null)
				{
				// Each filter adds its own named parameter with its own DbType and value, so names
				// must not repeat within the collection.
				foreach (SqlFilterParameter parameter in parameters)
					{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
					}
				}

			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			IDataReader reader = null;

			try
				{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}
				// Paging is already in the command, so Fill takes every row returned and applies
				// no offset or limit here.
				DiscoveryComputersProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// count starts at the number of rows returned, and a second result set with a
				// total replaces it. So count is never -1 here, unlike the other Find.
				count = rows.Count;
				if (reader.NextResult())
					{
					if (reader.Read())
						{
						count = reader.GetInt32(0);
						}
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
				}
			finally
				{
				if (reader != null) reader.Close();
				commandWrapper = null;
				}
			return rows;
			}

		/// <summary>
		/// Returns all rows from the DiscoveryComputers table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="start">The Start Index</param>
		/// <param name="pageLength">The Page Size</param>
		/// <param name="count">out: The number of rows affected by query</param>
		/// <returns></returns>
		public override TList<DiscoveryComputers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
			{
			// There is no filter parameter, so the procedure decides which rows make up the full
			// list.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			try
				{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}

				// As in Find, paging is applied on the client to whatever the procedure returns,
				// so the whole list may be read to produce one page.
				DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				// count is set after Fill, so it stays -1 when there is no second result set or it
				// has no row.
				count = -1;
				if (reader.NextResult())
					{
					if (reader.Read()) count = reader.GetInt32(0);
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
				}
			finally
				{
				if (reader != null) reader.Close();
				commandWrapper = null;
				}
			return rows;
			}

		/// <summary>
		/// Gets a page of data from the DiscoveryComputers table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="whereClause">Where Clause. Can be string.Empty or null. Do not include the WHERE in the expression.</param>
		/// <param name="orderBy">Order By Clause. Can be string.Empty or null. Do not include the ORDER BY in the expression.</param>
		/// <param name="start">The Start Index</param>
		/// <param name="pageLength">The Page Size</param>
		/// <param name="count">out: The number of rows affected by query</param>
		/// <returns></returns>
		public override TList<DiscoveryComputers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
			{
			// The whereClause and orderBy text are passed through as parameters, and this method
			// does not check them. What they do depends on how the procedure uses them.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetPaged", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start goes to @PageIndex, so here it is read as a page number, not a row offset as
			// in GetAll and Find. For example, start 2 with pageLength 10 asks the procedure for
			// the third page if it counts pages from zero.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			try
				{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}

				// The server does the paging here, so Fill keeps every row it receives.
				DiscoveryComputersProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// count falls back to the number of rows on this page when no total is sent.
				count = rows.Count;
				if (reader.NextResult())
					{
					if (reader.Read()) count = reader.GetInt32(0);
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				}
			catch (Exception)
				{
				throw;
				}
			finally
				{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
				}
			return rows;
			}

		/// <summary>
		/// Gets rows from the DiscoveryComputers table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="start">The Start Index</param>
		/// <param name="pageLength">The Page Size</param>
		/// <param name="count">out: The number of rows affected by query</param>
		/// <returns></returns>
		public override TList<DiscoveryComputers> GetByCo_DomNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent, int start, int pageLength, out int count)
			{
			// This lookup returns a list because more than one computer can share the same current
			// domain value.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_DomNameCurrent", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@Co_DomNameCurrent", DbType.Int32, co_DomNameCurrent);

			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			try
				{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCo_DomNameCurrent", rows));
				if (transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}

				// Client-side paging applies as in GetAll, and count is -1 unless the procedure
				// sends a total.
				DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
					{
					if (reader.Read()) count = reader.GetInt32(0);
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCo_DomNameCurrent", rows));
				}
			finally
				{
				if (reader != null) reader.Close();
				commandWrapper = null;
				}
			return rows;
			}

		/// <summary>
		/// Gets rows from the DiscoveryComputers table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="co_DevType"></param>
		/// <param name="start">The Start Index</param>
		/// <param name="pageLength">The Page Size</param>
		/// <param name="count">out: The number of rows affected by query</param>
		/// <returns></returns>
		public override TList<DiscoveryComputers> GetByCo_DevType(TransactionManager transactionManager, System.Int32 co_DevType, int start, int pageLength, out int count)
			{
			// This is a list lookup on device type, with the same paging and count rules as
			// GetByCo_DomNameCurrent.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_DevType", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@Co_DevType", DbType.Int32, co_DevType);

			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			try
				{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCo_DevType", rows));
				if (transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}

				DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
					{
					if (reader.Read()) count = reader.GetInt32(0);
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCo_DevType", rows));
				}
			finally
				{
				if (reader != null) reader.Close();
				commandWrapper = null;
				}
			return rows;
			}

		/// <summary>
		/// Gets rows from the DiscoveryComputers table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="co_OSTypeID"></param>
		/// <param name="start">The Start Index</param>
		/// <param name="pageLength">The Page Size</param>
		/// <param name="count">out: The number of rows affected by query</param>
		/// <returns></returns>
		public override TList<DiscoveryComputers> GetByCo_OSTypeID(TransactionManager transactionManager, System.Int32 co_OSTypeID, int start, int pageLength, out int count)
			{
			// This is a list lookup on OS type id, with the same paging and count rules as
			// GetByCo_DomNameCurrent.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_OSTypeID", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@Co_OSTypeID", DbType.Int32, co_OSTypeID);

			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			try
				{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCo_OSTypeID", rows));
				if (transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}

				DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
					{
					if (reader.Read()) count = reader.GetInt32(0);
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCo_OSTypeID", rows));
				}
			finally
				{
				if (reader != null) reader.Close();
				commandWrapper = null;
				}
			return rows;
			}

		/// <summary>
		/// 	Gets a row from the DiscoveryComputers table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="co_CompNameCurrent"></param>
		/// <param name="start">The Start Index</param>
		/// <param name="pageLength">The Page Size</param>
		/// <param name="count">out: The number of rows affected by query</param>
		/// <returns>Returns an instance of the <see cref="DiscoveryComputers"/> class.</returns>
		public override DiscoveryComputers GetByCo_DomNameCurrentCo_CompNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent, int start, int pageLength, out int count)
			{
			// The domain and current computer name together are expected to match at most one row.
			// The result check below enforces this.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_DomNameCurrentCo_CompNameCurrent", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@Co_DomNameCurrent", DbType.Int32, co_DomNameCurrent);
			database.AddInParameter(commandWrapper, "@Co_CompNameCurrent", DbType.String, co_CompNameCurrent);

			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			try
				{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCo_DomNameCurrentCo_CompNameCurrent", rows));
				if (transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}

				// start and pageLength still go to Fill. A start of 1 or more skips the only
				// matching row, and the method then returns null even though the row exists.
				DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
					{
					if (reader.Read()) count = reader.GetInt32(0);
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCo_DomNameCurrentCo_CompNameCurrent", rows));
				}
			finally
				{
				if (reader != null) reader.Close();
				commandWrapper = null;
				}

			// Exactly one row gives that entity, none gives null, and more than one throws
			// DataException. The rows after the first are never returned.
			if (rows.Count == 1)
				{
				return rows[0];
				}
			else if (rows.Count == 0)
				{
				return null;
				}
			else
				{
				// This also fires when pageLength lets several rows through because duplicates
				// exist in the table. It signals that the uniqueness rule is broken.
				throw new DataException("Cannot find the unique instance of the class.");
				}
			}

		/// <summary>
		/// 	Gets a row from the DiscoveryComputers table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="co_CompUID"></param>
		/// <param name="start">The Start Index</param>
		/// <param name="pageLength">The Page Size</param>
		/// <param name="count">out: The number of rows affected by query</param>
		/// <returns>Returns an instance of the <see cref="DiscoveryComputers"/> class.</returns>
		public override DiscoveryComputers GetByCo_CompUID(TransactionManager transactionManager, System.String co_CompUID, int start, int pageLength, out int count)
			{
			// This is a lookup by the string UID. The same one-row rule applies: null when nothing
			// matches, DataException when several rows match.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_CompUID", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@Co_CompUID", DbType.String, co_CompUID);

			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			try
				{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCo_CompUID", rows));
				if (transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}

				// Paging arguments apply as in the other single-row lookups, so a start other than
				// 0 can hide the match.
				DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
					{
					if (reader.Read()) count = reader.GetInt32(0);
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCo_CompUID", rows));
				}
			finally
				{
				if (reader != null) reader.Close();
				commandWrapper = null;
				}

			if (rows.Count == 1)
				{
				return rows[0];
				}
			else if (rows.Count == 0)
				{
				return null;
				}
			else
				{
				throw new DataException("Cannot find the unique instance of the class.");
				}
			}

		/// <summary>
		/// 	Gets a row from the DiscoveryComputers table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="co_CompRowID"></param>
		/// <param name="start">The Start Index</param>
		/// <param name="pageLength">The Page Size</param>
		/// <param name="count">out: The number of rows affected by query</param>
		/// <returns>Returns an instance of the <see cref="DiscoveryComputers"/> class.</returns>
		public override DiscoveryComputers GetByCo_CompRowID(TransactionManager transactionManager, System.Int32 co_CompRowID, int start, int pageLength, out int count)
			{
			// This is the primary-key lookup. Zero rows gives null and more than one row throws
			// DataException.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_GetByCo_CompRowID", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@Co_CompRowID", DbType.Int32, co_CompRowID);

			IDataReader reader = null;
			TList<DiscoveryComputers> rows = new TList<DiscoveryComputers>();
			try
				{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCo_CompRowID", rows));
				if (transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}

				// start and pageLength are applied here as well, so callers should pass 0 and at
				// least 1 to see the row.
				DiscoveryComputersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
					{
					if (reader.Read()) count = reader.GetInt32(0);
					}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCo_CompRowID", rows));
				}
			finally
				{
				if (reader != null) reader.Close();
				commandWrapper = null;
				}

			if (rows.Count == 1)
				{
				return rows[0];
				}
			else if (rows.Count == 0)
				{
				return null;
				}
			else
				{
				throw new DataException("Cannot find the unique instance of the class.");
				}
			}

		/// <summary>
		/// Inserts a collection of DiscoveryComputers objects into the database by using SqlBulkCopy
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entities">System.Collections.Generic.List of DiscoveryComputers objects to be inserted</param>
		/// <remarks>After inserting the DiscoveryComputers object into the database,
		/// this method also sets the DiscoveryComputers's properties that were auto generated, such as
		/// Primary key(s) or TimeStamp properties.  This update doesn't happen automatically, in other words, after this method, your
		/// original DiscoveryComputers object won't have all the updated properties, so you'll need to either
		///utilize the <see cref="GetByCo_CompRowID"/> method <br/><br/>or manually update your
		/// DiscoveryComputers object's properties with the ones that were set on the collection items.</remarks>
		/// <example>SqlTransaction transaction = SqlConnection.BeginTransaction();
		///TransactionManager _TransactionManager = new TransactionManager(transaction);
		///
		///try
		///{
		///	// Codes to Insert/Update DiscoveryComputers	objects
		///	_DiscoveryComputersProvider.BulkInsert(_TransactionManager, _DiscoveryComputersCollection);
		///	transaction.Commit();
		///}
		///	catch
		///{
		///	transaction.RollBack();
		///	throw new Exception();
		///}
		///
		///	finally
		///{
		///	transaction.Dispose();
		///}
		///
		/// // Write code to encapsulate the above code inside a method
		/// void CommitUpdates(TList&lt;DiscoveryComputers&gt; _DiscoveryComputersCollection)
		///{
		///	SqlConnection connection = new SqlConnection("Your Connection String");
		///	connection.Open();
		///	
		///	SqlTransaction transaction = connection.BeginTransaction();
		///	TransactionManager _TransactionManager = new TransactionManager(transaction);
		///	
		///	try
		///		{
		///		// Codes to Insert/Update DiscoveryComputers	objects
		///		_DiscoveryComputersProvider.BulkInsert(_TransactionManager, _DiscoveryComputersCollection);
		///		transaction.Commit();
		///		}
		///		
		///	catch (Exception e)
		///	{
		///		transaction.RollBack();
		///		throw;
		///	}
		///	
		///	finally
		///		{
		///		transaction.Dispose();
		///		}
		///}
		///
		/// </example>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveryComputers> entities)
			{
			// The bulk copy shares the caller's connection and transaction when the
			// TransactionManager is open. Otherwise it opens its own connection from the
			// connection string, and the rows commit on their own.
			SqlBulkCopy bulkCopy = null;
			//Connection String and Copy Options
			if (transactionManager != null && transactionManager.IsOpen)
				{
				//Transaction Supported
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				// Both casts use "as", so a TransactionManager that wraps something other than
				// SqlClient objects yields nulls here.
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;

				// CheckConstraints makes the server check table constraints during the copy. A
				// violating row makes WriteToServer throw.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction);
				}
			else
				{
				//Non-Transaction
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
				}

			// Table Name
			bulkCopy.BulkCopyTimeout = 360;
			// The table name has no schema, so it resolves against the connection's default
			// schema.
			bulkCopy.DestinationTableName = "DiscoveryComputers";

			//Map Columns
			DataTable dataTable = new DataTable();

			// Table: DiscoveryComputers
			dataTable.Columns.Add("co_CompRowID", typeof (System.Int32)).AllowDBNull = false;
			// The AllowDBNull flags are checked when a row is added to the DataTable. A null in a
			// non-null column throws there, before anything is sent to the server.
			dataTable.Columns.Add("co_CompUID", typeof (System.String)).AllowDBNull = false;
			dataTable.Columns.Add("co_DomNameCurrent", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("co_DomNamePrevious", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_CompNameCurrent", typeof (System.String)).AllowDBNull = false;
			dataTable.Columns.Add("co_CompNamePrevious", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_NameDNS", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_NameActiveDirectory", typeof (System.String)).AllowDBNull = true;
			// Non-nullable value-type columns always get a value from the entity. The string
			// columns marked false here, such as co_CompUID and co_CompNameCurrent, throw on a
			// null entity value.
			dataTable.Columns.Add("co_HasBeenImported", typeof (System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("co_BasicDataStatusCode", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("co_DetailDataStatusCode", typeof (System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("co_InMasterBrowserList", typeof (System.Boolean)).AllowDBNull = true;
			dataTable.Columns.Add("co_ICMPPingState", typeof (System.Boolean)).AllowDBNull = true;
			dataTable.Columns.Add("co_BestIPAddress", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_BestMACAddress", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_OSTypeID", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("co_OSVersion", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_OSBuildNumber", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_OSComment", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_OSManufacturer", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_OSSerialNumber", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_OSServicePackLevel", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_OSOwnerName", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_OSTimeZone", typeof (System.String)).AllowDBNull = true;
			// Byte matches the DbType.Byte used for this column in Insert and Update. A processor
			// count above 255 cannot be stored in the entity or in this column.
			dataTable.Columns.Add("co_CPUNumberOfProcessors", typeof (System.Byte)).AllowDBNull = true;
			dataTable.Columns.Add("co_CPUType", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_CPUSpeedMhz", typeof (System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("co_CPULoadPercent", typeof (System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("co_DevType", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("co_DevSerialNumber", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_DevManufacturer", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_DevModel", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_DevChassisTypeBitField", typeof (System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("co_DevBIOSVersion", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_PhysMemTotalMB", typeof (System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("co_PhysMemFreeMB", typeof (System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("co_HDiskTotalMB", typeof (System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("co_HDiskFreeMB", typeof (System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("co_HDiskSpoolerFreeMB", typeof (System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("co_DiscoveryDate", typeof (System.DateTime)).AllowDBNull = false;
			dataTable.Columns.Add("co_BasicAttemptTime", typeof (System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("co_BasicFetchTime", typeof (System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("co_DetailAttemptTime", typeof (System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("co_DetailFetchTime", typeof (System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("co_CwwVersion", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_OSTypeString", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("co_OSArchitectureType", typeof (System.String)).AllowDBNull = true;
			
			//Set up mapping
			bulkCopy.ColumnMappings.Add("co_CompRowID", "co_CompRowID");
			// Mappings go by column name, not position, so the order of the DataTable columns does
			// not have to match the table.
			bulkCopy.ColumnMappings.Add("co_CompUID", "co_CompUID");
			bulkCopy.ColumnMappings.Add("co_DomNameCurrent", "co_DomNameCurrent");
			bulkCopy.ColumnMappings.Add("co_DomNamePrevious", "co_DomNamePrevious");
			bulkCopy.ColumnMappings.Add("co_CompNameCurrent", "co_CompNameCurrent");
			bulkCopy.ColumnMappings.Add("co_CompNamePrevious", "co_CompNamePrevious");
			bulkCopy.ColumnMappings.Add("co_NameDNS", "co_NameDNS");
			bulkCopy.ColumnMappings.Add("co_NameActiveDirectory", "co_NameActiveDirectory");
			bulkCopy.ColumnMappings.Add("co_HasBeenImported", "co_HasBeenImported");
			bulkCopy.ColumnMappings.Add("co_BasicDataStatusCode", "co_BasicDataStatusCode");
			bulkCopy.ColumnMappings.Add("co_DetailDataStatusCode", "co_DetailDataStatusCode");
			bulkCopy.ColumnMappings.Add("co_InMasterBrowserList", "co_InMasterBrowserList");
			bulkCopy.ColumnMappings.Add("co_ICMPPingState", "co_ICMPPingState");
			bulkCopy.ColumnMappings.Add("co_BestIPAddress", "co_BestIPAddress");
			bulkCopy.ColumnMappings.Add("co_BestMACAddress", "co_BestMACAddress");
			bulkCopy.ColumnMappings.Add("co_OSTypeID", "co_OSTypeID");
			bulkCopy.ColumnMappings.Add("co_OSVersion", "co_OSVersion");
			bulkCopy.ColumnMappings.Add("co_OSBuildNumber", "co_OSBuildNumber");
			bulkCopy.ColumnMappings.Add("co_OSComment", "co_OSComment");
			bulkCopy.ColumnMappings.Add("co_OSManufacturer", "co_OSManufacturer");
			bulkCopy.ColumnMappings.Add("co_OSSerialNumber", "co_OSSerialNumber");
			bulkCopy.ColumnMappings.Add("co_OSServicePackLevel", "co_OSServicePackLevel");
			bulkCopy.ColumnMappings.Add("co_OSOwnerName", "co_OSOwnerName");
			bulkCopy.ColumnMappings.Add("co_OSTimeZone", "co_OSTimeZone");
			bulkCopy.ColumnMappings.Add("co_CPUNumberOfProcessors", "co_CPUNumberOfProcessors");
			bulkCopy.ColumnMappings.Add("co_CPUType", "co_CPUType");
			bulkCopy.ColumnMappings.Add("co_CPUSpeedMhz", "co_CPUSpeedMhz");
			bulkCopy.ColumnMappings.Add("co_CPULoadPercent", "co_CPULoadPercent");
			bulkCopy.ColumnMappings.Add("co_DevType", "co_DevType");
			bulkCopy.ColumnMappings.Add("co_DevSerialNumber", "co_DevSerialNumber");
			bulkCopy.ColumnMappings.Add("co_DevManufacturer", "co_DevManufacturer");
			bulkCopy.ColumnMappings.Add("co_DevModel", "co_DevModel");
			bulkCopy.ColumnMappings.Add("co_DevChassisTypeBitField", "co_DevChassisTypeBitField");
			bulkCopy.ColumnMappings.Add("co_DevBIOSVersion", "co_DevBIOSVersion");
			bulkCopy.ColumnMappings.Add("co_PhysMemTotalMB", "co_PhysMemTotalMB");
			bulkCopy.ColumnMappings.Add("co_PhysMemFreeMB", "co_PhysMemFreeMB");
			bulkCopy.ColumnMappings.Add("co_HDiskTotalMB", "co_HDiskTotalMB");
			bulkCopy.ColumnMappings.Add("co_HDiskFreeMB", "co_HDiskFreeMB");
			bulkCopy.ColumnMappings.Add("co_HDiskSpoolerFreeMB", "co_HDiskSpoolerFreeMB");
			bulkCopy.ColumnMappings.Add("co_DiscoveryDate", "co_DiscoveryDate");
			bulkCopy.ColumnMappings.Add("co_BasicAttemptTime", "co_BasicAttemptTime");
			bulkCopy.ColumnMappings.Add("co_BasicFetchTime", "co_BasicFetchTime");
			bulkCopy.ColumnMappings.Add("co_DetailAttemptTime", "co_DetailAttemptTime");
			bulkCopy.ColumnMappings.Add("co_DetailFetchTime", "co_DetailFetchTime");
			bulkCopy.ColumnMappings.Add("co_CwwVersion", "co_CwwVersion");
			bulkCopy.ColumnMappings.Add("co_OSTypeString", "co_OSTypeString");
			bulkCopy.ColumnMappings.Add("co_OSArchitectureType", "co_OSArchitectureType");
			
			foreach (DiscoveryComputers entity in entities)
				{
				// Only entities in the Added state are copied. Entities in any other state are
				// skipped with no error.
				if (entity.EntityState == EntityState.Added)
					{
					DataRow row = dataTable.NewRow();
					
					// The entity's own row id is copied. Whether the server keeps it or generates
					// its own depends on the table, and no generated key is read back into the
					// entity.
					row["co_CompRowID"] = entity.Co_CompRowID;
					row["co_CompUID"] = entity.Co_CompUID;
					row["co_DomNameCurrent"] = entity.Co_DomNameCurrent;
					row["co_DomNamePrevious"] = entity.Co_DomNamePrevious;
					row["co_CompNameCurrent"] = entity.Co_CompNameCurrent;
					row["co_CompNamePrevious"] = entity.Co_CompNamePrevious;
					row["co_NameDNS"] = entity.Co_NameDNS;
					row["co_NameActiveDirectory"] = entity.Co_NameActiveDirectory;
					row["co_HasBeenImported"] = entity.Co_HasBeenImported;
					row["co_BasicDataStatusCode"] = entity.Co_BasicDataStatusCode;
					// Nullable values without a value become DBNull, because a DataRow needs
					// DBNull.Value for an empty cell.
					row["co_DetailDataStatusCode"] = entity.Co_DetailDataStatusCode.HasValue?entity.Co_DetailDataStatusCode:(object) DBNull.Value;
					row["co_InMasterBrowserList"] = entity.Co_InMasterBrowserList.HasValue?entity.Co_InMasterBrowserList:(object) DBNull.Value;
					row["co_ICMPPingState"] = entity.Co_ICMPPingState.HasValue?entity.Co_ICMPPingState:(object) DBNull.Value;
					row["co_BestIPAddress"] = entity.Co_BestIPAddress;
					row["co_BestMACAddress"] = entity.Co_BestMACAddress;
					row["co_OSTypeID"] = entity.Co_OSTypeID;
					row["co_OSVersion"] = entity.Co_OSVersion;
					row["co_OSBuildNumber"] = entity.Co_OSBuildNumber;
					row["co_OSComment"] = entity.Co_OSComment;
					row["co_OSManufacturer"] = entity.Co_OSManufacturer;
					row["co_OSSerialNumber"] = entity.Co_OSSerialNumber;
					row["co_OSServicePackLevel"] = entity.Co_OSServicePackLevel;
					row["co_OSOwnerName"] = entity.Co_OSOwnerName;
					row["co_OSTimeZone"] = entity.Co_OSTimeZone;
					row["co_CPUNumberOfProcessors"] = entity.Co_CPUNumberOfProcessors.HasValue?entity.Co_CPUNumberOfProcessors:(object) DBNull.Value;
					row["co_CPUType"] = entity.Co_CPUType;
					row["co_CPUSpeedMhz"] = entity.Co_CPUSpeedMhz.HasValue?entity.Co_CPUSpeedMhz:(object) DBNull.Value;
					row["co_CPULoadPercent"] = entity.Co_CPULoadPercent.HasValue?entity.Co_CPULoadPercent:(object) DBNull.Value;
					row["co_DevType"] = entity.Co_DevType;
					row["co_DevSerialNumber"] = entity.Co_DevSerialNumber;
					row["co_DevManufacturer"] = entity.Co_DevManufacturer;
					row["co_DevModel"] = entity.Co_DevModel;
					row["co_DevChassisTypeBitField"] = entity.Co_DevChassisTypeBitField.HasValue?entity.Co_DevChassisTypeBitField:(object) DBNull.Value;
					row["co_DevBIOSVersion"] = entity.Co_DevBIOSVersion;
					row["co_PhysMemTotalMB"] = entity.Co_PhysMemTotalMB.HasValue?entity.Co_PhysMemTotalMB:(object) DBNull.Value;
					row["co_PhysMemFreeMB"] = entity.Co_PhysMemFreeMB.HasValue?entity.Co_PhysMemFreeMB:(object) DBNull.Value;
					row["co_HDiskTotalMB"] = entity.Co_HDiskTotalMB.HasValue?entity.Co_HDiskTotalMB:(object) DBNull.Value;
					row["co_HDiskFreeMB"] = entity.Co_HDiskFreeMB.HasValue?entity.Co_HDiskFreeMB:(object) DBNull.Value;
					row["co_HDiskSpoolerFreeMB"] = entity.Co_HDiskSpoolerFreeMB.HasValue?entity.Co_HDiskSpoolerFreeMB:(object) DBNull.Value;
					row["co_DiscoveryDate"] = entity.Co_DiscoveryDate;
					row["co_BasicAttemptTime"] = entity.Co_BasicAttemptTime.HasValue?entity.Co_BasicAttemptTime:(object) DBNull.Value;
					row["co_BasicFetchTime"] = entity.Co_BasicFetchTime.HasValue?entity.Co_BasicFetchTime:(object) DBNull.Value;
					row["co_DetailAttemptTime"] = entity.Co_DetailAttemptTime.HasValue?entity.Co_DetailAttemptTime:(object) DBNull.Value;
					row["co_DetailFetchTime"] = entity.Co_DetailFetchTime.HasValue?entity.Co_DetailFetchTime:(object) DBNull.Value;
					row["co_CwwVersion"] = entity.Co_CwwVersion;
					row["co_OSTypeString"] = entity.Co_OSTypeString;
					row["co_OSArchitectureType"] = entity.Co_OSArchitectureType;
					
					dataTable.Rows.Add(row);
					}
				}

			// All selected rows are sent in one call, within the 360-second BulkCopyTimeout. An
			// empty table still makes the call and writes nothing.
			try
				{
				bulkCopy.WriteToServer(dataTable);
				}
			finally
				{
				// Close releases the connection that the bulk copy opened itself. A connection
				// supplied by the caller stays open.
				bulkCopy.Close();
				}

			// States are accepted only after WriteToServer returns. If the copy throws, every
			// entity stays Added and can be sent again.
			foreach (DiscoveryComputers entity in entities)
				{
				if (entity.EntityState == EntityState.Added)
					{
				
					// AcceptChanges is called on the same Added entities that were copied, so a
					// second BulkInsert on the same list skips them.
					entity.AcceptChanges();
					}
				}
			}

		/// <summary>
		/// Inserts an DiscoveryComputers object into the database.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">DiscoveryComputers object to be inserted.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>After the insertion, the DiscoveryComputers object's properties that were database auto-generated get updated,
		/// such as Timestamp properties.  The properties of the object are not refreshed, such as Primary key(s) - this
		/// hasn't been implemented yet, but if not implemented, Primary Key's value will still be returned.  The rest 
		/// of the properties are not retrieved, so you'll need to either utilize the autogenerated ByPrimaryKey method
		/// or perhaps your own Data retrieval; or simply update the returned DiscoveryComputers	object by setting its properties
		/// from the user interface data retrieved from userA. 
		/// </remarks>
		public override bool Insert(TransactionManager transactionManager, DiscoveryComputers entity)
			{
			// Each call builds its own SqlDatabase and command. Nothing is shared between inserts.
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Insert", _useStoredProcedure);

			// The new row id comes back through this Int32 output parameter of size 4 and is read
			// after execution.
			database.AddOutParameter(commandWrapper, "@Co_CompRowID", DbType.Int32, 4);

			database.AddInParameter(commandWrapper, "@Co_CompUID", DbType.String, entity.Co_CompUID);
			database.AddInParameter(commandWrapper, "@Co_DomNameCurrent", DbType.Int32, entity.Co_DomNameCurrent);
			database.AddInParameter(commandWrapper, "@Co_DomNamePrevious", DbType.String, entity.Co_DomNamePrevious);
			database.AddInParameter(commandWrapper, "@Co_CompNameCurrent", DbType.String, entity.Co_CompNameCurrent);
			database.AddInParameter(commandWrapper, "@Co_CompNamePrevious", DbType.String, entity.Co_CompNamePrevious);
			database.AddInParameter(commandWrapper, "@Co_NameDNS", DbType.String, entity.Co_NameDNS);
			database.AddInParameter(commandWrapper, "@Co_NameActiveDirectory", DbType.String, entity.Co_NameActiveDirectory);
			database.AddInParameter(commandWrapper, "@Co_HasBeenImported", DbType.Boolean, entity.Co_HasBeenImported);
			database.AddInParameter(commandWrapper, "@Co_BasicDataStatusCode", DbType.Int32, entity.Co_BasicDataStatusCode);
			// Nullable values without a value are sent as DBNull, so the column gets SQL NULL and
			// not a default such as 0.
			database.AddInParameter(commandWrapper, "@Co_DetailDataStatusCode", DbType.Int32, entity.Co_DetailDataStatusCode.HasValue?entity.Co_DetailDataStatusCode:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_InMasterBrowserList", DbType.Boolean, entity.Co_InMasterBrowserList.HasValue?entity.Co_InMasterBrowserList:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_ICMPPingState", DbType.Boolean, entity.Co_ICMPPingState.HasValue?entity.Co_ICMPPingState:(object) DBNull.Value);
			// The IP address, service pack level, time zone and version columns go as AnsiString,
			// meaning non-Unicode text. The MAC address goes as AnsiStringFixedLength, a
			// fixed-length column whose length the server sets.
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
			database.AddInParameter(commandWrapper, "@Co_CPUNumberOfProcessors", DbType.Byte, entity.Co_CPUNumberOfProcessors.HasValue?entity.Co_CPUNumberOfProcessors:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CPUType", DbType.String, entity.Co_CPUType);
			database.AddInParameter(commandWrapper, "@Co_CPUSpeedMhz", DbType.Int32, entity.Co_CPUSpeedMhz.HasValue?entity.Co_CPUSpeedMhz:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CPULoadPercent", DbType.Int32, entity.Co_CPULoadPercent.HasValue?entity.Co_CPULoadPercent:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DevType", DbType.Int32, entity.Co_DevType);
			database.AddInParameter(commandWrapper, "@Co_DevSerialNumber", DbType.String, entity.Co_DevSerialNumber);
			database.AddInParameter(commandWrapper, "@Co_DevManufacturer", DbType.String, entity.Co_DevManufacturer);
			database.AddInParameter(commandWrapper, "@Co_DevModel", DbType.String, entity.Co_DevModel);
			database.AddInParameter(commandWrapper, "@Co_DevChassisTypeBitField", DbType.Int32, entity.Co_DevChassisTypeBitField.HasValue?entity.Co_DevChassisTypeBitField:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DevBIOSVersion", DbType.String, entity.Co_DevBIOSVersion);
			database.AddInParameter(commandWrapper, "@Co_PhysMemTotalMB", DbType.Int32, entity.Co_PhysMemTotalMB.HasValue?entity.Co_PhysMemTotalMB:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_PhysMemFreeMB", DbType.Int32, entity.Co_PhysMemFreeMB.HasValue?entity.Co_PhysMemFreeMB:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_HDiskTotalMB", DbType.Int32, entity.Co_HDiskTotalMB.HasValue?entity.Co_HDiskTotalMB:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_HDiskFreeMB", DbType.Int32, entity.Co_HDiskFreeMB.HasValue?entity.Co_HDiskFreeMB:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_HDiskSpoolerFreeMB", DbType.Int32, entity.Co_HDiskSpoolerFreeMB.HasValue?entity.Co_HDiskSpoolerFreeMB:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DiscoveryDate", DbType.DateTime, entity.Co_DiscoveryDate);
			database.AddInParameter(commandWrapper, "@Co_BasicAttemptTime", DbType.DateTime, entity.Co_BasicAttemptTime.HasValue?entity.Co_BasicAttemptTime:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_BasicFetchTime", DbType.DateTime, entity.Co_BasicFetchTime.HasValue?entity.Co_BasicFetchTime:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DetailAttemptTime", DbType.DateTime, entity.Co_DetailAttemptTime.HasValue?entity.Co_DetailAttemptTime:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DetailFetchTime", DbType.DateTime, entity.Co_DetailFetchTime.HasValue?entity.Co_DetailFetchTime:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CwwVersion", DbType.AnsiString, entity.Co_CwwVersion);
			database.AddInParameter(commandWrapper, "@Co_OSTypeString", DbType.String, entity.Co_OSTypeString);
			database.AddInParameter(commandWrapper, "@Co_OSArchitectureType", DbType.String, entity.Co_OSArchitectureType);
			int results = 0;

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			// A TransactionManager makes the insert part of the caller's transaction. A rollback
			// then removes the row, but the id already written into the entity stays.
			if (transactionManager != null)
				{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				}
			else
				{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
				}

			// The cast throws if the procedure leaves the output parameter null. In that case
			// AcceptChanges and OnDataRequested do not run, although the row may already be
			// written.
			entity.Co_CompRowID = (System.Int32) database.GetParameterValue(commandWrapper, "@Co_CompRowID");

			// AcceptChanges runs before OnDataRequested, so listeners see the entity already
			// marked unchanged with its new id.
			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));

			// A procedure that suppresses row counts returns 0 or -1. 0 becomes false and -1
			// becomes true, whatever the real outcome.
			return Convert.ToBoolean(results);
			}

		/// <summary>
		/// Updates an DiscoveryComputers object in the database.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">DiscoveryComputers object to be saved.</param>
		/// <remarks>After the update, the DiscoveryComputers object's properties that were database auto-generated get updated,
		/// such as Timestamp properties.  The properties of the object are not refreshed, such as Primary key(s) - this
		/// hasn't been implemented yet, but if not implemented, Primary Key's value will still be returned.  The rest 
		/// of the properties are not retrieved, so you'll need to either utilize the autogenerated ByPrimaryKey method
		/// or perhaps your own Data retrieval; or simply update the returned DiscoveryComputers object by setting its properties
		/// from the user interface data retrieved from userA. 
		/// </remarks>
		/// <returns>Returns true if operation is successful.<br/>Returns false if concurrency (timestamp) collision occurs.</returns>
		/// <example>DiscoveryComputers entityToBeUpdated = DiscoveryComputersProvider.GetByPrimaryKey(_id);
		/// entityToBeUpdated.Co_CompRowID = "Hello World!";
		/// bool result = DiscoveryComputersProvider.Save(entityToBeUpdated);
		/// </example>
		public override bool Update(TransactionManager transactionManager, DiscoveryComputers entity)
			{
			// Update sends every column, not only the changed ones, so unchanged values are
			// written back as they are held in the entity.
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryComputers_Update", _useStoredProcedure);

			// The row is found by Co_CompRowID. The id itself is never changed by this call.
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
			// Nullable values without a value are sent as DBNull, which clears the stored value. A
			// null meant as "leave unchanged" cannot be sent this way.
			database.AddInParameter(commandWrapper, "@Co_DetailDataStatusCode", DbType.Int32, entity.Co_DetailDataStatusCode.HasValue?entity.Co_DetailDataStatusCode:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_InMasterBrowserList", DbType.Boolean, entity.Co_InMasterBrowserList.HasValue?entity.Co_InMasterBrowserList:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_ICMPPingState", DbType.Boolean, entity.Co_ICMPPingState.HasValue?entity.Co_ICMPPingState:(object) DBNull.Value);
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
			database.AddInParameter(commandWrapper, "@Co_CPUNumberOfProcessors", DbType.Byte, entity.Co_CPUNumberOfProcessors.HasValue?entity.Co_CPUNumberOfProcessors:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CPUType", DbType.String, entity.Co_CPUType);
			database.AddInParameter(commandWrapper, "@Co_CPUSpeedMhz", DbType.Int32, entity.Co_CPUSpeedMhz.HasValue?entity.Co_CPUSpeedMhz:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CPULoadPercent", DbType.Int32, entity.Co_CPULoadPercent.HasValue?entity.Co_CPULoadPercent:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DevType", DbType.Int32, entity.Co_DevType);
			database.AddInParameter(commandWrapper, "@Co_DevSerialNumber", DbType.String, entity.Co_DevSerialNumber);
			database.AddInParameter(commandWrapper, "@Co_DevManufacturer", DbType.String, entity.Co_DevManufacturer);
			database.AddInParameter(commandWrapper, "@Co_DevModel", DbType.String, entity.Co_DevModel);
			database.AddInParameter(commandWrapper, "@Co_DevChassisTypeBitField", DbType.Int32, entity.Co_DevChassisTypeBitField.HasValue?entity.Co_DevChassisTypeBitField:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DevBIOSVersion", DbType.String, entity.Co_DevBIOSVersion);
			database.AddInParameter(commandWrapper, "@Co_PhysMemTotalMB", DbType.Int32, entity.Co_PhysMemTotalMB.HasValue?entity.Co_PhysMemTotalMB:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_PhysMemFreeMB", DbType.Int32, entity.Co_PhysMemFreeMB.HasValue?entity.Co_PhysMemFreeMB:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_HDiskTotalMB", DbType.Int32, entity.Co_HDiskTotalMB.HasValue?entity.Co_HDiskTotalMB:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_HDiskFreeMB", DbType.Int32, entity.Co_HDiskFreeMB.HasValue?entity.Co_HDiskFreeMB:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_HDiskSpoolerFreeMB", DbType.Int32, entity.Co_HDiskSpoolerFreeMB.HasValue?entity.Co_HDiskSpoolerFreeMB:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DiscoveryDate", DbType.DateTime, entity.Co_DiscoveryDate);
			database.AddInParameter(commandWrapper, "@Co_BasicAttemptTime", DbType.DateTime, entity.Co_BasicAttemptTime.HasValue?entity.Co_BasicAttemptTime:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_BasicFetchTime", DbType.DateTime, entity.Co_BasicFetchTime.HasValue?entity.Co_BasicFetchTime:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DetailAttemptTime", DbType.DateTime, entity.Co_DetailAttemptTime.HasValue?entity.Co_DetailAttemptTime:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_DetailFetchTime", DbType.DateTime, entity.Co_DetailFetchTime.HasValue?entity.Co_DetailFetchTime:(object) DBNull.Value);
			database.AddInParameter(commandWrapper, "@Co_CwwVersion", DbType.AnsiString, entity.Co_CwwVersion);
			database.AddInParameter(commandWrapper, "@Co_OSTypeString", DbType.String, entity.Co_OSTypeString);
			database.AddInParameter(commandWrapper, "@Co_OSArchitectureType", DbType.String, entity.Co_OSArchitectureType);
			int results = 0;

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			// With a TransactionManager the update joins the caller's transaction. Otherwise it
			// commits on its own.
			if (transactionManager != null)
				{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				}
			else
				{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
				}
			// Tracking stops on the entity's key after an update, so a later lookup with tracking
			// turned on will not return this same instance.
			if (DataRepository.Provider.EnableEntityTracking)
				{
				EntityManager.StopTracking(entity.EntityTrackingKey);
				}
			// The entity is marked unchanged even when no row was updated, so a false result
			// leaves an entity that looks saved.
			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));

			// Zero rows, for example when the id no longer exists, gives false. This is the only
			// sign of failure that this method gives.
			return Convert.ToBoolean(results);
			}

		#endregion
		}
	}
