using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{			
	///<summary>
	/// SqlCe implementation of the generated Provider Class to manage <c cref="ExclusionSettings"/> objects.
	/// This class manages data communication between the Entity class (<see cref="ExclusionSettings"/>) and the data store (Sql Ce).
	/// This class is designed to be used with theatrribute-based DataRepository. Static methods will be generated on the DataRepository
	/// to make calls to methods in this class.
	/// </summary>				
	public class SqlExclusionSettingsProviderBase : ExclusionSettingsProviderBase
	{	
		#region Variable Declarations
	
		/// <summary>
		/// The connection string used to reach the database.
		/// </summary>
		private string _connectionString;
		
		/// <summary>
		/// Use Stored Procedures to communicate with the database
		/// </summary>
		private bool _useStoredProcedure;
			
		/// <summary>
		/// The name of the DbProvider.
		/// </summary>
		private string _providerInvariantName;		
		
		#endregion
		
		/// <summary>
		/// Create the Default Provider.
		/// </summary>
		public SqlExclusionSettingsProviderBase()
		{
		}
		
		/// <summary>
		/// Create the New Provider using connection string.
		/// </summary>
		public SqlExclusionSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

        /// <summary>
        /// Gets or sets the connection string.
        /// </summary>
        /// <value>The connection string.</value>
        public string ConnectionString
        {
            get{ return _connectionString; }
            set{ _connectionString = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use stored procedure].
        /// </summary>
        /// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>
        public bool UseStoredProcedure
        {
            get{ return _useStoredProcedure; }
            set{ _useStoredProcedure = value; }
        }
		
		/// <summary>
		/// Get / Sets the Name of DbProvider.
		/// </summary>		
		public string ProviderInvariantName
		{
			get{ return _providerInvariantName; }
			set{ _providerInvariantName = value; }
		}


        #region DeleteWhere

        /// <summary>
        /// Deletes a row from the DataSource.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
       /// <param name="primKey">A <c cref="System.Int32"/> instance that references the PrimKey property of the entity.</param>
        /// <returns>Returns true if operation is successful.</returns>
        public override bool Delete(TransactionManager transactionManager, int primKey)
        {
                SqlCeDatabase database = new SqlCeDatabase( _connectionString  );
                SqlCeCommand commandWrapper = new SqlCeCommand("ExclusionSettings");
                commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_ExclusionSettings";

				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primKey}, null);
                // Get Rowcount
                int returnResult = 0;
            
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
            
                using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
                {
                    if (rs.Read())
                    {	
	                    rs.Delete();
                        returnResult = returnResult + 1;
                    }
                }

                if (DataRepository.Provider.EnableEntityTracking)
                    EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ExclusionSettings), primKey));
            

            if ( returnResult == 0 )
				return false;
				
			return Convert.ToBoolean(returnResult);
        }
        #endregion
        
        #region Find
        
		#region Find by where clause
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">string. </param>		
		/// <param name="start">Entities to return. Start is inclusive and is 0-based index </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an System.Collections.Generic.IList&lt;ExclusionSettings&gt; instance.</returns>
		public override TList<ExclusionSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{			
		
			count = -1; // No total rows returned from stored procedure.

			string	delimiter = " AND ";
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<ExclusionSettings>();
			}


			// Parse Sql-parameterized where-clause
			// Entity: ExclusionSettings, Table: ExclusionSettings, Parameter: PrimKey, Type: Int32
			// Entity: ExclusionSettings, Table: ExclusionSettings, Parameter: ExcludeType, Type: Int32
			// Entity: ExclusionSettings, Table: ExclusionSettings, Parameter: StartAddrInt, Type: Binary
			// Entity: ExclusionSettings, Table: ExclusionSettings, Parameter: StartAddr, Type: AnsiString
			// Entity: ExclusionSettings, Table: ExclusionSettings, Parameter: EndAddr, Type: AnsiString
			// Entity: ExclusionSettings, Table: ExclusionSettings, Parameter: Mask, Type: AnsiString
			// Entity: ExclusionSettings, Table: ExclusionSettings, Parameter: DnsName, Type: String
			// Entity: ExclusionSettings, Table: ExclusionSettings, Parameter: Comment, Type: String
			// Entity: ExclusionSettings, Table: ExclusionSettings, Parameter: IPv6Prefix, Type: Int32
			SqlCeDatabase database = new SqlCeDatabase( _connectionString  );
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [ExclusionSettings]");


			// build the query based on the parameters
			whereClause = whereClause.Replace(" AND ", "| AND ").Replace(" OR ", "| OR ");
			string[] statements = whereClause.ToLower().Split('|');
			
			char[] equalSign = new char[] {'='};
			char[] singleQuote = new char[] {'\''};
			
			for (int i=0; i<statements.Length; i++)
			{
				string statement = statements[i];
				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					delimiter = statement.StartsWith(" or ") ? " OR " : " AND ";
					commandWrapper.CommandText += delimiter;
					statement = statement.Substring(delimiter.Length);
				}
				if (statement.Trim().StartsWith("primkey ") || statement.Trim().StartsWith("primkey="))
				{
					commandWrapper.CommandText += "PrimKey = @PrimKey";
					object paramValue = statement.Replace("primkey", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, paramValue);
				}
				else if (statement.Trim().StartsWith("excludetype ") || statement.Trim().StartsWith("excludetype="))
				{
					commandWrapper.CommandText += "ExcludeType = @ExcludeType";
					object paramValue = statement.Replace("excludetype", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@ExcludeType", DbType.Int32, paramValue);
				}
				else if (statement.Trim().StartsWith("startaddrint ") || statement.Trim().StartsWith("startaddrint="))
				{
					commandWrapper.CommandText += "StartAddrInt = @StartAddrInt";
					object paramValue = statement.Replace("startaddrint", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@StartAddrInt", DbType.Binary, paramValue);
				}
				else if (statement.Trim().StartsWith("startaddr ") || statement.Trim().StartsWith("startaddr="))
				{
					commandWrapper.CommandText += "StartAddr = @StartAddr";
					object paramValue = statement.Replace("startaddr", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@StartAddr", DbType.AnsiString, paramValue);
				}
				else if (statement.Trim().StartsWith("endaddr ") || statement.Trim().StartsWith("endaddr="))
				{
					commandWrapper.CommandText += "EndAddr = @EndAddr";
					object paramValue = statement.Replace("endaddr", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@EndAddr", DbType.AnsiString, paramValue);
				}
				else if (statement.Trim().StartsWith("mask ") || statement.Trim().StartsWith("mask="))
				{
					commandWrapper.CommandText += "Mask = @Mask";
					object paramValue = statement.Replace("mask", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@Mask", DbType.AnsiString, paramValue);
				}
				else if (statement.Trim().StartsWith("dnsname ") || statement.Trim().StartsWith("dnsname="))
				{
					commandWrapper.CommandText += "DnsName = @DnsName";
					object paramValue = statement.Replace("dnsname", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@DnsName", DbType.String, paramValue);
				}
				else if (statement.Trim().StartsWith("comment ") || statement.Trim().StartsWith("comment="))
				{
					commandWrapper.CommandText += "Comment = @Comment";
					object paramValue = statement.Replace("comment", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@Comment", DbType.String, paramValue);
				}
				else if (statement.Trim().StartsWith("ipv6prefix ") || statement.Trim().StartsWith("ipv6prefix="))
				{
					commandWrapper.CommandText += "IPv6Prefix = @IPv6Prefix";
					object paramValue = statement.Replace("ipv6prefix", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, paramValue);
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + statement);
				}
			}
			
			
			
			IDataReader reader = null;
			TList<ExclusionSettings> rows = new TList<ExclusionSettings>();
			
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

				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}				

			return rows;
			
		}
		#endregion
		
		
		#region Find by SqlFilterParameterCollection

		/// <summary>
		/// Returns rows matching the filter parameters from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">string. </param>
		/// <param name="start">Entities to return. Start is inclusive and is 0-based index </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>An <see cref="TList{ExclusionSettings}"/> class.</returns>
		public override TList<ExclusionSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters , string orderBy, int start , int pageLength, out int count) 
		{	

			SqlCeDatabase database = new SqlCeDatabase( _connectionString  );
			SqlCeCommand commandWrapper = (SqlCeCommand) database.GetSqlStringCommand("SELECT * FROM [ExclusionSettings]");

			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter Parameter = parameters[i];
					if (i == 0)
					{
						commandWrapper.CommandText += " WHERE " + Parameter.Column + " = " + Parameter.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + Parameter.Column + " = " + Parameter.Name;
					}
					commandWrapper.Parameters.AddWithValue(Parameter.Name, Parameter.Value);
				}
			}
			
			TList<ExclusionSettings> rows = new TList<ExclusionSettings>();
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
				
				Fill(reader, rows, start, pageLength);

                count = rows.Count;
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return rows;
		}
		
		#endregion
		#endregion

		#region GetAll

        /// <summary>
        /// Gets All rows from the DataSource.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Entities to return. Start is inclusive and is 0-based index </param>
		/// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of rows in the DataSource.</param>
      	/// <returns> A <see cref="TList"/> of <see cref="ExclusionSettings"/> objects.</returns>
		public override TList<ExclusionSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
        {
            SqlCeDatabase database = new SqlCeDatabase( _connectionString  );
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"dbo.ExclusionSettings_Get_List",_useStoredProcedure);
            IDataReader reader = null;
            
            TList<ExclusionSettings> rows = new TList<ExclusionSettings>();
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
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
			}			
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
        }
        
		#endregion
        #region GetPaged

		#region GetPaged - Query
		/// <summary>
		/// Gets the Paged - Query.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause"> A <see cref="System.String"/> instance that contains the WHERE clause.</param>
		/// <param name="orderBy"> A <see cref="System.String"/> instance that contains the ORDER BY clause.</param>
		/// <param name="start">Entities to return. Start is inclusive and is 0-based index</param>
		/// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>An <see cref="TList{ExclusionSettings}"/> class.</returns>
		public override TList<ExclusionSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase( _connectionString  );
            using ( SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [ExclusionSettings]") )
            {
                if (whereClause != null && whereClause.Length > 0)
                {
                    commandWrapper.CommandText += " WHERE " + whereClause;
                }
                if (orderBy != null && orderBy.Length > 0)
                {
                    commandWrapper.CommandText += " ORDER BY " + orderBy;
                }
                TList<ExclusionSettings> rows = new TList<ExclusionSettings>();
				if (transactionManager != null)
				{
					using( SqlCeDataReader dataReader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader )
					{
						Fill(dataReader, rows, start , pageLength);
					}
				}
				else
				{
					using( SqlCeDataReader dataReader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader )
					{
						Fill(dataReader, rows, start , pageLength);
					}
				}
                
                commandWrapper.CommandText = "SELECT COUNT(*) FROM [ExclusionSettings]" + ((whereClause != null && whereClause.Length > 0) ? " WHERE " + whereClause : string.Empty);
                count = SqlCeUtility.ExecuteCount(transactionManager, database, commandWrapper);
				return rows;
            }
		}
		#endregion
		
		#endregion
        #region GetByPrimKey

        /// <summary>
        /// Gets the row matching the primary key PK_ExclusionSettings.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="primKey">A <c cref="System.Int32"/> instance that references the PrimKey property of the entity.</param>
		/// <returns>Returns an instance of the <see cref="ExclusionSettings"/> class.</returns>
		public override ExclusionSettings GetByPrimKey(TransactionManager transactionManager, int primKey, int start , int pageLength, out int count)
        {
            TList<ExclusionSettings> rows = new TList<ExclusionSettings>();
	        SqlCeDatabase database = new SqlCeDatabase( _connectionString  );
	
	        using ( SqlCeCommand commandWrapper = new SqlCeCommand("ExclusionSettings") )
            {
                commandWrapper.CommandType = CommandType.TableDirect;
			    commandWrapper.IndexName = "PK_ExclusionSettings";
			    commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primKey}, null);

			    if (transactionManager != null)
			    {
					using( SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader )
					{
						Fill(reader, rows, start , pageLength);
					}
			    }
			    else
			    {
					using( SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader )
					{
						Fill(reader, rows, start , pageLength);
					}
			    }
                count = rows.Count;
            }
            if ( rows.Count == 1 )
				return rows[0];
			else if ( rows.Count == 0 )
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
        }
		#endregion
		
		#region BulkInsert
		/// <summary>
		/// Bulk Insert all rows into the data source
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A  <c cref="TList<ExclusionSettings>"/> instance.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<Entities.ExclusionSettings> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion
		
		#region Insert Methods

		/// <summary>
		/// Inserts a <see cref="ExclusionSettings"/> object into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">the <see cref="ExclusionSettings"/> object to insert.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, ExclusionSettings entity)
		{
            SqlCeDatabase database = new SqlCeDatabase( _connectionString  );
			int returnResult = 0;
	        using ( SqlCeCommand commandWrapper = new SqlCeCommand("ExclusionSettings") )
            {
                commandWrapper.CommandType = CommandType.TableDirect;
			    commandWrapper.IndexName = "PK_ExclusionSettings";
			    if (transactionManager != null)
			    {
				    database = new SqlCeDatabase(transactionManager.ConnectionString);
			    }
			    else
			    {
				    database = new SqlCeDatabase(_connectionString);
			    }
    
                using (
				    SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable)
				)
                {
					SqlCeUpdatableRecord record = rs.CreateRecord();
					
					
					record.SetValue(rs.GetOrdinal("ExcludeType"), entity.ExcludeType);
					
					record.SetValue(rs.GetOrdinal("StartAddrInt"), entity.StartAddrInt);
					
					record.SetValue(rs.GetOrdinal("StartAddr"), entity.StartAddr);
					
					record.SetValue(rs.GetOrdinal("EndAddr"), entity.EndAddr);
					
					record.SetValue(rs.GetOrdinal("Mask"), entity.Mask);
					record.SetValue(rs.GetOrdinal("DnsName"), entity.DnsName);
					record.SetValue(rs.GetOrdinal("Comment"), entity.Comment);
					
					
					
					
					
					
					record.SetValue(rs.GetOrdinal("IPv6Prefix"), entity.IPv6Prefix);
								
                    rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					// Retrieve the auto-generated PrimaryKey value
                    entity.PrimKey = (int)rs.GetValue(rs.GetOrdinal("PrimKey"));

					
                    returnResult = returnResult + 1;
                }
            }
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(returnResult);

		}		
		
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Updates the specified entity.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="ExclusionSettings"/> object to update.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, ExclusionSettings entity)
		{
			SqlCeDatabase database = new SqlCeDatabase( _connectionString  );
			int returnResult = 0;
            using ( SqlCeCommand commandWrapper = new SqlCeCommand("ExclusionSettings") )
            {
            	commandWrapper.CommandType = CommandType.TableDirect;
			    commandWrapper.IndexName = "PK_ExclusionSettings";
			    commandWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.PrimKey}, null);
			    if (transactionManager != null)
			    {
				    database = new SqlCeDatabase(transactionManager.ConnectionString);
			    }
			    else
			    {
				    database = new SqlCeDatabase(_connectionString);
			    }
    
                using (
				    SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable)
				)
                {
	                if ( rs.Read() )
                    {
						rs.SetValue(rs.GetOrdinal("ExcludeType"), entity.ExcludeType);
						
						rs.SetValue(rs.GetOrdinal("StartAddrInt"), entity.StartAddrInt);
						
						rs.SetValue(rs.GetOrdinal("StartAddr"), entity.StartAddr);
						
						rs.SetValue(rs.GetOrdinal("EndAddr"), entity.EndAddr);
						
						rs.SetValue(rs.GetOrdinal("Mask"), entity.Mask);
						rs.SetValue(rs.GetOrdinal("DnsName"), entity.DnsName);
						rs.SetValue(rs.GetOrdinal("Comment"), entity.Comment);
						
						rs.SetValue(rs.GetOrdinal("IPv6Prefix"), entity.IPv6Prefix);

                        rs.Update();
	                    returnResult = returnResult + 1;
                    }
                }
                if ( DataRepository.Provider.EnableEntityTracking == true )
                	EntityManager.StopTracking(entity.EntityTrackingKey);
            }
            
            entity.AcceptChanges();
            return System.Convert.ToBoolean(returnResult);
        }
		#endregion
		
	} // End Class
} // end namespace
