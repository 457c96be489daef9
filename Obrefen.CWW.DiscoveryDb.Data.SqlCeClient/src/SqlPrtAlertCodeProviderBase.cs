using System;
using System.Data.Common;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	///This class is the base class for any <see cref="PrtAlertCodeProviderBase"/> implementation that uses SQL Server Compact as its data source. It exposes
	///methods specific to the implementation of the DataAccessLayer for SQL Server Compact; which wouldn't be available to other implementations.
	///</summary>
	public class SqlPrtAlertCodeProviderBase : PrtAlertCodeProviderBase
	{
		#region Declarations
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		///<summary>
		///Initializes a new instance of the <see cref="SqlPrtAlertCodeProviderBase"/> class.
		///</summary>
		public SqlPrtAlertCodeProviderBase() : base(){}
		
		///<summary>
		///Initializes a new instance of the <see cref="SqlPrtAlertCodeProviderBase"/> class.
		///</summary>
		///<param name="connectionString">The connection string.</param>
		///<param name="useStoredProcedure">If true, use stored procedures when available</param>		
		///<param name="providerInvariantName">The provider invariant name of the underlying data provider.</param>
		public SqlPrtAlertCodeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		
		///<summary>
		///	Gets or sets the ConnectionString property.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString; }
			set { _connectionString = value; }
		}
		
		///<summary>
		///	Gets or sets the UseStoredProcedure property.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		///<summary>
		///	Gets or sets the ProviderInvariantName property.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
	
		#endregion
		
		#region Delete Methods
		
		#region Delete - TableDirect
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Call this method using TableDirect to increase performance</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertCode">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int prtAlertCode)
		{
		
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = new SqlCeCommand("PrtAlertCode");		
			commandWrapper.CommandType = CommandType.TableDirect;
			((SqlCeCommand)commandWrapper).IndexName = "PK_PrtAlertCode";
			((SqlCeCommand)commandWrapper).SetRange(DbRangeOptions.Match, new object[]{prtAlertCode}, null);
			int results = 0;
									
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
						
			// Execute the query
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{
				if(rs.Read())
				{
					rs.Delete();
					results++;
				}
			}
			
			// If record was deleted from database, also remove it from the cache.
			if(DataRepository.Provider.EnableEntityTracking)
			{ 
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PrtAlertCode), prtAlertCode));
			}
			
			if ( results == 0)
				return false;
			
			return Convert.ToBoolean(results);
		}
		#endregion

		#endregion
		
		#region Find Methods

		#region Find - Generic
		/// <summary>
        /// Finds rows matching a simple where clause on the PrtAlertCode columns.
        /// </summary>
		public override TList<PrtAlertCode> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{		
			string operand = " AND ";
			count = -1;
			
			
			// Check for SELECT statement ''injection''			
			if(whereClause.IndexOf(";") > -1)	
					return new TList<PrtAlertCode>(); // safe to convert back to strongly typed list, becuase it's still empty
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand(@"SELECT * FROM [PrtAlertCode]");

			// Properly handle queries with operators ('and', 'or') inside quotes.
			if (whereClause.IndexOf(" OR ") > 0)
				operand = " OR ";
			
			// replace all ' AND ' strings, to make sure that it works well with the split
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] queryParts = whereClause.ToLower().Split('|');
			
			char[] splitchar = {'='};
			char[] stringTripChar = {'\''};
			
			for (int i=0; i<queryParts.Length; i++) 
			{
				if (i == 0)
					commandWrapper.CommandText += " WHERE ";
				else
					commandWrapper.CommandText += operand;
				if(queryParts[i].Trim().StartsWith("prtalertcode ") || queryParts[i].Trim().StartsWith("prtalertcode="))
				{
					commandWrapper.CommandText += "prtAlertCode = @prtAlertCode";
					object value = queryParts[i].Replace("prtalertcode", string.Empty).Trim().TrimStart(splitchar).Trim().Trim(stringTripChar);
					database.AddInParameter(commandWrapper, "@prtAlertCode", DbType.Int32, value);
				}
				else if(queryParts[i].Trim().StartsWith("prtalertcodetype ") || queryParts[i].Trim().StartsWith("prtalertcodetype="))
				{
					commandWrapper.CommandText += "prtAlertCodeType = @prtAlertCodeType";
					object value = queryParts[i].Replace("prtalertcodetype", string.Empty).Trim().TrimStart(splitchar).Trim().Trim(stringTripChar);
					database.AddInParameter(commandWrapper, "@prtAlertCodeType", DbType.AnsiString, value);
				}
				else if(queryParts[i].Trim().StartsWith("prtalertcodedesc ") || queryParts[i].Trim().StartsWith("prtalertcodedesc="))
				{
					commandWrapper.CommandText += "prtAlertCodeDesc = @prtAlertCodeDesc";
					object value = queryParts[i].Replace("prtalertcodedesc", string.Empty).Trim().TrimStart(splitchar).Trim().Trim(stringTripChar);
					database.AddInParameter(commandWrapper, "@prtAlertCodeDesc", DbType.AnsiStringFixedLength, value);
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + queryParts[i]);
				}
			}
			
			IDataReader reader = null;
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			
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
				
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				//get row count (optional)
				
				if(reader.NextResult() && reader.Read())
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
		#endregion
		
		#region Find - By IDataReader
		///<summary>
		///	<para>Finds Rows in the DataSource.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects. If empty, this method will return all rows.</param>
		/// <param name="orderBy">An expression to customize the sorting order of the returned results. For example: ColumnName DESC, ColumnName2 ASC.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of PrtAlertCode objects.</returns>
		public override TList<PrtAlertCode> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand(@"SELECT * FROM [PrtAlertCode]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [PrtAlertCode]");
			
			// Build custom Where clause using SqlFilterParameters
			if(parameters != null)
			{
				for (int index = 0; index < parameters.Count; index++)
				{
					SqlFilterParameter parameter = parameters[index];
					if(index==0)
						commandWrapper.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
					else
						commandWrapper.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
						
					commandWrapper.Parameters.AddWithValue(parameter.Name, parameter.Value);
					countCommand.CommandText += (index == 0 ? " WHERE " : " AND ") + parameter.Column + " = " + parameter.Name;
					countCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}
			}
	
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			
			IDataReader reader = null;

			try
			{
				
				// Now fill the datasource with values
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{				
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);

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
		#endregion
		
		#endregion
		
		#region Get Methods
		
		#region GetAll
		/// <summary>
        /// Gets All rows that match the criteria from the MS SqlCe.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of rows in the DataSource.</param>
        /// <returns>Returns a typed collection of PrtAlertCode objects.</returns>		
		public override TList<PrtAlertCode> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Get_List", _useStoredProcedure);
			IDataReader reader = null;

			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			
			try
			{
				// Now fill the datasource with values
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{				
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				//get row count 
				count = -1;
								
				if(reader.NextResult() && reader.Read())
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
		#endregion
		
		#region GetPaged - Get Rows from the DataSource with paging
		/// <summary>
        /// Gets All rows from the MS SqlCe using a DataReader. Paged.
        /// </summary>
		public override TList<PrtAlertCode> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			
			using(SqlCeCommand cmd = new SqlCeCommand( @"SELECT * FROM [PrtAlertCode]" ))
			{
			    if( !string.IsNullOrEmpty(whereClause) )
			    {
			        cmd.CommandText += " WHERE " + whereClause;
			    }
	            if (transactionManager != null)
		            {
		                using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
			            {
				            PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);
			            }	
		            }
		            else
		            {
		                using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
			            {
				            PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);
			            }	
		            }
		            using(SqlCeCommand countCmd = new SqlCeCommand(@"SELECT COUNT(*) FROM [PrtAlertCode]" + (string.IsNullOrEmpty(whereClause) ? string.Empty : " WHERE " + whereClause)))
		            {
		                count = SqlCeUtility.ExecuteCount(transactionManager, database, countCmd);
		            }
			}
    			
			return rows;
		}
		#endregion
		
		#region GetByPrtAlertCode
		/// <summary>
        /// Gets a row from the DataSource based on its primary key.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertCode">. Primary Key.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>			
		public override PrtAlertCode GetByPrtAlertCode(TransactionManager transactionManager, int prtAlertCode, int start, int pageLength, out int count)
		{
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("PrtAlertCode"))
			{
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_PrtAlertCode";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[]{prtAlertCode}, null);
            if (transactionManager != null)
            {
                using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
	            {
		            PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);
	            }	
            }
            else
            {
                using(SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
	            {
		            PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);
	            }	
            }
            count = rows.Count;									
			}

			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if(rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion
		#endregion
			
		#region Insert
		/// <summary>
		/// Inserts a Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode object into the datasource using bulk copy.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">PrtAlertCode Entities</param>		
		public override void BulkInsert(TransactionManager transactionManager, TList<PrtAlertCode> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		
		/// <summary>
		/// Inserts a Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode object into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">PrtAlertCode Entity</param>		
		public override bool Insert(TransactionManager transactionManager, PrtAlertCode entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;

			using (SqlCeCommand commandWrapper = new SqlCeCommand("PrtAlertCode"))
			{
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_PrtAlertCode";

            if (transactionManager != null)
            {
                database = new SqlCeDatabase(transactionManager.ConnectionString);
            }
            else
            {
                database = new SqlCeDatabase(_connectionString);
            }

            using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
            {
                SqlCeUpdatableRecord record = rs.CreateRecord();
 				
 				record.SetValue(rs.GetOrdinal("prtAlertCode"), entity.PrtAlertCode);
				record.SetValue(rs.GetOrdinal("prtAlertCodeType"), entity.PrtAlertCodeType);
				record.SetValue(rs.GetOrdinal("prtAlertCodeDesc"), entity.PrtAlertCodeDesc);

                rs.Insert(record);				results++;
            }
			}
			
			entity.OriginalPrtAlertCode = entity.PrtAlertCode;
									
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update
		
		#region Update - TableDirect
		

		/// <summary>
		/// Updates a Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode object and persists it into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">PrtAlertCode Entity</param>
		public override bool Update(TransactionManager transactionManager, PrtAlertCode entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;

			using (SqlCeCommand commandWrapper = new SqlCeCommand("PrtAlertCode"))
			{
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_PrtAlertCode";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[]{entity.OriginalPrtAlertCode}, null);
						
            if (transactionManager != null)
            {
                database = new SqlCeDatabase(transactionManager.ConnectionString);
            }
            else
            {
                database = new SqlCeDatabase(_connectionString);
            }
            
            // Execute the query
            using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
            {
				if(rs.Read())
				{
                	rs.SetValue(rs.GetOrdinal("prtAlertCode"), entity.PrtAlertCode);
				rs.SetValue(rs.GetOrdinal("prtAlertCodeType"), entity.PrtAlertCodeType);
				rs.SetValue(rs.GetOrdinal("prtAlertCodeDesc"), entity.PrtAlertCodeDesc);

                	rs.Update(); results++;
				}
            }
			}
			
			// If record was updated in database, also remove it from the cache.
			if(DataRepository.Provider.EnableEntityTracking)
			{ 
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
						
			entity.OriginalPrtAlertCode = entity.PrtAlertCode;

			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#endregion
	}
}
