/*
 * Reads and writes rows of the PortScanSettings table in a SQL Server Compact database for the
 * PortScanSettings entity. Each call builds its own SqlCeDatabase from the stored connection
 * string. When a TransactionManager is passed, the command runs through it instead, and updatable
 * result sets use its connection string. Lookups by primary key, and all writes, open the table
 * directly on the PK_PortScanSettings index and seek with SetRange. Query methods run SELECT text
 * and fill a TList through PortScanSettingsProviderBaseCore.Fill, paging either in Fill or
 * afterwards in GetPage. A small derived provider at the end only forwards its constructor
 * settings to its own base class.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using System.Data.SqlServerCe;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the base class for any <see cref="PortScanSettingsProviderBase"/> implementation.
	/// It exposes methods to retrieve items from the PortScanSettings table
	/// of Obrefen CWW Discovery Database. </summary>
	public class SqlPortScanSettingsProviderBase : PortScanSettingsProviderBase
	{
		#region Private Members
		
		/// <summary>
		/// Set only by the three-argument constructor or the properties; every data method builds
		/// its SqlCeDatabase from this value, so it must be set before any call.
		/// </summary>
		private string _connectionString = null;
		/// <summary>
		/// Read only by GetAll and GetByPss_MethodPk, which hand it to
		/// StoredProcedureProvider.GetCommandWrapper; the table-direct and SQL-text methods never
		/// look at it.
		/// </summary>
		private bool _useStoredProcedure = false;
		/// <summary>
		/// Stored and exposed through the property, but none of the data methods here read it.
		/// </summary>
		private string _providerInvariantName = null;
		
		#endregion
		
		#region Constructors
		
		///<summary>
		/// Initializes a new instance of the <see cref="SqlPortScanSettingsProviderBase"/> class.
		///</summary>
		public SqlPortScanSettingsProviderBase()
		{
		}
		
		///<summary>
		/// Initializes a new instance of the <see cref="SqlPortScanSettingsProviderBase"/> class (with the specified connection string, whether to use stored procedures, and provider invariant name).
		///</summary>
		public SqlPortScanSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Copies the settings as given, with no checks, so a null connection string only shows
			// up once a data method builds its SqlCeDatabase.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		
		///<summary>
		/// Gets or sets the connection string.
		///</summary>
		public string ConnectionString
		{
			// A change here affects only calls made afterwards, because each method reads the
			// field when it starts.
			get {return _connectionString; }
			set { _connectionString = value; }
		}

		///<summary>
		/// Gets or sets the UseStoredProcedure property.
		///</summary>
		public bool UseStoredProcedure
		{
			// Has no effect on the table-direct paths, Find or GetPaged.
			get {return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		///<summary>
		/// Gets or sets the ProviderInvariantName property.
		///</summary>
		public string ProviderInvariantName
		{
			// Plain backing-field access, without validation.
			get {return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#endregion
		
		#region Delete Methods

		///<summary>
		/// Deletes a row from the PortScanSettings table through an existing transaction.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the current SQL transaction.</param>
		/// <param name="pss_PrimKey"> Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int pss_PrimKey)
		{
			
			// Replaced below in both branches before it is used.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			
			
			// TableDirect makes the command text the table name, not SQL; together with IndexName
			// and SetRange it makes the result set seek to the rows whose key equals pss_PrimKey.
			System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("PortScanSettings");
			commandWrapper.CommandType = CommandType.TableDirect;
			
			commandWrapper.IndexName = "PK_PortScanSettings";
		
			// Match with a single-value array gives an exact seek on the one key column of the
			// index; the null end range is allowed with Match.
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { pss_PrimKey }, null);
			
			
			int results = 0;
			
			// Under a transaction, the result set must be opened against the transaction's
			// connection string, so the database object is rebuilt from it.
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}

			// Scrollable and Updatable are both needed so the current row can be deleted in place
			// through the result set.
			using (System.Data.SqlServerCe.SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{
				// A primary key matches at most one row, so only the first Read is checked;
				// results ends as 0 when the key is absent and 1 when a row was removed.
				if(rs.Read() == true)
				{
					rs.Delete();
					++results;
				}
			}
			
			
			// Tracking for this key is dropped whether or not a row was actually deleted, so a
			// cached entity is not handed out again after the call.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				DiscoveryDb.Entities.EntityManager.StopTracking(DiscoveryDb.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryDb.Entities.PortScanSettings), pss_PrimKey));
			}
			
			// Returns false when no row matched the key; otherwise results is 1 and the conversion
			// gives true.
			if(results == 0)
				return false;
				
			return Convert.ToBoolean(results);
		}
		
		#endregion
		#region Find Methods

		///<summary>
		///	Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the current SQL transaction.</param>
		/// <param name="whereClause">A SQL WHERE clause (condition).</param>
		/// <param name="start">Returns rows within the range <c>start</c> and <c>start + count</c>. Start is the first requested row index in the unfiltered result set (0 to Int32.MaxValue).</param>
		/// <param name="pageLength">Number of rows to return. The number of returned rows may be less than this depending on <paramref name="whereClause"/>. (Is 2147483647 OR Int32.MaxValue if getting all rows is requested.)</param>
		/// <param name="count">Number of rows in the DataSource that satisfy the <paramref name="whereClause"/>. Is -1 (unset) if stored procedures are used.</param>
		/// <returns>Returns a typed collection of PortScanSettings objects.</returns>
		public override TList<PortScanSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// One separator is used for the whole clause: if any " OR " appears, every condition
			// is joined with OR; otherwise every condition is joined with AND.
			string sep = " AND ";
			// Stays -1 unless the reader has a second result set that holds a count row.
			count = -1;
			
			// Any clause containing a semicolon yields an empty list and count -1, without
			// touching the database; a null clause fails here with a NullReferenceException.
			if(whereClause.IndexOf(";") > -1)
			{
				return new TList<PortScanSettings>();
			}
				
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [PortScanSettings]");
			
			// The test is > 0, so " OR " at position 0 does not switch the separator.
			if(whereClause.IndexOf(" OR ") > 0)
			{
				sep = " OR ";
			}
			
			// Both connectives become "|" so the clause splits into single conditions; the
			// lowercasing below also lowercases the values. Example: "pss_MethodPk = 3 AND
			// pss_Start=10" becomes "pss_methodpk = 3" and "pss_start=10".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			string[] filters = whereClause.ToLower().Split('|');
			char[] equalSign = new char[1] {'='};
			char[] singleQuote = new char[1] {'\''};

			// Only the four known columns, each compared with "=", are accepted. An empty clause
			// gives one empty filter, which reaches the ArgumentException after " WHERE " has been
			// appended.
			for(int i = 0; i < filters.Length; i++)
			{
				//are we on first filter element
				if(i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += sep;
				}
				
				// Checking for a trailing space or "=" keeps a longer column name with the same
				// prefix from matching.
				if(filters[i].Trim().StartsWith("pss_primkey ") || filters[i].Trim().StartsWith("pss_primkey="))
				{
					commandWrapper.CommandText += @"pss_PrimKey = @pss_PrimKey";
					// The value is recovered by stripping the column name, spaces, a leading "="
					// and single quotes; for example "pss_primkey = '7'" gives "7", which is bound
					// as an Int32 parameter and is never pasted into the SQL.
					object parameterValue = filters[i].Replace("pss_primkey", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, @"@pss_PrimKey", DbType.Int32, parameterValue);
				}
				else if(filters[i].Trim().StartsWith("pss_methodpk ") || filters[i].Trim().StartsWith("pss_methodpk="))
				{
					// Same extraction as above; "pss_methodpk=3" leaves "3" for @pss_MethodPk.
					commandWrapper.CommandText += @"pss_MethodPk = @pss_MethodPk";
					object parameterValue = filters[i].Replace("pss_methodpk", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, @"@pss_MethodPk", DbType.Int32, parameterValue);
				}
				else if(filters[i].Trim().StartsWith("pss_start ") || filters[i].Trim().StartsWith("pss_start="))
				{
					// Same extraction for the pss_Start column, bound as an Int32.
					commandWrapper.CommandText += @"pss_Start = @pss_Start";
					object parameterValue = filters[i].Replace("pss_start", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, @"@pss_Start", DbType.Int32, parameterValue);
				}
				else if(filters[i].Trim().StartsWith("pss_end ") || filters[i].Trim().StartsWith("pss_end="))
				{
					// Same extraction for the pss_End column, bound as an Int32.
					commandWrapper.CommandText += @"pss_End = @pss_End";
					object parameterValue = filters[i].Replace("pss_end", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, @"@pss_End", DbType.Int32, parameterValue);
				}
				else
				{
					// Any other column, or an operator other than "=", stops the whole query
					// before it executes.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + filters[i]);
				}
			}
			
			
			IDataReader dataReader = null;
			TList<PortScanSettings> tmp = new TList<PortScanSettings>();

			try
			{
				// With a transaction, the reader runs through the TransactionManager; otherwise it
				// runs on the database built from _connectionString.
				if (transactionManager != null)
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				// Paging happens inside Fill, so tmp holds only the requested window of rows.
				PortScanSettingsProviderBaseCore.Fill(dataReader, tmp, start, pageLength);

				// The count is only overwritten when the command returns a second result set with
				// a row; a plain SELECT leaves count at -1.
				if (dataReader.NextResult() && dataReader.Read())
				{
					count = dataReader.GetInt32(0);
				}
			}
			finally
			{
				// The reader stays null if ExecuteReader threw, so closing it is guarded.
				if(dataReader != null)
				{
					dataReader.Close();
				}
			}
				
			return tmp;
		}
		
		///<summary>
		///	Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the current SQL transaction.</param>
		/// <param name="parameters">The collection of <see cref='SqlFilterParameter' /> objects representing the WHERE clause to execute against the database. This is nothing more than a wrapper around a SqlParameterCollection.</param>
		/// <param name="orderBy">An SQL ORDER BY clause (data sorting).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The number of rows in the DataSource that would satisfy the <paramref name="parameters"/> (without paging).</param>
		/// <returns>Returns a typed collection of PortScanSettings objects.</returns>
		public override TList<PortScanSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The cast needs the command to be a SqlCeCommand, because Parameters.AddWithValue
			// below belongs to that type.
			System.Data.SqlServerCe.SqlCeCommand commandWrapper = (System.Data.SqlServerCe.SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [PortScanSettings]");
			
			// A null collection, or an empty one, leaves the query as an unfiltered SELECT.
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter p = parameters[i];
					if (i == 0)
					{
						// Column and parameter name are joined into the SQL text as given, and
						// every condition is ANDed with "="; only the value is bound as a
						// parameter.
						commandWrapper.CommandText += " WHERE " + p.Column + " = " + p.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + p.Column + " = " + p.Name;
					}
					
					// Binds the value under the same name used in the text, so each
					// SqlFilterParameter must carry a matching Name and Column.
					commandWrapper.Parameters.AddWithValue(p.Name, p.Value);
				}
			}
			
			// The sort text is passed through Utility.ParseSortExpression with the
			// PortScanSettingsColumn type before it is appended.
			if (!string.IsNullOrEmpty(orderBy))
			{
				commandWrapper.CommandText += " ORDER BY " + Utility.ParseSortExpression(typeof(PortScanSettingsColumn), orderBy);
			}
			
			TList<PortScanSettings> tmp = new TList<PortScanSettings>();
			IDataReader dataReader = null;
			try
			{
				if (transactionManager != null)
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				
				// Loads every matching row so that count can reflect the unpaged total before
				// GetPage cuts out the requested window.
				PortScanSettingsProviderBaseCore.Fill(dataReader, tmp, 0, int.MaxValue);
				// For example, 25 matching rows with start 10 and pageLength 10 give count 25 and
				// a returned page holding rows 10 to 19.
				count = tmp.Count;
				tmp = GetPage(tmp, start, pageLength);
				// A second result set with a row replaces the in-memory total with its first
				// column.
				if (dataReader.NextResult() && dataReader.Read())
				{
					count = dataReader.GetInt32(0);
				}
			}
			finally
			{
				if(dataReader != null)
				{
					dataReader.Close();
				}
			}
			return tmp;
		}

		#endregion
		
		#region Get By Index Methods

		///<summary>
		/// Gets All rows from the data store.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the current SQL transaction.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The number of rows in the DataSource (without paging).</param>
		/// <returns>Returns a typed collection of PortScanSettings objects.</returns>
		public override TList<PortScanSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Declare variables
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The command comes from StoredProcedureProvider.GetCommandWrapper, keyed by the
			// procedure name and the _useStoredProcedure flag.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.PortScanSettings_Get_List", _useStoredProcedure);

			IDataReader dataReader = null;
			TList<PortScanSettings> tmp = new TList<PortScanSettings>();
			try
			{
				if (transactionManager != null)
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				// Fill takes only the rows from start for pageLength rows into tmp.
				PortScanSettingsProviderBaseCore.Fill(dataReader, tmp, start, pageLength);

				// Count is reported only when a second result set provides it; otherwise the
				// caller gets -1, not the number of rows.
				count = -1;
				if (dataReader.NextResult() && dataReader.Read())
				{
					count = dataReader.GetInt32(0);
				}
			}
			finally
			{
				if(dataReader != null)
				{
					dataReader.Close();
				}
			}

			return tmp;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the current SQL transaction.</param>
		/// <param name="whereClause"> Filter expression. May not include the WHERE keyword.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The number of rows in the DataSource that would satisfy the <paramref name="whereClause"/> (without paging).</param>
		/// <returns>Returns a typed collection of PortScanSettings objects.</returns>
		public override TList<PortScanSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// The orderBy argument is not applied to this command; rows come back in the order the
			// engine returns them.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<PortScanSettings> items = new TList<PortScanSettings>();
			using(System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM [PortScanSettings]"))
			{
				if(!string.IsNullOrEmpty(whereClause))
				{
					// The clause is appended to the SQL text exactly as given; an empty or null
					// clause selects every row.
					cmd.CommandText += " WHERE " + whereClause;
				}
				
				// Each branch disposes its reader through using, so the reader is closed even if
				// Fill throws.
				if(transactionManager != null)
				{
					using(System.Data.SqlServerCe.SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						PortScanSettingsProviderBaseCore.Fill(rdr, items, 0, int.MaxValue);
					}
				}
				else
				{
					using(System.Data.SqlServerCe.SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						PortScanSettingsProviderBaseCore.Fill(rdr, items, 0, int.MaxValue);
					}
				}
				// The count is the total matching rows, taken before paging, so it can exceed the
				// size of the returned page.
				count = items.Count;
				items = GetPage(items, start, pageLength);
			}
			return items;
		}
		
		/// <summary>
		/// Copies the window of all from index start, at most pageLength items. Example: 10 items,
		/// start 2, pageLength 3 gives items 2, 3 and 4; a start at or past the end gives an empty
		/// list.
		/// </summary>
		private static TList<PortScanSettings> GetPage(TList<PortScanSettings> all, int start, int pageLength)
		{
			TList<PortScanSettings> page = new TList<PortScanSettings>();
			// A negative start is clamped to 0 for indexing, and the long subtraction keeps i -
			// start from overflowing int.
			for (int i = Math.Max(start, 0); i < all.Count && (long)i - start < pageLength; i++)
			{
				page.Add(all[i]);
			}
			return page;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Uc_Pss_MethodPk_IDX index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the current SQL transaction.</param>
		/// <param name="pss_MethodPk"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The number of rows in the DataSource that would satisfy the <paramref name="pss_MethodPk"/> (without paging).</param>
		/// <remarks> Any calculation of updatability of the PortScanSettings class possible here, because primary key is not included in this index?</remarks>
		/// <returns>Returns a typed collection of PortScanSettings objects.</returns>
		public override TList<PortScanSettings> GetByPss_MethodPk(TransactionManager transactionManager, int pss_MethodPk, int start, int pageLength, out int count)
		{
			// Declare variables
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// Built through the same helper as GetAll, with the name of the by-method-key
			// procedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, @"dbo.PortScanSettings_GetByPss_MethodPk", _useStoredProcedure);
			
			// The key is always bound as @Pss_MethodPk, whichever command the helper returned.
			database.AddInParameter(commandWrapper, @"@Pss_MethodPk", DbType.Int32, pss_MethodPk);

			IDataReader dataReader = null;
			TList<PortScanSettings> tmp = new TList<PortScanSettings>();
			try
			{
				if (transactionManager != null)
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
				dataReader = Utility.ExecuteReader(database, commandWrapper);
				// Paging is applied while filling, so tmp holds only the requested window.
				PortScanSettingsProviderBaseCore.Fill(dataReader, tmp, start, pageLength);

				// As in GetAll, count is -1 unless a second result set supplies a total.
				count = -1;
				if (dataReader.NextResult() && dataReader.Read())
				{
					count = dataReader.GetInt32(0);
				}
			}
			finally
			{
				if(dataReader != null)
				{
					dataReader.Close();
				}
			}

			return tmp;
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on the Pk_PortScanSettings index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the current SQL transaction.</param>
		/// <param name="pss_PrimKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The number of rows in the DataSource that would satisfy the <paramref name="pss_PrimKey"/> (without paging).</param>
		/// <remarks> Returns null if the item is not found.</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings GetByPss_PrimKey(TransactionManager transactionManager, int pss_PrimKey, int start, int pageLength, out int count)
		{
			// Collects the matches so the method can tell zero, one and several rows apart
			// afterwards.
			TList<PortScanSettings> tmp = new TList<PortScanSettings>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			
			using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("PortScanSettings"))
			{
				// A table-direct seek on the primary key index, the same one Delete and Update
				// use.
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_PortScanSettings";
				
				// Match with a one-element array restricts the reader to rows whose key equals
				// pss_PrimKey.
				cmd.SetRange(DbRangeOptions.Match, new object[] { pss_PrimKey }, null);
				
				if (transactionManager != null)
				{
					using (System.Data.SqlServerCe.SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						// Fill also applies start and pageLength here, so a start above 0 can skip
						// the only match and make the method return null.
						PortScanSettingsProviderBaseCore.Fill(reader, tmp, start, pageLength);
					}
				}
				else
				{
					using (System.Data.SqlServerCe.SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						PortScanSettingsProviderBaseCore.Fill(reader, tmp, start, pageLength);
					}
				}
				
				// The count is the number of rows left after paging, not an unpaged total.
				count = tmp.Count;
			}
			
			// One row returns the entity, none returns null, and more than one raises
			// DataException.
			if (tmp.Count == 1)
				return tmp[0];
			else if (tmp.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
				
		#endregion
		
		#region BulkInsert
		///<summary>
		/// Insert bulk records into the underlying datasource (does not in-out modified entity).
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object representing the current SQL transaction.</param>
		///<param name="entities">List of <see cref="PortScanSettings"/> instances to insert</param>
		/// <remarks>
		/// 	Not supported by SQL Server Compact Edition.
		/// </remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<PortScanSettings> entities)
		{
			// Always throws, so callers on this provider must insert entities one at a time
			// through Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

		#endregion BulkInsert Methods
		#region Data Methods

		///<summary>
		/// Inserts a record into the PortScanSettings table through an existing transaction. If source identity/autonumber key is true, resulting identity value is placed/copied in the supplied entity.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object representing the current SQL transaction.</param>
		///<param name="entity">PortScanSettings instance to be used as basis for insert.</param>
		///<returns>Returns true if insert succeeded, false if not.</returns>
		/// <remarks>
		/// After insert, the identity value is copied to the passed-in object.
		/// </remarks>
		/// <seealso cref="PortScanSettings"/>
		public override bool Insert(TransactionManager transactionManager, PortScanSettings entity)
		{
			// Replaced below in both branches before the result set is opened.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			int results = 0;
			
			// Opening the table directly gives an updatable result set, which is what CreateRecord
			// and Insert work on.
			using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("PortScanSettings"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_PortScanSettings";
				
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				// The result set must be Updatable for rs.Insert, and Scrollable so it can be
				// positioned on the inserted row.
				using (System.Data.SqlServerCe.SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					// Only the three data columns are set; pss_PrimKey is left for the database to
					// generate.
					System.Data.SqlServerCe.SqlCeUpdatableRecord record = rs.CreateRecord();
					record.SetValue(rs.GetOrdinal("pss_MethodPk"), entity.Pss_MethodPk);
					record.SetValue(rs.GetOrdinal("pss_Start"), entity.Pss_Start);
					record.SetValue(rs.GetOrdinal("pss_End"), entity.Pss_End);
					// PositionOnInsertedRow moves the cursor onto the new row, which is why the
					// next line can read back its generated key.
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);

					// The cast to int assumes the key column holds an Int32, and the entity takes
					// the new key, so later Update or Delete calls find the row.
					entity.Pss_PrimKey = (int)rs.GetValue(rs.GetOrdinal("pss_PrimKey"));
					++results;
				}
			}
			
			// Marks the entity unchanged after a successful insert; if anything above throws, this
			// line is never reached.
			entity.AcceptChanges();
			// results is 1 whenever execution gets this far, so the return value is true; failures
			// surface as exceptions.
			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		/// 	Updates an existing row in the PortScanSettings table.
		///  Returns true if operation is successful.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the current SQL transaction.</param>
		/// <param name="entity">Entity instance is used for both values in filter AND new values. This method uses the Pk-values from the Entity object provided as the filter. The remaining values are used to do the update.</param>
		public override bool Update(TransactionManager transactionManager, PortScanSettings entity)
		{
			// Replaced below in both branches before the result set is opened.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			
			using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("PortScanSettings"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_PortScanSettings";
				// The row is found by the key already held in the entity, so Pss_PrimKey must be
				// set, for example by an earlier Insert or Get.
				cmd.SetRange(DbRangeOptions.Match, new object[] { entity.Pss_PrimKey }, null);

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

				// Updatable is required to change the row in place through SetValue and Update.
				using (System.Data.SqlServerCe.SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					// If no row has that key, nothing is written and the method returns false.
					if(rs.Read() == true)
					{
						// All three data columns are overwritten from the entity, changed or not;
						// the key column itself is never written.
						rs.SetValue(rs.GetOrdinal("pss_MethodPk"), entity.Pss_MethodPk);
						rs.SetValue(rs.GetOrdinal("pss_Start"), entity.Pss_Start);
						rs.SetValue(rs.GetOrdinal("pss_End"), entity.Pss_End);
						// Writes the values set above back to the current row.
						rs.Update();
						++results;
					}
				}
			}
			// The tracking entry is removed whether or not a row matched, so a later lookup builds
			// a fresh entity.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				DiscoveryDb.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// Runs even when no row matched, so the entity is marked unchanged while the method
			// still returns false.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}

		#endregion	
	}
	
	///<summary>
	/// This class is the SqlCeClient implementation of the OpenPorts provider.
	///</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlOpenPortsProvider : Obrefen.CWW.DiscoveryDb.Data.SqlCeClient.SqlOpenPortsProviderBase
	{
		#region Constructors
		
		///<summary>
		/// Initializes a new instance of the <see cref="SqlOpenPortsProvider"/> class.
		///</summary>
		public SqlOpenPortsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
