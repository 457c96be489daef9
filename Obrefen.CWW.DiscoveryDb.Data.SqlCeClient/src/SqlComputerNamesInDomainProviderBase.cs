using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	
	///<summary>
	/// This class is the base class for any <see cref="ComputerNamesInDomainProviderBase"/> implementation.
	/// It exposes the connection settings used to open <see cref="SqlCeDatabase"/> objects.
	///</summary>
	public class SqlComputerNamesInDomainProviderBase : ComputerNamesInDomainProviderBase
	{
	#region Private Members
		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
	#endregion
		
		#region Constructors
		
		///<summary>
		/// Creates a new <see cref="SqlComputerNamesInDomainProviderBase"/> instance.
		///</summary>
		public SqlComputerNamesInDomainProviderBase() : base() { }
		
		///<summary>
		/// Creates a new <see cref="SqlComputerNamesInDomainProviderBase"/> instance.
		///</summary>
        public SqlComputerNamesInDomainProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName) : base()
		{ 
		    _connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
        }
		#endregion
		
		#region Properties
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion
		
		#region Methods
	
    	#region Delete Methods

        /// <summary>
        ///    Deletes a row from the DataSource.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="cnd_PrimKey">Primary Key.</param>
        /// <returns>Returns true if operation suceeded.</returns>
        public override bool Delete(TransactionManager transactionManager, int cnd_PrimKey)
        {
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = new SqlCeCommand("ComputerNamesInDomain");
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_ComputerNamesInDomain";
			
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { cnd_PrimKey }, null);
			
			int results = 0;
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			
			using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if (rdr.Read())
				{
					rdr.Delete();
					results += 1;
				}
			}

			if (DataRepository.Provider.EnableEntityTracking) 
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerNamesInDomain), new object[] { cnd_PrimKey }));
			}
			
			if (results == 0)
			{
				return false;
			}

			return System.Convert.ToBoolean(results);
        }
        #endregion


		#region Find Methods
		
		/// <summary>
		///	Finds rows in the DataSource that match the parameters using the passed in filter, start index, and page size to limit results. Output param contains the total number of records possible.
		/// </summary>
		/// <remarks>
		///	Operators must be capitalized (OR, AND)
		///	Columns must be escaped with brackets []
		///	Do not include 'WHERE'
		///	Parameters and Operators must be separated by spaces
		///	Example: "CateogryID >= 7 OR [Name] = 'Bob'"
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Filter clause</param>
		/// <param name="start">Start index in the query for the first record to return</param>
		/// <param name="pageLength">How many records to return</param>
		/// <param name="count">Label to put total count of records in</param>
		/// <returns><see cref="TList"/></returns>
		public override TList<ComputerNamesInDomain> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string searchOperator = " AND ";
			count = -1;
			
			// currently nested parameters are not supported
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<ComputerNamesInDomain>();
			}

			SqlCeDatabase database = new SqlCeDatabase(ConnectionString);
			
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [ComputerNamesInDomain]");
			
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchOperator = " OR ";
			}
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] Parameters = whereClause.ToLower().Split('|');
			char[] equalSign = { '=' };
			char[] apos = { '\'' };
			
			for (int i = 0; i < Parameters.Length; i++)
			{
				string parameter = Parameters[i];
				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += searchOperator;
				}
				
				if (parameter.Trim().StartsWith("cnd_primkey ") || parameter.Trim().StartsWith("cnd_primkey="))
				{
					commandWrapper.CommandText += "cnd_PrimKey = @cnd_PrimKey";
					object param = parameter.Replace("cnd_primkey", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(apos);
					database.AddInParameter(commandWrapper, "@cnd_PrimKey", DbType.Int32, param);
				}
				else if (parameter.Trim().StartsWith("cnd_domainpk ") || parameter.Trim().StartsWith("cnd_domainpk="))
				{
					commandWrapper.CommandText += "cnd_DomainPk = @cnd_DomainPk";
					object param = parameter.Replace("cnd_domainpk", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(apos);
					database.AddInParameter(commandWrapper, "@cnd_DomainPk", DbType.Int32, param);
				}
				else if (parameter.Trim().StartsWith("cnd_compname ") || parameter.Trim().StartsWith("cnd_compname="))
				{
					commandWrapper.CommandText += "cnd_CompName = @cnd_CompName";
					object param = parameter.Replace("cnd_compname", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(apos);
					database.AddInParameter(commandWrapper, "@cnd_CompName", DbType.String, param);
				}
				else
				{
					throw new System.ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameter);
				}
			}
			
			IDataReader reader = null;
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();		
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
			    if (reader != null)
                {
				    reader.Close();
                }
			}
			
			return rows;
		}
		
		
		/// <summary>
		///	Finds rows in the DataSource that match the parameters using the passed in filter, orderby; start and page length to limit results.
		/// </summary>
		/// <remarks>This method will not read past the total records of a query.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">SqlFilterParameter collection of parameters that will define how to filter the results.</param>
		/// <param name="orderBy">Order By clause, define how the results should be sorted.</param>
		/// <param name="start">Start index in the query for the first record to return</param>
		/// <param name="pageLength">How many records to return</param>
		/// <param name="count">Label to put total count of records in</param>
		/// <returns>TList of ComputerNamesInDomain objects.</returns>
		public override TList<ComputerNamesInDomain> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase db = new SqlCeDatabase(ConnectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)db.GetSqlStringCommand("SELECT * FROM [ComputerNamesInDomain]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [ComputerNamesInDomain]");
			
			if (parameters != null)
			{
				int index;
				for (index = 0; index < parameters.Count; index++)
				{
					SqlFilterParameter item = parameters[index];
					if (index == 0)
					{
						commandWrapper.CommandText += " WHERE " + item.Column + " = " + item.Name;
						countCommand.CommandText += " WHERE " + item.Column + " = " + item.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + item.Column + " = " + item.Name;
						countCommand.CommandText += " AND " + item.Column + " = " + item.Name;
					}
					
					commandWrapper.Parameters.AddWithValue(item.Name, item.Value);
					countCommand.Parameters.AddWithValue(item.Name, item.Value);
				}
			}

			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();		
			IDataReader reader = null;			
			
			try
			{
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(db, commandWrapper);
				}
				
				// apply start and length
				Fill(reader, rows, start, pageLength);
				count = SqlCeUtility.ExecuteCount(transactionManager, db, countCommand);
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
		
		#region Get Methods
		
		
		/// <summary>
		/// 	Gets All rows from the  datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain objects.</returns>
		public override TList<ComputerNamesInDomain> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(ConnectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_Get_List", _useStoredProcedure);
			IDataReader reader = null;
						
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();		
			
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
				if (reader != null)
				{
					reader.Close();
				}
			}
						
			return rows;
		}

		/// <summary>
		///		Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> object.</param>
		/// <param name="orderBy">A <see cref="System.String"/> object.</param>
		/// <param name="start">Skip this number of records before returning a result.</param>
		/// <param name="pageLength">Maximum records to return.</param>
		/// <returns>Returns a <see cref="TList"/> object.</returns>
		public override TList<ComputerNamesInDomain> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{ 
			SqlCeDatabase database = new SqlCeDatabase(ConnectionString);
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [ComputerNamesInDomain]"))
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
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(rdr, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Cnd_DomainPk index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cnd_DomainPk"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain objects.</returns>
		public override TList<ComputerNamesInDomain> GetByCnd_DomainPk(TransactionManager transactionManager, System.Int32 cnd_DomainPk, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(ConnectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_GetByCnd_DomainPk", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Cnd_DomainPk", DbType.Int32, cnd_DomainPk);
			IDataReader reader = null;
						
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();		
			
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
				if (reader != null)
				{
					reader.Close();
				}
			}
						
			return rows;
		}

		
		
		/// <summary>
		/// 	Gets a row from the database using the specified index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cnd_DomainPk"></param>
		/// <param name="cnd_CompName"></param>
		/// <param name="start">Skip this number of records before returning a result.</param>
		/// <param name="pageLength">Maximum records to query.</param>
		/// <param name="count">Number of records returned (as opposed to the total number of records that can be returned from your query).</param>
		/// <exception>If more than one <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> exists for the index, a DataException will be thrown.</exception>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> class.</returns>
		public override ComputerNamesInDomain GetByCnd_DomainPkCnd_CompName(TransactionManager transactionManager, System.Int32 cnd_DomainPk, System.String cnd_CompName, int start, int pageLength, out int count)
		{
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();		
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ComputerNamesInDomain"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "IX_ComputerNamesInDomain";
				
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { cnd_DomainPk, cnd_CompName }, null);
				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(rdr, rows, start, pageLength);
					}
				}
				
				count = rows.Count;
			}				
			
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if  (rows.Count == 0)
			{
				return null;
			}

			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		/// <summary>
		/// 	Gets a row from the database using the specified index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cnd_PrimKey"></param>
		/// <param name="start">Skip this number of records before returning a result.</param>
		/// <param name="pageLength">Maximum records to query.</param>
		/// <param name="count">Number of records returned (as opposed to the total number of records that can be returned from your query).</param>
		/// <exception>If more than one <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> exists for the index, a DataException will be thrown.</exception>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> class.</returns>
		public override ComputerNamesInDomain GetByCnd_PrimKey(TransactionManager transactionManager, System.Int32 cnd_PrimKey, int start, int pageLength, out int count)
		{
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();		
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ComputerNamesInDomain"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_ComputerNamesInDomain";
				
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { cnd_PrimKey }, null);
				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(rdr, rows, start, pageLength);
					}
				}
				
				count = rows.Count;
			}				
			
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if  (rows.Count == 0)
			{
				return null;
			}

			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		///		Inserts a Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain object into the table.
		/// </summary>
		/// <remarks>After inserting the entity, the Entity will be updated.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> object to insert.</param>
		/// <returns>An integer indicating success.</returns>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ComputerNamesInDomain"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_ComputerNamesInDomain";
		
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet dataValues = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					SqlCeUpdatableRecord record = dataValues.CreateRecord();
					record.SetValue(dataValues.GetOrdinal(@"cnd_DomainPk"), entity.Cnd_DomainPk);
					record.SetValue(dataValues.GetOrdinal(@"cnd_CompName"), entity.Cnd_CompName);
					
					dataValues.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					
					entity.Cnd_PrimKey = (System.Int32)dataValues.GetValue(dataValues.GetOrdinal(@"cnd_PrimKey"));
					results += 1;
				}
			}
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
					
		}
        #endregion
		
		#region Update Methods
	
		///<summary>
		///	Updates the record identified by the entity's primary key.
		///</summary>
		///<remarks>After updating the database, the entity passed in will be updated.</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> object to Update.</param>
		///<returns>A boolean value indicating success. An exception will be thrown on failure.</returns>
		/// <exception cref="SqlCeException"><p>SQLErrorNumber 25017, Severity 21: A column that is part of a key cannot be updated.</p><p>DbException:An evaluation error occured, please check detailed error.</p></exception>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ComputerNamesInDomain"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_ComputerNamesInDomain";		
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] {entity.Cnd_PrimKey}, null);
				
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if (rdr.Read())
					{					
						rdr.SetValue(rdr.GetOrdinal(@"cnd_DomainPk"), entity.Cnd_DomainPk);
						rdr.SetValue(rdr.GetOrdinal(@"cnd_CompName"), entity.Cnd_CompName);
						
						rdr.Update();
						results += 1;
					}
				}
			
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
			
		}
	
		#endregion
	
		#region Bulk Insert
 
   		/// <summary>
		/// Bulk insert of ComputerNamesInDomain objects, which is not supported by SQL Server Compact Edition.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList`ComputerNamesInDomain"/> object to insert.</param>
		/// <exception cref="NotImplementedException">
		///		<para>SQL Server Compact Edition does not support Bulk Copy operations.</para>
		///	</exception>
		public override void BulkInsert(TransactionManager transactionManager, TList<ComputerNamesInDomain> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion
		
		#endregion
	}
}
