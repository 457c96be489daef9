using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using System.Xml.XPath;
using System.Xml.Xsl;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data.SqlClient;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{	
	///<summary>
	/// SqlClient implementation of <see cref="Obrefen.CWW.DiscoveryDb.Data.Bases.IPXServersProviderBase"/> class.
	/// </summary>
	public class SqlIPXServersProviderBase : IPXServersProviderBase
	{
		#region Private Fields
		private string _connectionString;
		private bool _useStoredProcedure;	
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlIPXServersProviderBase"/> class.
		/// </summary>	
		public SqlIPXServersProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlIPXServersProviderBase"/> class.
		/// </summary>	
		public SqlIPXServersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Connection String.
		/// </summary>
		/// <value>The Connection String.</value>
		public string ConnectionString
		{
			get
			{
				return _connectionString;
			}
			
			set
			{
				_connectionString = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure property.
		/// </summary>
		/// <value>The UseStoredProcedure property.</value>
		public bool UseStoredProcedure
		{
			get
			{
				return _useStoredProcedure;
			}
			
			set
			{
				_useStoredProcedure = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the name of the ADO.NET data provider to be used.
		/// </summary>
		/// <value>The name of the ADO.NET data provider to be used.</value>
		public string ProviderInvariantName
		{
			get
			{
				return _providerInvariantName;
			}
			
			set
			{
				_providerInvariantName = value;
			}
		}
		#endregion

		
		#region Delete Bulk

		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the <see cref="IPXServers"/> class.
		/// </summary>
		/// <param name="transactionManager">The current <see cref="TransactionManager"/></param>
		/// <param name="primKey">Primary Key.</param>
		/// <returns>
		///		<c>true</c>	if the delete operation succeeds; otherwise <c>false.</c>
		/// </returns>	
		/// <remarks>
		/// This method performs a hard-delete.
		/// </remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{				
			Database database = new SqlDatabase(this.ConnectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPXServers_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracking key is dropped even when no row was deleted, so a cached entity for
				// a key that never existed is also released.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(IPXServers), new object[] { primKey }));
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Zero affected rows reports failure. Any non-zero count, including more than one,
			// converts to true.
			if (results == 0)
			{
				return false;
			}
			
			commandWrapper = null;
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the <see cref="IPXServers"/> class.
		/// </summary>
		/// <param name="transactionManager">The current <see cref="TransactionManager"/></param>
		/// <param name="whereClause">A where clause made of column = value terms joined by AND or OR.(Example: "ServerName = 'abc'")</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>returns a typed collection of <c>IPXServers</c> instances.</returns>
		/// <remarks>
		/// <para>
		///	Operators used are = .
		///	</para>
		/// <para>A where clause containing a semicolon yields an empty collection.</para>
		/// </remarks>
		public override TList<IPXServers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// A count of -1 means the procedure returned no second result set holding a total.
			count = -1;
			// Any semicolon ends the search with an empty list and a count of -1, before a
			// connection or command is created. A null whereClause throws NullReferenceException
			// here rather than returning empty.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<IPXServers>();
			}
			
			Database database = new SqlDatabase(this.ConnectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPXServers_Find", _useStoredProcedure);
			
			bool searchUsingOR = false;
			// The test is "> 0", not "> -1", so an OR at the very start of the clause does not
			// switch the procedure to OR mode. One OR anywhere makes every term OR-combined; mixed
			// AND/OR grouping is not kept.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServerName", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPXNetwork", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPXNetworkInternal", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPXAddress", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@AutoAdd", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ManualAdd", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SelectedSvr", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SelectedAdd", DbType.Boolean, DBNull.Value);
			
			// the AND/OR choice is already passed on, so both become plain separators
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The whole clause is lower-cased before splitting, so string values reach the
			// procedure in lower case. For example, "ServerName = 'ABC'" is sent as @ServerName =
			// "abc".
			string[] clauses = whereClause.ToLower().Split(new char[] { '|' });
			
			char[] equalSign = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };
			
			foreach (string clause in clauses)
			{
				string term = clause.Trim();
				
				// Matching is on the trimmed, lower-cased term and needs a space or "=" straight
				// after the column name, so "ServerName = 'x'" and "servername='x'" both match
				// while "servernameX=1" falls through to the exception. Order matters for
				// prefixes: "ipxnetwork " is tested before "ipxnetworkinternal ", and it only
				// avoids stealing the longer name because of that trailing space or "=".
				if (term.StartsWith("primkey ") || term.StartsWith("primkey="))
				{
					// The value is cut from the untrimmed clause by removing every occurrence of
					// the column name, including any inside the value itself, then one leading "="
					// and the surrounding quotes are stripped. For example, " primkey = '12'"
					// yields "12", passed as a string for the Int32 parameter. A term repeated
					// later overwrites the earlier value.
					database.SetParameterValue(commandWrapper, "@PrimKey", clause.Replace("primkey", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (term.StartsWith("servername ") || term.StartsWith("servername="))
				{
					database.SetParameterValue(commandWrapper, "@ServerName", clause.Replace("servername", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (term.StartsWith("ipxnetwork ") || term.StartsWith("ipxnetwork="))
				{
					database.SetParameterValue(commandWrapper, "@IPXNetwork", clause.Replace("ipxnetwork", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (term.StartsWith("ipxnetworkinternal ") || term.StartsWith("ipxnetworkinternal="))
				{
					// This branch is reached only for terms starting "ipxnetworkinternal" followed
					// by a space or "=", because the "ipxnetwork" test above rejects them.
					database.SetParameterValue(commandWrapper, "@IPXNetworkInternal", clause.Replace("ipxnetworkinternal", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (term.StartsWith("ipxaddress ") || term.StartsWith("ipxaddress="))
				{
					database.SetParameterValue(commandWrapper, "@IPXAddress", clause.Replace("ipxaddress", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (term.StartsWith("hopcount ") || term.StartsWith("hopcount="))
				{
					// Non-numeric or non-boolean text is passed through as-is, so a conversion
					// failure surfaces only when the command executes, not here.
					database.SetParameterValue(commandWrapper, "@HopCount", clause.Replace("hopcount", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (term.StartsWith("autoadd ") || term.StartsWith("autoadd="))
				{
					database.SetParameterValue(commandWrapper, "@AutoAdd", clause.Replace("autoadd", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (term.StartsWith("manualadd ") || term.StartsWith("manualadd="))
				{
					database.SetParameterValue(commandWrapper, "@ManualAdd", clause.Replace("manualadd", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (term.StartsWith("selectedsvr ") || term.StartsWith("selectedsvr="))
				{
					database.SetParameterValue(commandWrapper, "@SelectedSvr", clause.Replace("selectedsvr", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (term.StartsWith("selectedadd ") || term.StartsWith("selectedadd="))
				{
					database.SetParameterValue(commandWrapper, "@SelectedAdd", clause.Replace("selectedadd", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else
				{
					// Any term that names no known column rejects the whole call. This includes an
					// empty term from a blank clause or from a doubled " AND  AND ".
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + clause);
				}
			}
			
			IDataReader reader = null;
			
			TList<IPXServers> rows = new TList<IPXServers>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
				
				// Fill reads from the first result set. The total row count, if the procedure
				// sends one, is the first column of the first row of the next result set.
				if(reader.NextResult())
					if(reader.Read())
						count = reader.GetInt32(0);
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if ( reader != null ) reader.Close();
				
				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// Returns rows meeting the parameterized condition from the <see cref="IPXServers"/> class.
		/// </summary>
		/// <param name="transactionManager">The current <see cref="TransactionManager"/></param>
		/// <param name="parameters">A <see cref="IPXServersColumn"/> to describes the conditions for the sql where clause as parameter.</param>
		/// <param name="orderBy">A <see cref="IPXServersColumn"/> column to sort the results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>returns a typed collection of <c>IPXServers</c> instances.</returns>
		/// <remarks>
		/// <para>
		///		This method performs a SELECT on a certain parameter collection. Only the properties with setbit value on will participate in the query.
		/// </para>
		/// </remarks>
		public override TList<IPXServers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(this.ConnectionString);
			// Paging and ordering are folded into the dynamic command itself, which is why Fill
			// below reads every returned row from offset 0.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPXServers_Find_Dynamic", typeof(IPXServersColumn), parameters, orderBy, start , pageLength);
			
			// create a collection of IPXServers objects
			TList<IPXServers> rows = new TList<IPXServers>();
			
			if ( parameters != null )
			{
				foreach ( SqlFilterParameter parameter in parameters )
				{
					// Filter parameters are added after the command text is built and must match
					// the names that text refers to. A null collection runs the query with no
					// filter parameters.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue() );
				}
			}
			
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, 0, int.MaxValue);
				// Without a total result set, the count falls back to the rows on this page, not
				// the full match count.
				count = rows.Count;
				if(reader.NextResult())
					if(reader.Read())
						count = reader.GetInt32(0);
					
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
			   if ( reader != null ) reader.Close();

			   commandWrapper = null;
			}
			return rows;
		}
		#endregion
		
		#region Get Paged/All Methods
		
		///<summary>
		/// Gets a page of data from the datasource and populates a <see cref="TList&lt;IPXServers&gt;"/> class.
		/// </summary>
		/// <param name="transactionManager">The named <see cref="TransactionManager"/> object.</param>
		/// <param name="start">The paging start index(also called lower bound).</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the <see cref="TList&lt;IPXServers&gt;"/> class.</returns>
		public override TList<IPXServers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(this.ConnectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPXServers_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			
			TList<IPXServers> rows = new TList<IPXServers>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				// The count stays -1 unless the procedure returns a total in a second result set.
				// It is set after Fill, so if Fill throws, the out value is never assigned because
				// the exception propagates.
				count = -1;
				if(reader.NextResult())
					if(reader.Read())
						count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if ( reader != null ) reader.Close();
				commandWrapper = null;}
			
			return rows;
		}

		///<summary>
		/// Gets a page of data from the datasource and populates a <see cref="TList&lt;IPXServers&gt;"/> class.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">Specifies the condition for the rows returned by a query (Example: "WHERE EmployeeID > 5"), exclude the WHERE keyword.</param>
		///<param name="orderBy">Specifies the sort criteria for the rows in the result set., exclude the ORDER BY keyword.<br>Example: "EmployeeID ASC" or "EmployeeID ASC, Employee DESC"</br></param>
		/// <param name="start">The paging start index(also called lower bound).</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the <see cref="TList&lt;IPXServers&gt;"/> class.</returns>
		public override TList<IPXServers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(this.ConnectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPXServers_GetPaged", _useStoredProcedure);
			// whereClause and orderBy are passed through as text for the procedure to use. Unlike
			// the string Find, no semicolon check is made here.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// The caller's start is sent as a page index, not a row offset. The server does the
			// paging, so every returned row is kept.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			
			TList<IPXServers> rows = new TList<IPXServers>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if(reader.NextResult())
					if(reader.Read())
						count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if ( reader != null ) reader.Close();
				commandWrapper = null;}
			
			return rows;
		}
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets the row from the <see cref="IPXServers"/> class with the given primary key.
		/// </summary>
		/// <param name="transactionManager">The current <see cref="TransactionManager"/></param>
		/// <param name="primKey">A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>returns an instance of the <see cref="IPXServers"/> class, or null when no row matches.</returns>
		public override IPXServers GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(this.ConnectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPXServers_GetByPrimKey", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			IDataReader reader = null;
			
			TList<IPXServers> rows = new TList<IPXServers>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrimKey", rows));
				
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				count = -1;
				if(reader.NextResult())
					if(reader.Read())
						count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrimKey", rows));
			}
			finally
			{
				if ( reader != null ) reader.Close();
				commandWrapper = null;
			}
			
			// Zero rows means no match and returns null. More than one row for a primary key
			// breaks uniqueness and throws. The start and pageLength values apply before this
			// check, so a page that skips the row also yields null.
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
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts the new entities of the collection into the IPXServers table in one bulk copy.
		/// </summary>
		/// <param name="transactionManager">The current <see cref="TransactionManager"/></param>
		/// <param name="entities">The collection whose added entities are written.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<IPXServers> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// A manager that exists but is closed is ignored. The copy then opens its own
			// connection and does not join that transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// These "as" casts yield null for a non-SqlClient transaction, and SqlBulkCopy
				// then fails on the null connection.
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this.ConnectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, giving 6 minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "IPXServers";
			
			DataTable dataTable = new DataTable();
			// PrimKey values from the entities are copied as given. This differs from Insert,
			// where the key comes back from the server. With CheckConstraints set, the table
			// constraints are enforced during the copy.
			dataTable.Columns.Add("PrimKey", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ServerName", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("IPXNetwork", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("IPXNetworkInternal", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("IPXAddress", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("HopCount", typeof(System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("AutoAdd", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("ManualAdd", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("SelectedSvr", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("SelectedAdd", typeof(System.Boolean)).AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopy.ColumnMappings.Add("ServerName", "ServerName");
			bulkCopy.ColumnMappings.Add("IPXNetwork", "IPXNetwork");
			bulkCopy.ColumnMappings.Add("IPXNetworkInternal", "IPXNetworkInternal");
			bulkCopy.ColumnMappings.Add("IPXAddress", "IPXAddress");
			bulkCopy.ColumnMappings.Add("HopCount", "HopCount");
			bulkCopy.ColumnMappings.Add("AutoAdd", "AutoAdd");
			bulkCopy.ColumnMappings.Add("ManualAdd", "ManualAdd");
			bulkCopy.ColumnMappings.Add("SelectedSvr", "SelectedSvr");
			bulkCopy.ColumnMappings.Add("SelectedAdd", "SelectedAdd");
			
			foreach (IPXServers entity in entities)
			{
				// Only entities in the Added state are written. Unchanged, modified and deleted
				// ones are skipped both here and when changes are accepted below.
				if (entity.EntityState != EntityState.Added)
					continue;
				
				DataRow row = dataTable.NewRow();
				row["PrimKey"] = entity.PrimKey;
				row["ServerName"] = entity.ServerName;
				row["IPXNetwork"] = entity.IPXNetwork;
				row["IPXNetworkInternal"] = entity.IPXNetworkInternal;
				row["IPXAddress"] = entity.IPXAddress;
				// A missing HopCount must become DBNull, since a DataRow cannot hold a null
				// Nullable.
				row["HopCount"] = entity.HopCount.HasValue ? (object) entity.HopCount : System.DBNull.Value;
				row["AutoAdd"] = entity.AutoAdd;
				row["ManualAdd"] = entity.ManualAdd;
				row["SelectedSvr"] = entity.SelectedSvr;
				row["SelectedAdd"] = entity.SelectedAdd;
				
				dataTable.Rows.Add(row);
			}
			
			// If the write throws, no entity is marked accepted, so all stay Added and can be
			// retried.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			foreach (IPXServers entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
					continue;
				
				entity.AcceptChanges();
			}
		}
		
		/// <summary>
		/// 	Inserts a IPXServers object into the datasource using a transaction.
		/// </summary>
		/// <param name="transactionManager">The current <see cref="TransactionManager"/></param>
		/// <param name="entity">IPXServers object to insert.</param>
		/// <remarks>
		///		After inserting into the datasource, the IPXServers object receives the new primary key.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, IPXServers entity)
		{
			Database database = new SqlDatabase(this.ConnectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPXServers_Insert", _useStoredProcedure);
			
			// Size 4 is the byte width of an Int32. The key is output-only and is filled by the
			// procedure.
			database.AddOutParameter(commandWrapper, "@PrimKey", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@ServerName", DbType.AnsiString, entity.ServerName);
			database.AddInParameter(commandWrapper, "@IPXNetwork", DbType.AnsiString, entity.IPXNetwork);
			database.AddInParameter(commandWrapper, "@IPXNetworkInternal", DbType.AnsiString, entity.IPXNetworkInternal);
			database.AddInParameter(commandWrapper, "@IPXAddress", DbType.AnsiString, entity.IPXAddress);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, (entity.HopCount.HasValue ? (object) entity.HopCount : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@AutoAdd", DbType.Boolean, entity.AutoAdd);
			database.AddInParameter(commandWrapper, "@ManualAdd", DbType.Boolean, entity.ManualAdd);
			database.AddInParameter(commandWrapper, "@SelectedSvr", DbType.Boolean, entity.SelectedSvr);
			database.AddInParameter(commandWrapper, "@SelectedAdd", DbType.Boolean, entity.SelectedAdd);
			
			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// This cast throws if the procedure leaves @PrimKey as DBNull. In that case the entity
			// is neither given a key nor marked accepted.
			entity.PrimKey = (System.Int32) database.GetParameterValue(commandWrapper, "@PrimKey");
			
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// 	Update an existing row in the datasource.
		/// </summary>
		/// <param name="transactionManager">The current <see cref="TransactionManager"/></param>
		/// <param name="entity">IPXServers object to update.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, IPXServers entity)
		{
			Database database = new SqlDatabase(this.ConnectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPXServers_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@ServerName", DbType.AnsiString, entity.ServerName);
			database.AddInParameter(commandWrapper, "@IPXNetwork", DbType.AnsiString, entity.IPXNetwork);
			database.AddInParameter(commandWrapper, "@IPXNetworkInternal", DbType.AnsiString, entity.IPXNetworkInternal);
			database.AddInParameter(commandWrapper, "@IPXAddress", DbType.AnsiString, entity.IPXAddress);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, (entity.HopCount.HasValue ? (object) entity.HopCount : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@AutoAdd", DbType.Boolean, entity.AutoAdd);
			database.AddInParameter(commandWrapper, "@ManualAdd", DbType.Boolean, entity.ManualAdd);
			database.AddInParameter(commandWrapper, "@SelectedSvr", DbType.Boolean, entity.SelectedSvr);
			database.AddInParameter(commandWrapper, "@SelectedAdd", DbType.Boolean, entity.SelectedAdd);
			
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
			
			// the row has been persisted, so the cached copy is no longer tracked
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking is stopped whether or not a row was actually changed, so the next read
				// builds a fresh instance.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			// Zero affected rows, meaning no row matched the key, returns false. The entity is
			// still marked accepted.
			return Convert.ToBoolean(results);
		}
		#endregion
    }
}
