using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="ComputerDiscoveredByProviderBase"/> implementation.
	/// It exposes an enumerator which iterates through a list of 'inserted, updated or deleted' <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> instances.
	/// </summary>	
	public class SqlComputerDiscoveredByProviderBase : ComputerDiscoveredByProviderBase
	{
		#region Private Properties
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion

		#region Constructors
		/// <summary>
		/// CTOR
		/// </summary>
		public SqlComputerDiscoveredByProviderBase()
		{
		}

		/// <summary>
		/// CTOR
		/// </summary>
		/// <param name="connectionString">Connection Sql</param>
		/// <param name="useStoredProcedure">Flag to use stored procedure</param>
		/// <param name="providerInvariantName">Provider invariant name</param>
		public SqlComputerDiscoveredByProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Connection string
		/// </summary>
		public string ConnectionString
		{
			get{return _connectionString;}
			set{_connectionString = value;}
		}

		/// <summary>
		/// Flag to use stored procedure
		/// </summary>
		public bool UseStoredProcedure
		{
			get{return _useStoredProcedure;}
			set{_useStoredProcedure = value;}
		}

		/// <summary>
		/// Provider invariant name
		/// </summary>
		public string ProviderInvariantName
		{
			get{return _providerInvariantName;}
			set{_providerInvariantName = value;}
		}
		#endregion


		#region Delete Methods

		#region DeleteByCdb_primKey

		/// <summary>
		///	Deletes a row from the 'ComputerDiscoveredBy' table.
		/// </summary>
		/// <remarks>
		///  <para>
		/// The 'ComputerDiscoveredBy' table includes:Cdb_primKey, Cdb_MethodPK, Cdb_CompRowID, Cdb_CurrentlyFound
		///  </para>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cdb_primKey">Primary key. </param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int cdb_primKey)
		{
			// A new database object is built from the connection string on every call; nothing is
			// cached between calls.
			Database database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.ComputerDiscoveredBy_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Cdb_primKey", DbType.Int32, cdb_primKey);
			// The requesting event fires before execution, so handlers can inspect or change the
			// command.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int count = 0;
			if (transactionManager != null)
			{				
					count = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				count = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Tracking stops only after the delete command has run, so a failed command leaves the
			// cached entity tracked.
			if( DataRepository.Provider.EnableEntityTracking )
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerDiscoveredBy),cdb_primKey));
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

 
			// Zero affected rows means no row had this key; any positive count is reported as
			// true.
			if(count == 0)
				return false;
			
			commandWrapper = null;
			return System.Convert.ToBoolean(count);
		}
	
		#endregion
		
		#endregion

		
		#region Find Methods

		#region Find
		/// <summary>
		/// Returns rows meeting the whereClause condition from the 'DiscoveryDb.ComputerDiscoveredBy' table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the conditions that rows must meet to be retrieved.</param>
		/// <remarks>
		///  	The table contains CdbPrimKey, CdbMethodPk, CdbCompRowId, CdbCurrentlyFound.
		/// </remarks>
		/// <param name="start">Row number at which to start reading. </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. Number of rows meeting the whereClause condition. </param>
		/// <returns>A <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> instance.</returns>
		public override TList<ComputerDiscoveredBy> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the clause makes this return an empty list without touching
			// the database; count stays -1 in that case.
			if ( whereClause.IndexOf(";") > -1 )
				return new TList<ComputerDiscoveredBy>();

			Database database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.ComputerDiscoveredBy_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// IndexOf must be greater than zero, so an " OR " at the very start of the clause does
			// not switch to OR matching.
			if (whereClause.IndexOf(@" OR ") > 0)
				searchUsingOR = true;
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every filter parameter starts as DBNull; only columns named in the where clause get
			// a value below.
			database.AddInParameter(commandWrapper, "@Cdb_primKey", DbType.Int32, System.DBNull.Value);

			database.AddInParameter(commandWrapper, "@Cdb_MethodPK", DbType.Int32, System.DBNull.Value);

			database.AddInParameter(commandWrapper, "@Cdb_CompRowID", DbType.Int32, System.DBNull.Value);

			database.AddInParameter(commandWrapper, "@Cdb_CurrentlyFound", DbType.Boolean, System.DBNull.Value);
			
			// Both " AND " and " OR " become the same separator, so each piece is treated as one
			// column condition; whether they are combined with AND or OR is carried only by
			// @SearchUsingOR. Separators must have spaces on both sides, so "a=1AND b=2" is not
			// split.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The clause is lowercased before matching, so column names match in any case, but
			// string values passed through also arrive lowercased.
			string[] keys = whereClause.ToLower().Split('|');
			char[] delimiterChars = {'='};
			char[] quoteChar = {'\''};
			
			foreach (string s in keys)
			{												
				// A piece must start with the column name followed by a space or '=', so
				// "cdb_primkeyx=1" falls through to the exception instead of matching this column.
				if ( s.Trim().StartsWith("cdb_primkey ") || s.Trim().StartsWith("cdb_primkey="))
				{			
					// Replace removes every occurrence of the column name, then the leading '='
					// and any surrounding single quotes are stripped. Example: "cdb_primkey =
					// '42'" becomes "42". Only '=' is understood; other operators stay in the
					// value text.
					database.SetParameterValue(commandWrapper, "@cdb_primKey", s.Replace("cdb_primkey", "").Trim().TrimStart(delimiterChars).Trim().Trim(quoteChar));					
				}
				else
				if ( s.Trim().StartsWith("cdb_methodpk ") || s.Trim().StartsWith("cdb_methodpk="))
				{			
					database.SetParameterValue(commandWrapper, "@cdb_MethodPK", s.Replace("cdb_methodpk", "").Trim().TrimStart(delimiterChars).Trim().Trim(quoteChar));					
				}
				else
				if ( s.Trim().StartsWith("cdb_comprowid ") || s.Trim().StartsWith("cdb_comprowid="))
				{			
					database.SetParameterValue(commandWrapper, "@cdb_CompRowID", s.Replace("cdb_comprowid", "").Trim().TrimStart(delimiterChars).Trim().Trim(quoteChar));					
				}
				else
				if ( s.Trim().StartsWith("cdb_currentlyfound ") || s.Trim().StartsWith("cdb_currentlyfound="))
				{			
					database.SetParameterValue(commandWrapper, "@cdb_CurrentlyFound", s.Replace("cdb_currentlyfound", "").Trim().TrimStart(delimiterChars).Trim().Trim(quoteChar));					
				}
				else
				{	
					// Any piece that names none of the four columns rejects the whole call, so
					// callers must use only equality on these columns here.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: "+s);
				}
			}

			IDataReader reader = null;
			TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();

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

				// Paging is applied while reading: Fill skips to start and keeps at most
				// pageLength rows from the first result set.
				ComputerDiscoveredByProviderBaseCore.Fill(reader, rows, start, pageLength);
				// The total is read from a second result set; if the command returns none, count
				// stays -1.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find",  rows));
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
				commandWrapper = null;
			}

			return rows;				
		}
		#endregion
		
		#region Find with SqlFilterParameters
		/// <summary>
		/// Returns rows meeting the whereClause condition from the 'DiscoveryDb.ComputerDiscoveredBy' table.
		/// </summary>
		/// <remarks>
		/// Use this method only if you have foreign key columns in your where clause and you need to use paging also.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object.</param>
		/// <param name="orderBy">The ORDER BY clause.</param>
		/// <param name="start">Starting row for paging.</param>
		/// <param name="pageLength">Number of paged rows to return.</param>
		/// <param name="count">Out. Number of rows meeting the whereClause condition.</param>
		/// <remarks>
		///  	The table contains CdbPrimKey, CdbMethodPk, CdbCompRowId, CdbCurrentlyFound.
		/// </remarks>
		/// <returns>A <see cref="TList{ComputerDiscoveredBy}"/> instance.</returns>
		public override TList<ComputerDiscoveredBy> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			// Paging, ordering and filter columns are passed into the command builder here, so the
			// first result set is already the requested page.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.ComputerDiscoveredBy_Find_Dynamic", typeof(ComputerDiscoveredByColumn), parameters, orderBy, start , pageLength );

			// A null collection adds no filter parameters rather than failing.
			if (parameters != null)
			{				
				foreach (SqlFilterParameter filter in parameters)
				{					
					database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.GetValue());
				}
			}

			IDataReader reader = null;

			 TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
			 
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

				// The command already returned only one page, so every row of the result set is
				// kept.
				ComputerDiscoveredByProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// The page size is the fallback count; it is replaced by the total when a second
				// result set exists.
				count = rows.Count;
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
				commandWrapper = null;
			}

			return rows;
		}
		#endregion	
		#endregion

		#region Get By Index Methods
		
        #region GetAll
		/// <summary>
		/// Gets all rows from the DiscoveryDb.ComputerDiscoveredBy table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the DiscoveryDb.ComputerDiscoveredBy table.</param>
		/// <returns>A TList&lt;ComputerDiscoveredBy&gt; instance.</returns>
		public override TList<ComputerDiscoveredBy> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
            // attempt from database
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.ComputerDiscoveredBy_Get_List", _useStoredProcedure);
			IDataReader reader = null;

			 TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
			 
			try
			{
			    this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				ComputerDiscoveredByProviderBaseCore.Fill( reader, rows, start, pageLength);

                // -1 tells the caller that no total-row result set was returned.
                count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
				
				commandWrapper = null;
			}

			return rows;
		}
		#endregion
		
		#region GetPaged

        /// <summary>
		/// Gets rows from the DiscoveryDb.ComputerDiscoveredBy table.
		/// using the stored procedures 'ComputerDiscoveredBy_GetPaged'
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="whereClause">The WHERE clause.</param>
		/// <param name="orderBy">The ORDER BY clause.</param>		
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the DiscoveryDb.ComputerDiscoveredBy table.</param>
		/// <returns>A <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> instance.</returns>
		public override TList<ComputerDiscoveredBy> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
            // attempt from database
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.ComputerDiscoveredBy_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as a page index, not a row offset; the stored procedure decides what
			// it means.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;

			TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
			try
			{
                this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// As with the dynamic Find, the paged procedure returns only the requested page,
				// so all its rows are read.
				ComputerDiscoveredByProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
                count = rows.Count;

				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
                this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
 			}
			catch( Exception )
			{
				throw;
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}

				commandWrapper = null;
			}

			return rows;
		}
		
		#endregion
		
		#region GetByCdb_CompRowID
		
		/// <summary>
		/// 	Gets rows from the DiscoveryDb.ComputerDiscoveredBy table.
		///	Primary Key: Cdb_primKey
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the DiscoveryDb.ComputerDiscoveredBy table.</param>
		/// <returns>A TList&lt;ComputerDiscoveredBy&gt; instance.</returns>
		public override TList<ComputerDiscoveredBy> GetByCdb_CompRowID(TransactionManager transactionManager, int cdb_CompRowID, int start, int pageLength, out int count)
		{
            // attempt from database
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.ComputerDiscoveredBy_GetByCdb_CompRowID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Cdb_CompRowID", DbType.Int32, cdb_CompRowID);
			IDataReader reader = null;


			 TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
			 
			try
			{
			    this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCdb_CompRowID", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				ComputerDiscoveredByProviderBaseCore.Fill( reader, rows, start, pageLength);

                count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCdb_CompRowID", rows));
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
				
				commandWrapper = null;
			}

			return rows;
		}
		
		#endregion

		
		#region GetByCdb_MethodPK
		
		/// <summary>
		/// 	Gets rows from the DiscoveryDb.ComputerDiscoveredBy table.
		///	Primary Key: Cdb_primKey
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the DiscoveryDb.ComputerDiscoveredBy table.</param>
		/// <returns>A TList&lt;ComputerDiscoveredBy&gt; instance.</returns>
		public override TList<ComputerDiscoveredBy> GetByCdb_MethodPK(TransactionManager transactionManager, int cdb_MethodPK, int start, int pageLength, out int count)
		{
            // attempt from database
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.ComputerDiscoveredBy_GetByCdb_MethodPK", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Cdb_MethodPK", DbType.Int32, cdb_MethodPK);
			IDataReader reader = null;


			 TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
			 
			try
			{
			    this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCdb_MethodPK", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				ComputerDiscoveredByProviderBaseCore.Fill( reader, rows, start, pageLength);

                count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCdb_MethodPK", rows));
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
				
				commandWrapper = null;
			}

			return rows;
		}
		
		#endregion

		
		#region GetByCdb_primKey
		
		/// <summary>
		/// 	Gets rows from the DiscoveryDb.ComputerDiscoveredBy table.  This method returns a unique row.
		///	Primary Key: Cdb_primKey
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the DiscoveryDb.ComputerDiscoveredBy table.</param>
		/// <returns>A ComputerDiscoveredBy instance.</returns>
		public override ComputerDiscoveredBy GetByCdb_primKey(TransactionManager transactionManager, int cdb_primKey, int start, int pageLength, out int count)
		{
            // attempt from database
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.ComputerDiscoveredBy_GetByCdb_primKey", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Cdb_primKey", DbType.Int32, cdb_primKey);
			IDataReader reader = null;


			 TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
			 
			try
			{
			    this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCdb_primKey", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				ComputerDiscoveredByProviderBaseCore.Fill( reader, rows, start, pageLength);

                count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCdb_primKey", rows));
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
				
				commandWrapper = null;
			}

			// Lookup by primary key must yield at most one row; none returns null and more than
			// one is treated as a data error.
			if (rows.Count == 1)
				return rows[0];

			if (rows.Count == 0)
				return null;

			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		
		#endregion

		
		#region BulkInsert

		/// <summary>
		/// Performs a bulk insert of multiple records of the ComputerDiscoveredBy table.
		/// </summary>
		/// <remarks>
		///	<para>
		///		 To use the bulk insert approach outside of a transaction, use the connection string where it has been enabled.
		///	</para>
		/// </remarks>
		/// <param name="entities">List of SqlClient.ComputerDiscoveredBy instances to insert/update.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ComputerDiscoveredBy> entities)
		{
			SqlBulkCopy sbc = null;

			// A transaction manager that exists but is not open is treated like no transaction, so
			// the copy runs on its own connection and is not rolled back with the caller's work.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// transaction is there
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy.
				sbc = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				// no transaction
				sbc = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// Timeout is in seconds, so 360 allows six minutes for the copy.
			sbc.BulkCopyTimeout = 360;
			sbc.DestinationTableName = "ComputerDiscoveredBy";

			DataTable dt = new DataTable();
			
			// Column names and types here must match the destination table; the explicit mappings
			// below pair them by name.
			dt.Columns.Add("cdb_primKey", typeof(Int32));
			dt.Columns["cdb_primKey"].AllowDBNull = false;
			dt.Columns.Add("cdb_MethodPK", typeof(Int32));
			dt.Columns["cdb_MethodPK"].AllowDBNull = false;
			dt.Columns.Add("cdb_CompRowID", typeof(Int32));
			dt.Columns["cdb_CompRowID"].AllowDBNull = false;
			dt.Columns.Add("cdb_CurrentlyFound", typeof(Boolean));
			dt.Columns["cdb_CurrentlyFound"].AllowDBNull = false;

			sbc.ColumnMappings.Add("cdb_primKey","cdb_primKey");
			sbc.ColumnMappings.Add("cdb_MethodPK","cdb_MethodPK");
			sbc.ColumnMappings.Add("cdb_CompRowID","cdb_CompRowID");
			sbc.ColumnMappings.Add("cdb_CurrentlyFound","cdb_CurrentlyFound");

			foreach (ComputerDiscoveredBy entity in entities)
			{
				// Only entities in the Added state are copied; modified or unchanged ones in the
				// list are ignored.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dt.NewRow();
					
					// The key value is taken from the entity and copied as given.
					row["cdb_primKey"] = entity.Cdb_primKey;
					row["cdb_MethodPK"] = entity.Cdb_MethodPK;
					row["cdb_CompRowID"] = entity.Cdb_CompRowID;
					row["cdb_CurrentlyFound"] = entity.Cdb_CurrentlyFound;

					dt.Rows.Add( row );
				}
			}
			
			// If the copy throws, the loop below does not run and entities keep their Added state,
			// so they can be retried.
			try
			{
				sbc.WriteToServer(dt);
			}
			finally
			{
				sbc.Close();
			}

			foreach (ComputerDiscoveredBy entity in entities)
			{
				// Only entities that were copied are marked unchanged afterward.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}

		}

		#endregion

		
		#region Insert Methods
		#region Insert
		/// <summary>
		/// 	Inserts a DiscoveryDb.ComputerDiscoveredBy record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">DiscoveryDb.ComputerDiscoveredBy instance.</param>
		/// <remarks>
		/// After inserting the entity, Cdb_primKey property is updated.
		/// </remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, ComputerDiscoveredBy entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.ComputerDiscoveredBy_Insert", _useStoredProcedure);
			// The key is an output parameter of size 4 bytes; the database supplies it and it is
			// read back after the command runs.
			database.AddOutParameter(commandWrapper, "@Cdb_primKey", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@Cdb_MethodPK", DbType.Int32, entity.Cdb_MethodPK);
			database.AddInParameter(commandWrapper, "@Cdb_CompRowID", DbType.Int32, entity.Cdb_CompRowID);
			database.AddInParameter(commandWrapper, "@Cdb_CurrentlyFound", DbType.Boolean, entity.Cdb_CurrentlyFound);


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
			
			// This must run after the command executes, since the output value is only set then.
			entity.Cdb_primKey = (int)database.GetParameterValue(commandWrapper, "@Cdb_primKey");
			
			// Accepting changes clears the entity's Added state so it is not inserted again.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// Any nonzero affected-row count reports success.
			return Convert.ToBoolean(results);
		}
		#endregion
		#endregion
		#region Update Methods
		#region Update
		/// <summary>
		/// 	Update an existing row in the DiscoveryDb.ComputerDiscoveredBy table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">DiscoveryDb.ComputerDiscoveredBy instance.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, ComputerDiscoveredBy entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.ComputerDiscoveredBy_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Cdb_primKey", DbType.Int32, entity.Cdb_primKey);
			database.AddInParameter(commandWrapper, "@Cdb_MethodPK", DbType.Int32, entity.Cdb_MethodPK);
			database.AddInParameter(commandWrapper, "@Cdb_CompRowID", DbType.Int32, entity.Cdb_CompRowID);
			database.AddInParameter(commandWrapper, "@Cdb_CurrentlyFound", DbType.Boolean, entity.Cdb_CurrentlyFound);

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

			// The entity is removed from tracking after the update, so the next lookup loads it
			// again from the database.
			if( DataRepository.Provider.EnableEntityTracking )
				EntityManager.StopTracking(entity.EntityTrackingKey);
			
			// Marks the entity unchanged even when zero rows were affected; check the return value
			// to tell that case apart.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			return Convert.ToBoolean(results);
		}
		#endregion
		#endregion
	} // End Class	
} // End namespace
