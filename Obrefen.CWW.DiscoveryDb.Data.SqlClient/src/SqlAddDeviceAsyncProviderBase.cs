namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	#region using statements

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
	
#endregion

	/// <summary>
	/// This class is the SQL 2000 Server implementation of the AddDeviceAsyncProviderBase abstract class.
	/// </summary>
	public class SqlAddDeviceAsyncProviderBase : AddDeviceAsyncProviderBase
	{
		#region Private fields

		/// <summary>
		/// Specifies the connection used
		/// </summary>
		private string _connectionString;
	
		/// <summary>
		/// Specifies if the Stored Procedures must be used
		/// </summary>
		private bool _useStoredProcedure;
	
		/// <summary>
		/// Specifies the invariant string used
		/// </summary>
		private string _providerInvariantName;
	
		#endregion

		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlAddDeviceAsyncProviderBase"/> instance.
		/// </summary>
		public SqlAddDeviceAsyncProviderBase()
		{
		}
	
		/// <summary>
		/// Creates a new <see cref="SqlAddDeviceAsyncProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString">Specifies the connection string used.</param>
		/// <param name="useStoredProcedure">Specifies if the stored procedures must be used.</param>
		/// <param name="providerInvariantName">Specifies the invariant name used.</param>
		public SqlAddDeviceAsyncProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets the ConnectionString.
		/// </summary>
		/// <value>The ConnectionString.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { this._connectionString = value; }
		}
		
		/// <summary>
		/// Gets the UseStoredProcedure.
		/// </summary>
		/// <value>The UseStoredProcedure.</value>
		public bool UseStoredProcedure 
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
	
		/// <summary>
		/// Gets the ProviderInvariantName.
		/// </summary>
		/// <value>The ProviderInvariantName.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#endregion

		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation successful otherwise false.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"dbo.AddDeviceAsync_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database,commandWrapper);
			}

			// Tracking is dropped whether or not a row was deleted, so a cached entity for this
			// key is not handed out again.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(AddDeviceAsync), primKey));
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Zero affected rows means nothing matched the key and is reported as false.
			if ( results == 0 )
			{
				return false;
			}
			
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// Finds the specified where clause and start row.
		/// </summary>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="start">The start.</param>
		/// <param name="pageLength">Length of the page.</param>
		/// <param name="count">The count.</param>
		/// <returns>A <see cref="TList`1"/> instance.</returns>
		public override TList<AddDeviceAsync> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A where clause containing a semicolon is never executed: an empty list comes back
			// and count stays -1.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<AddDeviceAsync>();
			}			
	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"dbo.AddDeviceAsync_Find", _useStoredProcedure);
	
		#region Find Method for OR
		
			bool UseOR = false;
			// OR mode is chosen only when " OR " appears after the first character; the flag
			// applies to the whole clause, so AND and OR cannot be mixed meaningfully.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				UseOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, UseOR);
			// Every filter parameter starts as DBNull, so a column not named in the where clause
			// is passed as null to the procedure.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AsyncType", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IpAddressDecimal", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SubnetMask", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DeviceIdentifier1", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DeviceIdentifier2", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryParam1", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryParam2", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, System.DBNull.Value);
		
			// The clause is split on " AND " and " OR " with exactly one space on each side and in
			// upper case; lower-case "and"/"or" stay inside one piece and that piece is then
			// rejected or misparsed.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lower-casing happens after the split, so column names match in any case, but string
			// values passed to the procedure are lower-cased as well.
			string [] ar = whereClause.ToLower().Split(new char[] {'|'});
			
			char [] EqualSign = new char[] {'='};
			char [] SingleQuotes = new char[] {'\''};
			
			foreach (string ArrayItem in ar)
			 {
				// A trailing space or "=" is required after the column name so that, for example,
				// "primkey2" does not match "primkey". Only equality is understood: the name and a
				// leading "=" are stripped and the rest, minus quotes, becomes the value, so
				// "primkey > 5" yields "> 5".
				if (ArrayItem.Trim().StartsWith("primkey ") || ArrayItem.Trim().StartsWith("primkey="))
				{
					// Replace removes every occurrence of the column name, including any inside
					// the value, e.g. "subnetmask = 'subnetmask1'" gives "1".
					database.SetParameterValue(commandWrapper, "@PrimKey", ArrayItem.Replace("primkey","").Trim().TrimStart(EqualSign).Trim().Trim(SingleQuotes));
				}
				else if (ArrayItem.Trim().StartsWith("asynctype ") || ArrayItem.Trim().StartsWith("asynctype="))
				{
					database.SetParameterValue(commandWrapper, "@AsyncType", ArrayItem.Replace("asynctype","").Trim().TrimStart(EqualSign).Trim().Trim(SingleQuotes));
				}
				else if (ArrayItem.Trim().StartsWith("ipaddressdecimal ") || ArrayItem.Trim().StartsWith("ipaddressdecimal="))
				{
					database.SetParameterValue(commandWrapper, "@ipAddressDecimal", ArrayItem.Replace("ipaddressdecimal","").Trim().TrimStart(EqualSign).Trim().Trim(SingleQuotes));
				}
				else if (ArrayItem.Trim().StartsWith("subnetmask ") || ArrayItem.Trim().StartsWith("subnetmask="))
				{
					database.SetParameterValue(commandWrapper, "@SubnetMask", ArrayItem.Replace("subnetmask","").Trim().TrimStart(EqualSign).Trim().Trim(SingleQuotes));
				}
				else if (ArrayItem.Trim().StartsWith("deviceidentifier1 ") || ArrayItem.Trim().StartsWith("deviceidentifier1="))
				{
					database.SetParameterValue(commandWrapper, "@DeviceIdentifier1", ArrayItem.Replace("deviceidentifier1","").Trim().TrimStart(EqualSign).Trim().Trim(SingleQuotes));
				}
				else if (ArrayItem.Trim().StartsWith("deviceidentifier2 ") || ArrayItem.Trim().StartsWith("deviceidentifier2="))
				{
					database.SetParameterValue(commandWrapper, "@DeviceIdentifier2", ArrayItem.Replace("deviceidentifier2","").Trim().TrimStart(EqualSign).Trim().Trim(SingleQuotes));
				}
				else if (ArrayItem.Trim().StartsWith("discoveryparam1 ") || ArrayItem.Trim().StartsWith("discoveryparam1="))
				{
					database.SetParameterValue(commandWrapper, "@DiscoveryParam1", ArrayItem.Replace("discoveryparam1","").Trim().TrimStart(EqualSign).Trim().Trim(SingleQuotes));
				}
				else if (ArrayItem.Trim().StartsWith("discoveryparam2 ") || ArrayItem.Trim().StartsWith("discoveryparam2="))
				{
					database.SetParameterValue(commandWrapper, "@DiscoveryParam2", ArrayItem.Replace("discoveryparam2","").Trim().TrimStart(EqualSign).Trim().Trim(SingleQuotes));
				}
				else if (ArrayItem.Trim().StartsWith("ipv6prefix ") || ArrayItem.Trim().StartsWith("ipv6prefix="))
				{
					database.SetParameterValue(commandWrapper, "@IPv6Prefix", ArrayItem.Replace("ipv6prefix","").Trim().TrimStart(EqualSign).Trim().Trim(SingleQuotes));
				}
				else
				{
					// Any piece that names no known column aborts the whole search rather than
					// being ignored.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + ArrayItem);
				}
			}
		#endregion
		
			IDataReader reader = null;
			TList<AddDeviceAsync> tmp = new TList<AddDeviceAsync>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager,commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database,commandWrapper);
				}
				
				// Paging here is done in memory by Fill over the full result, using start and
				// pageLength.
				AddDeviceAsyncProviderBaseCore.Fill(reader, tmp, start, pageLength);
				
				//Advance to the next recordset
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{ 
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
	
			return tmp;
		}

		/// <summary>
		/// Finds the specified parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">The parameters.</param>
		/// <param name="orderBy">The order by.</param>
		/// <param name="start">The start.</param>
		/// <param name="pageLength">Length of the page.</param>
		/// <param name="count">The count.</param>
		/// <returns>A <see cref="TList`1"/> instance.</returns>
		public override TList<AddDeviceAsync> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{	
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The column names, order, start and page length go into building the command; only
			// the filter values are added as parameters below.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"dbo.AddDeviceAsync_Find_Dynamic", typeof(AddDeviceAsyncColumn), parameters, orderBy, start, pageLength);
	
			//create the parameters for the dynamic where clause
			if (parameters != null)
			{
				foreach (SqlFilterParameter p in parameters)
					database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}
			
			TList<AddDeviceAsync> tmp = new TList<AddDeviceAsync>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager,commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database,commandWrapper);
				}

				// The procedure already pages the rows, so every returned row is kept here.
				AddDeviceAsyncProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
	
				//Due to the paging used (between two nrowsets), we have to limit the results in code
				//from the complete result set returned in memory
				count = tmp.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{ 
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
	
			return tmp;
		}
		#endregion

		#region Get Methods

		/// <summary>
		/// Gets all rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync class.</returns>
		public override TList<AddDeviceAsync> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"dbo.AddDeviceAsync_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<AddDeviceAsync> tmp = new TList<AddDeviceAsync>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager,commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database,commandWrapper);
				}
				
				AddDeviceAsyncProviderBaseCore.Fill(reader, tmp, start, pageLength);
				
				//Advance to the next recordset
				count = -1; 
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
			}
			finally 
			{ 
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return tmp;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WhereClause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to be used in filtering information.</param>
		///	<param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns AddDeviceAsync Setting if found otherwise null</returns>
		public override TList<AddDeviceAsync> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"dbo.AddDeviceAsync_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			// A page size of zero returns all records; start is sent as a page index, not a row
			// offset.
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength); //Specifying page size of zero returns all records
	
			IDataReader reader = null;
			TList<AddDeviceAsync> tmp = new TList<AddDeviceAsync>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager,commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database,commandWrapper);
				}

				// The procedure already returns just the page, so all rows it sends are kept.
				AddDeviceAsyncProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				
				//Due to the paging used (between two nrowsets), we have to limit the results in code
				//from the complete result set returned in memory
				count = tmp.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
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
			
			return tmp;
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Key field 'PrimKey'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> class.</returns>
		public override AddDeviceAsync GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"dbo.AddDeviceAsync_GetByPrimKey", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			IDataReader reader = null;
			TList<AddDeviceAsync> tmp = new TList<AddDeviceAsync>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrimKey", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager,commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database,commandWrapper);
				}
				
				AddDeviceAsyncProviderBaseCore.Fill(reader, tmp, start, pageLength);
				
				//Advance to the next recordset
				count = -1;
	
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
	
	
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrimKey", tmp));
			}
			finally 
			{ 
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// The key must identify at most one row: none yields null, more than one throws.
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
		
		
		#region Bulk Insert Method
		/// <summary>
		/// BulkInserts a <see cref="TList&lt;AddDeviceAsync&gt;"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList&lt;AddDeviceAsync&gt;"/> object.</param>
		/// <returns></returns>
		public override void BulkInsert(TransactionManager transactionManager, TList<AddDeviceAsync> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// A transaction manager that exists but is not open is ignored and the copy runs on
			// its own connection, outside any transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy,
				// which it skips by default.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// Timeout in seconds for the whole copy; 360 is six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			// Rows go straight into the table, bypassing the insert procedure, so PrimKey is
			// written as set on each entity rather than generated.
			bulkCopy.DestinationTableName = "AddDeviceAsync";

			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("PrimKey", typeof(System.Int32));
			dataTable.Columns["PrimKey"].AllowDBNull = false;
			dataTable.Columns.Add("AsyncType", typeof(System.Int32));
			dataTable.Columns["AsyncType"].AllowDBNull = false;
			dataTable.Columns.Add("ipAddressDecimal", typeof(System.String));
			dataTable.Columns["ipAddressDecimal"].AllowDBNull = true;
			dataTable.Columns.Add("SubnetMask", typeof(System.String));
			dataTable.Columns["SubnetMask"].AllowDBNull = true;
			dataTable.Columns.Add("DeviceIdentifier1", typeof(System.String));
			dataTable.Columns["DeviceIdentifier1"].AllowDBNull = true;
			dataTable.Columns.Add("DeviceIdentifier2", typeof(System.String));
			dataTable.Columns["DeviceIdentifier2"].AllowDBNull = true;
			dataTable.Columns.Add("DiscoveryParam1", typeof(System.String));
			dataTable.Columns["DiscoveryParam1"].AllowDBNull = true;
			dataTable.Columns.Add("DiscoveryParam2", typeof(System.String));
			dataTable.Columns["DiscoveryParam2"].AllowDBNull = true;
			dataTable.Columns.Add("IPv6Prefix", typeof(System.Int32));
			dataTable.Columns["IPv6Prefix"].AllowDBNull = true;
			
			// The explicit mappings let the table's column order differ from the DataTable's;
			// names must match the destination columns.
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopy.ColumnMappings.Add("AsyncType", "AsyncType");
			bulkCopy.ColumnMappings.Add("ipAddressDecimal", "ipAddressDecimal");
			bulkCopy.ColumnMappings.Add("SubnetMask", "SubnetMask");
			bulkCopy.ColumnMappings.Add("DeviceIdentifier1", "DeviceIdentifier1");
			bulkCopy.ColumnMappings.Add("DeviceIdentifier2", "DeviceIdentifier2");
			bulkCopy.ColumnMappings.Add("DiscoveryParam1", "DiscoveryParam1");
			bulkCopy.ColumnMappings.Add("DiscoveryParam2", "DiscoveryParam2");
			bulkCopy.ColumnMappings.Add("IPv6Prefix", "IPv6Prefix");
			
			foreach (AddDeviceAsync entity in entities)
			{
				// Only entities in the Added state are copied; modified or deleted ones in the
				// list are skipped silently.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					row["PrimKey"] = entity.PrimKey;
					row["AsyncType"] = entity.AsyncType;
					row["ipAddressDecimal"] = entity.IpAddressDecimal;
					row["SubnetMask"] = entity.SubnetMask;
					row["DeviceIdentifier1"] = entity.DeviceIdentifier1;
					row["DeviceIdentifier2"] = entity.DeviceIdentifier2;
					row["DiscoveryParam1"] = entity.DiscoveryParam1;
					row["DiscoveryParam2"] = entity.DiscoveryParam2;
					// Null strings are stored as null by the DataRow, but the nullable int must be
					// turned into DBNull explicitly.
					row["IPv6Prefix"] = entity.IPv6Prefix.HasValue ? (object)entity.IPv6Prefix : System.DBNull.Value;
					dataTable.Rows.Add(row);
				}
			}

			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}

			// Changes are accepted only after WriteToServer succeeds, so a failed copy leaves
			// every entity still marked Added.
			foreach (AddDeviceAsync entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}			
		}
		#endregion Bulk Insert Method
		
		#region Insert Methods

		/// <summary>
		/// Inserts a Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync object. Must not be null.</param>
		/// <returns>Returns true if operation successful otherwise false.</returns>
		public override bool Insert(TransactionManager transactionManager, AddDeviceAsync entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"dbo.AddDeviceAsync_Insert", _useStoredProcedure);
			// PrimKey is an output parameter: the procedure assigns the key and it is copied back
			// onto the entity after execution.
			database.AddOutParameter(commandWrapper, "@PrimKey", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@AsyncType", DbType.Int32, entity.AsyncType);
			database.AddInParameter(commandWrapper, "@IpAddressDecimal", DbType.AnsiString, entity.IpAddressDecimal);
			database.AddInParameter(commandWrapper, "@SubnetMask", DbType.AnsiString, entity.SubnetMask);
			database.AddInParameter(commandWrapper, "@DeviceIdentifier1", DbType.String, entity.DeviceIdentifier1);
			database.AddInParameter(commandWrapper, "@DeviceIdentifier2", DbType.String, entity.DeviceIdentifier2);
			database.AddInParameter(commandWrapper, "@DiscoveryParam1", DbType.String, entity.DiscoveryParam1);
			database.AddInParameter(commandWrapper, "@DiscoveryParam2", DbType.String, entity.DiscoveryParam2);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix.HasValue ? (object)entity.IPv6Prefix : System.DBNull.Value);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database,commandWrapper);
			}
			
			// The cast throws if the procedure leaves the output as DBNull.
			entity.PrimKey = (System.Int32)database.GetParameterValue(commandWrapper, "@PrimKey");
			
			// Accepting changes marks the entity unchanged, so a later save will not insert it
			// again.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
	
			return (System.Convert.ToBoolean(results));
		}
				
		#endregion
		
		
		#region Update Methods
		/// <summary>
		/// Updates a Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync object. Must not be null.</param>
		/// <returns>Returns a true if operation successful otherwise false.</returns>
		public override bool Update(TransactionManager transactionManager, AddDeviceAsync entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"dbo.AddDeviceAsync_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@AsyncType", DbType.Int32, entity.AsyncType);
			database.AddInParameter(commandWrapper, "@IpAddressDecimal", DbType.AnsiString, entity.IpAddressDecimal);
			database.AddInParameter(commandWrapper, "@SubnetMask", DbType.AnsiString, entity.SubnetMask);
			database.AddInParameter(commandWrapper, "@DeviceIdentifier1", DbType.String, entity.DeviceIdentifier1);
			database.AddInParameter(commandWrapper, "@DeviceIdentifier2", DbType.String, entity.DeviceIdentifier2);
			database.AddInParameter(commandWrapper, "@DiscoveryParam1", DbType.String, entity.DiscoveryParam1);
			database.AddInParameter(commandWrapper, "@DiscoveryParam2", DbType.String, entity.DiscoveryParam2);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix.HasValue ? (object)entity.IPv6Prefix : System.DBNull.Value);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database,commandWrapper);
			}
			
			// The tracked copy is dropped so that later lookups load the updated row instead of a
			// stale cached instance.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// The entity is marked unchanged even when no row was updated; the return value is the
			// only sign of that.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
	
			return (System.Convert.ToBoolean(results));
		}
		#endregion
	} // End Class
} // end namespace
