using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Data.SqlTypes;

using Microsoft.Practices; 
using Microsoft.Practices.EnterpriseLibrary;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;


namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="PrtAlertCodeProviderBase"/> implementation.
	/// It exposes properties used to manage the internal SqlConnection.
	/// </summary>
	public class SqlPrtAlertCodeProviderBase : PrtAlertCodeProviderBase
	{
		#region Private Members

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#endregion
		
		#region Constructors

		public SqlPrtAlertCodeProviderBase():base(){}

		public SqlPrtAlertCodeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion
		
		#region Properties

		public string ConnectionString
		{
			get{return _connectionString;}
			set{ _connectionString= value;}
		}
		
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure;}
			set{_useStoredProcedure=value;}
		}

		public string ProviderInvariantName
		{
			get{return _providerInvariantName;}
			set{ _providerInvariantName = value;}
		}
		
		#endregion

		#region Methods
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertCode">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int32 prtAlertCode)
		{
			// Create instance of the database object to call the stored procedure
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Delete", _useStoredProcedure);

			// Create Parameters 		
			database.AddInParameter(commandWrapper, "@PrtAlertCode", DbType.Int32, prtAlertCode);
			
			// Fires the PreDelete Event Handler
			this.OnDataRequesting( new CommandEventArgs( commandWrapper, "Delete") );
	
			// The count of affected rows decides the return value. Zero means no row had this key.
			int results = 0;
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Stop tracking the entity
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking is stopped even when nothing was deleted, so a stale cached entity is
				// never served for this key.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PrtAlertCode), prtAlertCode)); 
			}

			// Fires the PostDelete Event Handler
			this.OnDataRequested( new CommandEventArgs( commandWrapper, "Delete") );
			
			// A negative count, as returned when row counting is off, skips this check and
			// converts to true.
			if (results == 0)
			{
				return false; // no rows were deleted
			}
			
			commandWrapper = null;

			return Convert.ToBoolean(results);
		}

		/// <summary>
		/// Returns an <see cref="TList<PrtAlertCode>"/> instance filled with the <see cref="PrtAlertCode"/> objects matching the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">WHERE clause to apply to the search.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of actual rows found.</param>
		/// <returns>A <see cref="TList<PrtAlertCode>"/> instance filled with the matching rows.</returns>
		/// <remarks>This version of the method doesn't not support pagination of data.</remarks>
		public override TList<PrtAlertCode> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
            count = -1;
			// Any semicolon rejects the whole clause and returns an empty list, while count stays
			// -1, so callers cannot tell a rejected clause from an empty result.
			if (whereClause.IndexOf(";") > -1)
			{
				// Invalid character found in WHERE clause.
				// There is a risk of SQL injection.
				return new TList<PrtAlertCode>(); // Empty collection
			}
			// Create instance of the database object to call the stored procedure
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Find", _useStoredProcedure);
			// Is the Search Using OR
			bool search_using_or = false;
			// A search only switches to OR when " OR " occurs after position 0; the match is
			// case-sensitive, so a lowercase " or " is not split and leaves the search in AND
			// mode.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				search_using_or = true;
			}
			// SearchUsingOR
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, search_using_or );
			// PrtAlertCode
			database.AddInParameter(commandWrapper, "@PrtAlertCode", System.Data.DbType.Int32, System.DBNull.Value);
			// PrtAlertCodeType
			database.AddInParameter(commandWrapper, "@PrtAlertCodeType", System.Data.DbType.AnsiString, System.DBNull.Value);
			// PrtAlertCodeDesc
			database.AddInParameter(commandWrapper, "@PrtAlertCodeDesc", System.Data.DbType.AnsiStringFixedLength, System.DBNull.Value);

			// The clause is split on the exact-case " AND " and " OR " before lowercasing, so
			// mixed-case connectors stay inside one piece and end in the ArgumentException below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] parameterArray = whereClause.ToLower().Split('|');
			char[] equalSign = "=".ToCharArray();
			char[] singleQuote = "'".ToCharArray();

			foreach(string item in parameterArray)
			{
				// The order of these checks matters. "prtalertcodetype = 'x'" does not start with
				// "prtalertcode " or "prtalertcode=", so it falls through to its own branch. If a
				// looser prefix test were put first, it would capture the type and desc columns.
				if( item.Trim().StartsWith("prtalertcode ") || item.Trim().StartsWith("prtalertcode="))
				{
					// Replace strips every occurrence of the column name, not just the leading
					// one. For "prtalertcode = '5'" the value becomes 5. Only equality is
					// understood here: an operator such as ">" survives TrimStart and ends up in
					// the value.
					database.SetParameterValue(commandWrapper, "@prtAlertCode", item.Replace("prtalertcode", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if( item.Trim().StartsWith("prtalertcodetype ") || item.Trim().StartsWith("prtalertcodetype="))
				{
					database.SetParameterValue(commandWrapper, "@prtAlertCodeType", item.Replace("prtalertcodetype", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if( item.Trim().StartsWith("prtalertcodedesc ") || item.Trim().StartsWith("prtalertcodedesc="))
				{
					database.SetParameterValue(commandWrapper, "@prtAlertCodeDesc", item.Replace("prtalertcodedesc", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else
				{
					// Any term that does not name one of the three columns throws. This includes
					// an empty piece, so an empty whereClause throws instead of returning all
					// rows.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
			}

			IDataReader reader = null;
			
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			try
			{
				// Fires the PreSelect Event Handler
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The start and pageLength arguments are applied client-side while reading the
				// first result set. The procedure itself receives no paging parameters.
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);

				// The total row count comes from an optional second result set. If that set is
				// missing, count stays -1.
				if ( reader.NextResult() ) // Get the total count of rows
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}

				// Fires the PostFill Event Handler
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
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

		/// <summary>
		/// Returns an <see cref="TList<PrtAlertCode>"/> instance filled with the <see cref="PrtAlertCode"/> objects 
		/// matching the parameters in the sql filter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Sql filter argument to apply to the search, go to www.codesmithtools.com
		/// for more information about the where clause.
		/// <param name="orderBy">Specify entity name if you want to arrange the resultset by ascending or descending order.</param>
		/// </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of actual rows found.</param>
		/// <returns>A <see cref="TList<PrtAlertCode>"/> instance filled with the matching rows.</returns>
		/// <remarks>The sql filter CANNOT contain any encapsulated values, e.g. sp_executesql
		///(Microsoft Sql Specific Stored Procedure, which can execute any transactSQL query)</remarks>
		public override TList<PrtAlertCode> Find
			(
			TransactionManager transactionManager,
			SqlFilterParameterCollection parameters,
			string orderBy,
			int start, 
			int pageLength, 
			out int count
			)
		{
			// Create instance of the database object to call the stored procedure
			SqlDatabase database = new SqlDatabase(_connectionString);
			// This overload passes the filter, orderBy and paging arguments into the command
			// builder, so the server does the paging. That is why Fill below reads every returned
			// row.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Find_Dynamic", 
			typeof(PrtAlertCodeColumn), parameters, orderBy, start , pageLength);
			//  Add parameters to command object
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			IDataReader reader = null;
			try
			{
				// Fires the PreSelect Event Handler
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));

				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				
				// Paging is done server-side here. With start 0 and int.MaxValue, Fill keeps every
				// row the page returned.
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// The count falls back to the page size when no count result set follows. That can
				// be lower than the true total.
				count = rows.Count;
				
				if ( reader.NextResult() ) // Get the total count of rows
				{
					if ( reader.Read() ) // Get the total count of rows
					{
					    count = reader.GetInt32(0);
					}
				}
				
				// Fires the PostFill Event Handler
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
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

		/// <summary>
		/// Gets All rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows..</param>
		/// <returns>Returns a typed collection of PrtAlertCode objects.</returns>
		public override TList<PrtAlertCode> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create instance of the database object to call the stored procedure
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// Create Command Object
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();

			try
			{
				// Fires the PreSelect Event Handler
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));

				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

                PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);
				// The count is set only after Fill succeeds. If an exception is thrown earlier,
				// the out value is never returned to the caller.
				count = -1;
                
				if (reader.NextResult()) //Get the count value
				{
					//Get the Count value
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				// Fires the PostFill Event Handler
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}

		/// <summary>
		///	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE criteria for locating the rows to fetch.</param>
		/// <param name="orderBy">The ORDER BY criteria for the rows returned.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">Number of total rows.</param>  
		/// <returns>Returns a typed collection of PrtAlertCode objects.</returns>
		public override TList<PrtAlertCode> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);						
			// The whereClause and orderBy strings are passed through as plain parameters to the
			// paging procedure, and start is sent as a page index, not a row offset.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_GetPaged", _useStoredProcedure);			
			//  WhereClause - contains the data to put in WHERE clause.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			//  OrderBy - contains the data to put in ORDER BY clause.
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			//  PageIndex - gets the index value for the page number.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			//  PageSize - gets the value for the size of the page.
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			
			try
			{
				// Fires the PreSelect Event Handler
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The procedure has already paged the rows, so every row it returns is kept.
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				//Get the Count value
				if (reader.NextResult())
				{
					//Get the Count value
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			
				// Fires the PostFill Event Handler
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertCode">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="count">Number of total rows..</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override PrtAlertCode GetByPrtAlertCode(TransactionManager transactionManager, System.Int32 prtAlertCode, int start, int pageLength, out int count)
		{
			// Create instance of the database object to call the stored procedure
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_GetByPrtAlertCode", _useStoredProcedure);
			
			// Create Parameters 
			database.AddInParameter(commandWrapper, "@PrtAlertCode", DbType.Int32, prtAlertCode);
			IDataReader reader = null;
			
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			
			try
			{
				// Fires the PreSelect Event Handler
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrtAlertCode", rows));

				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging arguments on a primary-key lookup are applied client-side. For example, a
				// start of 1 skips the only matching row, and the method then returns null.
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				
				if (reader.NextResult())
				{
					//Get the Count value
					if (reader.Read())
					{
						count= reader.GetInt32(0);
					}
				}
				
				// Fires the PostFill Event Handler
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrtAlertCode", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				commandWrapper = null;
			}
			
            // A key lookup must give at most one row. Two or more rows mean the key is not unique
            // in the data, so the method throws and does not pick one.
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
		///		Inserts a new row in the DataSource.
		/// </summary>
		/// <remarks>
		/// The <c>prtAlertCode</c> must exist in the datasource ahead of time. This method excludes identity (auto incrementing) columns.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">PrtAlertCode object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, PrtAlertCode entity)
		{
			// Create instance of the database object to call the stored procedure
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Insert", _useStoredProcedure);
			
			// Create Parameters 		
			database.AddInParameter(commandWrapper, "@PrtAlertCode", DbType.Int32, entity.PrtAlertCode);
			// AnsiString and AnsiStringFixedLength send the values as varchar and char. Non-ASCII
			// characters may be lost under the database code page.
			database.AddInParameter(commandWrapper, "@PrtAlertCodeType", DbType.AnsiString, entity.PrtAlertCodeType);
			database.AddInParameter(commandWrapper, "@PrtAlertCodeDesc", DbType.AnsiStringFixedLength, entity.PrtAlertCodeDesc);

			int results = 0;

			// Fires the PreInsert Event Handler 
			this.OnDataRequesting( new CommandEventArgs( commandWrapper, "Insert", entity) );
	
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// set the original key value so that the object knows it is doing an Update
			entity.OriginalPrtAlertCode = entity.PrtAlertCode;
			// Accept Changes made to Entity
			entity.AcceptChanges();
			// Fires the PostInsert Event Handler
			this.OnDataRequested( new CommandEventArgs( commandWrapper, "Insert", entity) );
			
			// The entity is marked accepted before results is checked, so even when no row was
			// inserted it no longer looks as if it has changes.
			return Convert.ToBoolean(results);
		}
	
		
		/// <summary>
		/// 	Updates an existing row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">PrtAlertCode object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, PrtAlertCode entity)
		{
			// Create instance of the database object to call the stored procedure
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Update", _useStoredProcedure);
			
			// Create Parameters 
			database.AddInParameter(commandWrapper, "@PrtAlertCode", DbType.Int32, entity.PrtAlertCode);
			// The original key lets Update change the primary key itself. The row is matched on
			// OriginalPrtAlertCode and rewritten with PrtAlertCode.
			database.AddInParameter(commandWrapper, "@OriginalPrtAlertCode", DbType.Int32, entity.OriginalPrtAlertCode);
			database.AddInParameter(commandWrapper, "@PrtAlertCodeType", DbType.AnsiString, entity.PrtAlertCodeType);
			database.AddInParameter(commandWrapper, "@PrtAlertCodeDesc", DbType.AnsiStringFixedLength, entity.PrtAlertCodeDesc);

			int results = 0;

            // Fires the PreUpdate Event Handler
			this.OnDataRequesting( new CommandEventArgs( commandWrapper, "Update", entity) );
			
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Stop tracking the entity
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracking key is removed before the original key is overwritten, so the cache
				// entry under the old key goes away when the key changes.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// set the original key value so that the object knows it is doing an Update
			entity.OriginalPrtAlertCode = entity.PrtAlertCode;
			// Accept Changes made to Entity
			entity.AcceptChanges();
			// Fires the PostUpdate Event Handler
			this.OnDataRequested( new CommandEventArgs( commandWrapper, "Update", entity) );

			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region BulkInsert Methods

		/// <summary>
		/// 	Bulk inserts an collection of new rows into the database using SqlBulkCopy class.
		/// </summary>
		/// <remarks>
		/// The <c>prtAlertCode</c> must exist in the datasource ahead of time.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List of PrtAlertCode objects to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<PrtAlertCode> entities)
		{
			
			SqlBulkCopy bulkCopy = null;
			
			// Inside an open transaction, the bulk copy must use that transaction's connection and
			// transaction. Otherwise it would run on a separate connection outside the transaction
			// and could block on its locks.
			if(transactionManager != null && transactionManager.IsOpen) 
			{
				SqlConnection sqlConn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTx = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(sqlConn,
				    SqlBulkCopyOptions.CheckConstraints,
				    sqlTx);
			}
			else
			{
				// Without a transaction, SqlBulkCopy opens and closes its own connection from the
				// connection string.
				bulkCopy = new SqlBulkCopy(_connectionString,
				    SqlBulkCopyOptions.CheckConstraints);
			}

			
			// The timeout is in seconds, so this allows 6 minutes for WriteToServer before it
			// fails.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "PrtAlertCode";
			DataTable dataTable = new DataTable();
			// The DataTable column names must match the mapping source names below. The mappings
			// then tie them to the table's column names.
			dataTable.Columns.Add("prtAlertCode", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("prtAlertCodeType", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtAlertCodeDesc", typeof(System.String)).AllowDBNull = true;
			bulkCopy.ColumnMappings.Add("prtAlertCode", "prtAlertCode");
			bulkCopy.ColumnMappings.Add("prtAlertCodeType", "prtAlertCodeType");
			bulkCopy.ColumnMappings.Add("prtAlertCodeDesc", "prtAlertCodeDesc");
			foreach(PrtAlertCode entity in entities)
			{
				// Only entities in the Added state are copied. Rows in any other state are skipped
				// silently.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dataRow = dataTable.NewRow();
					dataRow["prtAlertCode"] = entity.PrtAlertCode;
					dataRow["prtAlertCodeType"] = entity.PrtAlertCodeType;
					dataRow["prtAlertCodeDesc"] = entity.PrtAlertCodeDesc;

					dataTable.Rows.Add(dataRow);
				}
			}

			// WriteToServer raises an exception on any failure, so the loop below that accepts
			// changes is reached only after the copy succeeds.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}

			 // The Added test is repeated here because AcceptChanges changes EntityState. Only the
			 // rows that were sent get marked accepted.
			 foreach(PrtAlertCode entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
			   		entity.AcceptChanges();
				}
			}
		}
		#endregion

	} // end class
} // end namespace
