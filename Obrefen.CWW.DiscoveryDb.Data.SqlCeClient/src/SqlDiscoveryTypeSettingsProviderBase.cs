using System; 
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	/// Provides some basic generated data access functionality for the <see cref="DiscoveryTypeSettings"/> object.
	///</summary>	
	public class SqlDiscoveryTypeSettingsProviderBase : DiscoveryTypeSettingsProviderBase
	{
		#region Private Members
		/// <summary>
		/// 	The database connection string.
		/// </summary>
		private string _connectionString;
		
		/// <summary>
		/// Gets or sets the database connection string.
		/// </summary>
		/// <value>The database connection string.</value>
		public string ConnectionString
		{
			get{return _connectionString;}
			set{_connectionString = value;}
		} 
				
		/// <summary>
		/// 	Determines whether to use stored procedures
		/// </summary>
		private bool _useStoredProcedure;
		
		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedures.
		/// </summary>
		/// <value>
		///     <c>true</c> if [use stored procedure]; otherwise, <c>false</c>.
		/// </value>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure;}
			set{ _useStoredProcedure = value;}
		}
		
		/// <summary>
		/// 	Gets or Sets the name of the ProviderInvariant
		/// </summary>
		private string _providerInvariantName;
		
		
		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get{return _providerInvariantName;}
			set{_providerInvariantName = value;}
		} 
		#endregion
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDiscoveryTypeSettingsProviderBase"/> class.
		/// </summary>
		public SqlDiscoveryTypeSettingsProviderBase()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDiscoveryTypeSettingsProviderBase"/> class
		/// with the specified connection string, using stored procedure and provider invariant name.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> the provider will use stored procedures where supported.</param>
		/// <param name="providerInvariantName">Name of the provider invariant eg. 'System.Data.SqlClient'.</param>
		public SqlDiscoveryTypeSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion Constructors
		
		#region Delete Methods
		
		#region Deletes
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="dt_DiscoveryType">Key: Dt_DiscoveryType</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 dt_DiscoveryType)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("DiscoveryTypeSettings");
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_DiscoveryTypeSettings";
			commandWrapper.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { dt_DiscoveryType }, null);

			int results = 0;
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}

			using (System.Data.SqlServerCe.SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if (rs.Read())
				{
					rs.Delete();
					results += 1;
				}
			}

			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryTypeSettings), dt_DiscoveryType));
			}
			
			if (results == 0)
			{
				return false;
			}
			return System.Convert.ToBoolean(results);
		}	
		#endregion "Deletes Methods"

		#endregion "Delete Methods"

		#region Get By Index Functions
		
		#region Find
		
		/// <summary>
		/// 	Finds rows in the datasource that match the specified criteria.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the conditions that columns must meet to be included in the results. </param>
		/// <param name="start">A <see cref="System.Int32"/> DiscoveryTypeSettings index of the first row to return, with the first row having an  index of zero. </param>
		/// <param name="pageLength">A <see cref="System.Int32"/>
		///  Specifies the number of rows to retrieve. </param>
		/// <param name="count">Used as an OUT parameter, returns the number of rows returned by the query 
		/// if the underlying provider supports this information.</param>
		/// <returns>An enumerable collection of <see cref="DiscoveryTypeSettings"/> objects.</returns>
		public override TList<DiscoveryTypeSettings> Find(TransactionManager transactionManager, string whereClause,
			int start, int pageLength, out int count)
		{
			string operand = " AND ";
			count = -1;
			
			if (whereClause.IndexOf(";") > -1)
			{
				// exit immediately, invalid where clause
				return new TList<DiscoveryTypeSettings>();
			}
				SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper;
			commandWrapper = database.GetSqlStringCommand("SELECT * FROM [DiscoveryTypeSettings]");

			if (whereClause.IndexOf(" OR ") > 0)
			    operand = " OR ";
			  
		    whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
  		    string[] subClause = whereClause.ToLower().Split('|');
  		    char[] equalSign = {'='};
  		    char[] singleQuote = {'\''};
  	        for (int i = 0; i < subClause.Length; i++)
  	        {
  	            string singleClause = subClause[i];
  	            if (i == 0)   
                    commandWrapper.CommandText += " WHERE ";
  	            else
  	                commandWrapper.CommandText += operand;

				if (singleClause.Trim().StartsWith("dt_discoverytype ") || singleClause.Trim().StartsWith("dt_discoverytype="))
				{
					commandWrapper.CommandText += "dt_DiscoveryType = @dt_DiscoveryType";
					object propertyValue = singleClause.Replace("dt_discoverytype",string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@dt_DiscoveryType", DbType.Int32, propertyValue);
				}					
				else if (singleClause.Trim().StartsWith("dt_discoverytypename ") || singleClause.Trim().StartsWith("dt_discoverytypename="))
				{
					commandWrapper.CommandText += "dt_DiscoveryTypeName = @dt_DiscoveryTypeName";
					object propertyValue = singleClause.Replace("dt_discoverytypename",string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@dt_DiscoveryTypeName", DbType.AnsiString, propertyValue);
				}					
				else if (singleClause.Trim().StartsWith("dt_discoverytypemaxavailable ") || singleClause.Trim().StartsWith("dt_discoverytypemaxavailable="))
				{
					commandWrapper.CommandText += "dt_DiscoveryTypeMaxAvailable = @dt_DiscoveryTypeMaxAvailable";
					object propertyValue = singleClause.Replace("dt_discoverytypemaxavailable",string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@dt_DiscoveryTypeMaxAvailable", DbType.Int32, propertyValue);
				}				
				else
				{
 					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + singleClause);				
 				}	
			}	
			IDataReader reader = null;
			TList<DiscoveryTypeSettings> rows = new TList<DiscoveryTypeSettings>();
				
			try
			{
				if (transactionManager != null) 
				{
					reader  = Utility.ExecuteReader(transactionManager,commandWrapper);
				}
				else
				{					
					reader = Utility.ExecuteReader(database,commandWrapper);
				}
				
				DiscoveryTypeSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				if (reader.NextResult())
				{
					if (reader.Read())
						count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows ;			
		}
				
		#endregion Find
		

		///<summary>
		/// 	Finds rows in the datasource that match the specified criteria.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="parameters"> A <see cref="SqlFilterParameterCollection"/> object. </param>
		///<param name="orderBy">A <see cref="string"/>.</param>
		///<param name="start">A <see cref="System.Int32"/> DiscoveryTypeSettings index of the first row to return, with the first row having an  index of zero. </param>
		///<param name="pageLength">A <see cref="System.Int32"/>
		/// Specifies the number of rows to retrieve. </param>
		///<param name="count">Used as an OUT parameter, returns the number of rows returned by the query 
		/// if the underlying provider supports this information.</param>
		///<returns>An enumerable collection of <see cref="DiscoveryTypeSettings"/> objects.</returns>
		public override TList<DiscoveryTypeSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{	
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			System.Data.SqlServerCe.SqlCeCommand commandWrapper = (System.Data.SqlServerCe.SqlCeCommand) database.GetSqlStringCommand("SELECT * FROM [DiscoveryTypeSettings]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [DiscoveryTypeSettings]");
		    
			if (parameters != null)
            {
			    for (int i = 0; i < parameters.Count; i++)
			    {
			        SqlFilterParameter p = parameters[i];
			        if ( i == 0 )
			        {	
			            commandWrapper.CommandText += " WHERE " + p.Column + " = " + p.Name;			        	
			            countCommand.CommandText += " WHERE " + p.Column + " = " + p.Name;			        	
			        }
			        else
			        {
			            commandWrapper.CommandText += " AND " + p.Column + " = " + p.Name;
			            countCommand.CommandText += " AND " + p.Column + " = " + p.Name;
			        }
			        commandWrapper.Parameters.AddWithValue(p.Name, p.Value);
			        countCommand.Parameters.AddWithValue(p.Name, p.Value);
			    }
			}
			TList<DiscoveryTypeSettings> rows = new TList<DiscoveryTypeSettings>();
			
			IDataReader reader = null;			
			try
			{
				if (transactionManager != null) 
				{
					reader  = Utility.ExecuteReader(transactionManager,commandWrapper);
				}
				else
				{					
					reader = Utility.ExecuteReader(database,commandWrapper);
				}
				DiscoveryTypeSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return rows;
			
		}


		#region GetAll
		
		/// <summary>
		/// Retrieves all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">A <see cref="System.Int32"/> DiscoveryTypeSettings index of the first row to return, with the first row having an  index of zero. </param>
		/// <param name="pageLength">A <see cref="System.Int32"/>
		///  Specifies the number of rows to retrieve.</param>	
		/// <param name="count">Used as an OUT parameter, returns the number of rows returned by the query 
		/// if the underlying provider supports this information.</param>
		/// <returns>A list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings"/> objects.</returns>
		public override TList<DiscoveryTypeSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<DiscoveryTypeSettings> rows = new TList<DiscoveryTypeSettings>();
			try
			{
				if (transactionManager != null) 
				{
					reader  = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{					
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				DiscoveryTypeSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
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

		#region GetPaged
		
		/// <summary>
		/// Retrieves a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="string"/> instance that contains the WHERE clause.</param>
		/// <param name="orderBy">A <see cref="string"/> instance that contains the ORDER BY clause.</param>
		/// <param name="start">A <see cref="System.Int32"/> DiscoveryTypeSettings index of the first row to return, with the first row having an  index of zero. </param>
		/// <param name="pageLength">A <see cref="System.Int32"/>
		///  Specifies the number of rows to retrieve.</param>	
		/// <param name="count">Used as an OUT parameter, returns the number of rows returned by the query 
		/// if the underlying provider supports this information.</param>
		/// <returns>A list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings"/> objects.</returns>
		public override TList<DiscoveryTypeSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<DiscoveryTypeSettings> rows = new TList<DiscoveryTypeSettings>();
	
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [DiscoveryTypeSettings]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					commandWrapper.CommandText += " WHERE " + whereClause;
				}
			
				if (!string.IsNullOrEmpty(orderBy))
				{
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				}
			
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						DiscoveryTypeSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						DiscoveryTypeSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			return rows;
		 }
		#endregion
		
		
		#region GetByDt_DiscoveryType
		
		/// <summary>
		/// Gets rows from the datasource based on the PK_DiscoveryTypeSettings index.
		/// </summary>
		/// <param name="dt_DiscoveryType">Key: Dt_DiscoveryType</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">A <see cref="System.Int32"/> DiscoveryTypeSettings index of the first row to return, with the first row having an  index of zero. </param>
		/// <param name="pageLength">A <see cref="System.Int32"/>
		///  Specifies the number of rows to retrieve.</param>
		/// <param name="count">Used as an OUT parameter, returns the number of rows returned by the query 
		/// if the underlying provider supports this information.</param>
		/// <returns>A <see cref="DiscoveryTypeSettings"/> class.</returns>
		public override DiscoveryTypeSettings GetByDt_DiscoveryType(TransactionManager transactionManager, System.Int32 dt_DiscoveryType, int start, int pageLength, out int count)
		{
			TList<DiscoveryTypeSettings> rows = new TList<DiscoveryTypeSettings>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
		    using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("DiscoveryTypeSettings"))
            {
                commandWrapper.CommandType = CommandType.TableDirect;
                commandWrapper.IndexName = "PK_DiscoveryTypeSettings";
                commandWrapper.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { dt_DiscoveryType }, null);
                if (transactionManager != null)
                {
                    using (System.Data.SqlServerCe.SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as System.Data.SqlServerCe.SqlCeDataReader)
                    {
                        DiscoveryTypeSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
                    }
                }
                else
                {
                    using (System.Data.SqlServerCe.SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as System.Data.SqlServerCe.SqlCeDataReader)
                    {
                        DiscoveryTypeSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
                    }
                }
                count = rows.Count;
			}
			
			if (rows.Count == 1)
			{
				return rows[0];
			}
			
			if (rows.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
				
		#endregion
		#endregion
		
		
		
		
		#region Insert Methods

		
		/// <summary>
		/// 	Bulk insert is not supported by SQL Server Compact Edition; this method always throws.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List of <see cref="DiscoveryTypeSettings"/> entities</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveryTypeSettings> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#region InsertUsing Database Methods and Stored Procedures


		/// <summary>
		/// Inserts a Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings object into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Entity to insert. Once the insert has completed, 
		/// its changes are accepted.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, DiscoveryTypeSettings entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
            using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("DiscoveryTypeSettings"))
            {
                cmd.CommandType = CommandType.TableDirect;
                cmd.IndexName = "PK_DiscoveryTypeSettings";
                if (transactionManager != null)
                {
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                }
                else
                {
                    database = new SqlCeDatabase(_connectionString);
                }
                using (System.Data.SqlServerCe.SqlCeResultSet result = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    System.Data.SqlServerCe.SqlCeUpdatableRecord record = result.CreateRecord();
                    record.SetValue(result.GetOrdinal("dt_DiscoveryType"), entity.Dt_DiscoveryType);
                    record.SetValue(result.GetOrdinal("dt_DiscoveryTypeName"), entity.Dt_DiscoveryTypeName);
                    record.SetValue(result.GetOrdinal("dt_DiscoveryTypeMaxAvailable"), entity.Dt_DiscoveryTypeMaxAvailable);

                    result.Insert(record);
                    results++;
                }
            }

			entity.OriginalDt_DiscoveryType = entity.Dt_DiscoveryType;
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}
		#endregion "Insert Methods"
		#endregion

		#region Update Methods

		#region Update

		/// <summary>
		/// Update all rows
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Entity with rows that have been updated. 
		/// Once the update has completed, its changes are accepted.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, DiscoveryTypeSettings entity)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            int results = 0;
            using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("DiscoveryTypeSettings"))
            {
                commandWrapper.CommandType = CommandType.TableDirect;
                commandWrapper.IndexName = "PK_DiscoveryTypeSettings";
                commandWrapper.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { entity.OriginalDt_DiscoveryType }, null);
                if (transactionManager != null)
                {
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                }
                else
                {
                    database = new SqlCeDatabase(_connectionString);
                }
                using (System.Data.SqlServerCe.SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    if (rs.Read())
                    {
                        rs.SetValue(rs.GetOrdinal("dt_DiscoveryType"), entity.Dt_DiscoveryType);
                        rs.SetValue(rs.GetOrdinal("dt_DiscoveryTypeName"), entity.Dt_DiscoveryTypeName);
                        rs.SetValue(rs.GetOrdinal("dt_DiscoveryTypeMaxAvailable"), entity.Dt_DiscoveryTypeMaxAvailable);

                        rs.Update();
                        results += 1;
                    }
                }
            }

            if (DataRepository.Provider.EnableEntityTracking)
            {
                EntityManager.StopTracking(entity.EntityTrackingKey);
            }

            entity.OriginalDt_DiscoveryType = entity.Dt_DiscoveryType;
            entity.AcceptChanges();
            return System.Convert.ToBoolean(results);
        }
		#endregion "Update Methods"

		#endregion
	}
}
