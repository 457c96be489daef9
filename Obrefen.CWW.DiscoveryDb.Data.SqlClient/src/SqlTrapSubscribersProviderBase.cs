#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;


using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Data Access Logic Component for the TrapSubscribers business entity.
	/// </summary>
	public class SqlTrapSubscribersProviderBase : TrapSubscribersProviderBase
	{
		#region Constructors
		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTrapSubscribersProviderBase"/> class.
		/// </summary>
		public SqlTrapSubscribersProviderBase()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTrapSubscribersProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlTrapSubscribersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion Constructors
		#region Properties
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		/// <summary>
		/// Gets or sets the UseStoredProcedure property.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		/// <summary>
		/// Gets or sets the ProviderInvariantName property.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		
		#endregion Properties
	
		#region Methods
			
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource. 
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> class to execute this method within a transaction.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="trapSubscribersID">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int trapSubscribersID)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_Delete", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@TrapSubscribersID", DbType.Int32, trapSubscribersID);
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(TrapSubscribers), new object[]{ trapSubscribersID }));
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			if (results == 0)
				return false;
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Final <see cref="String"/> should not be goruped by parenthesis.
		/// <br>Example: (Name = 'x' OR Name = 'y') AND (Id > 10 OR Id &lt; 2) would be passed in as Name = 'x' OR Name = 'y' AND Id > 10 OR Id &lt; 2.</br>
		/// Use the <see cref="TransactionManager"/> class to execute this method within a transaction.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The value of WHERE clause.</param>
		/// <param name="start">Start record.</param>
		/// <param name="pageLength">Records per page.</param>
		/// <param name="count">Number of records in the query.</param>
		/// <returns>Returns a typed collection of <see cref="TrapSubscribers"/> objects.</returns>
		public override TList<TrapSubscribers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			// First we need to parse the where clause to get the param(s)
			
			// Validate the where clause (this doesnt catch everything but will help prevent injection)
			if(whereClause.IndexOf(";") > -1)
				return new TList<TrapSubscribers>();
					
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_Find", _useStoredProcedure);
			
			bool searchUsingOR = false;
			
			if(whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
				
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);			
			database.AddInParameter(commandWrapper, "@TrapSubscribersID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Address", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Community", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TypeFlag", DbType.Int32, System.DBNull.Value);

			// now break the where clause out
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
					
			// Now pull out the string
			string[] clauses = whereClause.ToLower().Split('|');
			
			foreach (string s in clauses)
			{
				if (s.Trim().StartsWith("trapsubscribersid ") || s.Trim().StartsWith("trapsubscribersid="))
				{
					database.SetParameterValue(commandWrapper, "@TrapSubscribersID", s.Replace("trapsubscribersid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (s.Trim().StartsWith("discoverydataid ") || s.Trim().StartsWith("discoverydataid="))
				{
					database.SetParameterValue(commandWrapper, "@DiscoveryDataID", s.Replace("discoverydataid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (s.Trim().StartsWith("address ") || s.Trim().StartsWith("address="))
				{
					database.SetParameterValue(commandWrapper, "@Address", s.Replace("address", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (s.Trim().StartsWith("portnumber ") || s.Trim().StartsWith("portnumber="))
				{
					database.SetParameterValue(commandWrapper, "@PortNumber", s.Replace("portnumber", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (s.Trim().StartsWith("protocoltypeenumid ") || s.Trim().StartsWith("protocoltypeenumid="))
				{
					database.SetParameterValue(commandWrapper, "@ProtocolTypeEnumID", s.Replace("protocoltypeenumid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (s.Trim().StartsWith("community ") || s.Trim().StartsWith("community="))
				{
					database.SetParameterValue(commandWrapper, "@Community", s.Replace("community", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (s.Trim().StartsWith("typeflag ") || s.Trim().StartsWith("typeflag="))
				{
					database.SetParameterValue(commandWrapper, "@TypeFlag", s.Replace("typeflag", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
			}
				
			IDataReader reader = null;
			
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if(transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				
				Fill(reader, rows, start, pageLength);
				
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
					
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}

		/// <summary>
		/// Gets rows from the datasource based on the <see cref="SqlFilterParameterCollection"/>.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> class to execute this method within a transaction.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">The sort expression. Example: ORDER BY Name ASC, Id DESC.</param>
		/// <param name="start">Start record.</param>
		/// <param name="pageLength">Records per page.</param>
		///<param name="count">Number of records in the query.</param>
		/// <returns>Returns a typed collection of <see cref="TrapSubscribers"/> objects.</returns>
		public override TList<TrapSubscribers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_Find_Dynamic", typeof(TrapSubscribersColumn), parameters, orderBy, start, pageLength);

			if (parameters != null)
				foreach (SqlFilterParameter parameter in parameters)
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
					
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				
				Fill(reader, rows, 0, Int32.MaxValue);
				
				count = rows.Count;
				
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion
		
		#region Get Methods

		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> class to execute this method within a transaction.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Start record.</param>
		/// <param name="pageLength">Records per page.</param>
		///<param name="count">Number of records in the query.</param>
		/// <returns>Returns a collection of <see cref="TrapSubscribers"/> class.</returns>
		public override TList<TrapSubscribers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}

		/// <summary>
		/// Gets a page of rows from the DataSource based on the WHERE clause.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> class to execute this method within a transaction.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The value of WHERE clause.</param>
		/// <param name="orderBy">The column(s) to Order the rows by. Example: ORDER BY Name ASC, Id DESC.</param>	
		/// <param name="start">Start record.</param>
		/// <param name="pageLength">Records per page.</param>
		///<param name="count">Number of records in the query.</param>
		/// <returns>Returns a collection of <see cref="TrapSubscribers"/> class.</returns>
		public override TList<TrapSubscribers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_GetPaged", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy",  DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
			try
			{	
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				Fill(reader, rows, 0, Int32.MaxValue);
				count = rows.Count;
				
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
                OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}

		/// <summary>
		/// Gets rows from the datasource based on the DiscoveryDataID index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataID"></param>
		/// <param name="start">Start record.</param>
		/// <param name="pageLength">Records per page.</param>
		/// <param name="count">Number of records in the query.</param>
		/// <returns>Returns a typed collection of <see cref="TrapSubscribers"/> objects.</returns>
		public override TList<TrapSubscribers> GetByDiscoveryDataID(TransactionManager transactionManager, int discoveryDataID, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_GetByDiscoveryDataID", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, discoveryDataID);
			
			IDataReader reader = null;
			
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataID", rows));
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else	
					reader = Utility.ExecuteReader(database, commandWrapper);
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataID", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		} 
		
		/// <summary>
		/// Gets rows from the datasource based on the ProtocolTypeEnumID index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="protocolTypeEnumID"></param>
		/// <param name="start">Start record.</param>
		/// <param name="pageLength">Records per page.</param>
		/// <param name="count">Number of records in the query.</param>
		/// <returns>Returns a typed collection of <see cref="TrapSubscribers"/> objects.</returns>
		public override TList<TrapSubscribers> GetByProtocolTypeEnumID(TransactionManager transactionManager, int protocolTypeEnumID, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_GetByProtocolTypeEnumID", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, protocolTypeEnumID);
			
			IDataReader reader = null;
			
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByProtocolTypeEnumID", rows));
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else	
					reader = Utility.ExecuteReader(database, commandWrapper);
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByProtocolTypeEnumID", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		} 
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="trapSubscribersID">. Primary Key.</param>
		/// <param name="start">Start record.</param>
		/// <param name="pageLength">Records per page.</param>
		/// <param name="count">Number of records in the query.</param>
		/// <returns>Returns an instance of the <see cref="TrapSubscribers"/> class.</returns>
		public override TrapSubscribers GetByTrapSubscribersID(TransactionManager transactionManager, int trapSubscribersID, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_GetByTrapSubscribersID", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@TrapSubscribersID", DbType.Int32, trapSubscribersID);
			
			IDataReader reader = null;
			
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByTrapSubscribersID", rows));
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByTrapSubscribersID", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			if (rows.Count == 1)
				return rows[0];
			if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		} 
		
		#endregion
		
		#region BulkInsert
		/// <summary>
		/// Inserts a collection of rows into the DataSource using a Bulk Insert operation.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A collection of <see cref="TrapSubscribers"/> objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<TrapSubscribers> entities)
		{
			SqlBulkCopy bulkCopy = null;
			if ((transactionManager != null) && (transactionManager.IsOpen))
			{
				bulkCopy = new SqlBulkCopy(transactionManager.TransactionObject.Connection as SqlConnection, SqlBulkCopyOptions.CheckConstraints, transactionManager.TransactionObject as SqlTransaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "TrapSubscribers";
			
			DataTable dataTable = new DataTable();
			#region Create Column Mappings
			dataTable.Columns.Add("TrapSubscribersID", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("DiscoveryDataID", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("Address", typeof (System.String)).AllowDBNull = false;
			dataTable.Columns.Add("PortNumber", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ProtocolTypeEnumID", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("Community", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("TypeFlag", typeof (System.Int32)).AllowDBNull = true;
						
			bulkCopy.ColumnMappings.Add("TrapSubscribersID", "TrapSubscribersID");
			bulkCopy.ColumnMappings.Add("DiscoveryDataID", "DiscoveryDataID");
			bulkCopy.ColumnMappings.Add("Address", "Address");
			bulkCopy.ColumnMappings.Add("PortNumber", "PortNumber");
			bulkCopy.ColumnMappings.Add("ProtocolTypeEnumID", "ProtocolTypeEnumID");
			bulkCopy.ColumnMappings.Add("Community", "Community");
			bulkCopy.ColumnMappings.Add("TypeFlag", "TypeFlag");
			#endregion Create Column Mappings
			
			foreach (TrapSubscribers Entity in entities)
			{
				if (Entity.EntityState != EntityState.Added) continue;
				DataRow dataRow = dataTable.NewRow();
				#region Fill DataRow
				dataRow["TrapSubscribersID"] = Entity.TrapSubscribersID;
				dataRow["DiscoveryDataID"] = Entity.DiscoveryDataID;
				dataRow["Address"] = Entity.Address;
				dataRow["PortNumber"] = Entity.PortNumber;
				dataRow["ProtocolTypeEnumID"] = Entity.ProtocolTypeEnumID;
				dataRow["Community"] = Entity.Community;
				dataRow["TypeFlag"] = Entity.TypeFlag.HasValue ? (object)Entity.TypeFlag : System.DBNull.Value;

				#endregion Fill DataRow
				
				dataTable.Rows.Add(dataRow);
			}
			
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			foreach (TrapSubscribers entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				entity.AcceptChanges();
			}
		}
		#endregion
		
		#region Insert Methods

		/// <summary>
		/// Inserts a <see cref="TrapSubscribers"/> object into the datasource and sets its generated primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="TrapSubscribers"/> object to insert.</param>
		/// <returns>Returns a flag indicating success.</returns>
		public override bool Insert(TransactionManager transactionManager, TrapSubscribers entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_Insert", _useStoredProcedure);

			database.AddOutParameter(commandWrapper, "@TrapSubscribersID", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, entity.DiscoveryDataID);
			database.AddInParameter(commandWrapper, "@Address", DbType.String, entity.Address);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, entity.PortNumber);
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, entity.ProtocolTypeEnumID);
			database.AddInParameter(commandWrapper, "@Community", DbType.String, entity.Community);
			database.AddInParameter(commandWrapper, "@TypeFlag", DbType.Int32, entity.TypeFlag.HasValue ? (object)entity.TypeFlag : System.DBNull.Value);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			entity.TrapSubscribersID = (Int32)database.GetParameterValue(commandWrapper, "@TrapSubscribersID");
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Updates the <see cref="TrapSubscribers"/> object in the database and accepts its changes.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="TrapSubscribers"/> object to update.</param>
		/// <returns>Returns a flag indicating success.</returns>
		public override bool Update(TransactionManager transactionManager, TrapSubscribers entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@TrapSubscribersID", DbType.Int32, entity.TrapSubscribersID);
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, entity.DiscoveryDataID);
			database.AddInParameter(commandWrapper, "@Address", DbType.String, entity.Address);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, entity.PortNumber);
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, entity.ProtocolTypeEnumID);
			database.AddInParameter(commandWrapper, "@Community", DbType.String, entity.Community);
			database.AddInParameter(commandWrapper, "@TypeFlag", DbType.Int32, entity.TypeFlag.HasValue ? (object)entity.TypeFlag : System.DBNull.Value);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#endregion
	}//End Class

} // end namespace
