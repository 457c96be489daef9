using System;
using System.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;


namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	///This class is the Provider base that executes the DAL Wrapper methods.
	///</summary>
	public class GenericTrapSubscribersProviderBase : TrapSubscribersProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		#region Constructors

		/// <summary>
		/// Constructs a new instance of the <see cref="GenericTrapSubscribersProviderBase"/> class.
		/// </summary>
		public GenericTrapSubscribersProviderBase()
		{
		}

		/// <summary>
		/// Constructs a new instance of the <see cref="GenericTrapSubscribersProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public GenericTrapSubscribersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			// GetFactory throws if the invariant name is not registered.
			this._providerFactory = DbProviderFactories.GetFactory(providerInvariantName);
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Use to override connection string of the provider.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Use to specify whether stored procedures are used for new database interactions.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Use to specify the Provider Invariant Name. This is the invariant name of the ADO.NET Data Provider.
		/// </summary>
		/// <remarks>http://msdn2.microsoft.com/en-us/library/system.data.sqlclient.sqlclientfactory.invariantname.aspx for more info.</remarks>
		public string ProviderInvariantName
		{
			get { return this._providerInvariantName; }
			// Setting this later also resolves the factory again.
			set { this._providerInvariantName = value; this._providerFactory = DbProviderFactories.GetFactory(value); }
		}
		
		#endregion
				
		#region DeleteCommand 
		
		///<summary>
		/// Deletes a row from the TrapSubscribers table. 
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="trapSubscribersID"></param> 
		public override bool Delete(TransactionManager transactionManager, System.Int32 trapSubscribersID)
		{
		
			// A new Database wrapper is built on every call from the current connection string, so
			// changes to ConnectionString apply to the next call.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_Delete",_useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@TrapSubscribersID", DbType.Int32, trapSubscribersID);
			
			int results = 0;
			// Without a transaction manager, the command runs on its own connection, outside any
			// caller transaction.
			if (transactionManager != null)
			{
				results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking stops whether or not a row was deleted, so a cached entity for this key is
			// dropped even when the result is false.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Entities.TrapSubscribers), trapSubscribersID));
			}
			// Any nonzero affected-row count gives true, and zero rows gives false. The same rule
			// applies to Insert and Update.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Find

		/// <summary>
		/// Returns rows meeting the whereclause condition from the TrapSubscribers table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to limit the selection.</param>
		/// <param name="start">Gets the row number to start.</param>
		/// <param name="pageLength">Gets number of rows to selects.</param>
		/// <param name="count">Gets no of rows in the DB meeting the condition.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers class.</returns>
		public override TList<TrapSubscribers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// -1 means the total is unknown. It stays -1 when the clause is rejected or when the
			// procedure returns no count result set.
			count = -1;
			// A clause containing ';' is refused outright: an empty list is returned and no
			// command is built.
			if (whereClause.IndexOf(";") > -1)
				return new TList<TrapSubscribers>();
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_Find", _useStoredProcedure, _providerInvariantName);
			
			// Create parameter for searchusingOR
			bool _searchUsingOR = false;
			// The test is case-sensitive and needs " OR " after position 0. The procedure gets a
			// single flag, so mixing AND and OR in one clause is treated as all-OR.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				_searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, _searchUsingOR);
			
			// Every filter starts as DBNull, so any column not named in the clause is sent as null
			// to the procedure.
			database.AddInParameter(commandWrapper, "@TrapSubscribersID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Address", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Community", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TypeFlag", DbType.Int32, System.DBNull.Value);
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] TestList = whereClause.ToLower().Split('|');
			foreach (string Str in TestList)
			{
				// A part must begin with the column name followed by a space or '='. The value is
				// taken from what is left after the name, then the '=' and the single quotes are
				// trimmed. For example, " portnumber = 162" gives "162".
				if (Str.Trim().StartsWith("trapsubscribersid ") || Str.Trim().StartsWith("trapsubscribersid="))
				{
					// The value is passed as a string, including for Int32 parameters, so
					// conversion is left to the provider when the command runs.
					database.SetParameterValue(commandWrapper, "@TrapSubscribersID", Str.Replace("trapsubscribersid", "").Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}
				if (Str.Trim().StartsWith("discoverydataid ") || Str.Trim().StartsWith("discoverydataid="))
				{
					database.SetParameterValue(commandWrapper, "@DiscoveryDataID", Str.Replace("discoverydataid", "").Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}
				if (Str.Trim().StartsWith("address ") || Str.Trim().StartsWith("address="))
				{
					database.SetParameterValue(commandWrapper, "@Address", Str.Replace("address", "").Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}
				if (Str.Trim().StartsWith("portnumber ") || Str.Trim().StartsWith("portnumber="))
				{
					database.SetParameterValue(commandWrapper, "@PortNumber", Str.Replace("portnumber", "").Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}
				if (Str.Trim().StartsWith("protocoltypeenumid ") || Str.Trim().StartsWith("protocoltypeenumid="))
				{
					database.SetParameterValue(commandWrapper, "@ProtocolTypeEnumID", Str.Replace("protocoltypeenumid", "").Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}
				if (Str.Trim().StartsWith("community ") || Str.Trim().StartsWith("community="))
				{
					database.SetParameterValue(commandWrapper, "@Community", Str.Replace("community", "").Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}
				if (Str.Trim().StartsWith("typeflag ") || Str.Trim().StartsWith("typeflag="))
				{
					database.SetParameterValue(commandWrapper, "@TypeFlag", Str.Replace("typeflag", "").Trim().TrimStart('=').Trim().Trim('\''));
					continue; 
				}
				// Any part that matches no column, including operators such as LIKE, <, or a
				// lowercase "and", makes the whole call throw before the database is touched.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + Str);
			}
			
			IDataReader reader = null;
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();

			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}

				// Paging here happens on the client: Fill skips to start and keeps pageLength rows
				// from the full result.
				Fill(reader, rows, start, pageLength);
				
				// The count is read only if the procedure returns a second result set with at
				// least one row.
				if (reader.NextResult())
				{
					// next result should be the total row count of unpaged data
					if (reader.Read())
						count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null)
				{
					// Closing the reader here also runs when Fill or the count read throws.
					reader.Close();
				}
			}
	
			return rows;
		}
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the TrapSubscribers table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">SqlFilterParameter collection.</param>
		/// <param name="orderBy">The sql order by specifier, for example "ORDER BY NewsID DESC"</param>
		/// <param name="start">Gets the row number to start.</param>
		/// <param name="pageLength">Gets number of rows to selects.</param>
		/// <param name="count">Gets no of rows in the DB meeting the condition.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public override TList<TrapSubscribers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// The start, page length and order are built into the dynamic command, so the rows
			// come back already paged.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper
					(
					database,
					"dbo.TrapSubscribers_Find_Dynamic",
					typeof(Entities.TrapSubscribersColumn),
					parameters,
					orderBy,
					start,
					pageLength,
					this._providerInvariantName
					);

			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					// Parameter names and types come from the filter collection and must match the
					// placeholders the command builder wrote into the statement.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}

			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
			
			IDataReader reader = null;
			
			try
			{					
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}

			
					// Because the server has already paged the rows, everything returned is kept.
					Fill(reader, rows, 0, int.MaxValue);
					// If no count result set follows, the count falls back to the number of rows
					// on this page.
					count = rows.Count;
				
				if (reader.NextResult())
				{
					// next result should be the total row count of unpaged
					if (reader.Read())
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

		#region Get

		/// <summary>
		/// Returns all rows from the TrapSubscribers table.
		/// </summary>
		/// <param name="start">Gets the row number to start.</param>
		/// <param name="pageLength">Gets number of rows to selects.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">Gets no of rows in the DB.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers class.</returns>
		public override TList<TrapSubscribers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{		
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_Get_List",_useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
				
			try
			{					
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
				// Stays -1 when the procedure returns no second result set.
				count = -1;
				if (reader.NextResult())
				{
					// next result should be the total row count of unpaged
					if (reader.Read())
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
		#region GetPaged

		/// <summary>
		/// Returns a page from the TrapSubscribers table that meets the whereclause condition.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to limit the selection.</param>
		/// <param name="orderBy">The sql order by specifier, for example "ORDER BY NewsID DESC"</param>
		/// <param name="start">Gets the row number to start.</param>
		/// <param name="pageLength">Gets number of rows to selects.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers class.</returns>
		public override TList<TrapSubscribers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as a page index, not a row offset, and the procedure does the paging.
			// For that reason Fill below keeps every row it returns.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			// create a new transaction if there isn't one pending.
			
			IDataReader reader = null;
			
			// When no transaction is supplied, a local one is opened so that the page query and
			// the count query run on the same connection. It is committed only by this method.
			bool localTransaction = false;
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				localTransaction = true;
			}
			
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();

			try
			{
				reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch
			{
				if (reader != null) reader.Close();
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			
			DbCommand tmpCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_GetPagedCount",_useStoredProcedure, _providerInvariantName,whereClause,orderBy);
			
			database.AddInParameter(tmpCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(tmpCommandWrapper, "@OrderBy", DbType.String, orderBy);
			
			// The total comes from a separate count procedure that uses the same where clause.
			// Convert.ToInt32 turns a null result into 0.
			try
			{
			object _count = Utility.ExecuteScalar(transactionManager, tmpCommandWrapper);
			count = System.Convert.ToInt32(_count);
			
			// A caller-supplied transaction is left open for the caller to commit or roll back.
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			return rows;
		}

		#endregion
		
		#region GetByDiscoveryDataID
		/// <summary>
		/// 	Returns rows meeting the whereclause condition from the TrapSubscribers table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataID">Description: The DiscoveryDataID referred to by this TrapSubscribers row.</param>
		/// <param name="start">Gets the row number to start.</param>
		/// <param name="pageLength">Gets number of rows to selects.</param>
		/// <param name="count">Gets no of rows in the DB.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers class.</returns>
		public override TList<TrapSubscribers> GetByDiscoveryDataID(TransactionManager transactionManager, System.Int32 discoveryDataID, int start, int pageLength, out int count)
		{		
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// The shape of this method matches GetAll: paging is done by Fill on the client, and
			// the count is -1 unless a second result set provides one.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_GetByDiscoveryDataID",_useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, discoveryDataID);
			
			
			IDataReader reader = null;
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
				
			try
			{					
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					// next result should be the total row count of unpaged
					if (reader.Read())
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

		#region GetByProtocolTypeEnumID
		/// <summary>
		/// 	Returns rows meeting the whereclause condition from the TrapSubscribers table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="protocolTypeEnumID">Description : Foreign key to the ProtocolTypeEnum table.</param>
		/// <param name="start">Gets the row number to start.</param>
		/// <param name="pageLength">Gets number of rows to selects.</param>
		/// <param name="count">Gets no of rows in the DB.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers class.</returns>
		public override TList<TrapSubscribers> GetByProtocolTypeEnumID(TransactionManager transactionManager, System.Int32 protocolTypeEnumID, int start, int pageLength, out int count)
		{		
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_GetByProtocolTypeEnumID",_useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, protocolTypeEnumID);
			
			
			IDataReader reader = null;
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();
				
			try
			{					
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					// next result should be the total row count of unpaged
					if (reader.Read())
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
		#region GetByTrapSubscribersID
		/// <summary>
		/// 	Returns a row from the TrapSubscribers table using the PK.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="trapSubscribersID">Description : The unique identifier for this TrapSubscribers row.</param>
		/// <param name="start">Gets the row number to start.</param>
		/// <param name="pageLength">Gets number of rows to selects.</param>
		/// <param name="count">Gets no of rows in the DB.</param>
		/// <returns>Returns an instance of Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers GetByTrapSubscribersID(TransactionManager transactionManager, System.Int32 trapSubscribersID, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_GetByTrapSubscribersID",_useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@TrapSubscribersID", DbType.Int32, trapSubscribersID);
			
			IDataReader reader = null;
			TList<TrapSubscribers> rows = new TList<TrapSubscribers>();

			try
			{					
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}

				// start and pageLength still apply, so a page that skips the row makes this method
				// return null.
				Fill(reader, rows, start, pageLength);				
				count = -1;
				if (reader.NextResult())
				{
					// next result should be the total row count of unpaged
					if (reader.Read())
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
	
			// The key is expected to be unique. Zero rows gives null, and more than one row throws
			// DataException.
			if (rows.Count == 1)
			{
				return rows[0];
			} 
			else if (rows.Count == 0)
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
		///		Bulk Inserts a list of TrapSubscribers into the database with an optional limitation on the 
		///		batch sizes.
		/// </summary>
		/// <remarks>
		///     It is a good idea to limit BulkInserts using a sensible batchSize (default for BulkCopy)
		///     to prevent the transaction log from growing to an unmanagable level.
		///     To ignore the BatchSize limitation, set it to zero.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/></param>
		/// <param name="entities">TrapSubscribers List </param>
		public override void BulkInsert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> entities)
        {			
			// Bulk insert goes straight through SqlBulkCopy, so it works only against SQL Server
			// whatever provider name is configured.
			SqlBulkCopy bulkCopy = null;
			
			// Use existing transaction if it is available
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// An open transaction manager is reused only when its connection and transaction
				// are SqlClient objects; otherwise these casts yield null.
				SqlConnection _internalConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction _internalTransaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce check and foreign-key constraints
				// during the copy.
				bulkCopy = new SqlBulkCopy(_internalConnection, SqlBulkCopyOptions.CheckConstraints, _internalTransaction);
			}
			else
			{
				// why would someone want to use BulkInsert without a transaction?
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, giving six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = ("TrapSubscribers");
			
			DataTable dataTable = new DataTable();
			// The AllowDBNull settings match the entity. Only Community and TypeFlag may be null,
			// and a null in any other column fails when the row is assigned.
			dataTable.Columns.Add("TrapSubscribersID", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("DiscoveryDataID", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("Address", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("PortNumber", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ProtocolTypeEnumID", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("Community", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("TypeFlag", typeof(System.Int32)).AllowDBNull = true;
			
			// Columns are mapped by name, so their order in the DataTable does not matter.
			bulkCopy.ColumnMappings.Add("TrapSubscribersID", "TrapSubscribersID");
			bulkCopy.ColumnMappings.Add("DiscoveryDataID", "DiscoveryDataID");
			bulkCopy.ColumnMappings.Add("Address", "Address");
			bulkCopy.ColumnMappings.Add("PortNumber", "PortNumber");
			bulkCopy.ColumnMappings.Add("ProtocolTypeEnumID", "ProtocolTypeEnumID");
			bulkCopy.ColumnMappings.Add("Community", "Community");
			bulkCopy.ColumnMappings.Add("TypeFlag", "TypeFlag");
			
			// Create Data Rows
			foreach (TrapSubscribers entity in entities)
			{
				// Only entities in the Added state are copied; modified or unchanged entities in
				// the list are ignored.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					row["TrapSubscribersID"] = entity.TrapSubscribersID;
					row["DiscoveryDataID"] = entity.DiscoveryDataID;
					row["Address"] = entity.Address;
					row["PortNumber"] = entity.PortNumber;
					row["ProtocolTypeEnumID"] = entity.ProtocolTypeEnumID;
					row["Community"] = entity.Community;
					// A null TypeFlag is written as DBNull because a DataRow cell cannot hold a
					// null reference.
					if (entity.TypeFlag != null)
						row["TypeFlag"] = entity.TypeFlag;
					else
						row["TypeFlag"] = System.DBNull.Value;
					dataTable.Rows.Add(row);
				}
			}
			// One call sends every row. If it throws, no entity reaches AcceptChanges, so they all
			// stay Added.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// Accept Changes
			foreach (TrapSubscribers entity in entities)
			{
				// States are accepted only after the copy succeeds, and only for the entities that
				// were copied.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}			
		}
		#endregion
		
		#region Insert methods

		/// <summary>
		/// 	Inserts a Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers instance</param>
		/// <returns>Returns true if operation succeeds.</returns>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_Insert", _useStoredProcedure, _providerInvariantName);
		   	
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, entity.DiscoveryDataID);
			database.AddInParameter(commandWrapper, "@Address", DbType.String, entity.Address);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, entity.PortNumber);
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, entity.ProtocolTypeEnumID);
			database.AddInParameter(commandWrapper, "@Community", DbType.String, entity.Community);
			// A null TypeFlag is sent as DBNull so the procedure receives a database null.
			database.AddInParameter(commandWrapper, "@TypeFlag", DbType.Int32, ((entity.TypeFlag == null)) ? System.DBNull.Value : (object) (entity.TypeFlag));

			// create a new transaction if there isn't one pending.
			
			bool localTransaction = false;
			// The insert and the read-back of the new key must share one connection and
			// transaction; otherwise the last-insert procedure could not see this row.
			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			int results = 0;
			DbDataReader reader = null;
			try
			{

			results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// The generated TrapSubscribersID is read back with a second procedure in the same
			// transaction.
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapSubscribersLast_Insert", _useStoredProcedure, _providerInvariantName);
			reader = (DbDataReader) Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper2);

			// If the read-back returns no row, TrapSubscribersID keeps whatever value it had
			// before the call.
			if (reader.HasRows) 
			{		
				reader.Read();
				entity.TrapSubscribersID = (System.Int32) reader["TrapSubscribersID"];
			}

			reader.Close();
			
			// Only a transaction created here is committed. A caller-supplied one stays open, so
			// the new row is not durable until the caller commits.
			if (localTransaction) 
			{
				transactionManager.Commit();
			}		   	
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
		   	// The entity is marked unchanged only after the insert, and any local commit, has
		   	// succeeded.
		   	entity.AcceptChanges();
		   	
			return Convert.ToBoolean(results);
		}
	
		#endregion

		#region Update Methods

		/// <summary>
		/// 	Update an existing row in the TrapSubscribers table.
		/// 	Does not update primary key(s).
		/// </summary>
		/// <param name="transactionManager"></param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers instance</param>
		/// <returns>Returns true if operation succeeds.</returns>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapSubscribers_Update", this._useStoredProcedure, _providerInvariantName);
			
			// The key selects the row; every other column is overwritten with the entity's current
			// values.
			database.AddInParameter(commandWrapper, "@TrapSubscribersID", DbType.Int32, entity.TrapSubscribersID);
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, entity.DiscoveryDataID);
			database.AddInParameter(commandWrapper, "@Address", DbType.String, entity.Address);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, entity.PortNumber);
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, entity.ProtocolTypeEnumID);
			database.AddInParameter(commandWrapper, "@Community", DbType.String, entity.Community);
			database.AddInParameter(commandWrapper, "@TypeFlag", DbType.Int32, ((entity.TypeFlag == null)) ? System.DBNull.Value : (object) (entity.TypeFlag));
			
			int results = 0;

			// create a new transaction if there isn't one pending.
			bool localTransaction = false;
			// The update and the follow-up read run in one transaction when the caller supplies
			// none.
			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{

			results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
		
			// Tracking for this entity's key is dropped so that a later read does not return the
			// cached instance in place of the stored row.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// This procedure name has no schema prefix, unlike the other calls.
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "TrapSubscribers_GetByTrapSubscribersID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper2, "@TrapSubscribersID", DbType.Int32, entity.TrapSubscribersID);
			reader = (DbDataReader) Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper2);
			if (reader.HasRows) 
			{		
				reader.Read();
			}
			reader.Close();
			
			// As with Insert, a caller-supplied transaction is left for the caller to commit.
			if (localTransaction) 
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
