/*
 * Reads and writes TrapCurrentSettings rows through whichever ADO.NET provider is chosen by
 * invariant name, and uses SqlBulkCopy for bulk loads. Every method builds a fresh GenericDatabase
 * from the stored connection string and provider factory. It asks DbCommandProvider for a command
 * by procedure name, binds parameters, and runs the command either on the caller's
 * TransactionManager or directly on the database. Fill turns readers into entities, and a second
 * result set, when present, supplies a total row count. GetPaged, Insert and Update open and
 * commit their own transaction when none is passed, so their two commands share it; the other
 * methods then run without one.
 */
namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Data.Bases;
	using Obrefen.CWW.DiscoveryDb.Entities;
	using Obrefen.CWW.DiscoveryDb.Entities.Validation;
	
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.XPath;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

	// disables a compiler warning - Use new keyword if hiding was intended.
	#pragma warning disable 108
	//Disable the warnings for unreachable code.  This occurs when a primary key is not an identity.
	#pragma warning disable 0162


	/// <summary>
	///	This class is the Generic ADO.Net implementation of the TrapCurrentSettingsProviderBase abstract class.
	/// </summary>
	public class GenericTrapCurrentSettingsProviderBase : TrapCurrentSettingsProviderBase
	{
	
		#region Declarations
		
		/// <summary>
		/// Each call reads these fields to build its own GenericDatabase, and BulkInsert and the
		/// self-opened transactions use the string to open connections, so a change made through
		/// the properties applies from the next call on.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		/// <summary>
		/// Derived from _providerInvariantName. Only the three-argument constructor and the
		/// ProviderInvariantName setter assign it, so after the parameterless constructor it stays
		/// null until that property is set.
		/// </summary>
		private DbProviderFactory _providerFactory;

		#endregion
		
		
		#region Constructors
		/// <summary>
		///	Initializes a new instance of the <see cref="GenericTrapCurrentSettingsProviderBase"/> class.
		/// </summary>
		public GenericTrapCurrentSettingsProviderBase(){}

		/// <summary>
		///	Initializes a new instance of the <see cref="GenericTrapCurrentSettingsProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Should I use stored procedures</param>
		/// <param name="providerInvariantName">ProviderInvariantName</param>
		public GenericTrapCurrentSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;

			// Resolved once here rather than on every call. DbProviderFactories.GetFactory throws
			// if no provider is registered under the given invariant name, so a bad name fails at
			// construction.
			_providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);

		}
	
		#endregion
		
		#region Properties
		
		/// <summary>
		/// 	Gets or sets the ConnectionString property.
		/// </summary>
		/// <value>Returns the ConnectionString.</value>
		public string ConnectionString
		{
			get {return _connectionString;}
			// Setting this changes no other field; the new string is used the next time a method
			// builds its database, transaction or bulk copier.
			set {_connectionString = value;}
		}
		
		/// <summary>
		/// 	Gets or sets the UseStoredProcedure property.
		/// </summary>
		/// <value>Returns the UseStoredProcedure.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		/// 	Gets or sets the ProviderInvariantName property.
		/// </summary>
		/// <value>Returns the ProviderInvariantName.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			// Unlike the other setters, this one also re-resolves the factory, keeping
			// _providerFactory in step with the name used by every later call.
			set {_providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value);}
		}
	
		#endregion


		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapCurrentSettings_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			int results = 0;

			// A caller's TransactionManager makes the delete part of its transaction; without one,
			// the command runs on its own through the database object.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}	

			// Tracking is stopped by a key built from the entity type and primKey, whatever the
			// row count, so a delete that matched nothing still drops any tracked entity for that
			// key.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(TrapCurrentSettings), primKey));
			}

			// results is the value from ExecuteNonQuery: 0 gives false, and any other value, for
			// example 1, converts to true.
			if (results == 0)
			{
				return false;
			}
			
			return Convert.ToBoolean(results);
		}

		#endregion
		
		#region Find Methods
		/// <summary>
		///	Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">SQL WHERE clause}.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Paging page length.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of TrapCurrentSettings objects.</returns>
		public override TList<TrapCurrentSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// -1 is what the caller receives when the early return fires or the procedure yields
			// no second result set with a count.
			count = -1;
			
			// Check if user is trying to hack the query
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<TrapCurrentSettings>();
			}
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapCurrentSettings_Find", _useStoredProcedure, _providerInvariantName);
			bool hasRows = false;
			// Checked before lowercasing and case-sensitively, so only an uppercase " OR " turns
			// @SearchUsingOR on; index 0 is excluded, so the match must follow at least one
			// character.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				hasRows = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, hasRows);
			// Every filter parameter starts as DBNull, so columns not named in the where clause
			// stay null when the command runs.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@NewTrapPort", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrapPort", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrapCommunity", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrapIPAddress", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrapIPXAddress", DbType.AnsiString, DBNull.Value);
			
			// Only uppercase " AND " and " OR " split clauses, and the whole string, values
			// included, is lowercased afterwards. For "PrimKey = 5 AND TrapCommunity = 'Pub'" the
			// pieces are "primkey = 5" and "trapcommunity = 'pub'".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			char[] delimiterChars = { '=' };
			char[] delimiterTrimChar = { '\'' };
			string[] whereClauses = whereClause.ToLower().Split('|');
			
			foreach (string clause in whereClauses)
			{
				// Each test needs the column name followed by a space or '='. The value is cut out
				// by removing the name, trimming, dropping leading '=' and then quotes: "primkey =
				// 5" gives " = 5", then "= 5", then " 5", then "5", which is bound as a string.
				if (clause.Trim().StartsWith("primkey ") || clause.Trim().StartsWith("primkey="))
				{
					database.SetParameterValue(commandWrapper, "@PrimKey", clause.Replace("primkey", "").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterTrimChar));
					continue;
				}
				
				// The remaining branches use the same test and the same trimming steps as the
				// primkey branch, each for its own column.
				if (clause.Trim().StartsWith("newtrapport ") || clause.Trim().StartsWith("newtrapport="))
				{
					database.SetParameterValue(commandWrapper, "@newTrapPort", clause.Replace("newtrapport", "").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterTrimChar));
					continue;
				}
				
				if (clause.Trim().StartsWith("trapport ") || clause.Trim().StartsWith("trapport="))
				{
					database.SetParameterValue(commandWrapper, "@trapPort", clause.Replace("trapport", "").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterTrimChar));
					continue;
				}
				
				// Because the clause was lowercased, a quoted community value such as 'Public' is
				// bound as "public".
				if (clause.Trim().StartsWith("trapcommunity ") || clause.Trim().StartsWith("trapcommunity="))
				{
					database.SetParameterValue(commandWrapper, "@trapCommunity", clause.Replace("trapcommunity", "").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterTrimChar));
					continue;
				}
				
				if (clause.Trim().StartsWith("trapipaddress ") || clause.Trim().StartsWith("trapipaddress="))
				{
					database.SetParameterValue(commandWrapper, "@trapIPAddress", clause.Replace("trapipaddress", "").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterTrimChar));
					continue;
				}
				
				if (clause.Trim().StartsWith("trapipxaddress ") || clause.Trim().StartsWith("trapipxaddress="))
				{
					database.SetParameterValue(commandWrapper, "@trapIPXAddress", clause.Replace("trapipxaddress", "").Trim().TrimStart(delimiterChars).Trim().Trim(delimiterTrimChar));
					continue;
				}
				
				// Any clause that doesn't start with one of the six column names throws. An empty
				// whereClause splits into one empty clause and also ends here.
				throw new System.ArgumentException("Unable to use this part of the where clause in this version of Find: " + clause );
			}

			IDataReader reader = null;
			TList<TrapCurrentSettings> tmpCollection = new TList<TrapCurrentSettings>();
			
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
		
				// The caller's start and pageLength are handed to Fill with the reader. A second
				// result set, if there is one, carries the total in the first column of its first
				// row; otherwise count stays -1.
				Fill(reader, tmpCollection, start, pageLength);
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				// Closing in finally releases the reader whether Fill succeeded or threw.
				if (reader != null)
				{
					reader.Close();
				}
			}

			return tmpCollection;
		}
		
		/// <summary>
		///	Returns rows meeting the where condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">SqlFilterParameterCollection Parameters.</param>
		/// <param name="orderBy">Sort expression for order by clause.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Paging page length.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of TrapCurrentSettings objects.</returns>
		public override TList<TrapCurrentSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// start and pageLength go to the command builder here, and Fill below gets 0 and
			// int.MaxValue, so it keeps every row the reader returns.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapCurrentSettings_Find_Dynamic", typeof(TrapCurrentSettingsColumn), parameters, orderBy, start , pageLength, _providerInvariantName);
			
			// A null collection binds nothing extra. Otherwise each filter's name, type and value
			// are added as input parameters to the command the builder produced.
			if ( parameters != null )
			{
				foreach ( SqlFilterParameter parameter in parameters )
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			IDataReader reader = null;
			
			TList<TrapCurrentSettings> tmpCollection = new TList<TrapCurrentSettings>();
			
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
				
				Fill(reader, tmpCollection, 0, int.MaxValue);
				// count defaults to the number of rows read and is replaced only when a second
				// result set supplies a total.
				count = tmpCollection.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return tmpCollection;
		}
		#endregion
		
		#region GetAll Methods

		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Paging page length.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of TrapCurrentSettings objects.</returns>
		public override TList<TrapCurrentSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// No parameters are bound, so paging rests only on the start and pageLength given to
			// Fill below.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapCurrentSettings_Get_List", _useStoredProcedure, _providerInvariantName);

			IDataReader reader = null;
			TList<TrapCurrentSettings> tmpCollection = new TList<TrapCurrentSettings>();
			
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
		
				Fill(reader, tmpCollection, start, pageLength);
				// Set after Fill and overwritten only by a count from a second result set, as in
				// the string Find.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}

			return tmpCollection;
		}
		#endregion
		
		#region Paged Methods (SP)
		
		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">SQL WHERE clause}.</param>
		/// <param name="orderBy">SQL ORDER BY expression.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Paging page length.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of TrapCurrentSettings objects.</returns>
		public override TList<TrapCurrentSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// whereClause and orderBy go both to the command builder and into @WhereClause and
			// @OrderBy. @PageIndex gets start exactly as passed, and @PageSize gets pageLength.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapCurrentSettings_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			bool localTransaction = false;

			// Without a caller transaction, one is opened here so the page query and the count
			// query below run in the same transaction. It is committed only if it was opened here.
			if(transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				localTransaction = true;
			}
			TList<TrapCurrentSettings> tmpCollection = new TList<TrapCurrentSettings>();

			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// Fill is given 0 and int.MaxValue, so it keeps every row the procedure returns
				// for this page request.
				Fill(reader, tmpCollection, 0, int.MaxValue);
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				// A caller's transaction is never rolled back here; the error is rethrown and the
				// caller decides what to do.
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}

			// The count command gets the same filter and order but no paging values.
			// Convert.ToInt32 turns a null scalar into 0 and throws on DBNull.
			DbCommand commandWrapperCount = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapCurrentSettings_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapperCount, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapperCount, "@OrderBy", DbType.String, orderBy);
			try
			{
			Object scalarCount = Utility.ExecuteScalar(transactionManager, commandWrapperCount);
			count = Convert.ToInt32(scalarCount);

			// Commit happens only after the count succeeds, so a failing count rolls back a
			// transaction opened here.
			if(localTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			return tmpCollection;
		}
		#endregion
		
		#region GetByPrimKey

		/// <summary>
		/// 	Gets rows from the datasource based on the PrimKey index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary key.</param>
		/// <param name="start">Paging start index.</param>
		/// <param name="pageLength">Paging page length.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of TrapCurrentSettings objects.</returns>
		public override TrapCurrentSettings GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapCurrentSettings_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			IDataReader reader = null;
			
			TList<TrapCurrentSettings> tmpCollection = new TList<TrapCurrentSettings>();
			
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
				
				// As in GetAll, the paging window goes to Fill, and count stays -1 unless a second
				// result set supplies it.
				Fill(reader, tmpCollection, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			
			// One row returns the entity, no row returns null, and more than one throws
			// DataException, so callers can treat null as not found.
			if (tmpCollection.Count == 1)
			{
				return tmpCollection[0];
			}
			
			// Did not get a single record, return null
			if (tmpCollection.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion
		
		#region BulkInsert
		
		/// <summary>
		///	Bulk inserts an entity.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">Details <see cref="Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings"/> to insert.</param>
		/// <remarks>Bulk insert is an efficient way to insert large amounts of data into SQL server.</remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<TrapCurrentSettings> entities)
		{
			
			// SqlBulkCopy works only against SQL Server, whatever provider this instance was built
			// with.
			SqlBulkCopy sqlBulkCopy = null;
			// An open caller transaction lends its connection and SqlTransaction, so the copy
			// commits or rolls back with that transaction. Otherwise SqlBulkCopy opens its own
			// connection from _connectionString.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection internalConnection = transactionManager.TransactionObject.Connection  as SqlConnection;

				SqlTransaction t = transactionManager.TransactionObject as SqlTransaction;
				sqlBulkCopy = new SqlBulkCopy(internalConnection, SqlBulkCopyOptions.CheckConstraints, t );

			}
			else
			{
				sqlBulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
				
			}
			// The timeout is in seconds, so 360 allows six minutes for the whole copy;
			// CheckConstraints above makes the server enforce table constraints during the load.
			sqlBulkCopy.BulkCopyTimeout = 360;
			sqlBulkCopy.DestinationTableName = "TrapCurrentSettings";

			// Create DataTable
			DataTable dataTable = new DataTable();
			// Columns carry the destination table's names and are mapped one to one by name below.
			// The three int columns reject null, while the three string columns accept it.
			dataTable.Columns.Add("PrimKey", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("newTrapPort", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("trapPort", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("trapCommunity", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("trapIPAddress", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("trapIPXAddress", typeof(System.String)).AllowDBNull = true;

			sqlBulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			sqlBulkCopy.ColumnMappings.Add("newTrapPort", "newTrapPort");
			sqlBulkCopy.ColumnMappings.Add("trapPort", "trapPort");
			sqlBulkCopy.ColumnMappings.Add("trapCommunity", "trapCommunity");
			sqlBulkCopy.ColumnMappings.Add("trapIPAddress", "trapIPAddress");
			sqlBulkCopy.ColumnMappings.Add("trapIPXAddress", "trapIPXAddress");

			// Add Data Rows to DataTable	
			foreach(TrapCurrentSettings entity in entities)
			{
				// Only entities in the Added state are copied; all others in the list are skipped
				// and keep their state.
				if (entity.EntityState == EntityState.Added)
				{
					System.Data.DataRow row = dataTable.NewRow();

					// Each Added entity becomes one row with its current property values, PrimKey
					// included.
					row["PrimKey"] = entity.PrimKey;
					row["newTrapPort"] = entity.NewTrapPort;
					row["trapPort"] = entity.TrapPort;
					row["trapCommunity"] = entity.TrapCommunity;
					row["trapIPAddress"] = entity.TrapIPAddress;
					row["trapIPXAddress"] = entity.TrapIPXAddress;
	
					dataTable.Rows.Add(row);
				}
			}
			
			try
			{
				// If WriteToServer throws, finally still closes the copier and the exception
				// propagates. The loop below then never runs, so the entities stay Added.
				sqlBulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				sqlBulkCopy.Close();
			}
			
			// accept changes after successful insert - no way to return PK
			foreach(TrapCurrentSettings entity in entities)
			{
				// The same Added test picks out exactly the entities that were copied above.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
			
		}
		#endregion
		
		#region Insert Methods

		///<summary>
		///	Inserts a TrapCurrentSettings object.
		/// </summary>
		public override bool Insert(TransactionManager transactionManager, TrapCurrentSettings entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapCurrentSettings_Insert", _useStoredProcedure, _providerInvariantName);
			
			// PrimKey isn't sent; it is read back after the insert.
			database.AddInParameter(commandWrapper, "@NewTrapPort", DbType.Int32, entity.NewTrapPort);
			database.AddInParameter(commandWrapper, "@TrapPort", DbType.Int32, entity.TrapPort);
			database.AddInParameter(commandWrapper, "@TrapCommunity", DbType.AnsiString, entity.TrapCommunity);
			database.AddInParameter(commandWrapper, "@TrapIPAddress", DbType.AnsiString, entity.TrapIPAddress);
			database.AddInParameter(commandWrapper, "@TrapIPXAddress", DbType.AnsiString, entity.TrapIPXAddress);
			int results = 0;
			bool localTransaction = false;
			// As in GetPaged, a transaction is opened when none is given, so the insert and the
			// key read share it, and only a transaction opened here is committed or rolled back
			// here.
			if(transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);				
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{

			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// The follow-up command runs in the same transaction. When it returns a row, its
			// PrimKey column is cast directly to int and copied to the entity; with no row, the
			// entity's key is left as it was.
			DbCommand selectCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapCurrentSettingsLast_Insert", _useStoredProcedure, _providerInvariantName); 
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, selectCommandWrapper);
			if (reader.HasRows)
			{
				reader.Read();
				entity.PrimKey = (int)reader["PrimKey"];
			}
			// The reader is closed before Commit; the catch block closes it as well when an error
			// comes first.
			reader.Close();
			if(localTransaction)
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
			// AcceptChanges runs only when no exception escaped, so a failed insert leaves the
			// entity's state unchanged. The return value is true for any nonzero row count.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
		
		/// <summary>
		///	Updates an existing row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The entity object.</param>	
		public override bool Update(TransactionManager transactionManager, TrapCurrentSettings entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.TrapCurrentSettings_Update", _useStoredProcedure, _providerInvariantName);
			// All six fields are sent, and the key picks the row to change.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@NewTrapPort", DbType.Int32, entity.NewTrapPort);
			database.AddInParameter(commandWrapper, "@TrapPort", DbType.Int32, entity.TrapPort);
			database.AddInParameter(commandWrapper, "@TrapCommunity", DbType.AnsiString, entity.TrapCommunity);
			database.AddInParameter(commandWrapper, "@TrapIPAddress", DbType.AnsiString, entity.TrapIPAddress);
			database.AddInParameter(commandWrapper, "@TrapIPXAddress", DbType.AnsiString, entity.TrapIPXAddress);
			int results = 0;
			bool localTransaction = false;
			// Same local-transaction pattern as Insert: opened here when missing, committed on
			// success, rolled back on failure.
			if(transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey); //StopTracking must be done before ApplyChanges and after ExecuteNonQuery
			}

			// The row is selected again by PrimKey inside the same transaction, and the reader
			// moves to its first row before it is closed ahead of the commit.
			DbCommand selectCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "TrapCurrentSettings_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(selectCommandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, selectCommandWrapper);
			if (reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();
			if(localTransaction)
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
			// As in Insert, changes are accepted only after the update and the commit both
			// succeed, and any nonzero row count returns true.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
	} // end class
} // end namespace
