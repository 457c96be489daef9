using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Data.SqlServerCe;
using System.Data.Common;

using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the SqlCe Compact Edition implementation of the datasource for ComputerDiscoveredBy.
	///</summary>
	public class SqlComputerDiscoveredByProviderBase : ComputerDiscoveredByProviderBase
	{
		/// <summary>
		/// Connection string.
		/// </summary>
		private string _connectionString=null;
 
		/// <summary>
		/// Specifies wether to use stored procedures or DbCommand object.
		/// </summary>
		private bool _useStoredProcedure=false;
		
		/// <summary>
		/// Specifies the data provider.
		/// </summary>
		private string _providerInvariantName=null;

		#region Constructors
		
		public SqlComputerDiscoveredByProviderBase ()
		{
		}
		
		public SqlComputerDiscoveredByProviderBase (string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion
		#region Properties
		
		/// <summary>
		/// Gets or sets the connection string used by the connection.
		/// </summary>
		/// <value>The connection string used by the connection.</value>
		public string ConnectionString
		{
		    get {return _connectionString;}
		    set {_connectionString = value;}
		}
		
		/// <summary>
		/// Gets or sets wether to use stored procedure or regular DbCommand object.
		/// </summary>
		/// <value><c>True</c> if use stored procedures; otherwise, <c>False</c>.</value>
		public bool UseStoredProcedure
		{
		    get {return _useStoredProcedure;} 
		    set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		/// Gets or sets the data provider.
		/// </summary>
		/// <value>Data provider name.</value>
		public string ProviderInvariantName
		{
		    get {return _providerInvariantName;}
		    set {_providerInvariantName = value;}
		}
		#endregion
		
		#region Delete
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="cdb_primKey">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Configuration.Provider.ProviderException"></exception>
		/// <exception cref="System.Configuration.Provider.ProviderException"></exception>
		/// <exception cref="System.Configuration.Provider.ProviderException">Thrown if cannot delete row, because it has foreign keys.</exception>
        override public bool Delete(TransactionManager transactionManager, System.Int32 cdb_primKey)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			SqlCeCommand commandWrapper = new SqlCeCommand("ComputerDiscoveredBy");
            commandWrapper.CommandType = CommandType.TableDirect;
            commandWrapper.IndexName = "PK_ComputerDiscoveredBy";
            commandWrapper.SetRange(DbRangeOptions.Match, new object[] { cdb_primKey }, null);
            
            int results = 0;
			
			if (transactionManager != null) 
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
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerDiscoveredBy), cdb_primKey));
			}
			
			
			
			if (results == 0) return false;
            return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Find

