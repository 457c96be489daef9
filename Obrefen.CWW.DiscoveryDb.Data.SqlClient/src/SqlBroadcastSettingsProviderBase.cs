using System;
using System.Data;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the base SQL instance for the data access layer. 
	/// </summary>
	public class SqlBroadcastSettingsProviderBase : BroadcastSettingsProviderBase
	{
		#region Fields

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
	
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="SqlBroadcastSettingsProviderBase"/> instance.
		/// </summary>
		public SqlBroadcastSettingsProviderBase() { }

		/// <summary>
		/// Creates a new <see cref="SqlBroadcastSettingsProviderBase"/> instance.
		/// </summary>
		public SqlBroadcastSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties
		
		/// <summary>
		/// Gets or sets the ConnectionString property.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets the UseStoredProcedure property.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the ProviderInvariantName property
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the <see cref="TList{BroadcastSettings}"/> using its primary key.
		/// </summary>	
		/// <param name="primKey">Primary Key for the Broadcast Table</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			Database database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Delete", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			// The Requesting and Requested events fire around execution, so handlers can inspect
			// or change the command before it runs.
			OnDataRequesting(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			
			if (transactionManager != null)
			{
				// With a transaction manager the command joins that transaction. Otherwise it runs
				// on its own connection built from the connection string.
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
                results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Remove the cached item from the entity tracker.
			if ( DataRepository.Provider.EnableEntityTracking )
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(BroadcastSettings),primKey));
  
       		    OnDataRequested(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "Delete"));

			// Zero affected rows means nothing matched the key, for example when the row was
			// already deleted. This is reported as false, not as an error.
			if (results == 0) { return false; } // might occur if row was already deleted and delete was called
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}

		#endregion

		#region Find Methods

		/// <summary>
		/// Gets rows from the DataSource based on the Indexed Columns.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="whereClause">Query filter criteria. This should contain a where clause including the WHERE keyword. </param>
		/// <param name="start">The index on which paging starts.</param>
		/// <param name="pageLength">Number of rows that has to retrieved starting from start.</param>
        /// <param name="count">(out) The Total number or rows.</param>
		/// <returns><see cref="TList&lt;BroadcastSettings&gt;"/> class.</returns>
        public override TList<BroadcastSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
            // A clause with a semicolon returns an empty list without running any query, and count
            // stays -1.
            if (whereClause.IndexOf(";") > -1)
			{
				 return new TList<BroadcastSettings>();
			}

			Database database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// One " OR " anywhere switches the whole search to OR, so a clause that mixes AND and
			// OR is run with OR between every condition. The check looks for the uppercase word
			// with spaces around it, so a lowercase "or" is not seen here.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every filter parameter starts as NULL, and only the columns named in the clause get
			// a value. The procedure is therefore handed NULL for each column the caller did not
			// filter on.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@BCSubnetInt", DbType.Int64, DBNull.Value);
			database.AddInParameter(commandWrapper, "@BCSubnet", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@BCSubnetMask", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@BCComment", DbType.String, DBNull.Value);

       		// AND and OR both become the same separator, so each condition is parsed on its own
       		// and the connective survives only as the @SearchUsingOR flag. The whole clause is
       		// lowercased before splitting, so string values such as comments reach the procedure
       		// in lower case. For example, "PrimKey = 5 AND BCComment = 'Lab'" becomes the parts
       		// "primkey = 5" and "bccomment = 'lab'".
       		whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] whereClauses = whereClause.ToLower().Split('|');

			foreach (string whereConditionString in whereClauses)
			{
				if (whereConditionString.Trim().StartsWith("primkey ") || whereConditionString.Trim().StartsWith("primkey="))
				{
					// Each branch matches the column name only when a space or '=' follows it, so
					// "bcsubnet" never catches "bcsubnetint" or "bcsubnetmask" conditions. The
					// value is what remains after stripping the name, the '=' and single quotes.
					// For example, "primkey = '5'" becomes "5" for @PrimKey.
					database.SetParameterValue(commandWrapper, "@PrimKey", whereConditionString.Replace("primkey", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				if (whereConditionString.Trim().StartsWith("methodpk ") || whereConditionString.Trim().StartsWith("methodpk="))
				{
					database.SetParameterValue(commandWrapper, "@MethodPK", whereConditionString.Replace("methodpk", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				if (whereConditionString.Trim().StartsWith("bcsubnetint ") || whereConditionString.Trim().StartsWith("bcsubnetint="))
				{
					database.SetParameterValue(commandWrapper, "@BCSubnetInt", whereConditionString.Replace("bcsubnetint", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				if (whereConditionString.Trim().StartsWith("bcsubnet ") || whereConditionString.Trim().StartsWith("bcsubnet="))
				{
					database.SetParameterValue(commandWrapper, "@BCSubnet", whereConditionString.Replace("bcsubnet", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				if (whereConditionString.Trim().StartsWith("bcsubnetmask ") || whereConditionString.Trim().StartsWith("bcsubnetmask="))
				{
					database.SetParameterValue(commandWrapper, "@BCSubnetMask", whereConditionString.Replace("bcsubnetmask", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				if (whereConditionString.Trim().StartsWith("bccomment ") || whereConditionString.Trim().StartsWith("bccomment="))
				{
					database.SetParameterValue(commandWrapper, "@BCComment", whereConditionString.Replace("bccomment", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				{
  					// Any condition that names no known column, or uses an operator other than a
  					// space or '=' right after the name, stops the search here before any query
  					// runs.
  					throw new ArgumentException ("Unable to use this part of the where clause in this version of Find: " + whereConditionString);
				}
			}

			IDataReader reader = null;
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
			try
			{
				OnDataRequesting(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The procedure returns every matching row, and Fill keeps only the page from
				// start for pageLength rows. Paging therefore happens in memory after the rows are
				// read.
				Fill(reader, rows, start, pageLength);
				// The total comes from a second result set. If the procedure returns none, count
				// stays -1 rather than the number of rows read.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

				OnDataRequested(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) { reader.Close(); }
  				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the SqlFilterParameterCollection provided.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="parameters">The <see cref="SqlFilterParameterCollection"/> representing the parameters to filter upon.</param>
		/// <param name="orderBy">The ORDER BY clause of the query</param>
		/// <param name="start">The index on which paging starts.</param>
		/// <param name="pageLength">Number of rows that has to retrieved starting from start.</param>
        /// <param name="count">(out) The Total number or rows.</param>
        public override TList<BroadcastSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
            // Paging and ordering are passed when the command is built, so the filter values are
            // added as parameters afterwards.
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Find_Dynamic", typeof( BroadcastSettingsColumn ), parameters, orderBy , start , pageLength);

      if ( parameters != null )
      {
        foreach ( SqlFilterParameter filterParam in parameters )
        {
          database.AddInParameter(commandWrapper, filterParam.Name, filterParam.DbType, filterParam.GetValue() );
        }
      }

			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging, filtering and ordering were already built into the dynamic command, so
				// every returned row is kept.
				Fill(reader, rows, 0, int.MaxValue);
				// If no second result set arrives, count falls back to the rows on this page.
				count = rows.Count;
				if (reader.NextResult() && reader.Read()) {
					count = reader.GetInt32(0);
				}
				OnDataRequested(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) { reader.Close(); }
  				commandWrapper = null;
			}
			return rows;
		}
		#endregion

		#region Get By Index Methods

		#region GetAll
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param> 
		/// <param name="start">The index on which paging starts.</param>
		/// <param name="pageLength">Number of rows that has to retrieved starting from start.</param>
        /// <param name="count">(out) The Total number or rows.</param>
		/// <returns><see cref="TList&lt;BroadcastSettings&gt;"/> class.</returns>
        public override TList<BroadcastSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Get_List", _useStoredProcedure);
			IDataReader reader = null;

			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();

			try
			{
				OnDataRequesting(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "GetAll", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
                    reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				// get the count
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				commandWrapper = null;
			}
			return rows;
		}
		#endregion

		#region GetPaged
		/// <summary>
		/// Gets Paged rows from the DataSource.
		/// </summary>
		/// <remark>Gets all the records for the current view.</remark>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="whereClause">The SQL WHERE clause. </param>
		/// <param name="orderBy">The SQL ORDER BY clause.</param> 
		/// <param name="start">The index on which paging starts.</param>
		/// <param name="pageLength">Number of rows that has to retrieved starting from start.</param>
        /// <param name="count">(out) The Total number or rows.</param>
		/// <returns><see cref="TList&lt;BroadcastSettings&gt;"/> class.</returns>
        public override TList<BroadcastSettings> GetPaged(TransactionManager transactionManager, String whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_GetPaged", _useStoredProcedure);
            
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;

			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
			try
			{
				OnDataRequesting(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The procedure receives the page index and size itself, so every row it returns
				// belongs to the requested page.
				Fill(reader, rows, 0, int.MaxValue);
				count =  rows.Count;
				if (reader.NextResult() && reader.Read()) {
					count  = reader.GetInt32(0);
				}
			    OnDataRequested(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				commandWrapper = null;
			}

			return rows;
		}
		#endregion

		#region GetByMethodPK
		/// <summary>
		/// 	Gets rows from the datasource based on the MethodPK column.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="methodPK">Foreign PK to the SNMPMethods Table</param>
		/// <param name="start">The index on which paging starts.</param>
		/// <param name="pageLength">Number of rows that has to retrieved starting from start.</param>
        /// <param name="count">(out) The Total number or rows.</param>
		/// <returns>Returns a typed collection of <c>BroadcastSettings</c> objects.</returns>
        public override TList<BroadcastSettings> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_GetByMethodPK", _useStoredProcedure);
			IDataReader reader = null;
					
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, methodPK);
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
			try
			{
				OnDataRequesting(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "GetByMethodPK", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
                    reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
        		
				// get the count
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "GetByMethodPK", rows));
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				commandWrapper = null;
			}
			return rows;
		}
		#endregion
		
		#region GetByPrimKey
		/// <summary>
		/// 	Gets a row from the <see cref="TList{BroadcastSettings}"/> class using its primary key (PrimKey).
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> Object</param>
		/// <param name="primKey">Primary Key for the Broadcast Table</param>
		/// <param name="start">The index on which paging starts.</param>
		/// <param name="pageLength">Number of rows that has to retrieved starting from start.</param>
        /// <param name="count">(out) The Total number or rows.</param>
		/// <returns>Returns an instance of the BroadcastSettings class.</returns>
        public override BroadcastSettings GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_GetByPrimKey", _useStoredProcedure);
			IDataReader reader = null;
					
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
			try
			{
				OnDataRequesting(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "GetByPrimKey", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
                    reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
        		
				// get the count
				count = -1;
				// count is -1 unless the procedure returns a second result set holding the total.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "GetByPrimKey", rows));
			}
			finally
			{
				if (reader != null) { reader.Close(); }
				commandWrapper = null;
			}
			// Zero rows gives null, and more than one row with the same key is reported as an
			// error rather than picking one.
			if (rows.Count == 1) return rows[0];
			
			if (rows.Count == 0) return null; // no record is found.
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion

		#endregion

		#region Bulk Methods
		/// <summary>
		/// BulkInsert all added rows in the <see cref="TList{BroadcastSettings}"/> into the BroadcastSettings table
		/// using SqlBulkCopy, then accepts the changes on those entities.
		/// </summary>
		public override void BulkInsert (TransactionManager transactionManager, TList<BroadcastSettings> entities)
		{
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
			// A bulk copy inside an open transaction must reuse that transaction's connection and
			// transaction. Otherwise it runs on its own connection and commits apart from the
			// caller's work.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				System.Data.SqlClient.SqlConnection connection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction transaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(connection, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(_connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is in seconds, here six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "BroadcastSettings";	

			DataTable batchUpdateDataTable = new DataTable();
			// Every column rejects nulls, so an Added entity with a null string property fails
			// while its row is being built, before anything is sent.
			batchUpdateDataTable.Columns.Add("PrimKey", typeof (System.Int32)).AllowDBNull = false;
			batchUpdateDataTable.Columns.Add("MethodPK", typeof (System.Int32)).AllowDBNull = false;
			batchUpdateDataTable.Columns.Add("BCSubnetInt", typeof (System.Int64)).AllowDBNull = false;
			batchUpdateDataTable.Columns.Add("BCSubnet", typeof (System.String)).AllowDBNull = false;
			batchUpdateDataTable.Columns.Add("BCSubnetMask", typeof (System.String)).AllowDBNull = false;
			batchUpdateDataTable.Columns.Add("BCComment", typeof (System.String)).AllowDBNull = false;

			// The mappings are by name, so the DataTable column names must match the table's
			// column names exactly.
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopy.ColumnMappings.Add("MethodPK", "MethodPK");
			bulkCopy.ColumnMappings.Add("BCSubnetInt", "BCSubnetInt");
			bulkCopy.ColumnMappings.Add("BCSubnet", "BCSubnet");
			bulkCopy.ColumnMappings.Add("BCSubnetMask", "BCSubnetMask");
			bulkCopy.ColumnMappings.Add("BCComment", "BCComment");

			foreach (BroadcastSettings entity in entities)
			{
				// Only entities in the Added state are copied, and PrimKey is sent as set on the
				// entity rather than generated by the database.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = batchUpdateDataTable.NewRow();
					row["PrimKey"] = entity.PrimKey;
					row["MethodPK"] = entity.MethodPK;
					row["BCSubnetInt"] = entity.BCSubnetInt;
					row["BCSubnet"] = entity.BCSubnet;
					row["BCSubnetMask"] = entity.BCSubnetMask;
					row["BCComment"] = entity.BCComment;
					batchUpdateDataTable.Rows.Add(row);
				}
			}
				
			// The entity states change only after the copy succeeds. If WriteToServer throws, the
			// entities stay Added and can be sent again.
			try
			{
				bulkCopy.WriteToServer(batchUpdateDataTable);
			}
			finally
			{
				bulkCopy.Close();
			}

			foreach (BroadcastSettings entity in entities)
			{
				// The state is checked again because AcceptChanges moves each entity out of Added,
				// and only those just copied should change.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion

		#region Insert Methods

		/// <summary>
		/// 	Inserts a <see cref="TList{BroadcastSettings}"/> object into the datasource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> Object</param>
		/// <param name="entity">Serialized <see cref="TList{BroadcastSettings}"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, BroadcastSettings entity)
		{
			Database database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Insert", _useStoredProcedure);
			
			// The new identity comes back through this output parameter of 4 bytes, so PrimKey on
			// the entity is ignored on input.
			database.AddOutParameter(commandWrapper, "@PrimKey", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
			database.AddInParameter(commandWrapper, "@BCSubnetInt", DbType.Int64, entity.BCSubnetInt);
			database.AddInParameter(commandWrapper, "@BCSubnet", DbType.AnsiString, entity.BCSubnet);
			database.AddInParameter(commandWrapper, "@BCSubnetMask", DbType.AnsiString, entity.BCSubnetMask);
			database.AddInParameter(commandWrapper, "@BCComment", DbType.String, entity.BCComment);
			int results = 0;
			OnDataRequesting(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "Insert", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
                results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Retrieve the identity from the parameter into the Primary Key property.
			entity.PrimKey = (System.Int32) database.GetParameterValue(commandWrapper, "@PrimKey");
			
			// Reset the flag so the same entity can be saved again.
			entity.AcceptChanges();
			OnDataRequested(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "Insert", entity));
			// The return value is true whenever at least one row was affected, as counted by the
			// procedure.
			return Convert.ToBoolean(results);
		}
		
		#endregion

		#region Update Methods

		/// <summary>
		/// Updates a row in the <see cref="TList{BroadcastSettings}"/> class using a stored procedure.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> Object</param>
		/// <param name="entity">Serialized <see cref="TList{BroadcastSettings}"/> object. </param>
		/// <remarks>Updates a record based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, BroadcastSettings entity)
		{
			Database database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
			database.AddInParameter(commandWrapper, "@BCSubnetInt", DbType.Int64, entity.BCSubnetInt);
			database.AddInParameter(commandWrapper, "@BCSubnet", DbType.AnsiString, entity.BCSubnet);
			database.AddInParameter(commandWrapper, "@BCSubnetMask", DbType.AnsiString, entity.BCSubnetMask);
			database.AddInParameter(commandWrapper, "@BCComment", DbType.String, entity.BCComment);
			int results = 0;
			OnDataRequesting(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "Update", entity)); 
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
                results = Utility.ExecuteNonQuery(database, commandWrapper);			
			}

			// The tracked copy is dropped so the next read loads the updated values instead of the
			// cached ones.
			if ( DataRepository.Provider.EnableEntityTracking )
			EntityManager.StopTracking(entity.EntityTrackingKey);
			
			// AcceptChanges runs even when no row matched the key, so the entity looks saved while
			// the return value is false.
			entity.AcceptChanges();
			OnDataRequested(new Obrefen.CWW.DiscoveryDb.Data.CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
