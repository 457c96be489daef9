using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
	
namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="ExclusionSettingsProviderBase"/> implementation.
	/// It exposes methods to retrieve items that have a unique index on one or more columns.
	///</summary>
	public class SqlExclusionSettingsProviderBase : ExclusionSettingsProviderBase
	{
	
	#region Connection properties
		private string _connectionString = null; 
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		
	
		///<summary>
		/// Initializes a new instance of the <see cref="SqlExclusionSettingsProviderBase"/> class.
		///</summary>
		public SqlExclusionSettingsProviderBase() : base(){}


		///<summary>
		/// Initializes a new instance of the <see cref="SqlExclusionSettingsProviderBase"/> class.
		///</summary>
		///<param name="connectionString">The connection string.</param>
		///<param name="useStoredProcedure">True to use SQL Stored Procedures</param>
		///<param name="providerInvariantName">The connection provider's invariant name.</param>
		public SqlExclusionSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		///<summary>
		/// The name of database connection string.
		///</summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		///<summary>
		/// If true then stored procedures should be used for database access, if false then dynamic SQL should be used.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		///<summary>
		/// The connection provider's invariant name.
		///</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion

	#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary> 
		///<returns>Returns true if operation suceeded.</returns>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="primKey">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			if (null != transactionManager)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
				
			#region EntityTracking
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The key is built from the type and primary key so the deleted entity no longer
				// resolves from the cache, even if no row was removed.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ExclusionSettings), primKey));
			}
			#endregion
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			// Any nonzero row count gives true; zero means no row had that key.
			if (results == 0) return false; return Convert.ToBoolean(results);
		}
		
	#endregion Delete Methods

	#region Find Methods

		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <remarks>Operators must be capitalized (OR, AND).
		/// Strings must be in single quotes ('MyString'). </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="whereClause">The <c>SqlFilterParameterCollection</c> that represents the WHERE Clause of the SQL statement.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of rows.</param>
		/// <param name="count">out. The total number of rows in the datasource.</param>
		/// <returns>Returns a typed collection of ExclusionSettings objects.</returns>
		public override TList<ExclusionSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the filter string yields an empty list with count left at
			// -1, without touching the database.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<ExclusionSettings>();
			}
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Find", _useStoredProcedure);
			
			// is our where clause string build with OR's?
			bool isOr = false;
			// Only the first OR matters: if any " OR " appears (case-sensitive, space-padded), the
			// whole filter is sent as an OR search, so mixed AND/OR filters are treated as all-OR.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				isOr = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, isOr);
			// Every filter parameter starts as DBNull so that columns not named in the where
			// clause stay unset; a token below overwrites only the one it names.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ExcludeType", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@StartAddrInt", DbType.Binary, DBNull.Value);
			database.AddInParameter(commandWrapper, "@StartAddr", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@EndAddr", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Mask", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@DnsName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Comment", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, DBNull.Value);
			
			// Splitting happens before lowercasing, so only upper-case " AND " and " OR " separate
			// terms; a lower-case "and" stays inside a token and usually ends in the
			// ArgumentException below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Lowercasing also lowers the values, so string comparisons receive lower-case text,
			// e.g. "DnsName = 'Host1'" is sent as "host1".
			string[] tokens = whereClause.ToLower().Split('|');
			char[] equalSign = {'='};
			char[] singleQuote = {'\''};
			
			foreach (string token in tokens)
			{
				// Each test needs a trailing space or "=" after the name so that "startaddr" does
				// not match "startaddrint"; the startaddrint branch is also tested first for the
				// same reason.
				if (token.Trim().StartsWith("primkey ") || token.Trim().StartsWith("primkey="))
				{
					// Replace removes every occurrence of the name, including inside the value,
					// e.g. "comment = 'no comment'" becomes "'no '" before trimming. Then one
					// leading "=" and the surrounding quotes are stripped, so "primkey = '5'"
					// yields "5".
					database.SetParameterValue(commandWrapper, "@PrimKey", token.Replace("primkey", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (token.Trim().StartsWith("excludetype ") || token.Trim().StartsWith("excludetype="))
				{
					database.SetParameterValue(commandWrapper, "@ExcludeType", token.Replace("excludetype", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (token.Trim().StartsWith("startaddrint ") || token.Trim().StartsWith("startaddrint="))
				{
					database.SetParameterValue(commandWrapper, "@StartAddrInt", token.Replace("startaddrint", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (token.Trim().StartsWith("startaddr ") || token.Trim().StartsWith("startaddr="))
				{
					database.SetParameterValue(commandWrapper, "@StartAddr", token.Replace("startaddr", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (token.Trim().StartsWith("endaddr ") || token.Trim().StartsWith("endaddr="))
				{
					database.SetParameterValue(commandWrapper, "@EndAddr", token.Replace("endaddr", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (token.Trim().StartsWith("mask ") || token.Trim().StartsWith("mask="))
				{
					database.SetParameterValue(commandWrapper, "@Mask", token.Replace("mask", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (token.Trim().StartsWith("dnsname ") || token.Trim().StartsWith("dnsname="))
				{
					database.SetParameterValue(commandWrapper, "@DnsName", token.Replace("dnsname", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (token.Trim().StartsWith("comment ") || token.Trim().StartsWith("comment="))
				{
					database.SetParameterValue(commandWrapper, "@Comment", token.Replace("comment", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (token.Trim().StartsWith("ipv6prefix ") || token.Trim().StartsWith("ipv6prefix="))
				{
					database.SetParameterValue(commandWrapper, "@IPv6Prefix", token.Replace("ipv6prefix", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else
				{
					// An unknown column, or a term without a name this method knows, aborts the
					// whole find rather than being ignored.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + token);
				}
			}
			
			IDataReader reader = null;
			TList<ExclusionSettings> rows = new TList<ExclusionSettings>();
			
		
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (null != transactionManager)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				// Paging is applied on the client by Fill, skipping rows before start and keeping
				// at most pageLength; the procedure is not told the page.
				Fill(reader, rows, start, pageLength);
				// A second result set, if present, holds the total row count in its first column;
				// without it count stays -1.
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
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		

		/// <summary>
		/// Gets rows from the datasource based on the parameters
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="parameters">The <c>SqlFilterParameterCollection</c> that represents the WHERE Clause of the SQL statement.</param>
		/// <param name="orderBy">A <c>string</c> that represents the ORDER BY Clause of the SQL statement.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of rows.</param>
		/// <param name="count">out. The total number of rows in the datasource.</param>
		/// <returns>Returns a typed collection of ExclusionSettings objects.</returns>
		public override TList<ExclusionSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			// Paging and ordering are handed to the command builder here, so all returned rows are
			// kept below.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Find_Dynamic", typeof(ExclusionSettingsColumn), parameters, orderBy, start, pageLength);
			// A null parameter collection adds no parameters.
			if (null != parameters)
			{		
			foreach (SqlFilterParameter _param in parameters)
			{
				database.AddInParameter(commandWrapper, _param.Name, _param.DbType, _param.GetValue());
			}
			}
			TList<ExclusionSettings> rows = new TList<ExclusionSettings>();
			IDataReader reader = null;
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (null != transactionManager) 
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				// Defaults count to the rows read, replaced by the total from a second result set
				// if one is returned.
				Fill(reader, rows, 0, int.MaxValue);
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
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		#endregion

	#region Get By Foreign Key Methods


	#endregion

	#region Get Methods

		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of ExclusionSettings objects.</returns>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of rows.</param>
		/// <param name="count">out. The total number of rows in the datasource.</param>
		public override TList<ExclusionSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<ExclusionSettings> rows = new TList<ExclusionSettings>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (null != transactionManager) 
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				Fill(reader, rows, start, pageLength);
				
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
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		
		
		

	#endregion Get Methods

	#region GetPaged Methods

		///<summary>
		/// Gets a page of rows from the DataSource.
		///</summary>
		/// <returns>Returns a typed collection of ExclusionSettings objects.</returns>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="whereClause">A <c>string</c> representing the WHERE Clause of the sql statement.</param>
		///<param name="orderBy">A <c>string</c> representing the ORDER BY Clause of the sql statement.</param>
		///<param name="start">Start index.</param>
		///<param name="pageLength">Number of rows.</param>
		///<param name="count">out. The total number of rows in the datasource.</param>
		public override TList<ExclusionSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// Passed as the page index, not a row offset: the procedure does the paging, so Fill
			// below keeps every row it returns.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<ExclusionSettings> rows = new TList<ExclusionSettings>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (null != transactionManager) 
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				Fill(reader, rows, 0, int.MaxValue);
				// Without a count result set, count equals only the rows on this page.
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
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		
		
		#endregion
		
	#region GetByPrimKey
	
		///<summary>
		///  Gets a row from the DataSource based on its primary key.
		///</summary> 
		///<returns>Returns an instance of the Entity class.</returns>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="primKey">. Primary Key.</param>
		///<param name="start">Start index.</param>
		///<param name="pageLength">Number of rows.</param>
		///<param name="count">out. The total number of rows in the datasource.</param>
		public override ExclusionSettings GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_GetByPrimKey", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			IDataReader reader = null;
			TList<ExclusionSettings> rows = new TList<ExclusionSettings>();
				
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrimKey", rows));
				if (null != transactionManager) 
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
					
				// Paging arguments apply to the result rows, so a start past 0 or a pageLength of
				// 0 can make an existing row come back as null.
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
			 			count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrimKey", rows));
			}
			finally
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			// More than one row for a primary key is treated as a data error rather than returning
			// the first.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
				
		#region BulkInsert

		///<summary>
		/// Bulk inserts a set of ExclusionSettings objects to the DataSource.
		///</summary> 
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="entities">ExclusionSettings Collection.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ExclusionSettings> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// Inside an open transaction the copy reuses its connection and transaction so it
			// commits or rolls back with the other work; otherwise it opens its own connection and
			// commits on its own.
			if (null != transactionManager && transactionManager.IsOpen)
			{
				// If a transaction is open
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);					
			}
			else
			{
				// If a transaction isn't open
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// Set BulkCopy timeout to 6 minutes
			bulkCopy.BulkCopyTimeout = 360;

			// Set the destination table name
			bulkCopy.DestinationTableName = "ExclusionSettings";
			

			DataTable dataTable = new DataTable();
			// Column names must match the table, as the mappings below name the same column on
			// both sides. Every column refuses nulls, so a null entity value fails when the row is
			// added.
			dataTable.Columns.Add("PrimKey", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ExcludeType", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("StartAddrInt", typeof(System.Byte[])).AllowDBNull = false;
			dataTable.Columns.Add("StartAddr", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("EndAddr", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("Mask", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("DnsName", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("Comment", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("IPv6Prefix", typeof(System.Int32)).AllowDBNull = false;
			// PrimKey is copied from the entity; without SqlBulkCopyOptions.KeepIdentity the
			// server would assign its own values if this is an identity column, and the entities
			// keep their old keys.
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopy.ColumnMappings.Add("ExcludeType", "ExcludeType");
			bulkCopy.ColumnMappings.Add("StartAddrInt", "StartAddrInt");
			bulkCopy.ColumnMappings.Add("StartAddr", "StartAddr");
			bulkCopy.ColumnMappings.Add("EndAddr", "EndAddr");
			bulkCopy.ColumnMappings.Add("Mask", "Mask");
			bulkCopy.ColumnMappings.Add("DnsName", "DnsName");
			bulkCopy.ColumnMappings.Add("Comment", "Comment");
			bulkCopy.ColumnMappings.Add("IPv6Prefix", "IPv6Prefix");
						
			foreach (ExclusionSettings entity in entities)
			{
				
				// Only entities in the Added state are copied; changed or deleted ones are skipped
				// silently.
				if (entity.EntityState != EntityState.Added) continue;
				
				DataRow row = dataTable.NewRow();
				
				row["PrimKey"] = entity.PrimKey;
				row["ExcludeType"] = entity.ExcludeType;
				row["StartAddrInt"] = entity.StartAddrInt;
				row["StartAddr"] = entity.StartAddr;
				row["EndAddr"] = entity.EndAddr;
				row["Mask"] = entity.Mask;
				row["DnsName"] = entity.DnsName;
				row["Comment"] = entity.Comment;
				row["IPv6Prefix"] = entity.IPv6Prefix;
				
				dataTable.Rows.Add(row);
			}
			
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			// States are reset only after WriteToServer returns, so on failure the entities stay
			// Added and can be retried.
			foreach (ExclusionSettings entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{				
					
                    entity.AcceptChanges();
				}
			}
			
		}
		
		#endregion BulkInsert Methods

	#region DeepLoad Methods

	#endregion
		
	#region DeepSave Methods

	#endregion
	
	#region Custom Methods

	
	#endregion
		
		#region Insert Methods
		
		///<summary>
		///Creates a new row in the DataSource.
		///</summary> 
		///<returns>Returns true if operation is successful.</returns>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">ExclusionSettings object.</param>
		/// <remarks>After Inserting into the datasource, the ExclusionSettings object.</remarks>
		public override bool Insert(TransactionManager transactionManager, ExclusionSettings entity)
		{	
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Insert", _useStoredProcedure);
			
			// The key is an output parameter filled by the procedure, so any PrimKey already on
			// the entity is ignored.
			database.AddOutParameter(commandWrapper, "@PrimKey", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@ExcludeType", DbType.Int32, entity.ExcludeType);
			database.AddInParameter(commandWrapper, "@StartAddrInt", DbType.Binary, entity.StartAddrInt);
			database.AddInParameter(commandWrapper, "@StartAddr", DbType.AnsiString, entity.StartAddr);
			database.AddInParameter(commandWrapper, "@EndAddr", DbType.AnsiString, entity.EndAddr);
			database.AddInParameter(commandWrapper, "@Mask", DbType.AnsiString, entity.Mask);
			database.AddInParameter(commandWrapper, "@DnsName", DbType.String, entity.DnsName);
			database.AddInParameter(commandWrapper, "@Comment", DbType.String, entity.Comment);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix);
			
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (null != transactionManager)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
				
			// Retrieve the automatic identity value generated from the Insert method
			entity.PrimKey = (System.Int32)database.GetParameterValue(commandWrapper, "@PrimKey");
			
			// Reset EntityState flag
			entity.AcceptChanges();
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Any nonzero row count gives true.
			return Convert.ToBoolean(results);
		}
				
		#endregion Insert Methods

		#region Update Methods
		
		///<summary>
		///Updates a row in the DataSource.
		///</summary> 
		///<returns>Returns true if operation is successful.</returns>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">ExclusionSettings object.</param>
		/// <remarks>After updating the datasource, the ExclusionSettings object.</remarks>
		public override bool Update(TransactionManager transactionManager, ExclusionSettings entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@ExcludeType", DbType.Int32, entity.ExcludeType);
			database.AddInParameter(commandWrapper, "@StartAddrInt", DbType.Binary, entity.StartAddrInt);
			database.AddInParameter(commandWrapper, "@StartAddr", DbType.AnsiString, entity.StartAddr);
			database.AddInParameter(commandWrapper, "@EndAddr", DbType.AnsiString, entity.EndAddr);
			database.AddInParameter(commandWrapper, "@Mask", DbType.AnsiString, entity.Mask);
			database.AddInParameter(commandWrapper, "@DnsName", DbType.String, entity.DnsName);
			database.AddInParameter(commandWrapper, "@Comment", DbType.String, entity.Comment);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix);
			
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (null != transactionManager)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			#region EntityTracking
			// The entity is dropped from tracking so a later lookup reloads it instead of
			// returning the cached copy.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			#endregion
			
			// Reset EntityState flag
			entity.AcceptChanges();
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
				
		#endregion Update Methods
	}
}