///<summary>
///Gets rows from the datasource based on the WHERE clause.
///</summary>
///<param name= "whereClause"> The where clause. (If the WHERE keyword is included in the sequel, all new line feeds will be removed.)</param>
/// <param name="count">Number of all items.</param>
///<param name= "start">Row number at which to start reading.</param>
///<param name="pageLength">Number of rows to return.</param>


		override public TList<ComputerDiscoveredBy> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string dmlSql = " AND ";
			count = -1;

			if (whereClause.IndexOf(";") > -1)
			{
				// SQL Injection is possible when ";" is present, exit here
				return new TList<ComputerDiscoveredBy>();
			}
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);			
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [ComputerDiscoveredBy]");

			if (whereClause.IndexOf(" OR ") > 0)
			{
			    dmlSql = " OR ";
			}
			
			whereClause                           = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
            string[] whereClauseParts    		  = whereClause.ToLower().Split('|');
            char[] parameterSplitter              = new char[] {'='};
			char[] singleQuotedSplitter           = new char[] {'\''};

			
			
			for (int i = 0; i < whereClauseParts.Length; i++)
			{
                string whereClausePart = whereClauseParts[i];
				
				if (i == 0)
				{
					commandWrapper.CommandText = commandWrapper.CommandText + " WHERE ";
				}
				else
				{
					commandWrapper.CommandText = commandWrapper.CommandText + dmlSql;
				}

				
						
				if (whereClausePart.Trim().StartsWith("cdb_primkey ") || whereClausePart.Trim().StartsWith("cdb_primkey=")) 
				{
					commandWrapper.CommandText = commandWrapper.CommandText + "cdb_primKey = @cdb_primKey";
					object cdb_primKey = whereClausePart.Replace("cdb_primkey", string.Empty).Trim().TrimStart(parameterSplitter).Trim().Trim(singleQuotedSplitter);
					database.AddInParameter(commandWrapper, "@cdb_primKey", System.Data.DbType.Int32, cdb_primKey);
				}
				
				else if (whereClausePart.Trim().StartsWith("cdb_methodpk ") || whereClausePart.Trim().StartsWith("cdb_methodpk=")) 
				{
					commandWrapper.CommandText = commandWrapper.CommandText + "cdb_MethodPK = @cdb_MethodPK";
					object cdb_MethodPK = whereClausePart.Replace("cdb_methodpk", string.Empty).Trim().TrimStart(parameterSplitter).Trim().Trim(singleQuotedSplitter);
					database.AddInParameter(commandWrapper, "@cdb_MethodPK", System.Data.DbType.Int32, cdb_MethodPK);
				}
				
				else if (whereClausePart.Trim().StartsWith("cdb_comprowid ") || whereClausePart.Trim().StartsWith("cdb_comprowid=")) 
				{
					commandWrapper.CommandText = commandWrapper.CommandText + "cdb_CompRowID = @cdb_CompRowID";
					object cdb_CompRowID = whereClausePart.Replace("cdb_comprowid", string.Empty).Trim().TrimStart(parameterSplitter).Trim().Trim(singleQuotedSplitter);
					database.AddInParameter(commandWrapper, "@cdb_CompRowID", System.Data.DbType.Int32, cdb_CompRowID);
				}
				
				else if (whereClausePart.Trim().StartsWith("cdb_currentlyfound ") || whereClausePart.Trim().StartsWith("cdb_currentlyfound=")) 
				{
					commandWrapper.CommandText = commandWrapper.CommandText + "cdb_CurrentlyFound = @cdb_CurrentlyFound";
					object cdb_CurrentlyFound = whereClausePart.Replace("cdb_currentlyfound", string.Empty).Trim().TrimStart(parameterSplitter).Trim().Trim(singleQuotedSplitter);
					database.AddInParameter(commandWrapper, "@cdb_CurrentlyFound", System.Data.DbType.Boolean, cdb_CurrentlyFound);
				}
				
				else
				{
					// the where claused passed in isn't supported in this generated method.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereClausePart);
				}
			}

			

            System.Data.IDataReader reader = null;
			
			TList<ComputerDiscoveredBy> list = new TList<ComputerDiscoveredBy>();
			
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
                
				ComputerDiscoveredByProviderBaseCore.Fill(reader, list, start, pageLength);
				
				// Should we return the paged count, or the total count of the select statement?
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
			    if ( reader != null ) reader.Close();
			    
			}

			return list;
		}
		#endregion

		
		#region Find By Index

		#region Find By _ParamCollection
        /// <summary>
		///	Finds a row in the DataSource.
		/// </summary>
        public override TList<ComputerDiscoveredBy> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand) database.GetSqlStringCommand("SELECT * FROM [ComputerDiscoveredBy]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [ComputerDiscoveredBy]");
			
			if (parameters != null)
			{
                for (int i = 0; i < parameters.Count; i++)
                {
                    if (i == 0)
                    {
                        commandWrapper.CommandText += " WHERE " + parameters[i].Column + " = " + parameters[i].Name;
                        countCommand.CommandText += " WHERE " + parameters[i].Column + " = " + parameters[i].Name;
                    }
                    else
                    {
                        commandWrapper.CommandText += " AND " + parameters[i].Column + " = " + parameters[i].Name;
                        countCommand.CommandText += " AND " + parameters[i].Column + " = " + parameters[i].Name;
                    }
                    commandWrapper.Parameters.AddWithValue(parameters[i].Name, parameters[i].Value);
                    countCommand.Parameters.AddWithValue(parameters[i].Name, parameters[i].Value);
                }
			}

            
			TList<ComputerDiscoveredBy> list = new TList<ComputerDiscoveredBy>();
            System.Data.IDataReader reader = null;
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
                
				ComputerDiscoveredByProviderBaseCore.Fill(reader, list, start, pageLength);
				
				// Should we return the paged count, or the total count of the select statement?
                count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
			    if ( reader != null ) reader.Close();
			}

			return list;
		}
		
		#endregion
		#endregion
		
		
		#region GetAll

        /// <summary>
        ///	Gets All rows from the DataSource.
        ///	Use this method with care. If your table has lots of rows, your application will become unresponsive for a while.
        /// </summary>
        /// <returns>Returns a typed collection of ComputerDiscoveredBy objects.</returns>
        override public TList<ComputerDiscoveredBy> GetAll(TransactionManager transactionManager, int start, int pageLength,out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_Get_List", _useStoredProcedure);
            System.Data.IDataReader reader = null;
			TList<ComputerDiscoveredBy> list = new TList<ComputerDiscoveredBy>();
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
                
				ComputerDiscoveredByProviderBaseCore.Fill(reader, list, start, pageLength);
				// Should we return the paged count, or the total count of the select statement?
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
			    if ( reader != null ) reader.Close();
			}

			return list;
		}
		#endregion



		#region Paged

        /// <summary>
        ///	Gets All rows in a page from the DataSource.
        /// </summary>
        /// <returns>Returns a typed collection of ComputerDiscoveredBy objects.</returns>
        override public TList<ComputerDiscoveredBy> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
        {
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			TList<ComputerDiscoveredBy> list = new TList<ComputerDiscoveredBy>();
			
			using (SqlCeCommand cmdWrapper = new SqlCeCommand("SELECT * FROM [ComputerDiscoveredBy]"))
			{
			   if (!string.IsNullOrEmpty(whereClause))
			   {
				 cmdWrapper.CommandText += " WHERE " + whereClause;
			   }
			   if (!string.IsNullOrEmpty(orderBy))
			   {
				 cmdWrapper.CommandText += " ORDER BY " + orderBy;
			   }
			  
				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmdWrapper) as SqlCeDataReader)
					{
						// used to fill the row total
						ComputerDiscoveredByProviderBaseCore.Fill(rdr, list, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, cmdWrapper) as SqlCeDataReader)
					{
						// used to fill the row total
						ComputerDiscoveredByProviderBaseCore.Fill(rdr, list, start, pageLength);
					}
				}
				
				count = list.Count;
			}
			
			return list;
        }
        #endregion
		
		#region GetByCdb_CompRowID
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_Computer_CompPK key.
		///	FK_ComputerDiscoveredBy_Computer_CompPK Description: 
		/// </summary>
		/// <param name="cdb_CompRowID"></param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of ComputerDiscoveredBy objects.</returns>
		override public TList<ComputerDiscoveredBy> GetByCdb_CompRowID(TransactionManager transactionManager, System.Int32 cdb_CompRowID, int start, int pageLength, out int count)
		{
		SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_GetByCdb_CompRowID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Cdb_CompRowID", System.Data.DbType.Int32, cdb_CompRowID);
            System.Data.IDataReader reader = null;
			TList<ComputerDiscoveredBy> list = new TList<ComputerDiscoveredBy>();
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
                
				ComputerDiscoveredByProviderBaseCore.Fill(reader, list, start, pageLength);
				// Should we return the paged count, or the total count of the select statement?
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
			    if ( reader != null ) reader.Close();
			}

			return list;
		}
		#endregion

		#region GetByCdb_MethodPK
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_Method_MethodPK key.
		///	FK_ComputerDiscoveredBy_Method_MethodPK Description: 
		/// </summary>
		/// <param name="cdb_MethodPK"></param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of ComputerDiscoveredBy objects.</returns>
		override public TList<ComputerDiscoveredBy> GetByCdb_MethodPK(TransactionManager transactionManager, System.Int32 cdb_MethodPK, int start, int pageLength, out int count)
		{
		SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_GetByCdb_MethodPK", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Cdb_MethodPK", System.Data.DbType.Int32, cdb_MethodPK);
            System.Data.IDataReader reader = null;
			TList<ComputerDiscoveredBy> list = new TList<ComputerDiscoveredBy>();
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
                
				ComputerDiscoveredByProviderBaseCore.Fill(reader, list, start, pageLength);
				// Should we return the paged count, or the total count of the select statement?
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
			    if ( reader != null ) reader.Close();
			}

			return list;
		}
		#endregion

		#region GetByCdb_primKey
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="cdb_primKey">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		override public ComputerDiscoveredBy GetByCdb_primKey(TransactionManager transactionManager, System.Int32 cdb_primKey, int start, int pageLength,out int count)
		{
			TList<ComputerDiscoveredBy> list = new TList<ComputerDiscoveredBy>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			using (SqlCeCommand cmdWrapper = new SqlCeCommand("ComputerDiscoveredBy"))
			{
			      cmdWrapper.CommandType = CommandType.TableDirect;
			      cmdWrapper.IndexName = "PK_ComputerDiscoveredBy";
			      cmdWrapper.SetRange(DbRangeOptions.Match, new object[] { cdb_primKey }, null);

				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmdWrapper) as SqlCeDataReader)
					{
						// used to fill the row total
						ComputerDiscoveredByProviderBaseCore.Fill(rdr, list, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, cmdWrapper) as SqlCeDataReader)
					{
						// used to fill the row total
						ComputerDiscoveredByProviderBaseCore.Fill(rdr, list, start, pageLength);
					}
				}
				
				count = list.Count;
			}

			// Retrieve the record from the list and return it as an entity object
			// if only 1 match is found
			if (list.Count == 1)
			{
			 	return list[0];
			}
			else if (list.Count == 0)
			{
			    return null;
			}
			else
			{
			    throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion

		
		#region BulkInsert
		/// <summary>
		///	Bulk Insert functionality is not supported in SqlCe Compact Edition.
		/// </summary>
		/// <param name="entities">A collection of <see cref="Entities.ComputerDiscoveredBy"/> to bulk insert</param>
		/// <exception cref="System.Configuration.Provider.ProviderException"></exception>
		override public void BulkInsert(TransactionManager transactionManager, TList<ComputerDiscoveredBy> entities)
		{
          throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion

		#region Insert
		
		/// <summary>
		///	Inserts a <see cref="ComputerDiscoveredByBase">ComputerDiscoveredBy</see> object into the database.
		/// </summary>
		/// <remarks>Returns false if operation is unsuccessful.</remarks>
		/// <returns>A bool value</returns>
		/// <exception cref="System.Configuration.Provider.ProviderException"></exception>
		override public bool Insert(TransactionManager transactionManager, ComputerDiscoveredBy entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			
			using (SqlCeCommand cmdWrapper = new SqlCeCommand("ComputerDiscoveredBy"))
			{
			      cmdWrapper.CommandType = CommandType.TableDirect;
                  cmdWrapper.IndexName = "PK_ComputerDiscoveredBy";
                  
                  if (transactionManager != null) 
    			  {
    				database = new SqlCeDatabase(transactionManager.ConnectionString);
    			  }
    			  else
    			  {
    				database = new SqlCeDatabase(_connectionString);
    			  }
			      
			      using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmdWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			      {
                      SqlCeUpdatableRecord record = rs.CreateRecord();

                      record.SetValue(rs.GetOrdinal("cdb_MethodPK"), entity.Cdb_MethodPK);
                      record.SetValue(rs.GetOrdinal("cdb_CompRowID"), entity.Cdb_CompRowID);
                      record.SetValue(rs.GetOrdinal("cdb_CurrentlyFound"), entity.Cdb_CurrentlyFound);
                      rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);

                      // Next read will return the newly inserted Identity
                      entity.Cdb_primKey = (System.Int32)rs.GetValue(rs.GetOrdinal("cdb_primKey"));
                      results++;
				}
			}

			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion

		#region Update
		
		/// <summary>
		/// 	Updates an existing row in the DataSource.
		/// </summary>
		/// <param name="entity">The <c>ComputerDiscoveredBy</c> object.</param>
		/// <remarks></remarks>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="System.Configuration.Provider.ProviderException"></exception>
		override public bool Update(TransactionManager transactionManager, ComputerDiscoveredBy entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;

            using (SqlCeCommand cmdWrapper = new SqlCeCommand("ComputerDiscoveredBy"))
            {
                cmdWrapper.CommandType = CommandType.TableDirect;
                cmdWrapper.IndexName = "PK_ComputerDiscoveredBy";
                cmdWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.Cdb_primKey }, null);


                if (transactionManager != null)
                {
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                }
                else
                {
                    database = new SqlCeDatabase(_connectionString);
                }
			
			
                using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmdWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    if (rs.Read())
                    {
                        rs.SetValue(rs.GetOrdinal("cdb_MethodPK"), entity.Cdb_MethodPK);
                        rs.SetValue(rs.GetOrdinal("cdb_CompRowID"), entity.Cdb_CompRowID);
                        rs.SetValue(rs.GetOrdinal("cdb_CurrentlyFound"), entity.Cdb_CurrentlyFound);
                        rs.Update();
                        results++;
					}
				} 
			}
			
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Helper Functions
		#endregion
		
		#region DeepLoad Methods

		#endregion
	} // end class
} // end namespace
