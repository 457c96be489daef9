using System;
using System.Data;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the GenericDatabase implementation of the <see cref="SNMPv3SettingsProviderBase"/> class.
	/// </summary>
	#region SNMPv3SettingsProviderBase
	public class GenericSNMPv3SettingsProviderBase : SNMPv3SettingsProviderBase
	{
		#region Declarations

		private string _connectionString = "";
		private string _providerInvariantName = null;
		private bool _useStoredProcedure = false;
		private DbProviderFactory _providerFactory = null;
		#endregion
		
		#region Constructors
        /// <summary>
        /// Creates a new <see cref="GenericSNMPv3SettingsProviderBase"/> instance.
        /// </summary>
		public GenericSNMPv3SettingsProviderBase()
		{
			
		}

        /// <summary>
        /// Creates a new <see cref="GenericSNMPv3SettingsProviderBase"/> instance.
        /// </summary>
        /// <param name="connectionString">Connection String to Underlying Data Store</param>
        /// <param name="useStoredProcedure">Use Stored Procedures</param>
        /// <param name="providerInvariantName">ADO.NET Data Provider Invariant Name</param>
		public GenericSNMPv3SettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
        #endregion Constructors
		
		#region Properties
        /// <summary>
        /// Get/Set Connection String to Underlying Data Store.
        /// </summary>
        public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
        /// <summary>
        /// Use Stored Procedures 
        /// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
        /// <summary>
        /// ADO.NET Data Provider Invariant Name
        /// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}
        #endregion Properties
		
		#region Methods
		
		#region Delete Methods
		
        ///<summary>
        /// Deletes a row from the DataSource.
        /// <remarks>
        /// The <see cref="GetByPrimaryKey"/> method provides the proper value for the <em>primaryKey</em> parameter.  
        /// Use the <see cref="DataRepository.Flush"/> method for Bulk Database/Cache synchronization.
        /// </remarks>
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="primaryKey">The primary key value.</param>
        /// <returns>Returns true if operation is successful otherwise false.</returns>
        /// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException"></exception>
        /// <exception cref="System.Data.SqlClient.SqlException"></exception>
		#region Delete
		
		public override bool Delete(TransactionManager transactionManager, int primaryKey)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, primaryKey);
			int result = 0; 
			if (transactionManager != null)
			{
				result = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				result = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(SNMPv3Settings), primaryKey));	
			}
			
			if(result==0)
				return false;
			
			return Convert.ToBoolean(result);
		}
		
		#endregion
		
        #endregion Delete Methods
		
		#region Find Methods
		
        ///<summary>
        /// Gets a List of rows from the DataSource based on a WHERE clause.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="whereClause">The criteria to satisfy when selecting records.
        /// <remarks>
        /// Specifies the condition(s) that must be true for any records to be selected.
        /// </remarks>
        /// </param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">The total number of rows.</param>
        /// <returns>Returns a typed collection of SNMPv3Settings objects.</returns>
		#region Find	
		
		public override TList<SNMPv3Settings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<SNMPv3Settings >();
			}
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Find", _useStoredProcedure, _providerInvariantName);
			bool useOR = false;
	
 			if (whereClause.IndexOf(" OR ") > 0)
 			{
 				useOR = true; 	
 			}
 			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useOR);
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ContextName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@AuthenticationValue", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@EncryptionValue", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsPasswordBasedAccess", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@EncryptionProtocol", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@EncryptionPrivacyProtocol", DbType.String, DBNull.Value);
 			 			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] conditions = whereClause.ToLower().Split('|');
			char[] trimChars = new char[] { '=' };
			char[] trimQuote = new char[] { '\'' };			
			foreach (string s in conditions)
			{
				if (s.Trim().StartsWith("primarykey ") || s.Trim().StartsWith("primarykey="))
				{
					// need to strip off the keyword "primarykey" from the value
					database.SetParameterValue(commandWrapper, "@primaryKey", s.Replace("primarykey", "").Trim().TrimStart(trimChars).Trim().Trim(trimQuote));
					continue;
				}
				if (s.Trim().StartsWith("contextname ") || s.Trim().StartsWith("contextname="))
				{
					// need to strip off the keyword "contextname" from the value
					database.SetParameterValue(commandWrapper, "@contextName", s.Replace("contextname", "").Trim().TrimStart(trimChars).Trim().Trim(trimQuote));
					continue;
				}
				if (s.Trim().StartsWith("authenticationvalue ") || s.Trim().StartsWith("authenticationvalue="))
				{
					// need to strip off the keyword "authenticationvalue" from the value
					database.SetParameterValue(commandWrapper, "@authenticationValue", s.Replace("authenticationvalue", "").Trim().TrimStart(trimChars).Trim().Trim(trimQuote));
					continue;
				}
				if (s.Trim().StartsWith("encryptionvalue ") || s.Trim().StartsWith("encryptionvalue="))
				{
					// need to strip off the keyword "encryptionvalue" from the value
					database.SetParameterValue(commandWrapper, "@encryptionValue", s.Replace("encryptionvalue", "").Trim().TrimStart(trimChars).Trim().Trim(trimQuote));
					continue;
				}
				if (s.Trim().StartsWith("username ") || s.Trim().StartsWith("username="))
				{
					// need to strip off the keyword "username" from the value
					database.SetParameterValue(commandWrapper, "@userName", s.Replace("username", "").Trim().TrimStart(trimChars).Trim().Trim(trimQuote));
					continue;
				}
				if (s.Trim().StartsWith("ispasswordbasedaccess ") || s.Trim().StartsWith("ispasswordbasedaccess="))
				{
					// need to strip off the keyword "ispasswordbasedaccess" from the value
					database.SetParameterValue(commandWrapper, "@isPasswordBasedAccess", s.Replace("ispasswordbasedaccess", "").Trim().TrimStart(trimChars).Trim().Trim(trimQuote));
					continue;
				}
				if (s.Trim().StartsWith("encryptionprotocol ") || s.Trim().StartsWith("encryptionprotocol="))
				{
					// need to strip off the keyword "encryptionprotocol" from the value
					database.SetParameterValue(commandWrapper, "@EncryptionProtocol", s.Replace("encryptionprotocol", "").Trim().TrimStart(trimChars).Trim().Trim(trimQuote));
					continue;
				}
				if (s.Trim().StartsWith("encryptionprivacyprotocol ") || s.Trim().StartsWith("encryptionprivacyprotocol="))
				{
					// need to strip off the keyword "encryptionprivacyprotocol" from the value
					database.SetParameterValue(commandWrapper, "@EncryptionPrivacyProtocol", s.Replace("encryptionprivacyprotocol", "").Trim().TrimStart(trimChars).Trim().Trim(trimQuote));
					continue;
				}
				
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
			}
			
			IDataReader reader = null;
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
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
				SNMPv3SettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return rows;
		}
		
		/// <summary>
		///		Gets a <see cref="TList&lt;SNMPv3Settings&gt;"/> instance.
		/// </summary>
		public override TList<SNMPv3Settings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Find_Dynamic", typeof(SNMPv3SettingsColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
			IDataReader reader= null;
			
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
				SNMPv3SettingsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return rows;
		}
		
		#endregion
		
        #endregion
		
		#region Get By Index Methods
		
		#region GetAll
		
        /// <summary>
        ///	Gets All rows from the DataSource.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of total rows.</param>
		/// <returns>Returns a typed collection of SNMPv3Settings objects.</returns>
		public override TList<SNMPv3Settings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Get_List", _useStoredProcedure, _providerInvariantName);
				
			IDataReader reader =null;
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
			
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
				SNMPv3SettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) 
					reader.Close();
			}
			
			return rows;
		}
		
		#endregion
		#region GetPaged
        ///<summary>
        /// Gets a page full of rows, using a WHERE clause, from the DataSource.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="whereClause">The criteria to satisfy when selecting records.
        /// <remarks>
        /// Used as the parameter by replacing the custom variable name in the TableProvider query.
        /// </remarks>
        /// </param>
        /// <param name="orderBy">The ORDER BY clause and sort direction.
        /// <remarks>
        /// Used as the parameter by replacing the custom variable name in the TableProvider query.
        /// </remarks>
        /// </param>
        /// <param name="start">Page number to select data from.</param>
        /// <param name="pageLength">Number of rows to return per page.</param>
        /// <param name="count">The total number of rows.</param>
        /// <returns>Returns a typed collection of SNMPv3Settings objects.</returns>
		public override TList<SNMPv3Settings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);	
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			bool newTx = false;
			if (transactionManager == null)
			{
				 transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				 transactionManager.BeginTransaction();
				 newTx = true;
			}
			
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				SNMPv3SettingsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (newTx && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) 
					reader.Close();
			}				

			// Create New Command For Count
			DbCommand cmdCount = DbCommandProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(cmdCount, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(cmdCount, "@OrderBy", DbType.String, orderBy);
			try
			{
			object countResult = Utility.ExecuteScalar(transactionManager, cmdCount);
			count = Convert.ToInt32(countResult);
			
			if (newTx) 
				transactionManager.Commit();
			}
			catch (Exception)
			{
				if (newTx && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			return rows;
		}
		#endregion GetPaged
		
		#region GetByPrimaryKey
		
		///<summary>
		///	Gets rows from the datasource based on the primary key parameter.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="primaryKey">The PrimaryKey value in the unique row to be fetched.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">The total number of rows.</param>
		/// <returns>Returns an instance of <see cref="SNMPv3Settings"/> class.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException">Thrown if more than one rows returned from the DataSource.</exception>
		/// <exception cref="System.Data.SqlClient.SqlException"></exception>
		public override SNMPv3Settings GetByPrimaryKey(TransactionManager transactionManager, int primaryKey, int start, int pageLength, out int count)
		{			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_GetByPrimaryKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, primaryKey);
			IDataReader reader =null;
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
		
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
				SNMPv3SettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);	// the last column of the last select statement of the stored procedure contains the record count				
				}
			}
			finally
			{
				if (reader != null) 
					reader.Close();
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
		

		#endregion GetByPrimaryKey
		
		#endregion
		
		#region BulkInsert
		
		/// <summary>
		///	Bulk Insert all rows from underlying data store into the DataSource.
		/// </summary>
		public override void BulkInsert (TransactionManager transactionManager, TList<SNMPv3Settings> entities)
		{
		SqlBulkCopy bulkCopy = null;
		
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction); 
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "SNMPv3Settings";
			DataTable schemaTable = new DataTable();
			
			schemaTable.Columns.Add("primaryKey", typeof(System.Int32));
			schemaTable.Columns[0].AllowDBNull = false;
			
			schemaTable.Columns.Add("contextName", typeof(System.String));
			schemaTable.Columns[1].AllowDBNull = true;
			
			schemaTable.Columns.Add("authenticationValue", typeof(System.String));
			schemaTable.Columns[2].AllowDBNull = true;
			
			schemaTable.Columns.Add("encryptionValue", typeof(System.String));
			schemaTable.Columns[3].AllowDBNull = true;
			
			schemaTable.Columns.Add("userName", typeof(System.String));
			schemaTable.Columns[4].AllowDBNull = true;
			
			schemaTable.Columns.Add("isPasswordBasedAccess", typeof(System.Int32));
			schemaTable.Columns[5].AllowDBNull = true;
			
			schemaTable.Columns.Add("EncryptionProtocol", typeof(System.String));
			schemaTable.Columns[6].AllowDBNull = true;
			
			schemaTable.Columns.Add("EncryptionPrivacyProtocol", typeof(System.String));
			schemaTable.Columns[7].AllowDBNull = true;
			
			bulkCopy.ColumnMappings.Add("primaryKey", "primaryKey" );
			bulkCopy.ColumnMappings.Add("contextName", "contextName" );
			bulkCopy.ColumnMappings.Add("authenticationValue", "authenticationValue" );
			bulkCopy.ColumnMappings.Add("encryptionValue", "encryptionValue" );
			bulkCopy.ColumnMappings.Add("userName", "userName" );
			bulkCopy.ColumnMappings.Add("isPasswordBasedAccess", "isPasswordBasedAccess" );
			bulkCopy.ColumnMappings.Add("EncryptionProtocol", "EncryptionProtocol" );
			bulkCopy.ColumnMappings.Add("EncryptionPrivacyProtocol", "EncryptionPrivacyProtocol" );

		foreach(SNMPv3Settings entity in entities)
		{
			if(entity.EntityState == EntityState.Added)
			{
				DataRow row = schemaTable.NewRow();
				row["primaryKey"] = entity.PrimaryKey;
				row["contextName"] = entity.ContextName;
				row["authenticationValue"] = entity.AuthenticationValue;
				row["encryptionValue"] = entity.EncryptionValue;
				row["userName"] = entity.UserName;
				row["isPasswordBasedAccess"] = ( entity.IsPasswordBasedAccess.HasValue ? ( (object) entity.IsPasswordBasedAccess ) : DBNull.Value );
				row["EncryptionProtocol"] = entity.EncryptionProtocol;
				row["EncryptionPrivacyProtocol"] = entity.EncryptionPrivacyProtocol;
				schemaTable.Rows.Add(row);
			}
		}

			try
			{
				bulkCopy.WriteToServer(schemaTable);
			}
			finally
			{
				bulkCopy.Close();
			}

		foreach(SNMPv3Settings entity in entities)
		{
			if(entity.EntityState == EntityState.Added)
			{
				entity.AcceptChanges();	
			}
		}
		}
		#endregion "BulkInsert method"
		
		#region Insert Methods
	
		///<summary>
		///	Creates a new row in the DataSource using the values in the <see cref="SNMPv3Settings"/> Object.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">This is the <see cref="SNMPv3Settings"/> object to insert.</param>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException"></exception>
		/// <exception cref="System.Data.SqlClient.SqlException"></exception>
		public override bool Insert(TransactionManager transactionManager, SNMPv3Settings entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Insert", _useStoredProcedure, _providerInvariantName);		
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, entity.PrimaryKey);
			database.AddInParameter(commandWrapper, "@ContextName", DbType.String, entity.ContextName);
			database.AddInParameter(commandWrapper, "@AuthenticationValue", DbType.String, entity.AuthenticationValue);
			database.AddInParameter(commandWrapper, "@EncryptionValue", DbType.String, entity.EncryptionValue);
			database.AddInParameter(commandWrapper, "@UserName", DbType.String, entity.UserName);
			database.AddInParameter(commandWrapper, "@IsPasswordBasedAccess", DbType.Int32, ( entity.IsPasswordBasedAccess.HasValue ? ( (object) entity.IsPasswordBasedAccess ) : DBNull.Value ));
			database.AddInParameter(commandWrapper, "@EncryptionProtocol", DbType.String, entity.EncryptionProtocol);
			database.AddInParameter(commandWrapper, "@EncryptionPrivacyProtocol", DbType.String, entity.EncryptionPrivacyProtocol);
			
			int results = 0;
			bool isNewTransaction = false;
			
			if (transactionManager == null)
			{
				isNewTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);	
			DbCommand commandWrapperident1 = DbCommandProvider.GetCommandWrapper(database, "dbo.SNMPv3SettingsLast_Insert", _useStoredProcedure, _providerInvariantName);
            reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperident1);
	
			if (reader.HasRows)
			{
				reader.Read();
			}

			reader.Close();
			
			if (isNewTransaction) 
				transactionManager.Commit();
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (isNewTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			entity.OriginalPrimaryKey = entity.PrimaryKey;

			entity.AcceptChanges();
      
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
	
		///<summary>
		///	Updates an existing row in the DataSource with the values in the <see cref="SNMPv3Settings"/> object using the stored procedure.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="SNMPv3Settings"/> object to update. The value of the PrimaryKey property is used to query the <see cref="DataSource"/>.</param>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
		/// <exception cref="Microsoft.Practices.EnterpriseLibrary.Data.DatabaseException"></exception>
		/// <exception cref="System.Data.SqlClient.SqlException"></exception>
		public override bool Update(TransactionManager transactionManager, SNMPv3Settings entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Update", _useStoredProcedure, _providerInvariantName);		
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, entity.PrimaryKey);
			database.AddInParameter(commandWrapper, "@OriginalPrimaryKey", DbType.Int32, entity.OriginalPrimaryKey);
			database.AddInParameter(commandWrapper, "@ContextName", DbType.String, entity.ContextName);
			database.AddInParameter(commandWrapper, "@AuthenticationValue", DbType.String, entity.AuthenticationValue);
			database.AddInParameter(commandWrapper, "@EncryptionValue", DbType.String, entity.EncryptionValue);
			database.AddInParameter(commandWrapper, "@UserName", DbType.String, entity.UserName);
			database.AddInParameter(commandWrapper, "@IsPasswordBasedAccess", DbType.Int32, ( entity.IsPasswordBasedAccess.HasValue ? ( (object) entity.IsPasswordBasedAccess ) : DBNull.Value ));
			database.AddInParameter(commandWrapper, "@EncryptionProtocol", DbType.String, entity.EncryptionProtocol);
			database.AddInParameter(commandWrapper, "@EncryptionPrivacyProtocol", DbType.String, entity.EncryptionPrivacyProtocol);
			
			int results = 0;
			bool isNewTransaction = false;
			
			if (transactionManager == null)
			{
				isNewTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}		
			DbCommand commandWrapperident2 = DbCommandProvider.GetCommandWrapper(database, "SNMPv3Settings_GetByPrimaryKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapperident2, "@PrimaryKey", DbType.Int32, entity.PrimaryKey);
            reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperident2);
			
			if (reader.HasRows)
			{
				// Read the first row only
				reader.Read();
				entity.OriginalPrimaryKey = entity.PrimaryKey;
			}
			reader.Close();


			if (isNewTransaction) 
				transactionManager.Commit();
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (isNewTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

				entity.AcceptChanges();
      
			return Convert.ToBoolean(results);
		}
		
		#endregion Update Methods
		
		#endregion
	}
	
	#endregion
}
