using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="SNMPv3SettingsProviderBase"/> implementation. It exposes properties specific to the SqlClient provider.
	///</summary>
	public class SqlSNMPv3SettingsProviderBase : SNMPv3SettingsProviderBase
	{
	
		#region Declarations
		string _connectionString;
		bool _useStoredProcedure; 
		string _providerInvariantName;
		#endregion
		
		
		#region Constructors
		
		/// <summary>
		///		Initializes a new instance of the <see cref="SqlSNMPv3SettingsProviderBase"/> class.
		/// </summary>
		public SqlSNMPv3SettingsProviderBase()
		{	
		}
		
		/// <summary>
		///		Initializes a new instance of the <see cref="SqlSNMPv3SettingsProviderBase"/> class.
		/// </summary>
		public SqlSNMPv3SettingsProviderBase(System.String connectionString, System.Boolean useStoredProcedure, System.String providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		///		Gets or sets the connection string used to connect to the SNMPv3Settings table.
		/// </summary>
		/// <value>
		///		Type: <c>System.String</c>
		///	<para>
		///		The connection string.
		///	</para>
		/// </value>
		new public System.String ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		///		Enables or disables the use of stored procedure used to access data in the SNMPv3Settings table.
		/// </summary>
		/// <value>
		///		Type: <c>System.Boolean</c>
		///	<para>
		///		Value of <c>true</c> if use stored procedure; otherwise, <c>false</c>.
		///	</para>
		/// </value>
		public System.Boolean UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		///		Gets or sets the provider invariant name which is used while connecting to the data source.
		/// </summary>
		/// <value>
		///		Type: <c>System.String</c>
		///	<para>
		///		The provider invariant name.
		///	</para>
		/// </value>
		new public System.String ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion
		

		#region Delete Methods
	
		/// <summary>
		///		Deletes a row from the <see cref="SNMPv3Settings"/> table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primaryKey">The primary key to delete.</param>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primaryKey)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, primaryKey);
			
			OnDataRequesting( new CommandEventArgs(commandWrapper, "Delete") );
			int rowsAffected = 0;
			if (transactionManager != null)
			{
				rowsAffected = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				rowsAffected = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Tracking is removed even when no row was deleted, so the cache drops the key
			// regardless of the outcome.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(SNMPv3Settings), primaryKey));
			}
			
			OnDataRequested( new CommandEventArgs(commandWrapper, "Delete") );
			if (rowsAffected != 0)
				commandWrapper = null;
			// Any nonzero count is reported as true, so a delete touching several rows also
			// returns true.
			return Convert.ToBoolean(rowsAffected);
		} // end method delete

		#endregion Delete Methods
	
		#region Find Methods
		
		/// <summary>
		///		Fill a TList&lt;SNMPv3Settings&gt; From the data contained in a SqlDataReader.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='John Doe' AND Id='12345'). Must be non empty string</param>
		/// <param name="start">Gets the row to start retrieving from. Pass 0 to start from the beginning</param>
		/// <param name="pageLength">Maximum number of rows to return (For SQl 2005, this is only used if 0 &lt; start &lt;= count, so pass in at least start+pageLength for this to have an effect)</param>
		/// <param name="count">Out. The total number of records encountered when the query runs.</param>
		/// <returns>A <see cref="TList{SNMPv3Settings}"/> of <see cref="SNMPv3Settings"/> objects read from the <see cref="IDataReader"/>.</returns>
		public override TList<SNMPv3Settings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			// A where clause containing a semicolon is rejected with an empty list rather than an
			// exception, and count stays -1, so callers cannot tell this apart from a query that
			// matched nothing and returned no total.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<SNMPv3Settings>();
			} // End if
			
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Find", _useStoredProcedure);
			
			// Work out whether we should be using an 'AND' or an 'OR' when joining the clauses together automatically
			bool searchUsingOR = false;
			// Requires a space on both sides, so "A OR B" switches the procedure to OR mode while
			// "A or B" does not. A single " OR " anywhere makes every condition OR-joined; mixed
			// AND/OR logic cannot be expressed.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			} // End if
			
			// Now see if we should be searching using the "OR" instead of "AND" anywhere
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			// Every filter parameter starts as DBNull so the procedure ignores any column the
			// where clause does not mention; a column named in the clause replaces its DBNull
			// below.
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ContextName", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AuthenticationValue", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EncryptionValue", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserName", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsPasswordBasedAccess", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EncryptionProtocol", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EncryptionPrivacyProtocol", DbType.String, System.DBNull.Value);
			// Make the Where clause safer by ensuring the modifiers are changed out of necessity due to the changes to the base search spec.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Now parse out the conditions, substitute them in and parameterise them
			string[] subclauses = whereClause.ToLower().Split('|');
			char[] charsToTrim = new char[] {'='};
			char[] apostToTrim = new char[] {'\''};
				foreach (string subclause in subclauses)
				{
					// Each test accepts the column name followed by a space or "=", so "primarykey
					// = 5" and "primarykey=5" both match, while a longer name that only begins the
					// same way does not match here.
					if (subclause.Trim().StartsWith("primarykey ") || subclause.Trim().StartsWith("primarykey="))
					{
					// Replace removes every occurrence of the column name, including inside the
					// value, then strips the leading "=", spaces and surrounding apostrophes.
					// Example: "primarykey = '7'" becomes "7". Only equality is understood; any
					// other operator such as "<" stays in the value.
					database.SetParameterValue(commandWrapper, "@primaryKey", subclause.Replace("primarykey", "").Trim().TrimStart(charsToTrim).Trim().Trim(apostToTrim));
				}
				else if (subclause.Trim().StartsWith("contextname ") || subclause.Trim().StartsWith("contextname="))
				{
					database.SetParameterValue(commandWrapper, "@contextName", subclause.Replace("contextname", "").Trim().TrimStart(charsToTrim).Trim().Trim(apostToTrim));
				}
				else if (subclause.Trim().StartsWith("authenticationvalue ") || subclause.Trim().StartsWith("authenticationvalue="))
				{
					database.SetParameterValue(commandWrapper, "@authenticationValue", subclause.Replace("authenticationvalue", "").Trim().TrimStart(charsToTrim).Trim().Trim(apostToTrim));
				}
				else if (subclause.Trim().StartsWith("encryptionvalue ") || subclause.Trim().StartsWith("encryptionvalue="))
				{
					database.SetParameterValue(commandWrapper, "@encryptionValue", subclause.Replace("encryptionvalue", "").Trim().TrimStart(charsToTrim).Trim().Trim(apostToTrim));
				}
				else if (subclause.Trim().StartsWith("username ") || subclause.Trim().StartsWith("username="))
				{
					database.SetParameterValue(commandWrapper, "@userName", subclause.Replace("username", "").Trim().TrimStart(charsToTrim).Trim().Trim(apostToTrim));
				}
				else if (subclause.Trim().StartsWith("ispasswordbasedaccess ") || subclause.Trim().StartsWith("ispasswordbasedaccess="))
				{
					database.SetParameterValue(commandWrapper, "@isPasswordBasedAccess", subclause.Replace("ispasswordbasedaccess", "").Trim().TrimStart(charsToTrim).Trim().Trim(apostToTrim));
				}
				else if (subclause.Trim().StartsWith("encryptionprotocol ") || subclause.Trim().StartsWith("encryptionprotocol="))
				{
					database.SetParameterValue(commandWrapper, "@EncryptionProtocol", subclause.Replace("encryptionprotocol", "").Trim().TrimStart(charsToTrim).Trim().Trim(apostToTrim));
				}
				else if (subclause.Trim().StartsWith("encryptionprivacyprotocol ") || subclause.Trim().StartsWith("encryptionprivacyprotocol="))
				{
					database.SetParameterValue(commandWrapper, "@EncryptionPrivacyProtocol", subclause.Replace("encryptionprivacyprotocol", "").Trim().TrimStart(charsToTrim).Trim().Trim(apostToTrim));
				}
				else
				{
					// Any subclause that names no known column aborts the whole search before the
					// database is contacted; an empty whereClause also ends here, since its single
					// empty subclause matches nothing.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + subclause);
				} // End if
			} // End for
			
			IDataReader reader = null;
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
			try
			{
				OnDataRequesting( new CommandEventArgs(commandWrapper, "Find", rows));
                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
				// Paging here is done client side by Fill over the full result set, so start and
				// pageLength trim rows after the database has returned all of them.
				SNMPv3SettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				// ok now get the count
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested( new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally 
			{	
				if (reader != null) reader.Close();
				// Clearing the local reference does not dispose the command; it only drops this
				// method's handle to it.
				commandWrapper = null;
			} // end try-finally
			return rows;
		} // Find Method

		/// <summary>
		///		Fill a TList&lt;SNMPv3Settings&gt; From the data contained in a SqlDataReader.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object.</param>
		/// <param name="orderBy">A string containing the ORDER BY statement in SQL language without 'ORDER BY'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total row count.</param>
		/// <returns>A <see cref="TList{SNMPv3Settings}"/>.</returns>
		public override TList<SNMPv3Settings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			
			// The dynamic procedure builds paging and ordering from start, pageLength and orderBy
			// itself, so Fill below reads every returned row with no further trimming.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Find_Dynamic", typeof(SNMPv3SettingsColumn), parameters, orderBy, start , pageLength);

			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());			
			}
			
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
			
			IDataReader reader = null;
			try
			{
				OnDataRequesting( new CommandEventArgs(commandWrapper, "Find", rows));
                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
				SNMPv3SettingsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Defaults to the rows actually read, then is replaced by the total from a second
				// result set when the procedure supplies one.
				count = rows.Count;

				// ok now get the count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested( new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally 
			{	
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		#endregion Find Methods

		#region GetAll Methods

		/// <summary>
		///		Gets All rows from the SNMPv3Settings table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Gets the row to start retrieving from. Pass 0 to start from the beginning.</param>
		/// <param name="pageLength">Maximum number of rows to return (For SQl 2005, this is only used if 0 &lt; start &lt;= count, so pass in at least start+pageLength for this to have an effect).</param>
		/// <param name="count">Out. The total number of records in the table.</param>
		/// 
		/// <remarks>If start = 0 and pageLength = int.MaxValue, we get all records</remarks>
		/// <returns>A <see cref="TList{SNMPv3Settings}"/> class.</returns>
		public override TList<SNMPv3Settings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{			
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
			
			try
			{
				OnDataRequesting( new CommandEventArgs(commandWrapper, "GetAll", rows));
                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
				SNMPv3SettingsProviderBaseCore.Fill(reader, rows, start, pageLength);	
				// Set only after Fill succeeds; if execution throws, the out value is never
				// assigned because the exception leaves the method.
				count = -1;
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested( new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally 
			{
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			} // end try-finally
			
			return rows;
		} // end method GetAll
			
		#endregion GetAll Methods

		#region GetPaged Methods

		/// <summary>
		///		Gets All rows from the SNMPv3Settings table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='John Doe' AND Id='12345'). Must be non empty string</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Can be empty string (name ASC, Name ASC, Id DESC) </param>
		/// <param name="start">Gets the row to start retrieving from. Pass 0 to start from the beginning.</param>
		/// <param name="pageLength">Maximum number of rows to return (For SQl 2005, this is only used if 0 &lt; start &lt;= count, so pass in at least start+pageLength for this to have an effect).</param>
		/// <param name="count">Out. The total number of records encountered when the query runs.</param>
		/// 
		/// <remarks>Operators are must be capitalized (ex. = , &lt;&gt;, IS NOT NULL, LIKE)</remarks>
		/// <remarks>If start = 0 and pageLength = int.MaxValue, we get all records</remarks>
		/// 
		/// <returns>A <see cref="TList{SNMPv3Settings}"/> class.</returns>
		public override TList<SNMPv3Settings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as a page index, not a row offset, so its meaning depends on how the
			// procedure treats @PageIndex.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
            
			IDataReader reader = null;
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
			
			try
			{
				OnDataRequesting( new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging has already been applied by the procedure, so every returned row is kept.
				SNMPv3SettingsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Falls back to the page's row count when no total result set follows, so count
				// can then be smaller than the real match total.
				count = rows.Count;
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested( new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch
			{
				throw;
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		} // end GetPaged
			
		#endregion GetPaged Methods

		#region GetByPrimaryKey Methods

		/// <summary>
		///		Returns a record from the SNMPv3Settings table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primaryKey">The primary key to get.</param>
		/// <param name="start">Gets the row to start retrieving from. Pass 0 to start from the beginning.</param>
		/// <param name="pageLength">Maximum number of rows to return (For SQl 2005, this is only used if 0 &lt; start &lt;= count, so pass in at least start+pageLength for this to have an effect).</param>
		/// <param name="count">Out. The total number of records encountered when the query runs.</param>
		/// <returns>Returns an instance of the <see cref="SNMPv3Settings"/> class.</returns>
		/// <remarks>If start = 0 and pageLength = int.MaxValue, we get all records</remarks>
		public override SNMPv3Settings GetByPrimaryKey(TransactionManager transactionManager, System.Int32 primaryKey, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_GetByPrimaryKey", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, primaryKey);
			IDataReader reader = null;
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
			
			try
			{	
				OnDataRequesting( new CommandEventArgs(commandWrapper, "GetByPrimaryKey", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// start and pageLength can skip the single matching row; with start above 0 the
				// result is null even when the key exists.
				SNMPv3SettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if ( reader.NextResult() && reader.Read() )
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested( new CommandEventArgs(commandWrapper, "GetByPrimaryKey", rows));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			// A key lookup must produce at most one row; more than one means the key is not unique
			// in the data and is reported as an error rather than picking one.
			if ( rows.Count == 1 )
				return rows[0];
			else if ( rows.Count == 0 )
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		} // end method GetByPrimaryKey

		#endregion GetByPrimaryKey Methods

		#region BulkInsert Method

		/// <summary>
		///	Bulk Copy an <see cref="TList{SNMPv3Settings}"/> to the data source using SqlBulkCopy object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities"><see cref="SNMPv3Settings"/> to insert.</param>
	    public override void BulkInsert(TransactionManager transactionManager, TList<SNMPv3Settings> entities)
	    {
		    #region declarations
		    System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
		    #endregion
		    
		    #region Create BulkCopy Object
		    // Inside an open transaction the copy joins that transaction's connection so it
		    // commits or rolls back with the other work; otherwise it opens its own connection and
		    // commits on its own.
		    if (transactionManager != null && transactionManager.IsOpen)
                bulkCopy = new System.Data.SqlClient.SqlBulkCopy(transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction);
            else
                bulkCopy = new System.Data.SqlClient.SqlBulkCopy(this._connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
		    
		    // Timeout in seconds: 360 allows six minutes for the whole copy before it is
		    // abandoned.
		    bulkCopy.BulkCopyTimeout = 360;
		    // Names the table without a schema, so it resolves against the connection user's
		    // default schema, unlike the stored procedures which name dbo explicitly.
		    bulkCopy.DestinationTableName = "SNMPv3Settings";
		    #endregion
		    
		    #region Create DataTable
		    DataTable dataTable = new DataTable();
		    // The primary key is copied as given, so every added entity must already carry a
		    // unique key; CheckConstraints makes the server enforce table constraints during the
		    // copy.
		    dataTable.Columns.Add("primaryKey", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("contextName", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("authenticationValue", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("encryptionValue", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("userName", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("isPasswordBasedAccess", typeof(System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("EncryptionProtocol", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("EncryptionPrivacyProtocol", typeof(System.String)).AllowDBNull = true;
		    
		    // Mappings are by name and must match the destination column names; a column left
		    // unmapped is not copied.
		    bulkCopy.ColumnMappings.Add("primaryKey", "primaryKey");
			bulkCopy.ColumnMappings.Add("contextName", "contextName");
			bulkCopy.ColumnMappings.Add("authenticationValue", "authenticationValue");
			bulkCopy.ColumnMappings.Add("encryptionValue", "encryptionValue");
			bulkCopy.ColumnMappings.Add("userName", "userName");
			bulkCopy.ColumnMappings.Add("isPasswordBasedAccess", "isPasswordBasedAccess");
			bulkCopy.ColumnMappings.Add("EncryptionProtocol", "EncryptionProtocol");
			bulkCopy.ColumnMappings.Add("EncryptionPrivacyProtocol", "EncryptionPrivacyProtocol");
		    #endregion
		    
		    #region Fill the DataTable
		    foreach(SNMPv3Settings entity in entities)
		    {
		        // Only entities in the Added state are copied; modified, deleted or unchanged ones
		        // are skipped without error.
		        if (entity.EntityState == EntityState.Added)
		        {
		            DataRow dataRow = dataTable.NewRow();
		    
		            dataRow["primaryKey"] = entity.PrimaryKey;
			        dataRow["contextName"] = entity.ContextName;
			        dataRow["authenticationValue"] = entity.AuthenticationValue;
			        dataRow["encryptionValue"] = entity.EncryptionValue;
			        dataRow["userName"] = entity.UserName;
			        // A nullable int without a value is stored as DBNull; assigning the empty
			        // nullable directly would not give a database null.
			        dataRow["isPasswordBasedAccess"] = entity.IsPasswordBasedAccess.HasValue ? (object)entity.IsPasswordBasedAccess : System.DBNull.Value;
			        dataRow["EncryptionProtocol"] = entity.EncryptionProtocol;
			        dataRow["EncryptionPrivacyProtocol"] = entity.EncryptionPrivacyProtocol;
		            dataTable.Rows.Add(dataRow);
		        }
		    }
		    #endregion

		    #region Bulk Insert		    
		    // If the copy fails, the exception propagates before any AcceptChanges, so the
		    // entities stay in the Added state and can be retried.
		    try
		    {
		        bulkCopy.WriteToServer(dataTable);
		    }
		    finally
		    {
		        bulkCopy.Close();
		    }
		    #endregion
		    
		    #region AcceptChanges
		    
		    // Runs as a second pass only after the server has accepted every row, so entity state
		    // is never marked saved for a partly failed copy.
		    foreach(SNMPv3Settings entity in entities)
		    {
		        if (entity.EntityState == EntityState.Added)
		        {
		            entity.AcceptChanges();
		        }
		    }
		    
		    #endregion
	    }
	    #endregion BulkInsert Method

		#region Insert Methods

		/// <summary>
		///		Inserts a <see cref="SNMPv3Settings"/> object into the database using a SQL INSERT.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="SNMPv3Settings"/> object to insert. The Primary Key  properties must be uniquely set.</param>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
		public override bool Insert(TransactionManager transactionManager, SNMPv3Settings entity)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Insert", _useStoredProcedure);
	
    		// Nullable IsPasswordBasedAccess is the only field given an explicit DBNull
    		// conversion; the string fields are passed as they are.
    		database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, entity.PrimaryKey);
			database.AddInParameter(commandWrapper, "@ContextName", DbType.String, entity.ContextName);
			database.AddInParameter(commandWrapper, "@AuthenticationValue", DbType.String, entity.AuthenticationValue);
			database.AddInParameter(commandWrapper, "@EncryptionValue", DbType.String, entity.EncryptionValue);
			database.AddInParameter(commandWrapper, "@UserName", DbType.String, entity.UserName);
			database.AddInParameter(commandWrapper, "@IsPasswordBasedAccess", DbType.Int32, entity.IsPasswordBasedAccess.HasValue ? (object)entity.IsPasswordBasedAccess : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EncryptionProtocol", DbType.String, entity.EncryptionProtocol);
			database.AddInParameter(commandWrapper, "@EncryptionPrivacyProtocol", DbType.String, entity.EncryptionPrivacyProtocol);
						
			OnDataRequesting( new CommandEventArgs(commandWrapper, "Insert", entity));

			int results=0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
	    		
			// Records the key just written so a later Update can find the row even if PrimaryKey
			// is changed in between.
			entity.OriginalPrimaryKey = entity.PrimaryKey;
			
			// The entity is marked unchanged even when no row was inserted; check the returned
			// value to detect that case.
			entity.AcceptChanges();
			
			OnDataRequested( new CommandEventArgs(commandWrapper, "Insert", entity));			
            
            return Convert.ToBoolean(results);
		} // end method insert

		#endregion Insert Methods
	
		#region Update Methods
		
		/// <summary>
		///		Updates an existing row in the SNMPv3Settings table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="SNMPv3Settings"/> object to Update.</param>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
		/// <remarks>Updates based on the primary key(s).</remarks>
		public override bool Update(TransactionManager transactionManager, SNMPv3Settings entity)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Update", _useStoredProcedure);
								
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, entity.PrimaryKey);
			// The row is located by the original key, which lets Update change the primary key
			// itself to the new PrimaryKey value.
			database.AddInParameter(commandWrapper, "@OriginalPrimaryKey", DbType.Int32, entity.OriginalPrimaryKey);
			database.AddInParameter(commandWrapper, "@ContextName", DbType.String, entity.ContextName);
			database.AddInParameter(commandWrapper, "@AuthenticationValue", DbType.String, entity.AuthenticationValue);
			database.AddInParameter(commandWrapper, "@EncryptionValue", DbType.String, entity.EncryptionValue);
			database.AddInParameter(commandWrapper, "@UserName", DbType.String, entity.UserName);
			database.AddInParameter(commandWrapper, "@IsPasswordBasedAccess", DbType.Int32, entity.IsPasswordBasedAccess.HasValue ? (object)entity.IsPasswordBasedAccess : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EncryptionProtocol", DbType.String, entity.EncryptionProtocol);
			database.AddInParameter(commandWrapper, "@EncryptionPrivacyProtocol", DbType.String, entity.EncryptionPrivacyProtocol);
						
			OnDataRequesting( new CommandEventArgs(commandWrapper, "Update", entity));

			int rowsAffected = 0;
			if (transactionManager != null)
			{
				rowsAffected = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				rowsAffected = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Tracking is stopped before AcceptChanges so the cache no longer holds the entity
			// under its old key, which may differ from the new one.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
						
			// Done even when rowsAffected is 0, so after a missed update the entity still looks
			// saved; the returned value is the only signal.
			entity.OriginalPrimaryKey = entity.PrimaryKey;
			entity.AcceptChanges();			
			
			OnDataRequested( new CommandEventArgs(commandWrapper, "Update", entity));						
			
            return Convert.ToBoolean(rowsAffected);
		} // end Update
		#endregion Update Methods
	
	} // end class
} // end namespace
