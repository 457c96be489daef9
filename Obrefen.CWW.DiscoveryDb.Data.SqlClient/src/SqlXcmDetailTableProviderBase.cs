#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.SqlTypes;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation Data Provider for the XcmDetailTable object.
	/// </summary>
	public class SqlXcmDetailTableProviderBase : XcmDetailTableProviderBase
	{		
		
		#region Private Members

		/// <summary>
		/// The Connection String
		/// </summary>
		private string _connectionString;
		
		/// <summary>
		/// The Use Stored Procedure flag.
		/// </summary>
		private bool _useStoredProcedure;
		
		/// <summary>
		/// The provider invariant name.
		/// </summary>
		private string _providerInvariantName;
		
		#endregion
		
		#region Constructors


		/// <summary>
		///	CTor
		/// </summary>
		public SqlXcmDetailTableProviderBase()
		{
		}
		

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">If true, stored procedures will be used; if false SqlCommands.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public SqlXcmDetailTableProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Every method creates its own SqlDatabase from this connection string. A change takes
			// effect on the next call without rebuilding the provider.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Properties
	
		/// <summary>
		/// Gets or sets the Connection String
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// If true, stored procedures will be used; if false SqlCommands.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
        
		/// <summary>
		/// The provider invariant name.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
	
		#endregion

		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="xcmDetail_Id">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 xcmDetail_Id)
		{
			// Create instance of the database object
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.XcmDetailTable_Delete", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@XcmDetail_Id", System.Data.DbType.Int32, xcmDetail_Id);
			// Listeners are notified before execution and receive the fully built command, so they
			// can inspect or change its parameters.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			// ExecuteNonQuery returns the number of affected rows. Zero means no row had this key,
			// and the method then returns false.
			int results = 0;
			
			// execute command
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Stop tracking deleted entity 
			if(DataRepository.Provider.EnableEntityTracking) 
			{
				// Tracking is dropped even when no row was deleted, so a cached instance for this
				// key is never served afterwards.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(XcmDetailTable), xcmDetail_Id));
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			
			// Any non-zero row count converts to true.
			if (results == 0)
			{
				return false;
			}
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		#endregion Delete Methods

		#region Find Methods

		/// <summary>
		/// Gets a collection of XcmDetailTable objects from the datasource by parsing the supplied SQL Where Clause.
		/// </summary>
		/// <remarks>
		/// The following example shows how to construct a Where Clause.
		/// <code>
		/// string whereClause, whereClause2;
		/// 
		/// whereClause = XcmDetailTableColumn.XcmDetail_Id.ToString() + "='Some Unique Value'";
		/// whereClause += " AND ";
		/// whereClause2 = XcmDetailTableColumn.XcmDetail_Id.ToString() + "='Another Unique Value'";
		/// 
		/// whereClause += "(" + whereClause2 + ")";
		/// 
		/// TList&lt;XcmDetailTable&gt; myEntityCollection = DataRepository.XcmDetailTableProvider.Find(whereClause);
		/// 
		/// // Or we can getPaged results...
		/// 
		/// int count = 0;
		/// 
		/// TList&lt;XcmDetailTable&gt; recordSet = DataRepository.XcmDetailTableProvider.Find(whereClause, 0, 10, out count);
		/// 
		/// </code>
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="whereClause">
		/// The Where Clause.
		/// </param>
		/// <param name="start">
		/// The number of rows to skip over before returning results.
		/// </param>
		/// <param name="pageLength">
		/// The maximum number of rows to return.
		/// </param>
		/// <param name="count">
		/// The total number of rows which would have been returned if you hadn't supplied a pageIndex and pageSize.
		/// </param>
		/// <returns>Returns a typed collection of XcmDetailTable objects.</returns>
		public override TList<XcmDetailTable> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// Any clause containing a semicolon returns an empty list without touching the
			// database. Count stays -1, so callers can tell this case apart from a query that
			// matched nothing.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<XcmDetailTable>();
			}
			
			// Create instance of the database object
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.XcmDetailTable_Find", this._useStoredProcedure);
			bool searchUsingOR = false; 
	
			// The test uses "> 0" rather than "> -1", so an " OR " at the very start of the clause
			// does not switch on OR matching. The match is case-sensitive; " or " in lower case
			// stays AND.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every filter parameter is first declared with DBNull, so columns that are not named
			// in the where clause reach the procedure as NULL. The loop below only overwrites
			// values; it never adds parameters.
			database.AddInParameter(commandWrapper, "@XcmDetail_Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Desc", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Max", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Cur", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Eol", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_PollTime", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Unit", DbType.Int32, System.DBNull.Value);
			
			// Both " AND " and " OR " become the same separator, so mixed connectives collapse
			// into one list. Whether the parts are combined with AND or OR is decided only by the
			// @SearchUsingOR flag above, so "a AND b OR c" is treated as all-OR.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] parts = whereClause.ToLower().Split('|');
			char[] whereClauseSeperator = new char[] { '=' };
			char[] whereClauseTrimCharacters = new char[] { '\''};

			foreach (string part in parts)
			{
				// Both the space form and the '=' form must be accepted. Without the trailing
				// space or '=', a column whose name is a prefix of another would match the wrong
				// branch.
				if (part.Trim().StartsWith("xcmdetail_id ") || part.Trim().StartsWith("xcmdetail_id=")) 
				{
					// Each fragment has the column name stripped, then leading '=' and surrounding
					// quotes trimmed, so "xcmdetail_id = '5'" yields 5. The part was lower-cased
					// earlier, so string values reach the parameter in lower case, and operators
					// other than '=' are left in the value.
					database.SetParameterValue(commandWrapper, "@xcmDetail_Id", part.Replace("xcmdetail_id", "").Trim().TrimStart(whereClauseSeperator).Trim().Trim(whereClauseTrimCharacters));
				} 
				else if (part.Trim().StartsWith("discoverydatafk ") || part.Trim().StartsWith("discoverydatafk=")) 
				{
					database.SetParameterValue(commandWrapper, "@DiscoveryDataFK", part.Replace("discoverydatafk", "").Trim().TrimStart(whereClauseSeperator).Trim().Trim(whereClauseTrimCharacters));
				} 
				else if (part.Trim().StartsWith("xcmdetail_desc ") || part.Trim().StartsWith("xcmdetail_desc=")) 
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_Desc", part.Replace("xcmdetail_desc", "").Trim().TrimStart(whereClauseSeperator).Trim().Trim(whereClauseTrimCharacters));
				} 
				else if (part.Trim().StartsWith("xcmdetail_max ") || part.Trim().StartsWith("xcmdetail_max=")) 
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_Max", part.Replace("xcmdetail_max", "").Trim().TrimStart(whereClauseSeperator).Trim().Trim(whereClauseTrimCharacters));
				} 
				else if (part.Trim().StartsWith("xcmdetail_cur ") || part.Trim().StartsWith("xcmdetail_cur=")) 
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_Cur", part.Replace("xcmdetail_cur", "").Trim().TrimStart(whereClauseSeperator).Trim().Trim(whereClauseTrimCharacters));
				} 
				else if (part.Trim().StartsWith("xcmdetail_eol ") || part.Trim().StartsWith("xcmdetail_eol=")) 
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_Eol", part.Replace("xcmdetail_eol", "").Trim().TrimStart(whereClauseSeperator).Trim().Trim(whereClauseTrimCharacters));
				} 
				else if (part.Trim().StartsWith("xcmdetail_polltime ") || part.Trim().StartsWith("xcmdetail_polltime=")) 
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_PollTime", part.Replace("xcmdetail_polltime", "").Trim().TrimStart(whereClauseSeperator).Trim().Trim(whereClauseTrimCharacters));
				} 
				else if (part.Trim().StartsWith("xcmdetail_unit ") || part.Trim().StartsWith("xcmdetail_unit=")) 
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_Unit", part.Replace("xcmdetail_unit", "").Trim().TrimStart(whereClauseSeperator).Trim().Trim(whereClauseTrimCharacters));
				} 
				else
				{
					// Any fragment that does not begin with a known column name followed by a
					// space or '=' aborts the whole search. This includes an empty fragment
					// produced by a trailing " AND ".
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
				}
			}
		
			IDataReader reader = null;
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
			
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
				
				// In this overload paging is done on the client: Fill skips `start` rows and keeps
				// at most `pageLength` of the full result set. For example, start 20 and
				// pageLength 10 keep rows 21 to 30.
				XcmDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// The total row count is expected in a second result set. If the procedure does
				// not return one, count stays at -1 instead of the number of rows read.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				// The reader is closed even when Fill or the count read throws, so the connection
				// is released when no transaction owns it.
				if (reader != null) reader.Close(); 
				commandWrapper = null;
			}
			
			return rows;
		}

		/// <summary>
		/// Gets a collection of XcmDetailTable objects from the datasource by parsing the supplied SQL Where Clause.
		/// </summary>
		/// <remarks>
		/// This version allows you to parameterize the query <see href="http://msdn2.microsoft.com/library/system.data.sqlclient.sqlcommand.prepare.aspx">Using the SqlCommand Object's Prepare Method</see>.
		/// <code>
		/// // Create filter collection
		/// SqlFilterParameterCollection filter = new SqlFilterParameterCollection();
		/// 
		/// // create and add filter parameters 
		/// // this is the same as adding an expression like "EntityId = 10"
		/// int intEntityIdField = 10;
		/// 
		/// SqlFilterParameter entityIdParameter = new SqlFilterParameter(XcmDetailTableColumn.XcmDetail_Id, "=", intEntityIdField);
		/// filter.Add( entityIdParameter );
		/// 
		/// // add another parameter, to become an expression like "EntityId = 10 AND Description = 'Some Unique Value'"
		/// string __Description = "Some Unique Value";
		/// SqlFilterParameter __DescriptionParameter = new SqlFilterParameter(XcmDetailTableColumn.Description, "=", __Description);
		/// filter.Add( __DescriptionParameter );
		/// 
		/// // create variables for paging to get 'Page #3 (rows 21-30)'
		/// int start = 20;
		/// int pageLength = 10;
		/// int count = -1;
		/// 
		/// TList&lt;XcmDetailTable&gt; recordSet = DataRepository.XcmDetailTableProvider.Find(filter.ToString(), start, pageLength, out count);
		/// 
		/// // now you can iterate over the TList&lt;T&gt; or you can data bind
		/// grid.DataSource = recordSet;
		/// gridView.DataBind()
		/// </code>
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="parameters"></param>
		/// <param name="orderBy">SqlClient formatted ORDER BY clause e.g. "name ASC, id DESC", you can use an empty string if unsorterd is preferred</param>
		/// <param name="start">return rows starting at this zero based index </param>
		/// <param name="pageLength">number of rows to return in total</param>
		/// <param name="count">Number of rows that would be have been returned starting at index zero</param>
		/// <returns>Returns a typed collection of XcmDetailTable objects.</returns>
		public override TList<XcmDetailTable> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the database object
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// This overload always builds its command from the filter parameters and ignores
			// UseStoredProcedure. The ORDER BY and paging values are part of the generated
			// command.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.XcmDetailTable_Find_Dynamic", typeof(XcmDetailTableColumn), parameters, orderBy, start , pageLength);

			if (parameters != null)
			{
				foreach (SqlFilterParameter param in parameters)
				{
					// Each filter contributes a parameter under its own name. The names must match
					// the placeholders that the command builder put into the dynamic text.
					database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
				}
			}
			
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				// execute command
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The dynamic command already has start and pageLength built in, so every row it
				// returns is kept. Paging again here would skip rows twice.
				XcmDetailTableProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// This gives a fallback count, the size of the returned page, for when no second
				// result set carries the total.
				count = rows.Count;
				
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
		#endregion Find Methods
		
		#region Get By Index Methods
		
		#region GetAll
		
		/// <summary>
		/// Gets All rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items.</param>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of XcmDetailTable objects.</returns>
		public override TList<XcmDetailTable> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create instance of the database object
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.XcmDetailTable_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				// execute command
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				XcmDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
			// Count is assigned only after the reader has been executed. If execution throws, the
			// method exits without a count, which the out parameter allows.
			count = -1;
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

		#endregion GetAll
		
		#region GetPaged

		/// <summary>
		/// Gets a page of data from the table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The where clause used to filter the records.</param>
		/// <param name="orderBy">The columns for ORDER BY in the SQL SELECT.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items which will be returned by the query.</param>
		/// <returns>Returns a typed collection of XcmDetailTable objects.</returns>
		public override TList<XcmDetailTable> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the database object
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.XcmDetailTable_GetPaged", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", System.Data.DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", System.Data.DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
			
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

				// @PageIndex and @PageSize go to the procedure, so it does the paging on the
				// server and every row returned is kept.
				XcmDetailTableProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// If the procedure returns no count result set, count falls back to the number of
				// rows on this page.
				count = rows.Count;
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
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

		#endregion GetPaged
		
		#region GetByDiscoveryDataFK

		/// <summary>
		///	This method wrap the 'XcmDetailTable_GetByDiscoveryDataFK' stored procedure.
		/// </summary>
		/// <param name="discoveryDataFK"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of XcmDetailTable objects.</returns>
		public override TList<XcmDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			// Create instance of the database object
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.XcmDetailTable_GetByDiscoveryDataFK", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", System.Data.DbType.Int32, discoveryDataFK);
	
			IDataReader reader = null;
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataFK", rows));
				
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				XcmDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
			count = -1;
			if (reader.NextResult() && reader.Read())
			{
				count = reader.GetInt32(0);
			}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataFK", rows));
			}
			finally
			{
				if (reader != null) reader.Close(); 
				commandWrapper = null;
			}
			
			return rows;
		}
		#endregion
		#region GetByXcmDetail_Id
		
		/// <summary>
		///	This method wrap the 'XcmDetailTable_GetByXcmDetail_Id' stored procedure.
		/// </summary>
		/// <param name="xcmDetail_Id"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the XcmDetailTable class, or null if none was found.</returns>
		public override XcmDetailTable GetByXcmDetail_Id(TransactionManager transactionManager, System.Int32 xcmDetail_Id, int start, int pageLength, out int count)
		{
			// Create instance of the database object
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.XcmDetailTable_GetByXcmDetail_Id", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@XcmDetail_Id", System.Data.DbType.Int32, xcmDetail_Id);
	
			IDataReader reader = null;
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByXcmDetail_Id", rows));
				
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// Fill applies start and pageLength even to a primary-key lookup. A start above 0
				// or a pageLength of 0 makes this method return null even when the row exists.
				XcmDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
			count = -1;
			if (reader.NextResult() && reader.Read())
			{
				count = reader.GetInt32(0);
			}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByXcmDetail_Id", rows));
			}
			finally
			{
				if (reader != null) reader.Close(); 
				commandWrapper = null;
			}
			
			// Sanity check.
			if (rows.Count > 1)
			{
				// This should never happen!
				throw new DataException("Cannot find the unique instance of the class.");
			}
			else if (rows.Count == 1)
			{
				// As we should have only one value, ensure we grab the first one
				return rows[0];
			}
			else
			{
				// A missing row is reported as null, not as an exception.
				return null;
			}
			
		}
		#endregion GetByXcmDetail_Id

		#endregion

		#region Insert Methods

		/// <summary>
		/// Bulk inserts a set of entities in a single transaction.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The TList&lt;XcmDetailTable&gt; entities to persist.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<XcmDetailTable> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// The bulk copy enlists in the caller's transaction only when one is open. Otherwise
			// it opens its own connection and commits independently of any surrounding work.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints, such as the
				// DiscoveryDataFK reference, during the copy. Without it, those constraints are
				// skipped.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds: 360 gives six minutes for large batches, compared with
			// the 30-second default.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "XcmDetailTable";
			
			DataTable dataTable = new DataTable();
			
			#region Build DataTable
			
			// The DataTable column names must match the mapping names below exactly. SqlBulkCopy
			// resolves the source columns by these names.
			dataTable.Columns.Add("xcmDetail_Id", typeof(System.Int32));
			dataTable.Columns["xcmDetail_Id"].AllowDBNull = false;
			dataTable.Columns.Add("DiscoveryDataFK", typeof(System.Int32));
			dataTable.Columns["DiscoveryDataFK"].AllowDBNull = false;
			dataTable.Columns.Add("xcmDetail_Desc", typeof(System.String));
			dataTable.Columns["xcmDetail_Desc"].AllowDBNull = true;
			dataTable.Columns.Add("xcmDetail_Max", typeof(System.Int64));
			dataTable.Columns["xcmDetail_Max"].AllowDBNull = true;
			dataTable.Columns.Add("xcmDetail_Cur", typeof(System.Int64));
			dataTable.Columns["xcmDetail_Cur"].AllowDBNull = true;
			dataTable.Columns.Add("xcmDetail_Eol", typeof(System.Int64));
			dataTable.Columns["xcmDetail_Eol"].AllowDBNull = true;
			dataTable.Columns.Add("xcmDetail_PollTime", typeof(System.DateTime));
			dataTable.Columns["xcmDetail_PollTime"].AllowDBNull = true;
			dataTable.Columns.Add("xcmDetail_Unit", typeof(System.Int32));
			dataTable.Columns["xcmDetail_Unit"].AllowDBNull = true;
			
			bulkCopy.ColumnMappings.Add("xcmDetail_Id", "xcmDetail_Id");
			bulkCopy.ColumnMappings.Add("DiscoveryDataFK", "DiscoveryDataFK");
			bulkCopy.ColumnMappings.Add("xcmDetail_Desc", "xcmDetail_Desc");
			bulkCopy.ColumnMappings.Add("xcmDetail_Max", "xcmDetail_Max");
			bulkCopy.ColumnMappings.Add("xcmDetail_Cur", "xcmDetail_Cur");
			bulkCopy.ColumnMappings.Add("xcmDetail_Eol", "xcmDetail_Eol");
			bulkCopy.ColumnMappings.Add("xcmDetail_PollTime", "xcmDetail_PollTime");
			bulkCopy.ColumnMappings.Add("xcmDetail_Unit", "xcmDetail_Unit");
			foreach (XcmDetailTable entity in entities)
			{
				// Only entities in the Added state are copied. Modified or unchanged entities in
				// the list are silently ignored, not updated.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					
					// The Id is copied as it stands. Whether the server keeps it depends on the
					// bulk copy options, and without KeepIdentity an identity column will assign
					// its own values.
					row["xcmDetail_Id"] = entity.XcmDetail_Id;
					row["DiscoveryDataFK"] = entity.DiscoveryDataFK;
					row["xcmDetail_Desc"] = entity.XcmDetail_Desc;
					row["xcmDetail_Max"] = entity.XcmDetail_Max.HasValue ? (object)entity.XcmDetail_Max : System.DBNull.Value;
					row["xcmDetail_Cur"] = entity.XcmDetail_Cur.HasValue ? (object)entity.XcmDetail_Cur : System.DBNull.Value;
					row["xcmDetail_Eol"] = entity.XcmDetail_Eol.HasValue ? (object)entity.XcmDetail_Eol : System.DBNull.Value;
					row["xcmDetail_PollTime"] = entity.XcmDetail_PollTime.HasValue ? (object)entity.XcmDetail_PollTime : System.DBNull.Value;
					row["xcmDetail_Unit"] = entity.XcmDetail_Unit.HasValue ? (object)entity.XcmDetail_Unit : System.DBNull.Value;
					
					dataTable.Rows.Add(row);
				}
			}
			
			#endregion
			
			// If WriteToServer throws, no entity has been accepted yet, so all of them keep their
			// Added state and can be retried.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// AcceptChanges runs only after the write succeeds. It clears the Added state, so a
			// second BulkInsert call would not copy these rows again.
			foreach (XcmDetailTable entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}

		///<summary>
		/// Inserts a XcmDetailTable record.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">XcmDetailTable</param>
		/// <remarks>After inserting the entity, the XcmDetailTable Original_EntityKey property (see <see cref="XcmDetailTable.OriginalXcmDetail_Id"/>)
		/// will be updated from the newly inserted row.</remarks>
		public override bool Insert(TransactionManager transactionManager, XcmDetailTable entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.XcmDetailTable_Insert", this._useStoredProcedure);
	
			// The new key comes back through an output parameter. Its size is 4, the byte width of
			// an Int32.
			database.AddOutParameter(commandWrapper, "@XcmDetail_Id", System.Data.DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", System.Data.DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmDetail_Desc", System.Data.DbType.String, entity.XcmDetail_Desc);
			database.AddInParameter(commandWrapper, "@XcmDetail_Max", System.Data.DbType.Int64, entity.XcmDetail_Max.HasValue ? (object)entity.XcmDetail_Max : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Cur", System.Data.DbType.Int64, entity.XcmDetail_Cur.HasValue ? (object)entity.XcmDetail_Cur : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Eol", System.Data.DbType.Int64, entity.XcmDetail_Eol.HasValue ? (object)entity.XcmDetail_Eol : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_PollTime", System.Data.DbType.DateTime, entity.XcmDetail_PollTime.HasValue ? (object)entity.XcmDetail_PollTime : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Unit", System.Data.DbType.Int32, entity.XcmDetail_Unit.HasValue ? (object)entity.XcmDetail_Unit : System.DBNull.Value);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// execute command
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// This cast assumes the procedure always sets @XcmDetail_Id. If it is left as DBNull,
			// the cast throws after the row has already been written.
			entity.XcmDetail_Id = (System.Int32) (database.GetParameterValue(commandWrapper, "@XcmDetail_Id"));
			// AcceptChanges runs only after the key has been copied back, so the entity's original
			// key reflects the inserted row.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
		
			
			return Convert.ToBoolean(results);
		}
		
		#endregion Insert Methods

		#region Update Methods
		
		/// <summary>
		/// Updates an existing XcmDetailTable record.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">XcmDetailTable</param>
		/// <remarks>After updating the entity, the XcmDetailTable Original_EntityKey property (see <see cref="XcmDetailTable.OriginalXcmDetail_Id"/>) will be updated from the newly inserted/updated values.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, XcmDetailTable entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.XcmDetailTable_Update", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@XcmDetail_Id", System.Data.DbType.Int32, entity.XcmDetail_Id);
			
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", System.Data.DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmDetail_Desc", System.Data.DbType.String, entity.XcmDetail_Desc);
			database.AddInParameter(commandWrapper, "@XcmDetail_Max", System.Data.DbType.Int64, entity.XcmDetail_Max.HasValue ? (object)entity.XcmDetail_Max : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Cur", System.Data.DbType.Int64, entity.XcmDetail_Cur.HasValue ? (object)entity.XcmDetail_Cur : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Eol", System.Data.DbType.Int64, entity.XcmDetail_Eol.HasValue ? (object)entity.XcmDetail_Eol : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_PollTime", System.Data.DbType.DateTime, entity.XcmDetail_PollTime.HasValue ? (object)entity.XcmDetail_PollTime : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Unit", System.Data.DbType.Int32, entity.XcmDetail_Unit.HasValue ? (object)entity.XcmDetail_Unit : System.DBNull.Value);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			// execute command
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Stop tracking updated entity 
			if(DataRepository.Provider.EnableEntityTracking) 
			{
				// The entity is removed from the tracking cache after the write, so the next read
				// builds a fresh instance instead of returning the cached one.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// Changes are accepted even when no row was updated. A false return is then the only
			// sign that the key was not found.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			// The result is true when at least one row was affected and false when none were.
			return Convert.ToBoolean(results);
		}
		
		#endregion Update Methods
	}
}
