using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="ComputerOSTypesProviderBase"/> implementation.
	/// It exposes all methods defined in the base class using Sql Server stored procedures.
	///</summary>
	public class SqlComputerOSTypesProviderBase : ComputerOSTypesProviderBase
	{
		#region Declarations

		/// <summary>
		/// These three fields are read by every data method. The parameterless constructor leaves
		/// them unset until the properties assign them.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		
		///<summary>
		///  Public Constructor
		///</summary>
		public SqlComputerOSTypesProviderBase()
		{
		}

		///<summary>
		///  Public Constructor
		///</summary>
		///<param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		///<param name="connectionString">The connection string.</param>
		///<param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlComputerOSTypesProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion
		
		#region Properties

		///<summary>
		/// Gets or sets the database connection string to be used by the wrapper methods.
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		///<summary>
		/// Gets or sets a value indicating if the wrapper methods should use stored procedures or direct queries.
		///</summary>
		///<value>
		///		<c>true</c> if stored procedures are used; otherwise, <c>false</c>.
		///</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}

		///<summary>
		/// Gets or sets the provider invariant name to be used by the wrapper methods.
		///</summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		
		#endregion		
		
		#region Delete Methods

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="os_OSTypeID">. Primary Key.</param>
		///<returns>Returns true if operation is successful.</returns>
		///<remarks>
		///	Deletes based on primary key(s).
		///</remarks>		
		public override bool Delete(TransactionManager transactionManager, int os_OSTypeID)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The last argument decides whether the command runs the named procedure or a direct
			// query.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Os_OSTypeID", DbType.Int32, os_OSTypeID);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int returnValue = 0;
			if (transactionManager != null)
			{
				returnValue = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnValue = Utility.ExecuteNonQuery(database, commandWrapper);
			}			
			
			// Tracking stops even when no row was deleted, so a cached entity for this key is
			// dropped either way.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerOSTypes), 
					  os_OSTypeID));
			}			
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// Zero affected rows returns false. In that path OnDataRequested has still been
			// raised.
			if (returnValue == 0)
			{
				return false;
			}
			
			// Release DbCommand resources
			commandWrapper = null;
			// Any nonzero row count converts to true.
			return System.Convert.ToBoolean(returnValue);
		}

		#endregion
		
		#region Find Methods

		///<summary>
		///	Gets rows from the datasource based on the WHERE clause argument.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">Specifies the conditions that rows must meet to be retrieved]. Can be <see cref="String.Empty"/>.</param>
		///<param name="start">Gets the row number at which to start reading.</param>
		///<param name="pageLength">Gets the number of rows to return.</param>
		///<param name="count">output parameter that gives a count of returned rows.</param>
		///<returns>Returns a typed collection of <c>ComputerOSTypes</c> class.</returns>		
		public override TList<ComputerOSTypes> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// Any semicolon in the clause returns an empty list before the database is touched,
			// and count stays -1 to mark that no query ran.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<ComputerOSTypes>();
			}			

			SqlDatabase database = new SqlDatabase(_connectionString);
			string spName = "dbo.ComputerOSTypes_Find";
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, spName, _useStoredProcedure);
			bool searchUsingOR = false;
			// The test is "> 0" rather than "> -1", so an " OR " at position zero is not counted.
			// Matching is case-sensitive and needs the surrounding spaces, so " or " in lower case
			// leaves the flag false.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Both filter parameters start as DBNull, so a column that is not named in the clause
			// is sent as null to the procedure.
			database.AddInParameter(commandWrapper, "@Os_OSTypeID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Os_OSTypeStr", DbType.AnsiStringFixedLength, DBNull.Value);

			// check columns
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// The clause is lower-cased before it is split, so the column tests below compare
			// against lower-case names. Values are lower-cased too, which means a value such as
			// 'Windows' is sent as 'windows'.
			string[] columns  = whereClause.ToLower().Split(new char[] {'|'});   
			char[] whereClauseSplit = new char[] {'='};
			char[] likeSplit = new [] {'\''};
			foreach (string column in columns)
			{
						
				// Requiring a trailing space or '=' after the name stops a longer column name that
				// starts with "os_ostypeid" from matching here. Because of this check,
				// "os_ostypestr" falls through to the next branch.
				if (column.Trim().StartsWith("os_ostypeid ") || column.Trim().StartsWith("os_ostypeid="))
				{
					// The value is the part after the name with the leading '=' and surrounding
					// single quotes removed. For example, "os_ostypeid = '5'" becomes "5". Replace
					// removes every occurrence of the name, including one inside the value.
					database.SetParameterValue(commandWrapper, "@os_OSTypeID", column.Replace("os_ostypeid", "").Trim().TrimStart(whereClauseSplit).Trim().Trim(likeSplit));
				}
				else if (column.Trim().StartsWith("os_ostypestr ") || column.Trim().StartsWith("os_ostypestr="))
				{
					database.SetParameterValue(commandWrapper, "@os_OSTypeStr", column.Replace("os_ostypestr", "").Trim().TrimStart(whereClauseSplit).Trim().Trim(likeSplit));
				}
				else 
				{
					// Any part that names neither known column throws. An empty clause splits into
					// one empty part, which also reaches this branch.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + column);
				}
			}
													
			IDataReader reader = null;
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// This overload pages on the client. Fill skips to start and reads pageLength rows
				// from the first result set.
				Fill(reader, rows, start, pageLength);
				
				// The optional second result set carries the total row count. If it is absent,
				// count keeps the -1 it was given on entry.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				// Release DbCommand resources
				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion
		
		#region Find By SqlFilterParameterCollection

		///<summary>
		/// Gets rows from the datasource based on the parameter conditions.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="parameters">A SqlFilterParameterCollection object</param>
		///<param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		///<param name="start">Specifies the row at which to start retrieving rows.</param>
		///<param name="pageLength">Specifies the number of rows to return in the query result.</param>
		///<param name="count">output parameter that gives a count of returned rows.</param>
		///<returns>Returns a typed collection of <c>ComputerOSTypes</c> class.</returns>		
		public override TList<ComputerOSTypes> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, 
					int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The dynamic command is built from the filter collection, orderBy and the paging
			// values. The loop below then adds a parameter for each filter.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_Find_Dynamic", typeof(ComputerOSTypesColumn), parameters, orderBy, start, pageLength);
			
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
			}
			
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
			IDataReader reader = null;
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// All rows returned are kept, because paging was already handed to the command
				// builder.
				Fill(reader, rows, 0, int.MaxValue);
				// count falls back to the number of rows read when no second result set supplies a
				// total.
				count = rows.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				// Release DbCommand resources
				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion
		
		#region GetAll Methods

		///<summary>
		/// Gets a record from the ComputerOSTypes table which contains all OSTypes supported.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="start">Specifies the row to start from</param>
		///<param name="pageLength">Specifies the number of rows to return.</param>
		///<param name="count">output parameter that gives a count of returned rows.</param>
		///<returns>Returns a typed collection of <c>ComputerOSTypes</c> class.</returns>		
		public override TList<ComputerOSTypes> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				
				// count is set only after Fill succeeds. If reading throws, the out parameter is
				// never assigned on that path.
				count = -1;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				// Release DbCommand resources
				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion
		
		#region GetPaged Methods

		///<summary>
		/// Gets rows from the DataSource based on the WHERE clause.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">Specifies the conditions that rows must meet to be retrieved]. Can be <see cref="String.Empty"/>.</param>
		///<param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		///<param name="start">Specifies the index of the page to return.</param>
		///<param name="pageLength">Specifies the number of rows to return per page.</param>
		///<param name="count">output parameter that gives a count of returned rows.</param>
		///<returns>Returns a typed collection of <c>ComputerOSTypes</c> class.</returns>		
		public override TList<ComputerOSTypes> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count )
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_GetPaged", _useStoredProcedure);						

			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is a page index here, not a row offset. The procedure does the paging, so
			// every row it returns is kept.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
	
			IDataReader reader = null;
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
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
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				
				// Release DbCommand resources
				commandWrapper = null;
			}
			
			return rows;
		}

		#endregion
		
		#region Custom Methods
		
		///<summary>
		///	Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/>
		///	class based on values from a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="os_OSTypeID"></param>
		///<param name="start"></param>
		///<param name="pageLength"></param>
		///<param name="count"></param>
		///<returns>Returns a <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/> object.</returns>
		///<remarks>
		///  The total number of rows that are returned in the result set for the base query that is used in the procedure.
		///</remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes GetByOs_OSTypeID(TransactionManager transactionManager, int os_OSTypeID, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_GetByOs_OSTypeID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Os_OSTypeID", DbType.Int32, os_OSTypeID);
			
			IDataReader reader = null;
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByOs_OSTypeID", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Fill applies start and pageLength even though the key selects at most one row.
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByOs_OSTypeID", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				// Release DbCommand resources
				commandWrapper = null;
			}
			
			// A primary-key lookup is expected to return zero or one row. Zero returns null, and
			// more than one throws, rather than picking one of them.
			if ( rows.Count == 1)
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
	
		///<summary>
		///	BulkInsert using SqlBulkCopy object
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entities">A <see cref="TList"/> of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/> objects to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes> entities)
		{
			SqlBulkCopy copy = null;
			
			// Bulk copy joins the caller's transaction only while it is open. Otherwise it opens
			// its own connection, and nothing in this method rolls it back with other work.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection con = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;

				// CheckConstraints makes the server validate table constraints during the copy.
				copy = new SqlBulkCopy(con, SqlBulkCopyOptions.CheckConstraints, tran);
			}
			else
			{
				copy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			try
			{
			// The timeout is in seconds, so 360 gives the copy six minutes.
			copy.BulkCopyTimeout = 360;
			copy.DestinationTableName = "ComputerOSTypes";
			DataTable table = new DataTable();
			// The table columns and mappings must match the destination names exactly. The
			// mappings bind by name, so a renamed column breaks the copy.
			table.Columns.Add("os_OSTypeID", typeof(int)).AllowDBNull = false;
			table.Columns.Add("os_OSTypeStr", typeof(string)).AllowDBNull = false;
			copy.ColumnMappings.Add("os_OSTypeID", "os_OSTypeID" );
			copy.ColumnMappings.Add("os_OSTypeStr", "os_OSTypeStr" );
			
			foreach (ComputerOSTypes entity in entities)
			{
				// Only entities in the Added state are copied. Modified or Deleted entities in the
				// same list are ignored.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = table.NewRow();

					row["os_OSTypeID"] = entity.Os_OSTypeID;
					row["os_OSTypeStr"] = entity.Os_OSTypeStr;

					table.Rows.Add(row);
				}
			}
			
			copy.WriteToServer(table);
			}
			finally
			{
				copy.Close();
			}
			
			// AcceptChanges runs only after WriteToServer returns. If the copy throws, entities
			// stay in the Added state and can be sent again.
			foreach (ComputerOSTypes entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		
		#endregion
			
		#region Insert Methods
		
		///<summary>
		///	Inserts a <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/> object into the database.
		///	Returns true if insert is successful.
		///</summary>
		///<remarks>
		///	Table ComputerOSTypes does not have an identity column.
		///	After being successfully inserted into the database, changes to this entity object will result in an update instead of an insert.
		///</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/> object to insert.</param>
		///<returns>Returns true if operation is successful.</returns>
		///<remarks>After insert, all object properties match values in the DataSource.</remarks>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_Insert", this._useStoredProcedure);			
			
			database.AddInParameter(commandWrapper, "@Os_OSTypeID", DbType.Int32, entity.Os_OSTypeID);
			database.AddInParameter(commandWrapper, "@Os_OSTypeStr", DbType.AnsiStringFixedLength, entity.Os_OSTypeStr);
			int returnValue = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if (transactionManager != null)
			{
				returnValue = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnValue = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The current key becomes the original key, so a later Update finds the row by this
			// value.
			entity.OriginalOs_OSTypeID = entity.Os_OSTypeID;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// The affected-row count is turned into a bool, so any nonzero count is true and zero
			// is false. The entity is accepted either way.
			return System.Convert.ToBoolean(returnValue);
		}
		
		#endregion
		
		#region Update Methods
		
		///<summary>
		///	Updates changes from the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/> object into the database.
		///	Returns true if Update is successful.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/> object to update.</param>
		///<returns>Returns true if operation is successful.</returns>
		///<remarks>After update, all entity key properties match the most recent values in the EDataSource.</remarks>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerOSTypes_Update", this._useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Os_OSTypeID", DbType.Int32, entity.Os_OSTypeID);
			// The original key locates the row to change, so the key itself can be updated through
			// Os_OSTypeID.
			database.AddInParameter(commandWrapper, "@OriginalOs_OSTypeID", DbType.Int32, entity.OriginalOs_OSTypeID);
			database.AddInParameter(commandWrapper, "@Os_OSTypeStr", DbType.AnsiStringFixedLength, entity.Os_OSTypeStr);
			
			int returnValue = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				returnValue = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnValue = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking is stopped before the key is reset below, because the tracking key may
				// depend on the values from before the update.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// After the update the new key becomes the original key for any later update.
			entity.OriginalOs_OSTypeID = entity.Os_OSTypeID;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			return System.Convert.ToBoolean(returnValue);
		}	
		
		#endregion
	}
}
