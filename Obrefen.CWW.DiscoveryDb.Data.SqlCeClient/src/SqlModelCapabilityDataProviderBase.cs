#region Using Directives

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	/// This class is the base class for any <see cref="SqlModelCapabilityDataProviderBase"/> implementation.
	/// It exposes methods to manipulate the items in the ModelCapabilityData table, as well as methods to map to the stored procedures.
	///</summary>	
	public class SqlModelCapabilityDataProviderBase : ModelCapabilityDataProviderBase
	{
		#region Declarations	
		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#endregion Declarations

		#region Constructors
		
		///<summary>
		/// Initializes a new instance of the <see cref="SqlModelCapabilityDataProviderBase"/> class.
		///</summary>
		public SqlModelCapabilityDataProviderBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the <see cref="SqlModelCapabilityDataProviderBase"/> class.
		///</summary>
		///<param name="connectionString">The connection string.</param>
		///<param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		///<param name="providerInvariantName">The provider invariant name.</param>
		public SqlModelCapabilityDataProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		
		#endregion Constructors

		#region Properties			

		///<summary>
		/// Gets the ConnectionString value.
		///</summary>
		public string ConnectionString
		{
			get {return this._connectionString;}
			set {this._connectionString = value;}
		}
		
		///<summary>
		/// Gets the UseStoredProcedure value.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return this._useStoredProcedure;}
			set {this._useStoredProcedure = value;}
		}

		///<summary>
		/// Gets the ProviderInvariantName value.
		///</summary>
		public string ProviderInvariantName
		{
			get {return this._providerInvariantName;}
			set {this._providerInvariantName = value;}
		}
		
		#endregion Properties

		#region Methods
		
		#region Delete methods
		
		///<summary>
		/// Deletes a row from the ModelCapabilityData table.
		///</summary>
		/// <param name="modelCapabilityDataID">.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int modelCapabilityDataID)
		{					
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapabilityData");
			commandWrapper.CommandType = CommandType.TableDirect;
			// Set index.
			commandWrapper.IndexName = "PK_ModelCapabilityData";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[]{modelCapabilityDataID}, null);
			
			int results = 0;

            if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}

			using (SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{
				if (reader.Read())
				{
					reader.Delete();
					results++;
				}
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
                EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ModelCapabilityData), modelCapabilityDataID));
			}
			
			if(results == 0)
				return false;
				
			return Convert.ToBoolean(results);
		}
		#endregion
        
		#region Find methods

		#region Find by where clause
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause">The sql <see cref="WHERE"/> clause. May contain <c>Parameter</c> place holders.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource that match the specified <c>whereClause</c></param>
		/// ///<remarks>
		/// Operators must be capitalized (OR, AND)
		/// Columnnames must be in the form [tablename].[columnname]
		/// There should not be any rouge characters like ; etc
		/// Usage:
		/// Find("[CompanyName]=@CompanyName")
		/// Find("[CompanyName]=@CompanyName OR [Id]=@Id")
		/// </remarks>
		/// <returns>An IList of ModelCapabilityData objects.</returns>
		public override TList<ModelCapabilityData> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{		
			string sOperator = " AND ";

			//Force count to -1 to indicate that a row count operation was not performed. 
			count = -1;
			
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<ModelCapabilityData>();
			}
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [ModelCapabilityData]");
			
			if(whereClause.IndexOf(" OR ") > 0)
				sOperator = " OR ";
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] filterParams = whereClause.ToLower().Split(new char[]{'|'});
			
			char[] equalSign = {'='};
			char[] singleQuote = {'\''};
			for(int i = 0; i < filterParams.Length; i++)
			{
				string currentFilterParam = filterParams[i];
				if(i == 0)
					commandWrapper.CommandText += " WHERE ";
				else
					commandWrapper.CommandText += sOperator;
					
				if(currentFilterParam.Trim().StartsWith("modelcapabilitydataid " ) || currentFilterParam.Trim().StartsWith("modelcapabilitydataid="))
				{
					commandWrapper.CommandText += "ModelCapabilityDataID = @ModelCapabilityDataID";
					object CurrentModelCapabilityDataID = currentFilterParam.Replace("modelcapabilitydataid", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					
					database.AddInParameter(commandWrapper, "@ModelCapabilityDataID", DbType.Int32, CurrentModelCapabilityDataID);
					continue;
				}
				if(currentFilterParam.Trim().StartsWith("modelcapabilitydataxferid " ) || currentFilterParam.Trim().StartsWith("modelcapabilitydataxferid="))
				{
					commandWrapper.CommandText += "ModelCapabilityDataXferID = @ModelCapabilityDataXferID";
					object CurrentModelCapabilityDataXferID = currentFilterParam.Replace("modelcapabilitydataxferid", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					
					database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, CurrentModelCapabilityDataXferID);
					continue;
				}
				if(currentFilterParam.Trim().StartsWith("value " ) || currentFilterParam.Trim().StartsWith("value="))
				{
					commandWrapper.CommandText += "Value = @Value";
					object CurrentValue = currentFilterParam.Replace("value", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					
					database.AddInParameter(commandWrapper, "@Value", DbType.String, CurrentValue);
					continue;
				}
				
				//No filter parameter matched. 
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + currentFilterParam);
			}
            IDataReader reader = null;
            TList<ModelCapabilityData> rows = new TList<ModelCapabilityData>();
      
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
                
                ModelCapabilityDataProviderBase.Fill(reader, rows, start, pageLength);
                
                if(reader.NextResult() && reader.Read())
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
		
		#region Find by parameters

		/// <summary>
		/// Finds rows in the DataSource based on the SqlFilter collection parameters.
		/// </summary>
		/// <param name="parameters">A collection of SqlFilterParameter objects targeted to the 'where' part of the SQL statement used to fetch rows.</param>
		/// <param name="orderBy">The name of the column to sort the table by.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource that match the specified <c>whereClause</c></param>
		/// <returns>An IList of ModelCapabilityData objects.</returns>
		public override TList<ModelCapabilityData> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(this.ConnectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [ModelCapabilityData]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [ModelCapabilityData]");

			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter param = parameters[i];
					if (i == 0)
						commandWrapper.CommandText += @" WHERE " + param.Column + " = " + param.Name;
					else
						commandWrapper.CommandText += @" AND " + param.Column + " = " + param.Name;
					
					commandWrapper.Parameters.AddWithValue(param.Name, param.Value);
					countCommand.CommandText += (i == 0 ? " WHERE " : " AND ") + param.Column + " = " + param.Name;
					countCommand.Parameters.AddWithValue(param.Name, param.Value);
				}
			}
            IDataReader reader = null;
            TList<ModelCapabilityData> rows = new TList<ModelCapabilityData>();
      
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
                
                ModelCapabilityDataProviderBase.Fill(reader, rows, start, pageLength);
                
                count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
            }
            finally
            {
                if (reader != null) reader.Close();
            }
			return rows;
		}
		#endregion
        
        #region Get By Foreign Key Functions

		/// <summary>
		/// Retrieves a row from the database table by its foreign key.
		/// </summary>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public override TList<ModelCapabilityData> GetByModelCapabilityDataXferID(TransactionManager transactionManager, System.Nullable<System.Int32> modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(this.ConnectionString);
            IDataReader reader = null;
            TList<ModelCapabilityData> rows = new TList<ModelCapabilityData>();
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_GetByModelCapabilityDataXferID", this.UseStoredProcedure);
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, modelCapabilityDataXferID);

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
				
				ModelCapabilityDataProviderBase.Fill(reader, rows, start, pageLength);
                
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
		
		/// <summary>
		/// Retrieves a row from the database table by its foreign key.
		/// </summary>
		/// <param name="modelCapabilityDataID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="ModelCapabilityData"/> class.</returns>
		public override ModelCapabilityData GetByModelCapabilityDataID(TransactionManager transactionManager, int modelCapabilityDataID, int start, int pageLength, out int count)
		{
			TList<ModelCapabilityData> tmp = new TList<ModelCapabilityData>();
			SqlCeDatabase database = new SqlCeDatabase(this.ConnectionString);

			using (SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapabilityData"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				// Set index.
				commandWrapper.IndexName = "PK_ModelCapabilityData";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[]{modelCapabilityDataID}, null);

				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						ModelCapabilityDataProviderBase.Fill(reader, tmp, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						ModelCapabilityDataProviderBase.Fill(reader, tmp, start, pageLength);
					}
				}

				count = tmp.Count;
			}

			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion
        
		#region Get Paged Methods
		/// <summary>
		/// Retrieves a page of rows from the Database.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public override TList<ModelCapabilityData> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{	
			SqlCeDatabase database = new SqlCeDatabase(this.ConnectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_Get_List", this.UseStoredProcedure);
			
            IDataReader reader = null;
			TList<ModelCapabilityData> rows = new TList<ModelCapabilityData>();
      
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
					
				ModelCapabilityDataProviderBase.Fill(reader, rows, start, pageLength);
                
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
        
        /// <summary>
        /// Retrieves a page of rows from the Database.
        /// </summary>
        /// <param name="whereClause">The sql <see cref="WHERE"/> clause. May contain <c>Parameter</c> place holders.</param>
        /// <param name="orderBy">The name of the column to sort the table by.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of rows in the DataSource that match the specified <c>whereClause</c></param>
        /// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public override TList<ModelCapabilityData> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(this.ConnectionString);
			TList<ModelCapabilityData> tmp = new TList<ModelCapabilityData>();
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [ModelCapabilityData]"))
            {
			
				if (!string.IsNullOrEmpty(whereClause))
					commandWrapper.CommandText += " WHERE " + whereClause;
				
				if (!string.IsNullOrEmpty(orderBy))
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						ModelCapabilityDataProviderBase.Fill(reader, tmp, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						ModelCapabilityDataProviderBase.Fill(reader, tmp, start, pageLength);
					}
				}
                count = tmp.Count; // SQL CE cannot return the total number of records (without paging them)
            }
			
			return tmp;
		}
		#endregion
        

        #endregion "Find Methods"
        
		#region Bulk Insert (with Identity)
		
		/// <summary>
		/// Bulk inserts all rows of a <see cref="DataTable"/> to the database using the SqlBulkCopy class. 
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<ModelCapabilityData> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Inserts a ModelCapabilityData record using the supplied <see cref="ModelCapabilityData"/> entity and the transaction manager.
		/// </summary>
		/// <remarks>
		/// Does not insert child records.
		/// </remarks>
		/// <param name="entity">The entity object containing the information to insert.</param>
		/// <param name="transactionManager">The TransactionManager object. Can be null if not using a transaction.</param>
		/// <returns><c>True</c> if operation is successful; <c>False</c> if not.</returns>
		public override bool Insert(TransactionManager transactionManager, ModelCapabilityData entity)
		{
			// Create a Connection object (and transatcion if it exists)...
			SqlCeDatabase database = new SqlCeDatabase(this.ConnectionString);
			int results = 0; // Holds the number of rows affected by the update.

			using (SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapabilityData"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				// Set index.
				commandWrapper.IndexName = "PK_ModelCapabilityData";

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(this.ConnectionString);
				}

				using (SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					SqlCeUpdatableRecord record = reader.CreateRecord();
					
					record.SetValue(reader.GetOrdinal("ModelCapabilityDataID"), entity.ModelCapabilityDataID);
					record.SetValue(reader.GetOrdinal("ModelCapabilityDataXferID"), entity.ModelCapabilityDataXferID);
					record.SetValue(reader.GetOrdinal("Value"), entity.Value);
					
					
					
					reader.Insert(record);
						
					results++;
				}
			}

			entity.OriginalModelCapabilityDataID = entity.ModelCapabilityDataID;
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		/// Updates a ModelCapabilityData record with supplied <see cref="ModelCapabilityData"/> entity and the transaction manager.
		/// </summary>
		/// <remarks>
		/// Does not update child records.
		/// </remarks>
		/// <param name="entity">The entity object containing the information to use in the update.</param>
		/// <param name="transactionManager">The TransactionManager object. Can be null if not using a transaction.</param>
		/// <returns><c>True</c> if operation is successful; <c>False</c> if not.</returns>
		public override bool Update(TransactionManager transactionManager, ModelCapabilityData entity)
		{
			// Create a Connection object (and transatcion if it exists)...
			SqlCeDatabase database = new SqlCeDatabase(this.ConnectionString);
			int results = 0; // Holds the number of rows affected by the update.

			using (SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapabilityData"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				// Set index.
				commandWrapper.IndexName = "PK_ModelCapabilityData";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[]{entity.OriginalModelCapabilityDataID}, null);

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(this.ConnectionString);
				}

				using (SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					if (reader.Read())
					{
						reader.SetValue(reader.GetOrdinal("ModelCapabilityDataID"), entity.ModelCapabilityDataID);
							reader.SetValue(reader.GetOrdinal("ModelCapabilityDataXferID"), entity.ModelCapabilityDataXferID);
						reader.SetValue(reader.GetOrdinal("Value"), entity.Value);
						
						
						
						
						reader.Update();
						results++;
					}
				}
			}

			if (DataRepository.Provider.EnableEntityTracking)
			{
                EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			entity.OriginalModelCapabilityDataID = entity.ModelCapabilityDataID;
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
		#endregion
	}
}
