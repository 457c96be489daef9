/*
 * Reads and writes TrapCurrentSettings rows in a SQL Server Compact database, turning reader rows
 * into entities through the inherited Fill and entity values back into table rows. Key-based
 * operations (Delete, GetByPrimKey, Insert, Update) open the table directly through the
 * IX_TrapCurrentSettings index and seek or write rows in a result set instead of running SQL text,
 * while Find, GetAll and GetPaged build SELECT commands. Each call creates its own SqlCeDatabase
 * from the stored connection string. When a TransactionManager is passed, execution goes through
 * it, and Delete, Insert and Update also use that manager's connection string. Delete and Update
 * remove the entity from the entity tracker when tracking is enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Entities; 

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the SQL client implementation of a Provider for 
	/// TrapCurrentSettings objects.
	/// </summary>	
	public class SqlTrapCurrentSettingsProviderBase : TrapCurrentSettingsProviderBase
	{	
		/// <summary>
		/// Supplies the connection for every call made without a TransactionManager; each method
		/// builds a fresh SqlCeDatabase from it, so changing it affects only later calls.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Read only by GetAll, which hands it to StoredProcedureProvider.GetCommandWrapper.
		/// </summary>
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTrapCurrentSettingsProviderBase"/> class.
		/// </summary>
		public SqlTrapCurrentSettingsProviderBase() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTrapCurrentSettingsProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlTrapCurrentSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName) : base()
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}

		//<summary>
		// Gets or sets the connection string
		// </summary>
		// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedure or DynamicSQL
		/// </summary>
		/// <value><c>true</c> if stored procedure should be used; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets Provider Invariant Name
		/// </summary>
		/// <value>Name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <returns>Returns true if operation suceeded, otherwise false.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			// SQL CE does not support bit types for indexes, this code is a workaround to that.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// TableDirect opens the table itself; with IndexName and a Match range on primKey, the
			// result set holds only rows whose key equals primKey.
			SqlCeCommand command = new SqlCeCommand("TrapCurrentSettings");
			command.CommandType = System.Data.CommandType.TableDirect;
			command.IndexName = "IX_TrapCurrentSettings";
			command.SetRange(DbRangeOptions.Match, new object[]{primKey}, null);

			int results = 0;

			// The database built above is replaced here, so a passed TransactionManager's
			// connection string takes precedence over the provider's own.
			if(transactionManager != null)
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			else
				database = new SqlCeDatabase(_connectionString);

			// Updatable lets the current row be deleted in place; Read moves to the matching row,
			// and with no match nothing is deleted and results stays 0.
			using(SqlCeResultSet resultset = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{
				if(resultset.Read())
				{
					resultset.Delete();
					results++;
				}
			}

			// Tracking is stopped whether or not a row was actually deleted, using a key built
			// from the entity type and primKey.
			if (DataRepository.Provider.EnableEntityTracking)
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(TrapCurrentSettings), new object[]{primKey}));
						
			// At most one row is read, so results is 0 or 1 and this returns false or true to
			// match.
			if(results == 0)
				return false;
			else
				return Convert.ToBoolean(results);
		} 
		#endregion

		#region Find Methods

		/// <summary>
		/// Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE/HAVING clause of the SELECT statement.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search.</param>
		/// <returns>A <see cref="TList{TrapCurrentSettings}"/> instance.</returns>
		public override TList<TrapCurrentSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// sep joins the conditions in the generated SQL; AND is the default, and one ' OR '
			// anywhere switches every join, so 'a = 1 AND b = 2 OR c = 3' becomes three conditions
			// all joined by OR.
			string sep = " AND ";
			// count stays -1 unless the reader yields a second result set that carries a total.
			count = -1;

			// A semicolon anywhere in the clause returns an empty list without touching the
			// database, with count left at -1.
			if(whereClause.IndexOf(";") > -1)
				return new TList<TrapCurrentSettings>(); // invalid query, just return empty list.

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand command = database.GetSqlStringCommand("SELECT * FROM [TrapCurrentSettings]");
			
			// IndexOf is case-sensitive and runs before lowercasing, so only an uppercase ' OR '
			// switches the separator, and '> 0' ignores an ' OR ' at position 0.
			if (whereClause.IndexOf(" OR ") > 0)
			    sep = " OR ";
			    
			// Only uppercase ' AND ' and ' OR ' become the '|' split marker; a lowercase 'and'
			// stays inside a single condition.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string parameterValue = "null";
			
			// Lowercasing lets the StartsWith checks match column names in any case, and it
			// lowercases the values too, so trapCommunity = 'Abc' is sent as 'abc'.
			string[] sArr = whereClause.ToLower().Split('|');
			
			// For 'PrimKey = 5 AND trapPort = 7' the loop sees 'primkey = 5' and 'trapport = 7'
			// and builds '... WHERE PrimKey = @PrimKey AND trapPort = @trapPort' with parameter
			// values 5 and 7.
			for(int i = 0; i < sArr.Length; i++)
			{
				string sCondition = sArr[i];

				if(i == 0)
					command.CommandText += " WHERE ";
				else
					command.CommandText += sep;

				// A condition is recognized only when the column name is followed by a space or
				// '=', so 'primkey>5' falls through to the exception below.
				if(sCondition.Trim().StartsWith("primkey ") || sCondition.Trim().StartsWith("primkey="))
				{
					command.CommandText += "PrimKey = @PrimKey";
					// The value is what remains after removing the column name, outer spaces, a
					// leading '=' and single quotes: "primkey = '5'" gives 5, which is bound as a
					// parameter rather than placed in the SQL text.
					parameterValue = sCondition.Replace("primkey", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(command, "@PrimKey", DbType.Int32, parameterValue);
				}
				else if(sCondition.Trim().StartsWith("newtrapport ") || sCondition.Trim().StartsWith("newtrapport="))
				{
					command.CommandText += "newTrapPort = @newTrapPort";
					parameterValue = sCondition.Replace("newtrapport", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(command, "@newTrapPort", DbType.Int32, parameterValue);
				}
				else if(sCondition.Trim().StartsWith("trapport ") || sCondition.Trim().StartsWith("trapport="))
				{
					command.CommandText += "trapPort = @trapPort";
					parameterValue = sCondition.Replace("trapport", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(command, "@trapPort", DbType.Int32, parameterValue);
				}
				else if(sCondition.Trim().StartsWith("trapcommunity ") || sCondition.Trim().StartsWith("trapcommunity="))
				{
					command.CommandText += "trapCommunity = @trapCommunity";
					parameterValue = sCondition.Replace("trapcommunity", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					// Text columns are bound as AnsiString, while PrimKey and both port columns
					// are bound as Int32 from the same extracted string.
					database.AddInParameter(command, "@trapCommunity", DbType.AnsiString, parameterValue);
				}
				else if(sCondition.Trim().StartsWith("trapipaddress ") || sCondition.Trim().StartsWith("trapipaddress="))
				{
					command.CommandText += "trapIPAddress = @trapIPAddress";
					parameterValue = sCondition.Replace("trapipaddress", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(command, "@trapIPAddress", DbType.AnsiString, parameterValue);
				}
				else if(sCondition.Trim().StartsWith("trapipxaddress ") || sCondition.Trim().StartsWith("trapipxaddress="))
				{
					command.CommandText += "trapIPXAddress = @trapIPXAddress";
					parameterValue = sCondition.Replace("trapipxaddress", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(command, "@trapIPXAddress", DbType.AnsiString, parameterValue);
				}
				else
				{
					// A condition that names none of the six columns aborts the whole query.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + sCondition);
				}
			}
			
			IDataReader reader = null;
			TList<TrapCurrentSettings> rows = new TList<TrapCurrentSettings>();
			
			try
			{
				// With a TransactionManager the reader runs through it; otherwise it runs on the
				// database built from _connectionString.
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, command);
				}
				else
				{
					reader = Utility.ExecuteReader(database, command);
				}

				// Paging is left to Fill; the SELECT itself always returns every matching row.
				Fill(reader, rows, start, pageLength);


				// The SELECT built above is a single statement, so this branch runs only if the
				// command yields a second result set; otherwise count remains -1.
				if (reader.NextResult() && reader.Read())
				    count = reader.GetInt32(0);
			}
			finally
			{
				// Closing in finally means a failure in Fill or in the count read still closes the
				// reader.
				if (reader != null) reader.Close();
			}
			
			
			return rows;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">The collection of parameter.</param>
		/// <param name="orderBy">A SQL ORDER BY clause without the text 'ORDER BY'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search.</param>
		/// <returns>A <see cref="TList{TrapCurrentSettings}"/> instance.</returns>
		public override TList<TrapCurrentSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The data command and the count command are built side by side with the same
			// conditions and values, so count reflects the same filter as rows.
			SqlCeCommand command = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [TrapCurrentSettings]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [TrapCurrentSettings]");
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter p = parameters[i];
					// Column and Name go into the SQL text as they are and only Value is bound, so
					// Name must be a parameter placeholder such as '@trapPort'.
					if (i == 0)
						command.CommandText += " WHERE " + p.Column + " = " + p.Name;
					else
						command.CommandText += " AND " + p.Column + " = " + p.Name;

					// Each command gets its own parameter created from the same Value.
					command.Parameters.AddWithValue(p.Name, p.Value);
					countCommand.CommandText += (i == 0 ? " WHERE " : " AND ") + p.Column + " = " + p.Name;
					countCommand.Parameters.AddWithValue(p.Name, p.Value);
				}
			}
			
			TList<TrapCurrentSettings> rows = new TList<TrapCurrentSettings>();
			IDataReader reader = null;
			
			try
			{	
				if (transactionManager != null)
				{
				reader = Utility.ExecuteReader(transactionManager, command);
				}
				else
				{
				reader = Utility.ExecuteReader( database, command);
				}

				// Unlike the string-based Find, count comes from a separate COUNT(*) query, so it
				// is the total number of matches rather than the page size.
				Fill(reader, rows, start, pageLength);


				// A null parameters collection leaves both commands unfiltered, so count is then
				// the row count of the whole table.
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
				
			}
			finally 
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}

		#endregion

		#region GetAll Methods

		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList{TrapCurrentSettings}"/> instance.</returns>
		public override TList<TrapCurrentSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The procedure name and _useStoredProcedure are passed to GetCommandWrapper, which
			// builds the command; this is the only method here that reads that flag.
			DbCommand command = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TrapCurrentSettings_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<TrapCurrentSettings> rows = new TList<TrapCurrentSettings>();

			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, command);
				}
				else
				{
					reader = Utility.ExecuteReader(database, command);
				}

				Fill(reader, rows, start, pageLength);

				// count is reset before the check and is set only when a second result set
				// supplies a total in its first column.
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return rows;
		}

		#endregion

		#region Paged Methods

		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows read.</param>
		/// <returns>A <see cref="TList{TrapCurrentSettings}"/> instance.</returns>
		public override TList<TrapCurrentSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<TrapCurrentSettings> rows = new TList<TrapCurrentSettings>();
			using(SqlCeCommand command = new SqlCeCommand("SELECT * FROM [TrapCurrentSettings]"))
			{
				// whereClause and orderBy are appended to the SQL text unchanged, with no parsing
				// or parameters, so they must be valid SQL CE fragments.
				if (!String.IsNullOrEmpty(whereClause))
					command.CommandText += " WHERE " + whereClause;

				if (!String.IsNullOrEmpty(orderBy))
					command.CommandText += " ORDER BY " + orderBy;

				if (transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, command) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}

				// count is the number of rows in the returned list, not the total number of
				// matching rows.
				count = rows.Count;
			}

			return rows;
		}

		#endregion

		#region Get By Index Functions

		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search.</param>
		/// <returns>A <see cref="TrapCurrentSettings"/> instance.</returns>
		public override TrapCurrentSettings GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			TList<TrapCurrentSettings> rows = new TList<TrapCurrentSettings>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// A table-direct seek on IX_TrapCurrentSettings with a Match range returns only rows
			// whose key equals primKey.
			using(SqlCeCommand command = new SqlCeCommand("TrapCurrentSettings"))
			{
				command.CommandType = System.Data.CommandType.TableDirect;
				command.IndexName = "IX_TrapCurrentSettings";
				command.SetRange(DbRangeOptions.Match, new object[]{primKey}, null);

				if (transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, command) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}

				count = rows.Count;
			}

			// One row returns that entity, no rows return null, and more than one row throws
			// DataException.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;

			throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion

		#region BulkInsert
		/// <summary>
		/// This method is not supported by SQL Server Compact Edition, it will throw an exception if called.
		/// </summary>
		/// <param name="entities">List of <c>TrapCurrentSettings</c> instances.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<TrapCurrentSettings> entities)
		{
			// Always throws; rows have to be inserted one at a time through Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

		#endregion

		#region Insert Methods

		/// <summary>
		/// Inserts a TrapCurrentSettings object into the database.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object for the datasource</param>
		/// <param name="entity">The <c>TrapCurrentSettings</c> object to insert.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		public override bool Insert(TransactionManager transactionManager, TrapCurrentSettings entity)
		{	
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			// SQL CE does not support bit types for indexes, this code is a workaround to that.
			int results = 0;
			// No SetRange is set here: the result set opens over the whole table only so that a
			// new record can be created in it.
			using(SqlCeCommand command = new SqlCeCommand("TrapCurrentSettings"))
			{
				command.CommandType = System.Data.CommandType.TableDirect;
				command.IndexName = "IX_TrapCurrentSettings";
				// get an updatable resultset, based on our index.
				if(transactionManager != null)
					database = new SqlCeDatabase(transactionManager.ConnectionString);					
				else
					database = new SqlCeDatabase(_connectionString);

				// The result set must be updatable for CreateRecord and Insert to work on it.
				using(SqlCeResultSet resultset = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					// create the new record.
					SqlCeUpdatableRecord record = resultset.CreateRecord();
					// setup the columns for the record
                    record.SetValue(resultset.GetOrdinal("newTrapPort"), entity.NewTrapPort);
                    // PrimKey is never set on the record; PositionOnInsertedRow leaves the cursor
                    // on the new row, so the GetValue after the insert reads the key the database
                    // assigned.
                    record.SetValue(resultset.GetOrdinal("trapPort"), entity.TrapPort);
                    record.SetValue(resultset.GetOrdinal("trapCommunity"), entity.TrapCommunity);
                    record.SetValue(resultset.GetOrdinal("trapIPAddress"), entity.TrapIPAddress);
                    record.SetValue(resultset.GetOrdinal("trapIPXAddress"), entity.TrapIPXAddress);
					// perform the actual insert.
					resultset.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					// store the new to us primkey
                    entity.PrimKey = (int)resultset.GetValue(resultset.GetOrdinal("PrimKey"));
					// results becomes 1 only after the insert and the key read-back both succeed;
					// an exception from either skips it and propagates.
					results++;
				}
			}

			// Accept Changes
			entity.AcceptChanges();

			// AcceptChanges runs only after the using blocks finish without error, so when this
			// line is reached results is 1 and the method returns true.
			return Convert.ToBoolean(results);
		}

		#endregion

		#region Update Methods

		/// <summary>
		/// Updates a TrapCurrentSettings object in the database.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object for the datasource</param>
		/// <param name="entity">The <c>TrapCurrentSettings</c> object to update.</param>
		/// <returns>A boolean indicating if the operation succeeded.</returns>
		public override bool Update(TransactionManager transactionManager, TrapCurrentSettings entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			// SQL CE does not support bit types for indexes, this code is a workaround to that.
			int results = 0;
			using(SqlCeCommand command = new SqlCeCommand("TrapCurrentSettings"))
			{
				command.CommandType = System.Data.CommandType.TableDirect;
				command.IndexName = "IX_TrapCurrentSettings";
				// The seek uses the entity's current PrimKey, so the row must already exist under
				// that key.
				command.SetRange(DbRangeOptions.Match, new object[]{entity.PrimKey}, null);

				if(transactionManager != null)
					database = new SqlCeDatabase(transactionManager.ConnectionString);					
				else
					database = new SqlCeDatabase(_connectionString);

				using(SqlCeResultSet resultset = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					// If no row matches, nothing is written and results stays 0.
					if (resultset.Read())
					{
                        resultset.SetValue(resultset.GetOrdinal("newTrapPort"), entity.NewTrapPort);
                        resultset.SetValue(resultset.GetOrdinal("trapPort"), entity.TrapPort);
                        resultset.SetValue(resultset.GetOrdinal("trapCommunity"), entity.TrapCommunity);
                        resultset.SetValue(resultset.GetOrdinal("trapIPAddress"), entity.TrapIPAddress);
                        resultset.SetValue(resultset.GetOrdinal("trapIPXAddress"), entity.TrapIPXAddress);
						// Update writes the values set on the current row back to the table.
						resultset.Update();
						results++;
					}
				}
			}

			// Tracking is stopped and AcceptChanges is called even when no row matched; only the
			// return value shows that case.
			if (DataRepository.Provider.EnableEntityTracking)
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);

			// Accept Changes
			entity.AcceptChanges();

			// Returns true when the row was found and updated, and false when no row had the
			// entity's PrimKey.
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
