#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the base class for any <see cref="IPSubnetsProviderBase"/> implementation.
	/// It exposes public methods and implements transaction support, paging, sorting and
	/// parameterized filters.
	/// Override this class to add any additional custom functionality required that is
	/// database specific.
	///</summary>
	public class GenericIPSubnetsProviderBase : IPSubnetsProviderBase
	{
		#region Declarations
		/// <summary>
		/// Each method reads these fields when it is called, so changing a property on a live
		/// instance affects only later calls.
		/// </summary>
		string _connectionString;		
		bool _useStoredProcedure = false;
		string _providerInvariantName;
		DbProviderFactory _providerFactory;
		#endregion
		
		#region Constructors
		///<summary>
		/// Creates a new <see cref="GenericIPSubnetsProviderBase"/> instance.
		///</summary>
		public GenericIPSubnetsProviderBase()
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="GenericIPSubnetsProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Invariant Name of the provider.</param>
		public GenericIPSubnetsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			_providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion 
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether [use stored procedure].
		/// </summary>
		/// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; _providerFactory = System.Data.Common.DbProviderFactories.GetFactory(value); }
		}
		#endregion		
		
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="primKey">Identity</param>
		///<returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Deletes based on primary key(s).
		///</remarks>
		///<remarks>
		///	<para>Delete Requirement for '[dbo].[IPSubnets]' table</para>
		///	<para>To delete row(s) from this table you must provide values for the following primary key column(s):</para>
		///	<list type="table">
		///			<listheader>
		///			<term>Parameter Name</term>
		///			<term>Parameter Type</term>
		///			<term>SqlDbType</term>
		///			<description>Description</description>
		///		</listheader>
		///		<item>
		///			<term>@PrimKey</term>
		///			<term>Int32</term>
		///			<term>int</term>
		///			<description></description>
		///		</item>
		///	</list>
		/// <para>The table has no foreign key table(s) data dependencies.</para>
		///</remarks>
		///<exception cref="DataAccessException"></exception>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			// Stays zero unless the command reports affected rows, which makes the method return
			// false.
			int intResult = 0;
			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPSubnets_Delete", _useStoredProcedure, _providerInvariantName);
			// The stored procedure takes only the key, so only a row with this exact PrimKey is
			// removed.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			// execute command
			if (transactionManager != null)
			{
				intResult = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				intResult = Utility.ExecuteNonQuery( database, commandWrapper);
			}

			// create the key for the entityTrackingCache
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracked entity is dropped whatever the result, so a cached copy goes away
				// even when no row matched.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(IPSubnets), primKey));
			}

			if (intResult == 0)
			{
				return false;
			}
			else
			{
				// Any nonzero count, including more than one row, turns into true.
				return Convert.ToBoolean(intResult);
			}
		}
		
		#endregion
		
		#region Find Methods
		
		///<summary>
		/// Finds rows in the DataSource that match the specified criteria.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">Specifies a criteria filter to use in the search.</param>
		///<param name="count">After execution this parameter will hold how many rows were in the results.</param>
		///<param name="start">The starting offset to return.</param>
		///<param name="pageLength">Number of rows to return in the page.</param>
		/// <returns>A <see cref="TList&lt;IPSubnets&gt;"/> instance.</returns>
		public override TList<IPSubnets> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 when the request is refused or the procedure returns no second result set
			// with a total.
			count = -1;
			// A semicolon anywhere gives an empty list straight away, with no database call and
			// count left at -1.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<IPSubnets>();
			}
			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPSubnets_Find", _useStoredProcedure, _providerInvariantName);
			        
			// create a bit that indicates to the find method whether to search
			// using OR operators rather than AND. Anytime an "OR" is original to
			// the method it os interpreted as a signal to conduct the search
			// with OR operators, rather than AND.
			bool _useOR = false;
			// Matching is case-sensitive and position must be above zero, so only an uppercase
			// " OR " switches the search to OR, while lowercase "or" never does.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				_useOR = true;
			}

			// The procedure combines all non-null filters with a single operator, so mixed AND and
			// OR clauses cannot be expressed.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, _useOR);
			// create parameters
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, System.DBNull.Value);
			// Every filter starts as null, and the procedure treats null as no filter; a column
			// missing from the clause does not restrict the search.
			database.AddInParameter(commandWrapper, "@AddressInt", System.Data.DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Address", System.Data.DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Mask", System.Data.DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Hopcount", System.Data.DbType.Int32, System.DBNull.Value);

		    // parse the parameters, set the value, then create the sql statement
		    // Description: Get values following the "=" sign

		    // replace AND and OR with a single-character string to split on.
		    whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");

		    string[] _filterColumns = whereClause.ToLower().Split('|');
		    foreach (string _filterColumn in _filterColumns)
		    {
			
				// The trailing space or "=" stops a longer column name from matching a shorter
				// one; "addressint" is checked before "address" for the same reason.
				if (_filterColumn.Trim().StartsWith("primkey ") || _filterColumn.Trim().StartsWith("primkey="))
				{
					// Replace removes every occurrence of the column name, including inside the
					// value, and then one pair of quotes and the "=" are trimmed. Only equality is
					// supported, and values are passed as strings for the provider to convert.
					database.SetParameterValue(commandWrapper, "@PrimKey", _filterColumn.Replace("primkey", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				if (_filterColumn.Trim().StartsWith("addressint ") || _filterColumn.Trim().StartsWith("addressint="))
				{
					database.SetParameterValue(commandWrapper, "@AddressInt", _filterColumn.Replace("addressint", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				if (_filterColumn.Trim().StartsWith("address ") || _filterColumn.Trim().StartsWith("address="))
				{
					database.SetParameterValue(commandWrapper, "@Address", _filterColumn.Replace("address", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				if (_filterColumn.Trim().StartsWith("mask ") || _filterColumn.Trim().StartsWith("mask="))
				{
					database.SetParameterValue(commandWrapper, "@Mask", _filterColumn.Replace("mask", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				if (_filterColumn.Trim().StartsWith("hopcount ") || _filterColumn.Trim().StartsWith("hopcount="))
				{
					database.SetParameterValue(commandWrapper, "@Hopcount", _filterColumn.Replace("hopcount", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
			
				else
				    throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + _filterColumn);

			}  
			// Declared outside the try so that finally can close it even when execution throws.
			IDataReader reader = null;
			TList<IPSubnets> rows = new TList<IPSubnets>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader( database, commandWrapper);
				}
				
				// Paging is done on the client: Fill skips the first start rows and keeps up to
				// pageLength.
				Fill(reader, rows, start, pageLength);
				if (reader.NextResult())
				{
					// get row count, this is the second result set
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
			
			return rows;
		}

		///<summary>
		/// Finds rows in the DataSource that match the specified parameter set.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="parameters">A <see cref="SqlFilterParameter"/> object.</param>
		///<param name="count">After execution this parameter will hold how many rows were in the results.</param>
		///<param name="orderBy">A string containing the name of the column to use for sorting results.</param>
		///<param name="start">The starting offset to return.</param>
		///<param name="pageLength">Number of rows to return in the page.</param>
		/// <returns>A <see cref="TList&lt;IPSubnets&gt;"/> instance.</returns>
		public override TList<IPSubnets> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			
			// Filtering, ordering and paging are built into the command by the helper, so all
			// matching rows returned are kept.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPSubnets_Find_Dynamic", typeof(IPSubnetsColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}

			TList<IPSubnets> rows = new TList<IPSubnets>();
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
				
				// The command already returns one page, so every row read is kept.
				Fill(reader, rows, 0, int.MaxValue);
				// Falls back to the number of rows read when no total follows.
				count = rows.Count;
				if (reader.NextResult())
				{
					// get row count, this is the second result set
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
			
			return rows;
		}

		/// <summary>
		/// Gets the rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of <c cref="IPSubnets"/> objects.</returns>
		public override TList<IPSubnets> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPSubnets_Get_List", _useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;
			TList<IPSubnets> rows = new TList<IPSubnets>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader( database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
				// Set after Fill, so if execution throws the out value is never assigned and the
				// exception propagates.
				count = -1;
				if (reader.NextResult())
				{
					// get row count, this is in the result set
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
			
			return rows;
		} 
		
		/// <summary>
		/// 	Gets rows from the datasource using paging.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="whereClause">Specifies a criteria filter to use in the search.</param>
		/// <param name="orderBy">A string containing the name of the column to use for sorting results with toggling to change direction.</param>
		/// <param name="count">After execution this parameter will hold how many rows were in the results.</param>
		/// <returns>Returns a <c>IPSubnetsRow</c> instance.</returns>
		public override TList<IPSubnets> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			// whereClause and orderBy are also passed as parameters below, and the stored
			// procedure receives them as text.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPSubnets_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			// add other parameters
			database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
			// start is sent as a page index rather than a row offset; for example start 2 with
			// pageLength 10 asks the procedure for the third page.
			database.AddInParameter(commandWrapper, "@PageIndex", System.Data.DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", System.Data.DbType.Int32, pageLength);
			
			IDataReader reader = null;
			
			// wraps the set in the transaction
			// If transactionmanager is null then call the helper it creates a transaction otherwise wrapp it in the transaction
			bool callerManagesTransaction = false;
			// Without a caller transaction, a local one makes the page read and the count query
			// see the same data.
			if (null == transactionManager)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				callerManagesTransaction = true;
			}
			
			TList<IPSubnets> rows = new TList<IPSubnets>();
				try
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					// The server has already paged the result, so all returned rows are kept.
					Fill(reader, rows, 0, int.MaxValue);


				}
				catch (Exception)
				{
					if (reader != null)
					{
						reader.Close();
					}

					if (callerManagesTransaction && transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
					// A failure rolls back a locally created transaction.
					throw;
				}
					finally
					{
						if (reader != null)
						{
							reader.Close();
						}
					}

			// The count goes through the same transaction and filter, so it totals every matching
			// row, not only this page.
			DbCommand commandWrapperCount = DbCommandProvider.GetCommandWrapper(database, "dbo.IPSubnets_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			// add other parameters
			database.AddInParameter(commandWrapperCount, "@WhereClause", System.Data.DbType.String, whereClause);
			database.AddInParameter(commandWrapperCount, "@OrderBy", System.Data.DbType.String, orderBy);
			
			// return the result as a count.
			object o;
			try
			{
				o = Utility.ExecuteScalar(transactionManager, commandWrapperCount);
			}
			catch (Exception)
			{
				if (callerManagesTransaction && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			// A null scalar converts to 0.
			count = Convert.ToInt32(o);
			
			// Only a transaction opened here is committed; a caller's transaction stays open for
			// the caller.
			if (callerManagesTransaction)
			{
				transactionManager.Commit();
			}
			
			return rows;
		}		
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Identity</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">After execution this parameter will hold how many rows were in the results.</param>
		/// <returns>Returns an instance of the <see cref="IPSubnets"/> class.</returns>
		public override IPSubnets GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPSubnets_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, primKey);
			IDataReader reader = null;
			TList<IPSubnets> rows = new TList<IPSubnets>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader( database, commandWrapper);
				}
				
				// For a single-row lookup, start and pageLength only restrict which rows are kept.
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					// get row count, this is the second result set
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

			// A primary key should match at most one row; more than one means the data breaks that
			// rule.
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

		#region Insert Methods
		
		/// <summary>
		/// Inserts a collection of <see cref="IPSubnets"/> objects using a <see cref="TransactionManager"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">collection of <see cref="IPSubnets"/> to insert</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<IPSubnets> entities)
		{
			SqlBulkCopy sbc = null;
			// The copy joins a caller's transaction only when it is open; otherwise it opens its
			// own connection and runs outside any transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// The "as" casts give null when the provider is not SqlClient, so bulk insert
				// works only against SQL Server.
				sbc = new SqlBulkCopy(
					transactionManager.TransactionObject.Connection as SqlConnection,
					SqlBulkCopyOptions.CheckConstraints,
					transactionManager.TransactionObject as SqlTransaction);
			}
			else
			{
				// A standalone copy commits on its own, independent of the caller.
				sbc = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Set the timeout
			sbc.BulkCopyTimeout = 360;
			// The table name has no schema, so the server resolves it against the connection's
			// default schema.
			sbc.DestinationTableName = "IPSubnets";
			
			// Create the datatable
			DataTable dt = new DataTable();

			// Columns:
			dt.Columns.Add("PrimKey", typeof(int)).AllowDBNull = false;
			// Column names and types match the entity properties, and the mappings below pair them
			// with the destination columns by name.
			dt.Columns.Add("AddressInt", typeof(long)).AllowDBNull = false;
			dt.Columns.Add("Address", typeof(string)).AllowDBNull = false;
			dt.Columns.Add("Mask", typeof(string)).AllowDBNull = false;
			dt.Columns.Add("Hopcount", typeof(int)).AllowDBNull = false;

			sbc.ColumnMappings.Add("PrimKey", "PrimKey");
			sbc.ColumnMappings.Add("AddressInt", "AddressInt");
			sbc.ColumnMappings.Add("Address", "Address");
			sbc.ColumnMappings.Add("Mask", "Mask");
			sbc.ColumnMappings.Add("Hopcount", "Hopcount");
			
			// Add  rows
			
			foreach (IPSubnets entity in entities)
			{
				// Only new entities are copied; modified or unchanged ones in the list are skipped
				// without error.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dt.NewRow();
					
						// PrimKey is sent as the entity holds it; how an identity column treats it
						// depends on the server, since KeepIdentity is not set.
						row["PrimKey"] = entity.PrimKey;
						row["AddressInt"] = entity.AddressInt;
						row["Address"] = entity.Address;
						row["Mask"] = entity.Mask;
						row["Hopcount"] = entity.Hopcount;
						
					dt.Rows.Add(row);
				}
			}

			// write the rows to the server
			try
			{
				sbc.WriteToServer(dt);
			}
			finally
			{
				sbc.Close();
			}

			// accept changes
			foreach (IPSubnets entity in entities)
			{
				// AcceptChanges runs only after WriteToServer returns, so a failed write leaves
				// every entity marked Added.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		
		/// <summary>
		/// Inserts a <see cref="IPSubnets"/> object using a <see cref="TransactionManager"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">instance of <see cref="IPSubnetsRow"/> to insert</param>
		public override bool Insert(TransactionManager transactionManager, IPSubnets entity)
		{
			int intResult = 0;
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPSubnets_Insert", _useStoredProcedure, _providerInvariantName);
			
			// PrimKey is not sent; the database assigns it, and it is read back below.
			database.AddInParameter(commandWrapper, "@AddressInt", System.Data.DbType.Int64, entity.AddressInt);
			database.AddInParameter(commandWrapper, "@Address", System.Data.DbType.AnsiString, entity.Address);
			database.AddInParameter(commandWrapper, "@Mask", System.Data.DbType.AnsiString, entity.Mask);
			database.AddInParameter(commandWrapper, "@Hopcount", System.Data.DbType.Int32, entity.Hopcount);
			
			// Insert and key read-back must share one transaction for the read-back to see the new
			// row.
			bool _transactionIsLocal = false;
			if (transactionManager == null)
			{
				_transactionIsLocal = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}

			DbDataReader identityReader = null;
			try
			{
				// The same transaction is used for the identity query that follows.
				intResult = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

				// retrieve identity	
				DbCommand identityCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.IPSubnetsLast_Insert", _useStoredProcedure, _providerInvariantName);
				// The key comes from a separate procedure in the same transaction; if it returns
				// no row the entity keeps its old PrimKey.
				identityReader = (DbDataReader)Utility.ExecuteReader(transactionManager, identityCommand);
				if (identityReader.HasRows)
				{
					identityReader.Read();
					
					entity.PrimKey = (System.Int32)identityReader["PrimKey"];
					
				}
				// Closed before Commit, because an open reader would keep the connection busy.
				identityReader.Close();
			}
			catch (Exception)
			{
				if (identityReader != null) identityReader.Close();
				if (_transactionIsLocal && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}

			
			if (_transactionIsLocal)
			{
				// close the connection
				transactionManager.Commit();
			}

			// acceptchanges during the save process
			entity.AcceptChanges();		
			// Any affected-row count above zero returns true.
			return Convert.ToBoolean(intResult);
		}
		
		#endregion 
		
		#region Update Methods
		
		///<summary>
		/// Updates a <see cref="IPSubnets"/> object using a <see cref="TransactionManager"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Entity instance object to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Updates based on primary key(s).
		///</remarks>
		public override bool Update(TransactionManager transactionManager, IPSubnets entity)
		{
			int intResult = 0;
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPSubnets_Update", _useStoredProcedure, _providerInvariantName);
			
			// PrimKey picks the row, and all other columns are overwritten with the entity's
			// values.
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@AddressInt", System.Data.DbType.Int64, entity.AddressInt);
			database.AddInParameter(commandWrapper, "@Address", System.Data.DbType.AnsiString, entity.Address);
			database.AddInParameter(commandWrapper, "@Mask", System.Data.DbType.AnsiString, entity.Mask);
			database.AddInParameter(commandWrapper, "@Hopcount", System.Data.DbType.Int32, entity.Hopcount);
			
			bool _transactionIsLocal = false;
			if (transactionManager == null)
			{
				_transactionIsLocal = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			DbDataReader refetchReader = null;
			try
			{
				intResult = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			
			// create the key for the entityTrackingCache
			if (DataRepository.Provider.EnableEntityTracking)
			{				
				// The entity leaves the tracking cache, so a later load reads fresh values.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
		     // read the row back by its primary key
            {
                    // Unlike the other calls, this procedure name has no schema prefix. The row is
                    // read and then discarded, so the entity's fields are not changed.
                    DbCommand commandWrapperRefetch = DbCommandProvider.GetCommandWrapper(database, "IPSubnets_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
                    database.AddInParameter(commandWrapperRefetch, "@PrimKey", System.Data.DbType.Int32, entity.PrimKey);
                    refetchReader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperRefetch);
                    
                    if (refetchReader.HasRows)
                    {
                        refetchReader.Read();
                    }
                    refetchReader.Close();
            }			
			

			}
			catch (Exception)
			{
				if (refetchReader != null) refetchReader.Close();
				if (_transactionIsLocal && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}

			// Only a transaction opened here is committed; a caller's transaction stays open for
			// the caller.
			if (_transactionIsLocal)
			{
				// close the connection
				transactionManager.Commit();
			}
			
			// Runs even when no row matched, so the entity is marked unchanged while the return
			// value is false.
			entity.AcceptChanges();
			return Convert.ToBoolean(intResult);
		}
		
		#endregion 

		#region Data Access Property Collections
		#endregion
	} // end class
} // end namespace
