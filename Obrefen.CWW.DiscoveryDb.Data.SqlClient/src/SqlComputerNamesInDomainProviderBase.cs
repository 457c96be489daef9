using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql Server implementation of the ComputerNamesInDomainProviderBase class.
	/// </summary>
	public class SqlComputerNamesInDomainProviderBase : ComputerNamesInDomainProviderBase
	{
		#region Private variables
		private string _connectionString = null;
		private bool _useStoredProcedure;		
		private string _providerInvariantName;
		#endregion
		
		public SqlComputerNamesInDomainProviderBase()
		{
		}
		
		public SqlComputerNamesInDomainProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		public string ConnectionString
		{
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}

		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}

		public string ProviderInvariantName
		{
			get{ return _providerInvariantName; }
			set{ _providerInvariantName = value; }
		}
		
		#region ComputerNamesInDomainColumn Helper Methods

		// @Cnd_PrimKey
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// 	Use the <see cref="TransactionManager"/> object to enlist this transaction in a transaction that represents multiple queries with a commit / rollback option. By enlisting this into a transaction you can afford a transaction logic to multiple call to this method or other methods by other manager.
		/// </remarks>
		/// <param name="transactionManager">
		///		<see cref="TransactionManager"/>
		/// </param>
		/// <param name="cnd_PrimKey">
		/// 	The primary key value of the row you want to delete from the DataSource.
		/// </param>
		/// <returns>
		/// 	Returns true if operation is successful otherwise returns false. Operation will fail if the row is not found in the DataSource. 		
		/// </returns>
		public override bool Delete(TransactionManager transactionManager, int cnd_PrimKey)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "ComputerNamesInDomain_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Cnd_PrimKey", DbType.Int32, cnd_PrimKey);
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			///////////////////////////////////////////////////////
			// remove the item from the cache...			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerNamesInDomain), cnd_PrimKey));
			}
			///////////////////////////////////////////////////////
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			if (results == 0) {return false;}
			
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		

		// @WhereClause
		/// <summary>
		/// 	Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <remarks>
		/// 	Operators must be capitalized (OR, AND)
		/// 	String values must be surrounded by single quotes: "StateName = 'New York'"
		/// </remarks>
		/// <param name="transactionManager">
		///		<see cref="TransactionManager"/>
		/// </param>
		/// <param name="whereClause"> 
		/// 	The filter for the select query. Example: "Columnname1 = parameter1 AND Columnname2 = parameter2". In this example "Columnname1" and "Columnname2" are the names of the columns in the table and "parameter1" and "parameter2" are the values to match.
		/// </param>
		/// <param name="start">
		/// 	Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// 	Number of rows to return.
		/// </param>
		/// <param name="count">
		/// 	out parameter to get total records for query
		/// </param>
		/// <returns>
		/// 	Returns a TList of <see cref="ComputerNamesInDomain"/> objects.
		/// </returns>
		/// <remarks>
		///		Default pageLength to Int32.MaxValue
		///		Default start to 0
		/// </remarks>
		public override TList<ComputerNamesInDomain> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if(whereClause.IndexOf(";") > -1)
			{
				return new TList<ComputerNamesInDomain>();
			}
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "ComputerNamesInDomain_Find", _useStoredProcedure);
			bool useOperator = false;
			if (whereClause.IndexOf(" OR ") > 0)
			{
				useOperator = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useOperator);
			database.AddInParameter(commandWrapper, "@Cnd_PrimKey", DbType.Int32, (System.DBNull.Value) );
			database.AddInParameter(commandWrapper, "@Cnd_DomainPk", DbType.Int32, (System.DBNull.Value) );
			database.AddInParameter(commandWrapper, "@Cnd_CompName", DbType.String, (System.DBNull.Value) );

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] clause = whereClause.ToLower().Split('|');
			char[] separator = {'='};
			char[] separatorStr = {'\''};
			foreach(string parameter in clause)
			{
				if(parameter.Trim().StartsWith("cnd_primkey ") || parameter.Trim().StartsWith("cnd_primkey="))
					database.SetParameterValue(commandWrapper, "@cnd_PrimKey", parameter.Replace("cnd_primkey", "").Trim().TrimStart(separator).Trim().Trim(separatorStr));
				else if(parameter.Trim().StartsWith("cnd_domainpk ") || parameter.Trim().StartsWith("cnd_domainpk="))
					database.SetParameterValue(commandWrapper, "@cnd_DomainPk", parameter.Replace("cnd_domainpk", "").Trim().TrimStart(separator).Trim().Trim(separatorStr));
				else if(parameter.Trim().StartsWith("cnd_compname ") || parameter.Trim().StartsWith("cnd_compname="))
					database.SetParameterValue(commandWrapper, "@cnd_CompName", parameter.Replace("cnd_compname", "").Trim().TrimStart(separator).Trim().Trim(separatorStr));
				else throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameter);
			}
			IDataReader reader = null;
			TList<ComputerNamesInDomain> tmp = new TList<ComputerNamesInDomain>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ComputerNamesInDomainProviderBaseCore.Fill(reader, tmp, start, pageLength);
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally 
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		
		public override TList<ComputerNamesInDomain> Find(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// get _database using the connectionString
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "ComputerNamesInDomain_Find_Dynamic", typeof(ComputerNamesInDomainColumn), parameters, orderBy, start , pageLength);

			// set the parameters for the stored proc
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}

			TList<ComputerNamesInDomain> tmp = new TList<ComputerNamesInDomain>();
			IDataReader reader = null;
			 // execute the _database
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader =  Utility.ExecuteReader(database, commandWrapper);
				}
				ComputerNamesInDomainProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				count = tmp.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		
		#endregion	
		#region GetAll

		/// <summary>
		///  Gets All ComputerNamesInDomain objects from the datasource.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>
		/// 	Returns a TList of <see cref="ComputerNamesInDomain"/> objects.
		/// </returns>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> object to enlist this transaction in a transaction 
		/// that represents multiple queries with a commit / rollback option. By enlisting this into
		/// a transaction you can add transaction logic to multiple call to this method or other methods
		/// by other manager.
		/// </remarks>
		public override TList<ComputerNamesInDomain> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			// get a configured DatabaseCommand object
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "ComputerNamesInDomain_Get_List", _useStoredProcedure);
			
			// Read all records into a tmp and retreive the count
			IDataReader reader = null;
			TList<ComputerNamesInDomain> tmp = new TList<ComputerNamesInDomain>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ComputerNamesInDomainProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
			}
			finally 
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}

		#endregion
		
		#region GetPaged

		/// <summary>
		///  Gets rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> object to enlist this transaction in a transaction 
		/// that represents multiple queries with a commit / rollback option. By enlisting this into
		/// a transaction you can add transaction logic to multiple call to this method or other methods
		/// by other manager.
		/// </remarks>
		/// <param name="whereClause"> 
		/// 	This parameter gives the filter for the select query. The value of this parameter will go in the where clause of the query. Example: "Columnname1 = 'parameter1' And Columnname2
		///  = 'parameter2'". In this example "Columnname1" and "Columnname2" are the names of the columns in the table. "'parameter1'" and "'parameter2'" are the names of the parameters that have been passed in.  Should you have an empty or null filterParameters object pass "1=1" in the where clause to get all records
		/// </param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource</param>
		/// <param name="start"> 
		/// 	This parameter gives the number of rows to be skipped. Example: For 20 records and 4 pages (5 records/page), if start = 2, it means to skip first 10 records and start form 11th record i.e. second page. If start = 0, it means to start from first record i.e first page.
		/// </param>
		/// <param name="pageLength">
		/// 	This parameter gives the number of rows to be sent in the result set. Example: For 20 records and 4 pages (5 records/page), if pageLength = 5 means it will return 5 records from the end of the start record. 
		/// </param>
		/// <param name="count">
		/// 	The result set is the set of objects that match the where condition and this number Indicates the total number of objects in the result set
		/// </param>
		/// <remarks>
		///		Operators must be capitalized (OR, AND)
		/// 	String values must be surrounded by single quotes: "StateName = 'New York'"
		/// </remarks>
		/// <returns>
		/// 	Returns a TList of <see cref="ComputerNamesInDomain"/> objects.
		/// </returns>
		public override TList<ComputerNamesInDomain> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// get a configured DatabaseCommand object
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "ComputerNamesInDomain_GetPaged", _useStoredProcedure);
			
			// create parameters
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			
			// Read all records into a tmp and retreive the count
			IDataReader reader = null;
			TList<ComputerNamesInDomain> tmp = new TList<ComputerNamesInDomain>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ComputerNamesInDomainProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				count = tmp.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
			}
			catch(Exception)
			{ 
				throw; 
			}
			finally 
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
        

		#endregion
		
		#region GetByCnd_DomainPk

		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerNamesInDomain_DiscoveryDomains key.
		/// </summary>
		/// <param name="transactionManager">
		/// 	<see cref="TransactionManager"/> object.
		/// </param>
		/// <param name="cnd_DomainPk"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> object to enlist this transaction in a transaction 
		/// that represents multiple queries with a commit / rollback option. By enlisting this into
		/// a transaction you can add transaction logic to multiple call to this method or other methods
		/// by other manager.
		/// </remarks>
		/// <returns>
		/// 	Returns a TList of <see cref="ComputerNamesInDomain"/> objects.
		/// </returns>
		public override TList<ComputerNamesInDomain> GetByCnd_DomainPk(TransactionManager transactionManager, int cnd_DomainPk, int start, int pageLength, out int count)
		{
			// get a configured DbCommand object
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "ComputerNamesInDomain_GetByCnd_DomainPk", _useStoredProcedure);
			
			// create parameters	
			database.AddInParameter(commandWrapper, "@Cnd_DomainPk", DbType.Int32, cnd_DomainPk);
			IDataReader reader = null;
			TList<ComputerNamesInDomain> tmp = new TList<ComputerNamesInDomain>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCnd_DomainPk", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ComputerNamesInDomainProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCnd_DomainPk", tmp));
			}
			finally
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		#endregion
		
		#region GetByCnd_DomainPkCnd_CompName

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_ComputerNamesInDomain_cnd_DomainPk_cnd_CompName index.
		/// </summary>
		/// <param name="transactionManager">
		/// 	<see cref="TransactionManager"/> object.
		/// </param>
		/// <param name="cnd_DomainPk"></param>
		/// <param name="cnd_CompName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> object to enlist this transaction in a transaction 
		/// that represents multiple queries with a commit / rollback option. By enlisting this into
		/// a transaction you can add transaction logic to multiple call to this method or other methods
		/// by other manager.
		/// </remarks>
		/// <returns>
		/// 	Returns an instance of the <see cref="ComputerNamesInDomain"/> class.
		/// </returns>
		public override ComputerNamesInDomain GetByCnd_DomainPkCnd_CompName(TransactionManager transactionManager, int cnd_DomainPk, string cnd_CompName, int start, int pageLength, out int count)
		{
			// get a configured DbCommand object
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName", _useStoredProcedure);
			
			// create parameters	
			database.AddInParameter(commandWrapper, "@Cnd_DomainPk", DbType.Int32, cnd_DomainPk);
			database.AddInParameter(commandWrapper, "@Cnd_CompName", DbType.String, cnd_CompName);
			IDataReader reader = null;
			TList<ComputerNamesInDomain> tmp = new TList<ComputerNamesInDomain>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCnd_DomainPkCnd_CompName", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ComputerNamesInDomainProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCnd_DomainPkCnd_CompName", tmp));
			}
			finally
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
				// Check for Count and return first item 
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
		
		#region GetByCnd_PrimKey

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ComputerNamesInDomain key.
		/// </summary>
		/// <param name="transactionManager">
		/// 	<see cref="TransactionManager"/> object.
		/// </param>
		/// <param name="cnd_PrimKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> object to enlist this transaction in a transaction 
		/// that represents multiple queries with a commit / rollback option. By enlisting this into
		/// a transaction you can add transaction logic to multiple call to this method or other methods
		/// by other manager.
		/// </remarks>
		/// <returns>
		/// 	Returns an instance of the <see cref="ComputerNamesInDomain"/> class.
		/// </returns>
		public override ComputerNamesInDomain GetByCnd_PrimKey(TransactionManager transactionManager, int cnd_PrimKey, int start, int pageLength, out int count)
		{
			// get a configured DbCommand object
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "ComputerNamesInDomain_GetByCnd_PrimKey", _useStoredProcedure);
			
			// create parameters	
			database.AddInParameter(commandWrapper, "@Cnd_PrimKey", DbType.Int32, cnd_PrimKey);
			IDataReader reader = null;
			TList<ComputerNamesInDomain> tmp = new TList<ComputerNamesInDomain>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCnd_PrimKey", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ComputerNamesInDomainProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCnd_PrimKey", tmp));
			}
			finally
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
				// Check for Count and return first item 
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
		
		public override void BulkInsert(TransactionManager transactionManager, TList<ComputerNamesInDomain> entities)
		{
			
				SqlBulkCopy copy = null;
			
				if (transactionManager != null && transactionManager.IsOpen == true)
				{
					SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
					SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
					copy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
				}
				else
				{
					copy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
				}

				try
				{
				copy.BulkCopyTimeout = 360;
				copy.DestinationTableName = "ComputerNamesInDomain";

				DataTable table = new DataTable();
				
				table.Columns.Add("cnd_PrimKey", typeof(int)).AllowDBNull = false;
				table.Columns.Add("cnd_DomainPk", typeof(int)).AllowDBNull = false;
				table.Columns.Add("cnd_CompName", typeof(string)).AllowDBNull = false;
				copy.ColumnMappings.Add("cnd_PrimKey", "cnd_PrimKey");
				copy.ColumnMappings.Add("cnd_DomainPk", "cnd_DomainPk");
				copy.ColumnMappings.Add("cnd_CompName", "cnd_CompName");

				
		    	foreach (ComputerNamesInDomain entity in entities)
		    	{
				    if (entity.EntityState == EntityState.Added)
				    {
					    DataRow row = table.NewRow();
				    
				    	row["cnd_PrimKey"] = entity.Cnd_PrimKey;
				    	row["cnd_DomainPk"] = entity.Cnd_DomainPk;
				    	row["cnd_CompName"] = entity.Cnd_CompName;

				    	table.Rows.Add(row);
				    }
				}
				 
				copy.WriteToServer(table);
				
				// persist and accept the changes...
				foreach (ComputerNamesInDomain entity in entities)
		    	{
					if (entity.EntityState == EntityState.Added)
				    {
						entity.AcceptChanges();
					}
				}
				}
				finally
				{
					copy.Close();
				}
		}
		
		
		#region Insert Methods

		/// <summary>
		/// 	Inserts a ComputerNamesInDomain object into the datasource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">
		///		<see cref="TransactionManager"/>
		/// </param>
		/// <param name="entity"></param>
		/// <remarks>
		/// 	After inserting into the datasource, the <c>ComputerNamesInDomain</c> object will be updated,
		/// 	so the primary key reflects the value in the datasource.
		/// 	Use the <see cref="TransactionManager"/> object to enlist this transaction in a transaction 
		/// that represents multiple queries with a commit / rollback option. By enlisting this into
		/// a transaction you can add transaction logic to multiple call to this method or other methods
		/// by other manager.
		/// </remarks>
		/// <returns>
		/// 	Returns true if the operation was successful, otherwise false.
		/// </returns>
		/// <exception cref="System.Data.SqlClient.SqlException">
		/// 	SQL-92 foreign key constraint violation:<br/>
		/// 	- cnd_DomainPk in ComputerNamesInDomain<br/>
		/// </exception>
		public override bool Insert(TransactionManager transactionManager, ComputerNamesInDomain entity)
		{
				
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "ComputerNamesInDomain_Insert", _useStoredProcedure);
				
			database.AddOutParameter(commandWrapper, "@Cnd_PrimKey", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@Cnd_DomainPk", DbType.Int32, entity.Cnd_DomainPk);
			database.AddInParameter(commandWrapper, "@Cnd_CompName", DbType.String, entity.Cnd_CompName);
			
			int results = 0;
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
				entity.Cnd_PrimKey = (int)database.GetParameterValue(commandWrapper, "@Cnd_PrimKey");
				
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}		
		#endregion
		
		#region Update Methods
		/// <summary>
		/// 	Updates the ComputerNamesInDomain object in the datasource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">
		///		<see cref="TransactionManager"/>
		/// </param>
		/// <param name="entity"></param>
		/// <remarks>
		/// After updating the datasource, the entity accepts its changes.
		/// Use the <see cref="TransactionManager"/> object to enlist this transaction in a transaction 
		/// that represents multiple queries with a commit / rollback option. By enlisting this into
		/// a transaction you can add transaction logic to multiple call to this method or other methods
		/// by other manager.
		/// </remarks>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
		/// <exception cref="System.Data.SqlClient.SqlException">
		/// 	SQL-92 foreign key constraint violation:<br/>
		/// 	- cnd_DomainPk in ComputerNamesInDomain<br/>
		/// </exception>
		public override bool Update(TransactionManager transactionManager, ComputerNamesInDomain entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "ComputerNamesInDomain_Update", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@Cnd_PrimKey", DbType.Int32, entity.Cnd_PrimKey);
			database.AddInParameter(commandWrapper, "@Cnd_DomainPk", DbType.Int32, entity.Cnd_DomainPk);
			database.AddInParameter(commandWrapper, "@Cnd_CompName", DbType.String, entity.Cnd_CompName);
			
			int results = 0;
			
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			///////////////////////////////////////////////////////
			// remove the item from the cache...
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			///////////////////////////////////////////////////////
			
			
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		
		#endregion
	} // end class
} // end namespace
