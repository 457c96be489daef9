using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// SqlCe client (compact framework) implementation of the <see cref="TrapSubscribersProviderBase"/> class.
	///</summary>
	public class SqlTrapSubscribersProviderBase : TrapSubscribersProviderBase
	{
		#region Declarations
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion Declarations
		
		#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="SqlTrapSubscribersProviderBase"/> class.
		///</summary>
		public SqlTrapSubscribersProviderBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the <see cref="SqlTrapSubscribersProviderBase"/> class.
		///</summary>
		///<param name="connectionString">The connection string.</param>
		///<param name="useStoredProcedure">Flag indicating whether to use stored procedures.</param>
		///<param name="providerInvariantName">Provider invariant name.</param>
		public SqlTrapSubscribersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion Constructors	

		#region Properties
		
		///<summary>
		/// Gets or sets the ConnectionString used for connections
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		///<summary>
		/// Gets or sets a value indicating whether to use stored procedures.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		///<summary>
		/// Gets or sets the provider invariant name which specify the .NET Framework Data Provider.
		///</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
            set { _providerInvariantName = value; }
		}	
		
		#endregion
		
		#region Delete
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		///<param name="trapSubscribersID">Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int trapSubscribersID)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("TrapSubscribers");
			commandWrapper.CommandType = System.Data.CommandType.TableDirect;

			commandWrapper.IndexName = "PK_TrapClients";			
			commandWrapper.SetRange(DbRangeOptions.Match, 
						new object[] {trapSubscribersID}, 
						null);
			int _result = 0;
			
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{	
				database = new SqlCeDatabase(_connectionString);
			}
			
			using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{	
				if (rdr.Read())
				{
					rdr.Delete();
					_result++;
				}
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Entities.TrapSubscribers), trapSubscribersID));
			}
			if (_result == 0)
			   return false;
			
			return System.Convert.ToBoolean(_result);
		}
		#endregion
		
		#region Find
		/// <summary>
		/// Returns rows meeting the whereclause condition from the TrapSubscribersProviderBase class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Address='value1' OR Address='value2').</param> 
		/// <param name="start">Specifies the start index of the rows returned</param>
		/// <param name="pageLength">Specifies the page</param>
		/// <param name="count">Number of rows in the DataSource.</param> 
		/// <returns>A <see cref="TList"/> of <see cref="TrapSubscribers"/> class.</returns>
		public override TList<TrapSubscribers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string op = " AND ";
			count = -1;
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<TrapSubscribers>();
			}
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [TrapSubscribers]");
			if (whereClause.IndexOf(" OR ") > 0)
			{
				op = " OR ";
			}
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] ops = whereClause.ToLower().Split('|');
			char[] whereSeparator = new char[] {'='};
			char[] separator = new char[] {'\''};
			
			for (int i = 0; i < ops.Length; i++)
			{
				string _Temp = ops[i];
				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += op;
				}
				if ((_Temp.Trim().StartsWith("trapsubscribersid ") || _Temp.Trim().StartsWith("trapsubscribersid=")))
				{
					commandWrapper.CommandText += "TrapSubscribersID = @TrapSubscribersID";
					object value = _Temp.Replace("trapsubscribersid", string.Empty).Trim().TrimStart(whereSeparator).Trim().Trim(separator);
					database.AddInParameter(commandWrapper, "@TrapSubscribersID", DbType.Int32, value);
				}
				else if ((_Temp.Trim().StartsWith("discoverydataid ") || _Temp.Trim().StartsWith("discoverydataid=")))
				{
					commandWrapper.CommandText += "DiscoveryDataID = @DiscoveryDataID";
					object value = _Temp.Replace("discoverydataid", string.Empty).Trim().TrimStart(whereSeparator).Trim().Trim(separator);
					database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, value);
				}
				else if ((_Temp.Trim().StartsWith("address ") || _Temp.Trim().StartsWith("address=")))
				{
					commandWrapper.CommandText += "Address = @Address";
					object value = _Temp.Replace("address", string.Empty).Trim().TrimStart(whereSeparator).Trim().Trim(separator);
					database.AddInParameter(commandWrapper, "@Address", DbType.String, value);
				}
				else if ((_Temp.Trim().StartsWith("portnumber ") || _Temp.Trim().StartsWith("portnumber=")))
				{
					commandWrapper.CommandText += "PortNumber = @PortNumber";
					object value = _Temp.Replace("portnumber", string.Empty).Trim().TrimStart(whereSeparator).Trim().Trim(separator);
					database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, value);
				}
				else if ((_Temp.Trim().StartsWith("protocoltypeenumid ") || _Temp.Trim().StartsWith("protocoltypeenumid=")))
				{
					commandWrapper.CommandText += "ProtocolTypeEnumID = @ProtocolTypeEnumID";
					object value = _Temp.Replace("protocoltypeenumid", string.Empty).Trim().TrimStart(whereSeparator).Trim().Trim(separator);
					database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, value);
				}
				else if ((_Temp.Trim().StartsWith("community ") || _Temp.Trim().StartsWith("community=")))
				{
					commandWrapper.CommandText += "Community = @Community";
					object value = _Temp.Replace("community", string.Empty).Trim().TrimStart(whereSeparator).Trim().Trim(separator);
					database.AddInParameter(commandWrapper, "@Community", DbType.String, value);
				}
				else if ((_Temp.Trim().StartsWith("typeflag ") || _Temp.Trim().StartsWith("typeflag=")))
				{
					commandWrapper.CommandText += "TypeFlag = @TypeFlag";
					object value = _Temp.Replace("typeflag", string.Empty).Trim().TrimStart(whereSeparator).Trim().Trim(separator);
					database.AddInParameter(commandWrapper, "@TypeFlag", DbType.Int32, value);
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + _Temp);
				}
			}
			
				IDataReader reader = null;
				TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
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
				if (!(reader == null))
					reader.Close();
			}
			return rows;
		}
		#region Find With Filters
		/// <summary>
		/// Returns rows meeting the filter parameters from the TrapSubscribersProviderBase class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		/// <param name="parameters">Specifies the column and value pairs the returned rows must match.</param> 
		/// <param name="start">Specifies the start index of the rows returned</param>
		/// <param name="pageLength">Specifies the page</param>
		/// <param name="count">Number of rows in the DataSource.</param> 
		/// <returns>A <see cref="TList"/> of <see cref="TrapSubscribers"/> class.</returns>
		public override TList<TrapSubscribers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			System.Data.SqlServerCe.SqlCeCommand commandWrapper = (System.Data.SqlServerCe.SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [TrapSubscribers]");
			if (parameters != null)
			{
				int _count = 0;
				foreach (SqlFilterParameter parameter in parameters)
				{
					if (_count == 0)
					{
						commandWrapper.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
					}
					commandWrapper.Parameters.AddWithValue(parameter.Name, parameter.Value);
					_count++;
				}
			}
			
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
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
				if (!(reader == null))
					reader.Close();
			}
			return rows;
		}
		#endregion
		#endregion
		
		#region GetAll
		/// <summary>
		/// Returns all rows from the TrapSubscribers table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		/// <param name="start">Specifies the start index of the rows returned</param>
		/// <param name="pageLength">Specifies the number of rows to return</param>
		/// <param name="count">Number of rows in the DataSource.</param> 
		/// <returns>Returns a typed collection of TrapSubscribers objects.</returns>
		public override TList<TrapSubscribers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			count = -1;
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper( database, "dbo.TrapSubscribers_Get_List" , _useStoredProcedure);
			IDataReader reader = null;
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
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
                if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				
			}
			finally
			{
				if (!(reader == null))
					reader.Close();
			}
			return rows;
		}
		
		
		#endregion
		
		#region GetByPaged
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause condition.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		/// <param name="whereClause">The condition to filter the records returned from the datasource</param>
		/// <param name="start">The start index of the page to return</param>
		/// <param name="pageLength">start index - inclusive, page size - exclusive</param>
		/// <param name="count">Return number of rows from the datasource</param>
		/// <returns>Returns a typed collection of TrapSubscribersProviderBase class.GetPaged</returns>
		public override TList<TrapSubscribers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [TrapSubscribers]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
					commandWrapper.CommandText += " WHERE " + whereClause;
				if (!string.IsNullOrEmpty(orderBy))
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				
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
		#endregion
		
		#region GetByDiscoveryDataID
		
        ///<summary>
		///	Gets rows from the datasource based on the FK_TrapClients_DiscoveryData FOREIGN KEY.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		/// <param name="discoveryDataID"></param>
		/// <param name="start">The start index of the page to return</param>
		/// <param name="pageLength">start index - inclusive, page size - exclusive</param>
		/// <param name="count">Return number of rows from the datasource</param>
		/// <returns>Returns a typed collection of TrapSubscribersProviderBase class.GetByDiscoveryDataID</returns>
		public override TList<TrapSubscribers> GetByDiscoveryDataID(TransactionManager transactionManager, int discoveryDataID, int start, int pageLength, out int count)
		{
			count = -1;
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper( database, "dbo.TrapSubscribers_GetByDiscoveryDataID" , _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, discoveryDataID);
			IDataReader reader = null;
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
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
                if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				
			}
			finally
			{
				if (!(reader == null))
					reader.Close();
			}
			return rows;
		}
		
		#endregion
		
		#region GetByProtocolTypeEnumID
		
        ///<summary>
		///	Gets rows from the datasource based on the FK_TrapClients_ProtocolTypes5 FOREIGN KEY.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		/// <param name="protocolTypeEnumID"></param>
		/// <param name="start">The start index of the page to return</param>
		/// <param name="pageLength">start index - inclusive, page size - exclusive</param>
		/// <param name="count">Return number of rows from the datasource</param>
		/// <returns>Returns a typed collection of TrapSubscribersProviderBase class.GetByProtocolTypeEnumID</returns>
		public override TList<TrapSubscribers> GetByProtocolTypeEnumID(TransactionManager transactionManager, int protocolTypeEnumID, int start, int pageLength, out int count)
		{
			count = -1;
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper( database, "dbo.TrapSubscribers_GetByProtocolTypeEnumID" , _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, protocolTypeEnumID);
			IDataReader reader = null;
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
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
                if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				
			}
			finally
			{
				if (!(reader == null))
					reader.Close();
			}
			return rows;
		}
		
		#endregion
		
		#region GetByTrapSubscribersID
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		/// <param name="trapSubscribersID">Primary Key.</param>
		/// <param name="start">The start index of the page to return</param>
		/// <param name="pageLength">start index - inclusive, page size - exclusive</param>
		/// <param name="count">Return number of rows from the datasource</param>
		/// <returns>An instance of the TList class.</returns>
		public override TrapSubscribers GetByTrapSubscribersID(TransactionManager transactionManager, int trapSubscribersID, int start, int pageLength, out int count)
		{
			TList<TrapSubscribers> _rowsCollection = new TList<TrapSubscribers>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("TrapSubscribers"))
			{
				commandWrapper.CommandType = System.Data.CommandType.TableDirect;

				commandWrapper.IndexName = "PK_TrapClients";			
				commandWrapper.SetRange(DbRangeOptions.Match, 
					new object[] {trapSubscribersID}, 
					null);
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, _rowsCollection, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, _rowsCollection, start, pageLength);
					}
				}
				
				count = _rowsCollection.Count;
			}
			
			if (_rowsCollection.Count == 1)
				return _rowsCollection[0];
			else if (_rowsCollection.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion
		
		#region BulkInsert
		/// <summary>
		/// Loads the DataTable.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		/// <param name="entities">Entities to load</param> 
		/// <remarks>BulkInsert</remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<TrapSubscribers> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion BulkInsert
		
		#region Insert Methods
		
		///<summary>
		/// Inserts a new row in the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		///<remarks>Inserts a new row in the DataSource.</remarks>
		///<returns>True if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, TrapSubscribers entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int _result = 0;
			
			using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("TrapSubscribers"))
			{
				commandWrapper.CommandType = System.Data.CommandType.TableDirect;

				commandWrapper.IndexName = "PK_TrapClients";
				
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{	
					database = new SqlCeDatabase(_connectionString);
				}
			
				using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					SqlCeUpdatableRecord record = rdr.CreateRecord();
					
					record.SetValue(rdr.GetOrdinal("DiscoveryDataID"), entity.DiscoveryDataID);
					record.SetValue(rdr.GetOrdinal("Address"), entity.Address);
					record.SetValue(rdr.GetOrdinal("PortNumber"), entity.PortNumber);
					record.SetValue(rdr.GetOrdinal("ProtocolTypeEnumID"), entity.ProtocolTypeEnumID);
					record.SetValue(rdr.GetOrdinal("Community"), entity.Community);
					record.SetValue(rdr.GetOrdinal("TypeFlag"), entity.TypeFlag);
					
					rdr.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					entity.TrapSubscribersID = (int)rdr.GetValue(rdr.GetOrdinal("TrapSubscribersID"));
					
					_result++;
				}
			}
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(_result);			
		}
		#endregion
		
		#region Update Methods
		
		///<summary>
		/// Updates a row in the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		///<remarks>Update based on primary key(s).</remarks>		///<returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, TrapSubscribers entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int _result = 0;
			
			using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("TrapSubscribers"))
			{
				commandWrapper.CommandType = System.Data.CommandType.TableDirect;

				commandWrapper.IndexName = "PK_TrapClients";			
				commandWrapper.SetRange(DbRangeOptions.Match, 
						new object[] {entity.TrapSubscribersID}, 
						null);
			
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{	
					database = new SqlCeDatabase(_connectionString);
				}
			
				using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{	
					if (rdr.Read())
					{
						rdr.SetValue(rdr.GetOrdinal("DiscoveryDataID"), entity.DiscoveryDataID);
						rdr.SetValue(rdr.GetOrdinal("Address"), entity.Address);
						rdr.SetValue(rdr.GetOrdinal("PortNumber"), entity.PortNumber);
						rdr.SetValue(rdr.GetOrdinal("ProtocolTypeEnumID"), entity.ProtocolTypeEnumID);
						rdr.SetValue(rdr.GetOrdinal("Community"), entity.Community);
						rdr.SetValue(rdr.GetOrdinal("TypeFlag"), entity.TypeFlag);
						
						rdr.Update();
						_result++;
					}
				}
			}			
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(_result);			
		}
		#endregion
	}
}
