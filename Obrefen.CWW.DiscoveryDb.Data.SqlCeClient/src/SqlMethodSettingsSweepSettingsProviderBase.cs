/*
 * Reads and writes MethodSettingsSweepSettings rows, each holding PrimKey, MethodPK and
 * SweepSettingPK, in a SQL Server Compact database. Every method builds a new SqlCeDatabase from
 * the stored connection string at call time, and a non-null TransactionManager moves the work onto
 * that manager. Delete, Insert, Update and GetByPrimKey open the table directly through the
 * PK_SweepSettingsMethodSettings index and work on a result set. The Find, Get and GetPaged
 * methods build SELECT text or a command from StoredProcedureProvider and pass the reader, start
 * and pageLength to Fill. Each method produces count in its own way, so callers cannot read it the
 * same way everywhere.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Data.SqlTypes;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the SqlCe implementation of the generated Data Access Class - MethodSettingsSweepSettingsProviderBase.
	/// </summary>
    public class SqlMethodSettingsSweepSettingsProviderBase : MethodSettingsSweepSettingsProviderBase
	{
		#region Declarations
		/// <summary>
		/// Read afresh by every data method when it builds its SqlCeDatabase, so a new value set
		/// through the property applies from the next call on.
		/// </summary>
		private string _connectionString = null;
		/// <summary>
		/// Only GetByMethodPK, GetBySweepSettingPK and GetAll read this, passing it to
		/// StoredProcedureProvider.GetCommandWrapper; the TableDirect and inline SELECT paths do
		/// not consult it.
		/// </summary>
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		#endregion 
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlMethodSettingsSweepSettingsProviderBase"/> class.
		/// </summary>
		public SqlMethodSettingsSweepSettingsProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlMethodSettingsSweepSettingsProviderBase"/> class.
		/// </summary>
        /// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
        /// <param name="providerInvariantName">Name of the provider invariant.</param>
        public SqlMethodSettingsSweepSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The values are only stored; nothing is checked or opened here, so a bad connection
			// string is not detected by the constructor.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion 
		
		#region Properties
		/// <summary>
		/// Gets or sets the ConnectionString.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			// Replaces the string that later calls pass to new SqlCeDatabase; calls already
			// running keep the database they built.
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets the UseStoredProcedure.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

        /// <summary>
        /// Gets or sets the ProviderInvariantName.
        /// </summary>
        public string ProviderInvariantName
        {
            get { return _providerInvariantName;  }
            set { _providerInvariantName = value; }
        }

		#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Returns True if operation is successful.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Unique identifier of the row being deleted.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			//CHANGED: SQL CE Does not support stored procedures, using 
			//	TableDirect and filtering on the index
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = new SqlCeCommand("MethodSettingsSweepSettings");
			commandWrapper.CommandType = CommandType.TableDirect;
			// SetRange matches its key values against the columns of the index named here, so the
			// single value {primKey} limits the table scan to rows whose primary key index entry
			// equals primKey.
			commandWrapper.IndexName = "PK_SweepSettingsMethodSettings";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
			int results = 0;
            
            // The database built above is replaced: with a transaction manager its connection
            // string is used, and ExecuteResultSet also receives the manager itself; otherwise the
            // stored connection string is used again.
            if(transactionManager != null)
            {
                database = new SqlCeDatabase(transactionManager.ConnectionString);
            }
            else
            {
                database = new SqlCeDatabase(_connectionString);
            }

			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, 
				 ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				// Only the first row of the matched range is read and deleted, so results ends as
				// 0 or 1 even if the range held more rows.
				if(rs.Read())
				{
					rs.Delete();
					results++;
				}
			}

            // Runs whether or not a row was found, so tracking for the key built from the type and
            // primKey stops even when this call returns false.
            if (DataRepository.Provider.EnableEntityTracking)
            {
                EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(MethodSettingsSweepSettings), primKey));
            }
			
			// results is 0 or 1 here, so no row gives false and one deleted row gives true through
			// the conversion below.
			if (results == 0)
				return false;
			
			return Convert.ToBoolean(results);
		}
		#endregion Delete Methods

		#region Find By Functions

		///<summary>
		/// Returns all rows matching the filter from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">An SQL WHERE clause without the 'WHERE' keyword.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search.</param>
        /// <remarks>This method is acceptable only for a small number of records.</remarks>
		/// <returns>Returns a TList of rows matching the filter.</returns>
		public override TList<MethodSettingsSweepSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Holds the single joiner used between all filter parts: it starts as " AND " and
			// becomes " OR " if the clause contains " OR " anywhere, so "MethodPK = 3 AND
			// SweepSettingPK = 5 OR PrimKey = 1" is rebuilt with OR between all three parts.
			string AND = " AND ";
			// Stays -1 unless the reader offers a second result set carrying a count row.
			count = -1;

			// A clause containing a semicolon is refused without running any query: an empty list
			// comes back with count still -1.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<MethodSettingsSweepSettings>();
			}
            
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [MethodSettingsSweepSettings]");
 			if (whereClause.IndexOf(" OR ") > 0)
			{
				AND = " OR ";
			}
			
			// The clause is split into parts on upper-case " AND " and " OR ", then lowered;
			// "MethodPK = 3 AND SweepSettingPK = '5'" becomes "methodpk = 3" and "sweepsettingpk =
			// '5'". Lower-case separators are not split, so such a part matches no column prefix
			// below and throws.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] filterParts = whereClause.ToLower().Split('|');
			char[] equalChar = {'='};
			char[] quotes = {'\''};
			
			for (int i = 0; i < filterParts.Length; i++)
			{
				string part = filterParts[i];
				
				// The first part opens the WHERE clause and each later part is preceded by the
				// joiner chosen above.
				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += AND;
				}
				
				
				// A part is recognised only by the lowered column name followed by a space or '='.
				// The value is the part with the name removed, trimmed, with a leading '=' and
				// single quotes stripped, and is bound as a parameter rather than placed in the
				// SQL text.
				if (part.Trim().StartsWith("primkey ") || part.Trim().StartsWith("primkey="))
				{
					commandWrapper.CommandText += "PrimKey = @PrimKey";
					Object temp = part.Replace("primkey", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(quotes);
					database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, temp);
					continue;
				}
				
				if (part.Trim().StartsWith("methodpk ") || part.Trim().StartsWith("methodpk="))
				{
					commandWrapper.CommandText += "MethodPK = @MethodPK";
					// Example: "methodpk = '7'" becomes " = '7'", then "= '7'", then " '7'", then
					// "'7'", and finally "7", which is passed as a string for a DbType.Int32
					// parameter.
					Object temp = part.Replace("methodpk", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(quotes);
					database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, temp);
					continue;
				}
				
				if (part.Trim().StartsWith("sweepsettingpk ") || part.Trim().StartsWith("sweepsettingpk="))
				{
					commandWrapper.CommandText += "SweepSettingPK = @SweepSettingPK";
					Object temp = part.Replace("sweepsettingpk", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(quotes);
					database.AddInParameter(commandWrapper, "@SweepSettingPK", DbType.Int32, temp);
					continue;
				}
				
				// Any part that is not an equality on one of the three columns aborts the whole
				// call before a query runs, with the offending lowered part in the message.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
			}
			
            IDataReader reader = null;
			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
            try
            {
                // With a transaction manager the reader comes from the manager; otherwise from the
                // database built from the stored connection string.
                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }

				// Paging is left to Fill, which receives start and pageLength; the SQL itself
				// returns every row matching the filter.
				Fill(reader, rows, start, pageLength);
				// The command is a single SELECT, so no second result set is expected here and
				// count normally remains -1.
				if (reader.NextResult() && reader.Read()) 
				{
					count = reader.GetInt32(0);
				}
            }
            finally
            {
				// The reader is closed even when Fill throws; it is still null if ExecuteReader
				// itself threw.
				if (reader != null)
				{
					reader.Close();
				}
            }

			return rows;
		}
		
		#endregion

		#region Custom Methods
		/// <summary>
		/// Returns all rows from the DataSource based on the specified parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of MethodSettingsSweepSettings objects.</returns>
		public override TList<MethodSettingsSweepSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [MethodSettingsSweepSettings]");
            // The count query is built beside the data query and receives the same WHERE text and
            // values, so its total matches the filter rather than the page.
            SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [MethodSettingsSweepSettings]");
			
			// With null parameters neither command gets a WHERE clause: all rows are read and the
			// count covers the whole table.
			if (parameters != null)
			{
				int index = 0;
				foreach(SqlFilterParameter param in parameters)
				{
					if (index == 0)
					{
						// Column and Name are written into the SQL text and the value is bound
						// under Name, each filter being an equality joined by AND. Example:
						// (MethodPK, @MethodPK, 3) and (SweepSettingPK, @SweepSettingPK, 5) give
						// "... WHERE MethodPK = @MethodPK AND SweepSettingPK = @SweepSettingPK".
						commandWrapper.CommandText += " WHERE " + param.Column + " = " + param.Name;
						countCommand.CommandText += " WHERE " + param.Column + " = " + param.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + param.Column + " = " + param.Name;
						countCommand.CommandText += " AND " + param.Column + " = " + param.Name;
					}
				
					// Each AddWithValue creates a separate parameter, so the two commands each get
					// their own parameter object for the same name and value.
					commandWrapper.Parameters.AddWithValue(param.Name, param.Value);
					countCommand.Parameters.AddWithValue(param.Name, param.Value);
					index++;
				}
			}

            TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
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

				// Fill applies start and pageLength to the rows read; the total comes from the
				// separate count query that follows.
				Fill(reader, rows, start, pageLength);
                
				//CHANGED: Generated sp's and methods do not return total records returned (count)
                count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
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
		/// 	Gets rows from the datasource based on the MethodPK index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="methodPK">Identity</param>
		/// <remarks>DataSource stored procedure must be called MethodSettingsSweepSettings_GetByMethodPK.
		///		DataSource method must be GetMethodSettingsSweepSettingsByMethodPK.</remarks>
		/// <returns>Returns a typed collection of MethodSettingsSweepSettings objects.</returns>
		public override TList<MethodSettingsSweepSettings> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            // GetCommandWrapper receives the procedure name and the stored procedure flag and
            // decides what command comes back; the @MethodPK parameter is added to it either way.
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettingsSweepSettings_GetByMethodPK", _useStoredProcedure);
			database.AddInParameter(commandWrapper,"@MethodPK", DbType.Int32, methodPK);

			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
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
            
				Fill(reader, rows, start, pageLength);
				
				// Set to -1 first so it has a value when no second result set carries a count.
				count = -1;
				if (reader.NextResult() && reader.Read()) 
				{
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

		/// <summary>
		/// 	Gets rows from the datasource based on the SweepSettingPK index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sweepSettingPK">Identity</param>
		/// <remarks>DataSource stored procedure must be called MethodSettingsSweepSettings_GetBySweepSettingPK.
		///		DataSource method must be GetMethodSettingsSweepSettingsBySweepSettingPK.</remarks>
		/// <returns>Returns a typed collection of MethodSettingsSweepSettings objects.</returns>
		public override TList<MethodSettingsSweepSettings> GetBySweepSettingPK(TransactionManager transactionManager, System.Int32 sweepSettingPK, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            // Same pattern as GetByMethodPK, with the filter value bound as @SweepSettingPK.
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettingsSweepSettings_GetBySweepSettingPK", _useStoredProcedure);
			database.AddInParameter(commandWrapper,"@SweepSettingPK", DbType.Int32, sweepSettingPK);

			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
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
            
				Fill(reader, rows, start, pageLength);
				
				// Stays -1 unless the reader's second result set supplies a row with the count.
				count = -1;
				if (reader.NextResult() && reader.Read()) 
				{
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
		
		#region GetPaged Methods
		/// <summary>
		/// Gets a page of rows.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">An SQL WHERE clause without the 'WHERE' keyword.</param>
		/// <param name="orderBy">The order by clause (not used).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The value of count.</param>
		/// <returns>Returns a typed collection of MethodSettingsSweepSettings objects.</returns>
		public override TList<MethodSettingsSweepSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [MethodSettingsSweepSettings]"))
			{
				// The clause is appended verbatim, without the semicolon check or column parsing
				// Find applies; null or empty reads the whole table.
				if (!string.IsNullOrEmpty(whereClause))
				{
					commandWrapper.CommandText += " WHERE " + whereClause;
				}

				// The reader is disposed by the using block as soon as Fill returns, in either
				// branch.
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				
				//CHANGED:  The SQL CE provider does not support native paging
				count = rows.Count;
			}
			
			// count was set to rows.Count, the number of rows Fill put into the list, not a
			// separate total of matching rows.
			return rows;
		}

		/// <summary>
		///	Gets All   rows from the datasource using a SQL-92 compliant query.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a collection of MethodSettingsSweepSettings objects.</returns>
		public override TList<MethodSettingsSweepSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// Uses the Get_List name with the stored procedure flag; no filter parameters are
			// added, so all rows are requested.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettingsSweepSettings_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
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
				
				// Stays -1 unless the reader's second result set supplies a row with the count.
				count = -1;
				if (reader.NextResult() && reader.Read()) 
				{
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
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		///	Gets one row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Unique identifier.</param>
		/// <param name="start">The value of start.</param>
		/// <param name="pageLength">The value of count.</param>
		/// <param name="count">The value of count.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override MethodSettingsSweepSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			//CHANGED: SQL CE Does not support stored procedures, using 
			//	inline select and filtering on the index
			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();

            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("MethodSettingsSweepSettings"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_SweepSettingsMethodSettings";
				// Same index range as Delete, so only rows whose primary key equals primKey are
				// returned.
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				//CHANGED: Generated sp's and methods do not return total records returned (count)
				count = rows.Count;
			}
			
			// The outcome depends on how many rows Fill added: one returns that entity, none
			// returns null, and two or more throw a DataException instead of returning the first.
			if (rows.Count == 1) //return only the first item in case of multiple rows returned	
			{
				return rows[0];
			}
			else if (rows.Count == 0) //no rows returned
			{
				return null;
			}
			else //throw error	
			{
	   			throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		#endregion
		
		#region BulkInsert
#region BulkInsert
		/// <summary>
		/// Bulk copy is not available on SQL Server Compact Edition.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A Collection (derived from) TList<MethodSettingsSweepSettings>.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<MethodSettingsSweepSettings> entities)
		{
			// Always throws, so rows must be added one at a time through Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}		
#endregion

			
		#endregion

		#region Insert Methods

		/// <summary>
		/// Inserts a MethodSettingsSweepSettings object into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>After inserting into the datasource, the MethodSettingsSweepSettings object.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, MethodSettingsSweepSettings entity)
		{
			//CHANGED: SQL CE Does not support output parameters or stored procedures, using 
			//	TableDirect and inserts and filtering on the index
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			int results = 0;
			using (SqlCeCommand commandWrapper = new SqlCeCommand("MethodSettingsSweepSettings"))
			{
				// No SetRange is applied; the result set is opened only to insert a new record.
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_SweepSettingsMethodSettings";
				
	            if(transactionManager != null)
	            {
	                // As in Delete, a transaction manager supplies the connection string, and the
	                // manager is also passed to ExecuteResultSet.
	                database = new SqlCeDatabase(transactionManager.ConnectionString);
	            }
	            else
	            {
	                database = new SqlCeDatabase(_connectionString);
	            }
				
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, 
					 ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					// CreateRecord gives a record shaped like the table; only MethodPK and
					// SweepSettingPK are set, and PrimKey is read back after the insert.
					SqlCeUpdatableRecord record = rs.CreateRecord();
					record.SetValue(rs.GetOrdinal("MethodPK"), entity.MethodPK);
					record.SetValue(rs.GetOrdinal("SweepSettingPK"), entity.SweepSettingPK);
					// PositionOnInsertedRow moves the result set onto the new row, which the next
					// line needs so GetValue reads the stored PrimKey of that row.
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					//CHANGED: Since SqlCE does not support output parameters or return values
					entity.PrimKey = (int)rs.GetValue(rs.GetOrdinal("PrimKey"));
					results++;
				}
			}
			
			// Reached only when the insert block finished without an exception, so results is 1
			// here and the call returns true.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Updates an existing row in the datasource with the values in the provided object specified as the parameter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>Returns a bool indicating if operation was successful.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, MethodSettingsSweepSettings entity)
		{
			//CHANGED: SQL CE Does not support output parameters or stored procedures, using 
			//	TableDirect and updates and filtering on the index
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("MethodSettingsSweepSettings"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_SweepSettingsMethodSettings";
				// The entity must already carry its PrimKey, from Insert or a fetch, because it is
				// the only key used to find the row.
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.PrimKey }, null);
	            
	            if(transactionManager != null)
	            {
	                database = new SqlCeDatabase(transactionManager.ConnectionString);
	            }
	            else
	            {
	                database = new SqlCeDatabase(_connectionString);
	            }

				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, 
					 ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					// When no row matches, nothing is written, results stays 0 and the method
					// returns false.
					if(rs.Read())
					{
						// Only the two foreign key columns are written; PrimKey is never changed
						// by an update.
						rs.SetValue(rs.GetOrdinal("MethodPK"), entity.MethodPK);
						rs.SetValue(rs.GetOrdinal("SweepSettingPK"), entity.SweepSettingPK);
						rs.Update();
						results++;
					}
				}
			}

			// Tracking for the entity's own key stops after every update, including one that
			// matched no row.
			if (DataRepository.Provider.EnableEntityTracking)
			{
                EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// AcceptChanges runs even when no row matched and false is returned.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion Update Methods

	}//end class
}//end namespace
