using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{	
	///	<summary>
	///	This class is the SqlClient Provider for accessing and updating <see cref="ComputerDomains"/> objects. 
	///	</summary>
	public class SqlComputerDomainsProviderBase : ComputerDomainsProviderBase
	{
		/// <summary>
		/// The three fields are null or false after the parameterless constructor, until the
		/// properties are set. Every database call reads the connection string at the moment it
		/// runs.
		/// </summary>
		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
		#region Constructors	
		
		///	<summary>
		/// 	Initializes a new instance of the <see cref="SqlComputerDomainsProviderBase"/> class.
		///	</summary>
		public SqlComputerDomainsProviderBase()
        {
		}
		
		///	<summary>
		/// 	Initializes a new instance of the <see cref="SqlComputerDomainsProviderBase"/> class. using a custom connection string.
		///	</summary>
		public SqlComputerDomainsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
        {
			// The connection string, the stored-procedure flag and the provider name are stored
			// only here and in the property setters.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}

		#endregion
		
		#region Properties
		
		public string ConnectionString
		{
			get { return this._connectionString; }
			set { this._connectionString = value; }
		}
			
		public bool UseStoredProcedure
		{
			get { return this._useStoredProcedure; }
			set { this._useStoredProcedure = value; }
		}
		
		
		public string ProviderInvariantName
		{
			get { return this._providerInvariantName; }
			set { this._providerInvariantName = value; }
		}
		
		#endregion
			
		#region Methods
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 do_DomRowID)
		{
			// Every call creates its own SqlDatabase from the stored connection string. Nothing is
			// shared between calls except the connection string.
			Database database = new SqlDatabase(_connectionString);
			// The flag is passed to the command builder, which decides whether the named procedure
			// is called directly.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Do_DomRowID", DbType.Int32, do_DomRowID);
		
			// The "requesting" event fires before execution, so listeners can inspect the command
			// before it runs.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			// With a transaction manager the delete joins its transaction. Without one, it runs as
			// a separate command on the database.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			#region EntityTracking
			// if we are using EntityTracking stop tracking this entity as it has now been deleted
			if (DataRepository.Provider.EnableEntityTracking) 
			{ 
				// Tracking of the entity with this key stops whether or not a row was actually
				// deleted.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerDomains)
					, do_DomRowID
				));
			}	
			#endregion 
			
			// The "requested" event is raised before the result is checked, so listeners see it
			// even when no row was deleted.
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// Zero affected rows returns false. That covers a key that does not exist.
			if (results == 0)
			{
				// no rows were affected, so return false
				return false;
			}
			
			commandWrapper = null;
			// Any non-zero count, including a negative one from the provider, converts to true.
			return System.Convert.ToBoolean(results);
		}
		#region PROCEDURES
		
		#region public override TList<ComputerDomains> Find - WhereClause
		///	<summary>
		///		Returns a typed collection of <see cref="ComputerDomains"/> objects.
		///	</summary>
		///	<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///	<param name="whereClause">Specifies the condition to create the record set.</param>
		/// <param name="start">
		///		Gets or sets the row number to start reading the record set from. 
		///		This can be used to get subsequent pages from the recordset.. 
		///	</param>
		/// <param name="pageLength">
		///		Gets or sets the number of records to return. 
		///		This should be used in conjunction with the Start parameter.
		///	</param>
		/// <param name="count">
		///		Gets the total number of records that were affected by the query. 
		///		This return value can be used for calculating subsequent pages in the client application.
		///		-1 indicates the <see cref="DataRepository.Provider"/> does not support the count out parameter.
		///	</param>
		///	<remarks>
		///		Operators must be capitalized (OR, AND)
		///		String values must be in single quotes ('string')
		///	</remarks>
		///	<returns>Returns a typed collection of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDomains> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon could chain a second statement onto the search, so any where clause that
			// contains one is refused before a command is built. The caller gets an empty list and
			// a count of -1.
			if (whereClause.IndexOf(";") > -1)
			{	// a semicolon could chain statements, so return an empty list
				return new Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDomains>();
			}
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_Find", _useStoredProcedure);

			bool searchUsingOR = false;
			// One " OR " anywhere switches the whole search to OR mode. A clause cannot mix AND
			// and OR groups, because every condition is combined the same way. The test is "> 0"
			// because a clause cannot sensibly begin with " OR ".
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every filter parameter starts as DBNull. Only the columns named in the where clause
			// get a value below, and the rest are left null for the procedure.
			database.AddInParameter(commandWrapper,  "@Do_DomRowID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_DomName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_FQDNSDomName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_ManagedDom", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_NewManagedDom", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_TrueNetworkDom", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_DomStatusCode", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_LastAttemptComm", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_LastComm", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_ActiveDirectory", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_Trusted", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_Trusting", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_NewCompDiscovered", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_CompChangedDom", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper,  "@Do_CompRemFromDom", DbType.Int32, DBNull.Value);
			// The split only matches " AND " and " OR " in capitals with spaces on both sides, and
			// it runs before ToLower. A lower-case "and" stays inside one part, and that part then
			// fails the column match below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lower-casing covers the values as well as the column names. For example, "Do_DomName
			// = 'Corp' AND Do_ManagedDom = 1" becomes the parts "do_domname = 'corp'" and
			// "do_manageddom = 1", so the name is passed to the procedure as "corp".
			string [] parts = whereClause.ToLower().Split('|');
			char[] splitchar = {'='};
			char[] quotes = {'\''};
			foreach (string part in parts)
			{				
				// Each prefix must be followed by a space or '=' so that one column name does not
				// match the start of a longer one. This is what keeps "do_trusted" and
				// "do_trusting" apart.
				if (part.Trim().StartsWith("do_domrowid ") || part.Trim().StartsWith("do_domrowid="))
				{
					// The value is taken by removing the column name, trimming whitespace,
					// dropping a leading '=' and trimming single quotes. For example, "do_domrowid
					// = '12'" yields "12". Only the '=' operator is stripped, so any other
					// operator text stays in the value.
					database.SetParameterValue(commandWrapper, "@do_DomRowID", part.Replace("do_domrowid", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_domname ") || part.Trim().StartsWith("do_domname="))
				{
					database.SetParameterValue(commandWrapper, "@do_DomName", part.Replace("do_domname", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_fqdnsdomname ") || part.Trim().StartsWith("do_fqdnsdomname="))
				{
					database.SetParameterValue(commandWrapper, "@do_FQDNSDomName", part.Replace("do_fqdnsdomname", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_manageddom ") || part.Trim().StartsWith("do_manageddom="))
				{
					database.SetParameterValue(commandWrapper, "@do_ManagedDom", part.Replace("do_manageddom", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_newmanageddom ") || part.Trim().StartsWith("do_newmanageddom="))
				{
					database.SetParameterValue(commandWrapper, "@do_NewManagedDom", part.Replace("do_newmanageddom", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_truenetworkdom ") || part.Trim().StartsWith("do_truenetworkdom="))
				{
					database.SetParameterValue(commandWrapper, "@do_TrueNetworkDom", part.Replace("do_truenetworkdom", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_domstatuscode ") || part.Trim().StartsWith("do_domstatuscode="))
				{
					database.SetParameterValue(commandWrapper, "@do_DomStatusCode", part.Replace("do_domstatuscode", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_lastattemptcomm ") || part.Trim().StartsWith("do_lastattemptcomm="))
				{
					database.SetParameterValue(commandWrapper, "@do_LastAttemptComm", part.Replace("do_lastattemptcomm", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_lastcomm ") || part.Trim().StartsWith("do_lastcomm="))
				{
					database.SetParameterValue(commandWrapper, "@do_LastComm", part.Replace("do_lastcomm", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_activedirectory ") || part.Trim().StartsWith("do_activedirectory="))
				{
					database.SetParameterValue(commandWrapper, "@do_ActiveDirectory", part.Replace("do_activedirectory", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_trusted ") || part.Trim().StartsWith("do_trusted="))
				{
					database.SetParameterValue(commandWrapper, "@do_Trusted", part.Replace("do_trusted", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_trusting ") || part.Trim().StartsWith("do_trusting="))
				{
					database.SetParameterValue(commandWrapper, "@do_Trusting", part.Replace("do_trusting", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_newcompdiscovered ") || part.Trim().StartsWith("do_newcompdiscovered="))
				{
					database.SetParameterValue(commandWrapper, "@do_NewCompDiscovered", part.Replace("do_newcompdiscovered", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_compchangeddom ") || part.Trim().StartsWith("do_compchangeddom="))
				{
					database.SetParameterValue(commandWrapper, "@do_CompChangedDom", part.Replace("do_compchangeddom", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else if (part.Trim().StartsWith("do_compremfromdom ") || part.Trim().StartsWith("do_compremfromdom="))
				{
					database.SetParameterValue(commandWrapper, "@do_CompRemFromDom", part.Replace("do_compremfromdom", "").Trim().TrimStart(splitchar).Trim().Trim(quotes));
				}
				else
				{
					// A part naming no known column throws before the database is contacted. Every
					// condition must name one of the columns listed above.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
				}
			}
		
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			
			try
			{
				// The event carries the empty list that will be filled, so listeners can see the
				// same list instance.
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Fill pages on the client by skipping to start and keeping at most pageLength
				// rows. The whole result set is still read from the server.
				ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get the count of total rows affected by the query from the NextResult() because 
				//Stored procedure selects 2 data sets: 1 for the datareader & 1 for the table row count
				if (reader.NextResult() && reader.Read())
				{
					// count stays -1 unless the procedure returns a second result set holding the
					// total row count.
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				// The reader is closed even when execution or filling throws. A null reader means
				// the command never ran.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		#endregion

		#region public override TList<ComputerDomains> Find - SqlFilterParameterCollection
		///	<summary>
		///		Returns a typed collection of <see cref="ComputerDomains"/> objects.
		///	</summary>
		///	<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///	<param name="parameters">SqlParameter. Valid operators: "=", "&gt;", "&lt;", "&lt;&gt;", "LIKE", "CONTAINS"</param>
		///	<param name="orderBy">Specifies the sort criteria for the rows in the record set.</param>
		/// <param name="start">
		///		Gets or sets the row number to start reading the record set from. 
		///		This can be used to get subsequent pages from the recordset.. 
		///	</param>
		/// <param name="pageLength">
		///		Gets or sets the number of records to return. 
		///		This should be used in conjunction with the Start parameter.
		///	</param>
		/// <param name="count">
		///		Gets the total number of records that were affected by the query. 
		///		This return value can be used for calculating subsequent pages in the client application.
		///		-1 indicates the <see cref="DataRepository.Provider"/> does not support the count out parameter.
		///	</param>
		///	<remarks></remarks>
		///	<returns>Returns a typed collection of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDomains> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			// In this overload the filter, sort order and paging are handed to the command
			// builder. The parameter values are then attached to the command one by one below.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_Find_Dynamic", typeof(ComputerDomainsColumn), parameters, orderBy, start, pageLength);
			
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					// Each filter parameter is added under its own name, type and value. A null
					// collection runs the query without filter parameters.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
		
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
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
				
				// Paging has already been applied by the dynamic command, so every returned row is
				// kept here.
				ComputerDomainsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// If no second result set arrives, the count falls back to the number of rows on
				// this page rather than -1.
				count = rows.Count;
				// get the count of total rows affected by the query from the NextResult() because this SP selects 2 data sets
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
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

		#endregion	
		
		#region public override TList<ComputerDomains> GetAll - Paged
		///	<summary>
		///		Returns all rows from the ComputerDomains table.
		///	</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">
		///		Gets or sets the row number to start reading the record set from. 
		///		This can be used to get subsequent pages from the recordset.. 
		///	</param>
		/// <param name="pageLength">
		///		Gets or sets the number of records to return. 
		///		This should be used in conjunction with the Start parameter.
		///	</param>
		/// <param name="count">
		///		Gets the total number of records that were affected by the query. 
		///		This return value can be used for calculating subsequent pages in the client application.
		///		-1 indicates the <see cref="DataRepository.Provider"/> does not support the count out parameter.
		///	</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="ComputerDomains"/> class that represents the selected records.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDomains> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_Get_List", _useStoredProcedure);
	
			
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			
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
				
				ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				// count is set only after Fill returns, so a failure in Fill leaves the out value
				// unassigned and lets the exception escape.
				count = -1;
				
				// get the count of total rows affected by the query from the NextResult() because 
				//Stored procedure selects 2 data sets: 1 for the datareader & 1 for the table row count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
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
		
		#endregion
		
		#region GetPaged

		/// <summary>
		///		Gets a page of <see cref="ComputerDomains"/> objects using the WhereClause and OrderBy parameters to filter and sort the data.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to create the record set.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the record set.</param>
		/// <param name="start">
		///		Gets or sets the row number to start reading the record set from. 
		///		This can be used to get subsequent pages from the recordset.. 
		///	</param>
		/// <param name="pageLength">
		///		Gets or sets the number of records to return. 
		///		This should be used in conjunction with the Start parameter.
		///	</param>
		/// <param name="count">
		///		Gets the total number of records that were affected by the query. 
		///		This return value can be used for calculating subsequent pages in the client application.
		///		-1 indicates the <see cref="DataRepository.Provider"/> does not support the count out parameter.
		///	</param>
		/// <returns>A <see cref="ComputerDomains"/> class.</returns>
		public override TList<ComputerDomains> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_GetPaged", _useStoredProcedure);

			// The where and order-by strings are passed to the procedure unchanged. Unlike the
			// string form of Find, this method does no semicolon check or parsing.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as @PageIndex, so the procedure receives it as a page index, not as a
			// row offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
	
			
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			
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
				
				// The procedure has already returned a single page, so Fill keeps every row.
				ComputerDomainsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// When the procedure sends no total-count result set, count equals the size of
				// this page.
				count = rows.Count;
				
				
				// get the count of total rows affected by the query from the NextResult() because 
				//Stored procedure selects 2 data sets: 1 for the datareader & 1 for the table row count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch( SqlException )
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}

		#endregion
								
		#region GetByDo_DomStatusCode
		
		///	<summary>
		///		Gets rows from the datasource based on the Do_DomStatusCode index.
		///	</summary>
		///	<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///	<param name="do_DomStatusCode">. </param>
		/// <param name="start">
		///		Gets or sets the row number to start reading the record set from. 
		///		This can be used to get subsequent pages from the recordset.. 
		///	</param>
		/// <param name="pageLength">
		///		Gets or sets the number of records to return. 
		///		This should be used in conjunction with the Start parameter.
		///	</param>
		/// <param name="count">
		///		Gets the total number of records that were affected by the query. 
		///		This return value can be used for calculating subsequent pages in the client application.
		///		-1 indicates the <see cref="DataRepository.Provider"/> does not support the count out parameter.
		///	</param>
		///	<returns>An <see cref="TList&lt;ComputerDomains&gt;"/> class.</returns>
		public override TList<ComputerDomains> GetByDo_DomStatusCode(TransactionManager transactionManager, System.Int32 do_DomStatusCode, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_GetByDo_DomStatusCode", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Do_DomStatusCode", DbType.Int32, do_DomStatusCode);
			
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDo_DomStatusCode", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging here is applied by Fill on the client, after all rows with this status
				// code have been read.
				ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				// A count of -1 means the procedure did not return the second result set with the
				// total.
				count = -1;
				// get the count of total rows affected by the query from the NextResult() because 
				//Stored procedure selects 2 data sets: 1 for the datareader & 1 for the table row count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDo_DomStatusCode", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion
		
		#region GetByDo_DomRowIDDo_DomName

		/// <summary>
		///		Returns rows meeting the whereclause condition from the ComputerDomains table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID">. </param>
		/// <param name="do_DomName">. </param>
		/// <param name="start">
		///		Gets or sets the row number to start reading the record set from. 
		///		This can be used to get subsequent pages from the recordset.. 
		///	</param>
		/// <param name="pageLength">
		///		Gets or sets the number of records to return. 
		///		This should be used in conjunction with the Start parameter.
		///	</param>
		/// <param name="count">
		///		Gets the total number of records that were affected by the query. 
		///		This return value can be used for calculating subsequent pages in the client application.
		///		-1 indicates the <see cref="DataRepository.Provider"/> does not support the count out parameter.
		///	</param>
		/// <returns>An <see cref="ComputerDomains"/> object.</returns>
		public override ComputerDomains GetByDo_DomRowIDDo_DomName(TransactionManager transactionManager, System.Int32 do_DomRowID, System.String do_DomName, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_GetByDo_DomRowIDDo_DomName", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Do_DomRowID", DbType.Int32, do_DomRowID);
			database.AddInParameter(commandWrapper, "@Do_DomName", DbType.String, do_DomName);
			
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDo_DomRowIDDo_DomName", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// start and pageLength still filter the rows on the client, so a start above zero
				// can skip the only match and yield null.
				ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				// get the count of total rows affected by the query from the NextResult() because 
				//Stored procedure selects 2 data sets: 1 for the datareader & 1 for the table row count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDo_DomRowIDDo_DomName", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
						
			// The lookup expects a unique row. One row is returned as the entity, no rows give
			// null, and more than one throws a DataException.
			if(rows.Count == 1)
			{
				return rows[0];
			}
			// there was no record found
			if(rows.Count < 1)
			{
				return null;
			}
			// since we are expecting uniqueness we should throw exception
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion

		#region GetByDo_DomName
		
		///	<summary>
		///		Returns rows meeting the whereclause condition from the ComputerDomains table.
		///	</summary>
		///	<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///	<param name="do_DomName">. </param>
		/// <param name="start">
		///		Gets or sets the row number to start reading the record set from. 
		///		This can be used to get subsequent pages from the recordset.. 
		///	</param>
		/// <param name="pageLength">
		///		Gets or sets the number of records to return. 
		///		This should be used in conjunction with the Start parameter.
		///	</param>
		/// <param name="count">
		///		Gets the total number of records that were affected by the query. 
		///		This return value can be used for calculating subsequent pages in the client application.
		///		-1 indicates the <see cref="DataRepository.Provider"/> does not support the count out parameter.
		///	</param>
		///	<returns>An <see cref="ComputerDomains"/> object.</returns>
		public override ComputerDomains GetByDo_DomName(TransactionManager transactionManager, System.String do_DomName, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_GetByDo_DomName", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Do_DomName", DbType.String, do_DomName);
			
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDo_DomName", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				// get the count of total rows affected by the query from the NextResult() because 
				//Stored procedure selects 2 data sets: 1 for the datareader & 1 for the table row count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDo_DomName", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
						
			// The lookup by name expects at most one row. Duplicate names in the table make this
			// throw a DataException rather than pick one.
			if(rows.Count == 1)
			{
				return rows[0];
			}
			// there was no record found
			if(rows.Count < 1)
			{
				return null;
			}
			// since we are expecting uniqueness we should throw exception
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		
		#region GetByDo_DomRowID
		
		///	<summary>
		///		Returns rows meeting the whereclause condition from the ComputerDomains table.
		///	</summary>
		///	<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///	<param name="do_DomRowID">. </param>
		/// <param name="start">
		///		Gets or sets the row number to start reading the record set from. 
		///		This can be used to get subsequent pages from the recordset.. 
		///	</param>
		/// <param name="pageLength">
		///		Gets or sets the number of records to return. 
		///		This should be used in conjunction with the Start parameter.
		///	</param>
		/// <param name="count">
		///		Gets the total number of records that were affected by the query. 
		///		This return value can be used for calculating subsequent pages in the client application.
		///		-1 indicates the <see cref="DataRepository.Provider"/> does not support the count out parameter.
		///	</param>
		///	<returns>An <see cref="ComputerDomains"/> object.</returns>
		public override ComputerDomains GetByDo_DomRowID(TransactionManager transactionManager, System.Int32 do_DomRowID, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_GetByDo_DomRowID", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Do_DomRowID", DbType.Int32, do_DomRowID);
			
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDo_DomRowID", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				// get the count of total rows affected by the query from the NextResult() because 
				//Stored procedure selects 2 data sets: 1 for the datareader & 1 for the table row count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDo_DomRowID", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
						
			// Exactly one row returns the entity, zero rows return null, and several rows throw.
			if(rows.Count == 1)
			{
				return rows[0];
			}
			// there was no record found
			if(rows.Count < 1)
			{
				return null;
			}
			// since we are expecting uniqueness we should throw exception
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		
		#endregion
		
		#region BulkInsert (using SqlBulkCopy)
		/// <summary>
		/// Performs a bulk copy of a collection of ComputerDomains objects to the database
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. Must be a SqlTransactionManager object.</param>
		/// <param name="entities">A list of entities.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ComputerDomains> entities)
		{				
			SqlBulkCopy bulkcopy;
			// An open transaction manager makes the bulk copy run on its connection and inside its
			// transaction. Otherwise the copy opens its own connection from the connection string.
			if ((transactionManager != null) && transactionManager.IsOpen)
			{
				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkcopy = new SqlBulkCopy(transactionManager.TransactionObject.Connection as SqlConnection, SqlBulkCopyOptions.CheckConstraints, transactionManager.TransactionObject as SqlTransaction);
			}
			else
			{
				bulkcopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is given in seconds, so 360 allows six minutes for the whole copy.
			bulkcopy.BulkCopyTimeout = 360;
			// The destination table and the column names below must match the database table
			// exactly, because the mappings are made by name.
			bulkcopy.DestinationTableName = "ComputerDomains";
			
			DataTable dt = new DataTable();
			// AllowDBNull mirrors the nullable properties of the entity. The non-nullable entity
			// fields are the ones set to false.
			dt.Columns.Add("do_DomRowID", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("do_DomName", typeof(System.String)).AllowDBNull = true;
			dt.Columns.Add("do_FQDNSDomName", typeof(System.String)).AllowDBNull = true;
			dt.Columns.Add("do_ManagedDom", typeof(System.Boolean)).AllowDBNull = false;
			dt.Columns.Add("do_NewManagedDom", typeof(System.Boolean)).AllowDBNull = false;
			dt.Columns.Add("do_TrueNetworkDom", typeof(System.Boolean)).AllowDBNull = false;
			dt.Columns.Add("do_DomStatusCode", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("do_LastAttemptComm", typeof(System.DateTime)).AllowDBNull = true;
			dt.Columns.Add("do_LastComm", typeof(System.DateTime)).AllowDBNull = true;
			dt.Columns.Add("do_ActiveDirectory", typeof(System.Boolean)).AllowDBNull = true;
			dt.Columns.Add("do_Trusted", typeof(System.Boolean)).AllowDBNull = true;
			dt.Columns.Add("do_Trusting", typeof(System.Boolean)).AllowDBNull = true;
			dt.Columns.Add("do_NewCompDiscovered", typeof(System.Int32)).AllowDBNull = true;
			dt.Columns.Add("do_CompChangedDom", typeof(System.Int32)).AllowDBNull = true;
			dt.Columns.Add("do_CompRemFromDom", typeof(System.Int32)).AllowDBNull = true;
			
			bulkcopy.ColumnMappings.Add("do_DomRowID", "do_DomRowID" );
			bulkcopy.ColumnMappings.Add("do_DomName", "do_DomName" );
			bulkcopy.ColumnMappings.Add("do_FQDNSDomName", "do_FQDNSDomName" );
			bulkcopy.ColumnMappings.Add("do_ManagedDom", "do_ManagedDom" );
			bulkcopy.ColumnMappings.Add("do_NewManagedDom", "do_NewManagedDom" );
			bulkcopy.ColumnMappings.Add("do_TrueNetworkDom", "do_TrueNetworkDom" );
			bulkcopy.ColumnMappings.Add("do_DomStatusCode", "do_DomStatusCode" );
			bulkcopy.ColumnMappings.Add("do_LastAttemptComm", "do_LastAttemptComm" );
			bulkcopy.ColumnMappings.Add("do_LastComm", "do_LastComm" );
			bulkcopy.ColumnMappings.Add("do_ActiveDirectory", "do_ActiveDirectory" );
			bulkcopy.ColumnMappings.Add("do_Trusted", "do_Trusted" );
			bulkcopy.ColumnMappings.Add("do_Trusting", "do_Trusting" );
			bulkcopy.ColumnMappings.Add("do_NewCompDiscovered", "do_NewCompDiscovered" );
			bulkcopy.ColumnMappings.Add("do_CompChangedDom", "do_CompChangedDom" );
			bulkcopy.ColumnMappings.Add("do_CompRemFromDom", "do_CompRemFromDom" );
			
			foreach (ComputerDomains entity in entities)
			{
				// Only entities in the Added state are copied. Entities that are unchanged,
				// modified or deleted are skipped.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dt.NewRow();
					
	
					row["do_DomRowID"] = entity.Do_DomRowID;
					row["do_DomName"] = entity.Do_DomName;
					row["do_FQDNSDomName"] = entity.Do_FQDNSDomName;
					row["do_ManagedDom"] = entity.Do_ManagedDom;
					row["do_NewManagedDom"] = entity.Do_NewManagedDom;
					row["do_TrueNetworkDom"] = entity.Do_TrueNetworkDom;
					row["do_DomStatusCode"] = entity.Do_DomStatusCode;
					// Nullable entity values are written as DBNull when they are empty, because a
					// DataRow cannot hold a null Nullable.
					row["do_LastAttemptComm"] = entity.Do_LastAttemptComm.HasValue ? (object) entity.Do_LastAttemptComm : System.DBNull.Value;
					row["do_LastComm"] = entity.Do_LastComm.HasValue ? (object) entity.Do_LastComm : System.DBNull.Value;
					row["do_ActiveDirectory"] = entity.Do_ActiveDirectory.HasValue ? (object) entity.Do_ActiveDirectory : System.DBNull.Value;
					row["do_Trusted"] = entity.Do_Trusted.HasValue ? (object) entity.Do_Trusted : System.DBNull.Value;
					row["do_Trusting"] = entity.Do_Trusting.HasValue ? (object) entity.Do_Trusting : System.DBNull.Value;
					row["do_NewCompDiscovered"] = entity.Do_NewCompDiscovered.HasValue ? (object) entity.Do_NewCompDiscovered : System.DBNull.Value;
					row["do_CompChangedDom"] = entity.Do_CompChangedDom.HasValue ? (object) entity.Do_CompChangedDom : System.DBNull.Value;
					row["do_CompRemFromDom"] = entity.Do_CompRemFromDom.HasValue ? (object) entity.Do_CompRemFromDom : System.DBNull.Value;
					dt.Rows.Add(row);
				}
			}
			
			// All rows go to the server in one call. If it throws, no entity has had AcceptChanges
			// called, so all of them stay in the Added state.
			try
			{
				bulkcopy.WriteToServer(dt);
			}
			finally
			{
				bulkcopy.Close();
			}
			
			// States are accepted only after the write succeeds. The same Added test is used so
			// that only the copied entities change state.
			foreach (ComputerDomains entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}				
		}
		#endregion					
		
		#region Insert Methods
				
		/// <summary>
		///		Inserts a ComputerDomains record. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ComputerDomains Entity</param>
		/// <remarks>After inserting the row, the Do_DomRowID of the ComputerDomains object is set from the output parameter.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, ComputerDomains entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_Insert", _useStoredProcedure);
			// The key is an output parameter of four bytes, the size of an Int32. Its value is
			// assigned by the procedure, not taken from the entity.
			database.AddOutParameter(commandWrapper, "@Do_DomRowID", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@Do_DomName", DbType.String, entity.Do_DomName);
			database.AddInParameter(commandWrapper, "@Do_FQDNSDomName", DbType.String, entity.Do_FQDNSDomName);
			database.AddInParameter(commandWrapper, "@Do_ManagedDom", DbType.Boolean, entity.Do_ManagedDom);
			database.AddInParameter(commandWrapper, "@Do_NewManagedDom", DbType.Boolean, entity.Do_NewManagedDom);
			database.AddInParameter(commandWrapper, "@Do_TrueNetworkDom", DbType.Boolean, entity.Do_TrueNetworkDom);
			database.AddInParameter(commandWrapper, "@Do_DomStatusCode", DbType.Int32, entity.Do_DomStatusCode);
			// A missing nullable value is sent as DBNull so the column is stored as NULL.
			database.AddInParameter(commandWrapper, "@Do_LastAttemptComm", DbType.DateTime, entity.Do_LastAttemptComm.HasValue ? (object) entity.Do_LastAttemptComm : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_LastComm", DbType.DateTime, entity.Do_LastComm.HasValue ? (object) entity.Do_LastComm : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_ActiveDirectory", DbType.Boolean, entity.Do_ActiveDirectory.HasValue ? (object) entity.Do_ActiveDirectory : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_Trusted", DbType.Boolean, entity.Do_Trusted.HasValue ? (object) entity.Do_Trusted : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_Trusting", DbType.Boolean, entity.Do_Trusting.HasValue ? (object) entity.Do_Trusting : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_NewCompDiscovered", DbType.Int32, entity.Do_NewCompDiscovered.HasValue ? (object) entity.Do_NewCompDiscovered : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_CompChangedDom", DbType.Int32, entity.Do_CompChangedDom.HasValue ? (object) entity.Do_CompChangedDom : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_CompRemFromDom", DbType.Int32, entity.Do_CompRemFromDom.HasValue ? (object) entity.Do_CompRemFromDom : System.DBNull.Value);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Passing a transaction manager makes the insert part of its transaction.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			
			// The key generated by the database is copied back into the entity. This must happen
			// after the command runs, because the output value exists only then.
			entity.Do_DomRowID = (System.Int32) database.GetParameterValue(commandWrapper, "@Do_DomRowID");
			
			// AcceptChanges comes after the key is set, so the entity is left unchanged and
			// already carrying its new key.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));

			// A non-zero affected-row count maps to true.
			return System.Convert.ToBoolean(results);
		}
		
		#endregion
				
		#region Update Methods
		
		/// <summary>
		///		Updates an existing <see cref="ComputerDomains"/> record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ComputerDomains Entity</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, ComputerDomains entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_Update", _useStoredProcedure);	
			// Do_DomRowID selects the row to update, and every other column is overwritten with
			// the entity's values.
			database.AddInParameter(commandWrapper, "@Do_DomRowID", DbType.Int32, entity.Do_DomRowID);
			database.AddInParameter(commandWrapper, "@Do_DomName", DbType.String, entity.Do_DomName);
			database.AddInParameter(commandWrapper, "@Do_FQDNSDomName", DbType.String, entity.Do_FQDNSDomName);
			database.AddInParameter(commandWrapper, "@Do_ManagedDom", DbType.Boolean, entity.Do_ManagedDom);
			database.AddInParameter(commandWrapper, "@Do_NewManagedDom", DbType.Boolean, entity.Do_NewManagedDom);
			database.AddInParameter(commandWrapper, "@Do_TrueNetworkDom", DbType.Boolean, entity.Do_TrueNetworkDom);
			database.AddInParameter(commandWrapper, "@Do_DomStatusCode", DbType.Int32, entity.Do_DomStatusCode);
			database.AddInParameter(commandWrapper, "@Do_LastAttemptComm", DbType.DateTime, entity.Do_LastAttemptComm.HasValue ? (object) entity.Do_LastAttemptComm : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_LastComm", DbType.DateTime, entity.Do_LastComm.HasValue ? (object) entity.Do_LastComm : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_ActiveDirectory", DbType.Boolean, entity.Do_ActiveDirectory.HasValue ? (object) entity.Do_ActiveDirectory : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_Trusted", DbType.Boolean, entity.Do_Trusted.HasValue ? (object) entity.Do_Trusted : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_Trusting", DbType.Boolean, entity.Do_Trusting.HasValue ? (object) entity.Do_Trusting : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_NewCompDiscovered", DbType.Int32, entity.Do_NewCompDiscovered.HasValue ? (object) entity.Do_NewCompDiscovered : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_CompChangedDom", DbType.Int32, entity.Do_CompChangedDom.HasValue ? (object) entity.Do_CompChangedDom : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_CompRemFromDom", DbType.Int32, entity.Do_CompRemFromDom.HasValue ? (object) entity.Do_CompRemFromDom : System.DBNull.Value);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			#region EntityTracking
			// if we are using EntityTracking stop tracking the old entity as it has been updated
			if (DataRepository.Provider.EnableEntityTracking) 
			{ 
				// The old tracking key is released before AcceptChanges, so the tracker does not
				// keep the pre-update instance. This happens whatever the affected-row count.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}	
			#endregion 
			
			// The entity is marked unchanged even when no row was updated. The return value is the
			// only sign of that.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			return System.Convert.ToBoolean(results);
		}
		
		#endregion
		
		#endregion
		
	}
}
