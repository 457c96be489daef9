using System;
using System.Data;
using System.Data.SqlServerCe;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.Common;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	///This class is the SqlCe provider for SNMPv3Settings.
	///</summary>
	public class SqlSNMPv3SettingsProviderBase : SNMPv3SettingsProviderBase
	{		
		private string _connectionString = null;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		///<summary>
		///  Initializes a new instance of the <see cref="SqlSNMPv3SettingsProviderBase"/> class.
		///</summary>
		public SqlSNMPv3SettingsProviderBase()
		{	
		}
		
		///<summary>
		///  Initializes a new instance of the <see cref="SqlSNMPv3SettingsProviderBase"/> class.
		///</summary>
		///<param name="connectionString">The connection string to use to connect to the SNMPv3Settings table.</param>
		///<param name="useStoredProcedure">Flag indicating whether to use stored procedures or direct table access.</param>
		///<param name="providerInvariantName">The provider's invariant name.</param>
		public SqlSNMPv3SettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;	
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		
		///<summary>
		///Gets or sets the connection string.
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}

		///<summary>
		///Gets or sets whether stored procedures are used.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}

		///<summary>
		///Gets or sets the provider's invariant name.
		///</summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}

		
		#region Delete Methods
		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		///<param name="primaryKey">Primary Key.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primaryKey )
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = new SqlCeCommand("SNMPv3Settings");
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_SNMPv3Settings";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primaryKey }, null);	
			
			int results = 0;
			
			if(transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if (rs.Read())
				{
					rs.Delete();
					results++;
				}
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(SNMPv3Settings), primaryKey));
			}
			
			if (results == 0) { return false; }
			
			return Convert.ToBoolean(results);
			

		}
		#endregion
		
		#region Find Methods

		///<summary>
		///	Returns rows meeting the whereclause condition from the DataSource.
		///</summary>
		///<param name="transactionManager">The <see cref="TransactionManager"/> object.</param>		
		///<param name="whereClause">The where clause expected is "PrimaryKey=12345 [ AND | OR ] ContextName='Blah'". Do not enclose the columns in double quotes.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of total rows in query.</param>
		///<returns>Returns an SNMPv3SettingsCollection with the returned rows.</returns>
		public override TList<SNMPv3Settings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string spacer = " AND ";			
			count = -1;
			
			if(whereClause.IndexOf(";") > -1)
			{
				return new TList<SNMPv3Settings>();
			}
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [SNMPv3Settings]");
			if (whereClause.IndexOf(" OR ") > 0)
			{
				spacer = " OR ";
			}

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
				
			string[] whereClauses = whereClause.ToLower().Split('|');
			char[] parser = {'='};
			char[] trimmer = {'\''};
			
			for (int i = 0; i < whereClauses.Length; i++)
			{
				string s = whereClauses[i];
				
				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += spacer;
				}

				if (s.Trim().StartsWith("primarykey ") || s.Trim().StartsWith("primarykey="))
				{
					commandWrapper.CommandText += "primaryKey = @primaryKey";
					object v = s.Replace("primarykey", String.Empty).Trim().TrimStart(parser).Trim().Trim(trimmer);
					database.AddInParameter(commandWrapper, "@primaryKey", DbType.Int32, v);
				}
				else if (s.Trim().StartsWith("contextname ") || s.Trim().StartsWith("contextname="))
				{
					commandWrapper.CommandText += "contextName = @contextName";
					object v = s.Replace("contextname", String.Empty).Trim().TrimStart(parser).Trim().Trim(trimmer);
					database.AddInParameter(commandWrapper, "@contextName", DbType.String, v);
				}
				else if (s.Trim().StartsWith("authenticationvalue ") || s.Trim().StartsWith("authenticationvalue="))
				{
					commandWrapper.CommandText += "authenticationValue = @authenticationValue";
					object v = s.Replace("authenticationvalue", String.Empty).Trim().TrimStart(parser).Trim().Trim(trimmer);
					database.AddInParameter(commandWrapper, "@authenticationValue", DbType.String, v);
				}
				else if (s.Trim().StartsWith("encryptionvalue ") || s.Trim().StartsWith("encryptionvalue="))
				{
					commandWrapper.CommandText += "encryptionValue = @encryptionValue";
					object v = s.Replace("encryptionvalue", String.Empty).Trim().TrimStart(parser).Trim().Trim(trimmer);
					database.AddInParameter(commandWrapper, "@encryptionValue", DbType.String, v);
				}
				else if (s.Trim().StartsWith("username ") || s.Trim().StartsWith("username="))
				{
					commandWrapper.CommandText += "userName = @userName";
					object v = s.Replace("username", String.Empty).Trim().TrimStart(parser).Trim().Trim(trimmer);
					database.AddInParameter(commandWrapper, "@userName", DbType.String, v);
				}
				else if (s.Trim().StartsWith("ispasswordbasedaccess ") || s.Trim().StartsWith("ispasswordbasedaccess="))
				{
					commandWrapper.CommandText += "isPasswordBasedAccess = @isPasswordBasedAccess";
					object v = s.Replace("ispasswordbasedaccess", String.Empty).Trim().TrimStart(parser).Trim().Trim(trimmer);
					database.AddInParameter(commandWrapper, "@isPasswordBasedAccess", DbType.Int32, v);
				}
				else if (s.Trim().StartsWith("encryptionprotocol ") || s.Trim().StartsWith("encryptionprotocol="))
				{
					commandWrapper.CommandText += "EncryptionProtocol = @EncryptionProtocol";
					object v = s.Replace("encryptionprotocol", String.Empty).Trim().TrimStart(parser).Trim().Trim(trimmer);
					database.AddInParameter(commandWrapper, "@EncryptionProtocol", DbType.String, v);
				}
				else if (s.Trim().StartsWith("encryptionprivacyprotocol ") || s.Trim().StartsWith("encryptionprivacyprotocol="))
				{
					commandWrapper.CommandText += "EncryptionPrivacyProtocol = @EncryptionPrivacyProtocol";
					object v = s.Replace("encryptionprivacyprotocol", String.Empty).Trim().TrimStart(parser).Trim().Trim(trimmer);
					database.AddInParameter(commandWrapper, "@EncryptionPrivacyProtocol", DbType.String, v);
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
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

				Fill(reader, rows, start, pageLength);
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
		
		///<summary>
		///	Returns rows meeting the whereclause filter.
		///</summary>
		///<remarks>
		/// Each parameter is matched by equality; the conditions are joined with AND.
		///</remarks>
		///<param name="transactionManager">The <see cref="TransactionManager"/> object.</param>		
		///<param name="parameters">An <see cref="SqlFilterParameterCollection"/> of parameters to filter the SQL with.</param>
		///<param name="orderBy">Not used by this provider.</param>		
		///<param name="start">Not used by this provider.</param>
		///<param name="pageLength">Not used by this provider.</param>
		///<param name="count">Number of total rows that matched the filter.</param>
		///<returns>Returns an SNMPv3SettingsCollection with the returned rows.</returns>
		public override TList<SNMPv3Settings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [SNMPv3Settings]");			
			
			if(parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter sqlParameter = parameters[i];

				    if (i == 0)
				    {
					    commandWrapper.CommandText += " WHERE " + sqlParameter.Column + " = " + sqlParameter.Name;
				    }
				    else
				    {
					    commandWrapper.CommandText += " AND " + sqlParameter.Column + " = " + sqlParameter.Name;
				    }

					commandWrapper.Parameters.AddWithValue(sqlParameter.Name, sqlParameter.Value);
				}
			}

			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
			IDataReader reader = null;
			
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
		
		#region GetAll Methods
		
		///<summary>
		///	GetAll is defined by the Provider because the stored procedure does not return a count.
		///</summary>
		///<param name="transactionManager">The <see cref="TransactionManager"/> object.</param>		
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of total rows in query.</param>
		///<returns>Returns an SNMPv3SettingsCollection.</returns>
		public override TList<SNMPv3Settings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SNMPv3Settings_Get_List", _useStoredProcedure);
			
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

				Fill(reader, rows, start, pageLength);
				count = -1;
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
		
		#region Paged Methods

		///<summary>
		///	Gets a page of rows based on the whereclause.
		///</summary>
		///<param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">The Odbc formatted where clause expected "[PrimaryKey] &gt; 1 AND [ContextName] LIKE 'Blah%'". Use [ column ] to support reserved words.</param>
		///<param name="orderBy">Not used by this provider.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of total rows in query.</param>
		///<returns>Returns an SNMPv3SettingsCollection with the returned rows.</returns>
		public override TList<SNMPv3Settings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
			
			using (SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [SNMPv3Settings]"))
			{
				if (!String.IsNullOrEmpty(whereClause))
				{
					cmd.CommandText += " WHERE " + whereClause;

				}
			
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{					
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				
				count = rows.Count;
			}
			
			return rows;
		}

		#endregion
		
		#region Get By Primary Key Functions

		///<summary>
		///	Gets rows from the datasource based on the primary key values passed.
		///</summary>
		///<param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		///<param name="primaryKey">Primary Key.</param>		
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of total rows in query.</param>
		///<returns>Returns an SNMPv3Settings class object.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.SNMPv3Settings GetByPrimaryKey(TransactionManager transactionManager, System.Int32 primaryKey, int start, int pageLength, out int count)
		{		
			TList<SNMPv3Settings> rows = new TList<SNMPv3Settings>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SNMPv3Settings"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_SNMPv3Settings";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primaryKey }, null);

				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{					
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			
			if(rows.Count == 1)
			{
				return rows[0];
			}

			if(rows.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");	
		}		
		
		#endregion
		
		#region Custom Methods

		#region BulkInsert
		
		/// <summary>
		/// BulkInsert is not supported by SqlCe.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to include in the transaction.</param>		
		/// <param name="entities">A <see cref="TList{SNMPv3Settings}"/> of <see cref="SNMPv3Settings"/> instances to bulk load.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<SNMPv3Settings> entities)
		{
			throw new System.NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion

		#region Insert

		///<summary>
		///	Inserts a <see cref="SNMPv3Settings"/> instance into the datasource.
		///</summary>
		///<param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="SNMPv3Settings"/> instance.</param>		
		public override bool Insert(TransactionManager transactionManager, SNMPv3Settings entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);	
			int results = 0;
				
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SNMPv3Settings"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_SNMPv3Settings";
					
				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
					
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{																																					
					SqlCeUpdatableRecord record = rs.CreateRecord();																																					
					record.SetValue(rs.GetOrdinal("primaryKey"), entity.PrimaryKey);																																					
					record.SetValue(rs.GetOrdinal("contextName"), entity.ContextName);																																					
					record.SetValue(rs.GetOrdinal("authenticationValue"), entity.AuthenticationValue);																																					
					record.SetValue(rs.GetOrdinal("encryptionValue"), entity.EncryptionValue);																																					
					record.SetValue(rs.GetOrdinal("userName"), entity.UserName);																																					
					record.SetValue(rs.GetOrdinal("isPasswordBasedAccess"), entity.IsPasswordBasedAccess);																																					
					record.SetValue(rs.GetOrdinal("EncryptionProtocol"), entity.EncryptionProtocol);																																					
					record.SetValue(rs.GetOrdinal("EncryptionPrivacyProtocol"), entity.EncryptionPrivacyProtocol);
					
					rs.Insert(record);
																				
					results++;
				}
			}
				
			entity.OriginalPrimaryKey = entity.PrimaryKey;
			
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		#endregion

		#region Update

		///<summary>
		///	Updates an existing row in the datasource.
		///</summary>
		///<param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="SNMPv3Settings"/> instance.</param>		
		public override bool Update(TransactionManager transactionManager, SNMPv3Settings entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
				
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SNMPv3Settings"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_SNMPv3Settings";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.OriginalPrimaryKey }, null);
			
				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
			
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if (rs.Read())
					{
						rs.SetValue(rs.GetOrdinal("primaryKey"), entity.PrimaryKey);																																																												
						rs.SetValue(rs.GetOrdinal("contextName"), entity.ContextName);																																																												
						rs.SetValue(rs.GetOrdinal("authenticationValue"), entity.AuthenticationValue);																																																												
						rs.SetValue(rs.GetOrdinal("encryptionValue"), entity.EncryptionValue);																																																												
						rs.SetValue(rs.GetOrdinal("userName"), entity.UserName);																																																												
						rs.SetValue(rs.GetOrdinal("isPasswordBasedAccess"), entity.IsPasswordBasedAccess);																																																												
						rs.SetValue(rs.GetOrdinal("EncryptionProtocol"), entity.EncryptionProtocol);																																																												
						rs.SetValue(rs.GetOrdinal("EncryptionPrivacyProtocol"), entity.EncryptionPrivacyProtocol);
						
						rs.Update();
						results++;
					}
				}
			}
							
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
				
			entity.OriginalPrimaryKey = entity.PrimaryKey;
			
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		#endregion

		#endregion
		
	} // end class
} // end namespace
