/*
 * Reads and writes SweepSettings rows in a SQL Server Compact database through Enterprise Library
 * SqlCeDatabase objects and SqlCeCommand instances. Key lookups, inserts, updates and deletes open
 * the table directly through a named index with a seek range. The Find, GetAll and GetPaged paths
 * build SELECT text and hand the reader to the inherited Fill method, which applies the start and
 * pageLength paging values. Every method picks its connection the same way: a passed
 * TransactionManager runs the work on its own connection, and without one a database is built from
 * the stored connection string. The connection string must be set, by the constructor or the
 * property, before any data method runs.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;


namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
    /// <summary>
    /// This class is the base class for any <see cref="SweepSettingsProviderBase"/> implementation.
    /// It exposes properties that can be set to tailor the functionality
    /// of the extended and underlying providers created from this factory. 
    /// </summary>
    public class SqlSweepSettingsProviderBase : SweepSettingsProviderBase
    {
		#region Private variables
		/// <summary>
		/// Used to build a SqlCeDatabase whenever a method is called without a TransactionManager;
		/// it is null until the constructor or the ConnectionString setter supplies one.
		/// </summary>
		private string _connectionString = null;
		/// <summary>
		/// Only GetAll reads this, passing it to StoredProcedureProvider.GetCommandWrapper to
		/// choose how the list command is built; the other methods ignore it.
		/// </summary>
		private bool _useStoredProcedure = false;
		/// <summary>
		/// Stored and exposed through the property, but no data method in this class reads it.
		/// </summary>
		private string _providerInvariantName;
		#endregion 

		/// <summary>
		/// Creates a new <see cref="SqlSweepSettingsProviderBase"/> instance.
		/// </summary>
		public SqlSweepSettingsProviderBase()
		{
		}	
		
		/// <summary>
		/// Creates a new <see cref="SqlSweepSettingsProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">Specifies whether to use stored procedures or inline dynamic sql when accessing data.</param>
		/// <param name="providerInvariantName">The database provider invariant name.</param>
		public SqlSweepSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Copies the three settings as given with no checks, so a null connection string only
			// shows up when a data method builds its database.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		/// <summary>
		/// The database connection string used by the dataprovider.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Indicate whether to use stored procedure or inline sql when accessing data.
		/// </summary>
		/// <value>A boolean value indicating whether to use stored procedure or inline sql when accessing data.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// The database provider invariant name.
		/// </summary>
		/// <value>The database provider invariant name.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#region Custom Methods

		#region Delete

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="primKey">PrimKey</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			SqlCeCommand commandWrapper = new SqlCeCommand();

			// TableDirect opens the SweepSettings table itself through the PK_SweepRangeSettings
			// index, and the Match range keeps only rows whose index key equals primKey, so no SQL
			// text is parsed.
			commandWrapper.CommandText = "SweepSettings";
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_SweepRangeSettings";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);

			int results = 0;

			// The database handed to ExecuteResultSet is built from the transaction manager's
			// connection string when one is given, so the delete joins that transaction's
			// connection; otherwise the provider's own connection string is used.
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}

			// Updatable is what allows resultSet.Delete to remove the row the result set is
			// positioned on; only the first matching row is read and deleted.
			using (SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{				
				if (resultSet.Read())
				{					
					resultSet.Delete();
					results++;
				}
			}			
			// The tracking entry for this key is dropped whenever tracking is enabled, even when
			// no row was found and nothing was deleted.
			if ( DataRepository.Provider.EnableEntityTracking ) EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(SweepSettings), primKey ));
			// results can only be 0 or 1 here, so the method returns false when no row matched
			// primKey and true when one row was deleted.
			if ( results == 0 ) return false;
			return Convert.ToBoolean( results ); 
		}

		#endregion
	
		#region Find

		/// <summary>
		/// 	Finds rows in the DataSource that match the parameters using supplied filter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">SQL filter parameters.</param>
		/// <param name="start">Start index (for paging).Pass 0 to ignore.</param>
		/// <param name="pageLength">Number of rows to return (for paging). Pass 0 to ignore.</param>
		/// <param name="count">Count of records returned by the filter.</param>
		/// <returns>An <see cref="TList"/> instance of type <see cref="SweepSettings"/> class.</returns>
		public override TList<SweepSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// One joiner is used between all conditions; it switches to OR for the whole statement
			// when any OR appears in the filter.
			string AND = " AND ";
			// Stays -1 unless the reader returns a second result set whose first row holds the
			// count.
			count = -1;

			//Check for the SQL Injection attempts
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<SweepSettings>();			
			}			
	
			// create the SQL statement first
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [SweepSettings]");

			// Mixed joiners are not preserved: "PrimKey = 1 AND IPv6Prefix = 64 OR SwpDnsName =
			// 'a'" becomes three conditions all joined by OR.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				AND = " OR ";
			}

			// Splits the filter into one piece per condition; for example "PrimKey = 5 AND
			// SwpDnsName = 'Host'" becomes "primkey = 5" and "swpdnsname = 'host'". Lower-casing
			// applies to the values as well as the column names, so string values are compared in
			// lower case.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] commands = whereClause.ToLower().Split('|'); //buggy if they typed |
			char[] EqualsToken = {'='};
			char[] SingleQuoteToken = {'\''};
			
			// Each piece must begin with a known column name followed by a space or '='. The
			// matching branch appends a named-parameter comparison and adds the extracted value
			// with that column's DbType, so the value text never becomes part of the SQL.
			for (int i = 0; i < commands.Length; i++)
			{
				string command = commands[i];
				// The first command needs to be go after the where
				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += AND;
				}
				
				// Value extraction traced on "primkey = 5": removing "primkey" leaves " = 5",
				// trimming and stripping the leading '=' leaves "5", stripping single quotes keeps
				// "5", and that string is passed as an Int32 parameter. Every other branch follows
				// the same steps.
				if ( command.Trim().StartsWith("primkey ") || command.Trim().StartsWith("primkey="))
				{	
					commandWrapper.CommandText += "PrimKey = @PrimKey";
					object PrimKey = command.Replace("primkey", string.Empty).Trim().TrimStart(EqualsToken).Trim().Trim(SingleQuoteToken); 
					database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, PrimKey);
				}
				else if ( command.Trim().StartsWith("swpranipstartint ") || command.Trim().StartsWith("swpranipstartint="))
				{	
					commandWrapper.CommandText += "SwpRanIPStartInt = @SwpRanIPStartInt";
					object SwpRanIPStartInt = command.Replace("swpranipstartint", string.Empty).Trim().TrimStart(EqualsToken).Trim().Trim(SingleQuoteToken); 
					database.AddInParameter(commandWrapper, "@SwpRanIPStartInt", DbType.Binary, SwpRanIPStartInt);
				}
				else if ( command.Trim().StartsWith("swpranipstart ") || command.Trim().StartsWith("swpranipstart="))
				{	
					commandWrapper.CommandText += "SwpRanIPStart = @SwpRanIPStart";
					object SwpRanIPStart = command.Replace("swpranipstart", string.Empty).Trim().TrimStart(EqualsToken).Trim().Trim(SingleQuoteToken); 
					database.AddInParameter(commandWrapper, "@SwpRanIPStart", DbType.AnsiString, SwpRanIPStart);
				}
				else if ( command.Trim().StartsWith("swpranipend ") || command.Trim().StartsWith("swpranipend="))
				{	
					commandWrapper.CommandText += "SwpRanIPEnd = @SwpRanIPEnd";
					object SwpRanIPEnd = command.Replace("swpranipend", string.Empty).Trim().TrimStart(EqualsToken).Trim().Trim(SingleQuoteToken); 
					database.AddInParameter(commandWrapper, "@SwpRanIPEnd", DbType.AnsiString, SwpRanIPEnd);
				}
				else if ( command.Trim().StartsWith("swpranipmask ") || command.Trim().StartsWith("swpranipmask="))
				{	
					commandWrapper.CommandText += "SwpRanIPMask = @SwpRanIPMask";
					object SwpRanIPMask = command.Replace("swpranipmask", string.Empty).Trim().TrimStart(EqualsToken).Trim().Trim(SingleQuoteToken); 
					database.AddInParameter(commandWrapper, "@SwpRanIPMask", DbType.AnsiString, SwpRanIPMask);
				}
				else if ( command.Trim().StartsWith("swpdnsname ") || command.Trim().StartsWith("swpdnsname="))
				{	
					commandWrapper.CommandText += "SwpDnsName = @SwpDnsName";
					object SwpDnsName = command.Replace("swpdnsname", string.Empty).Trim().TrimStart(EqualsToken).Trim().Trim(SingleQuoteToken); 
					database.AddInParameter(commandWrapper, "@SwpDnsName", DbType.String, SwpDnsName);
				}
				else if ( command.Trim().StartsWith("swpcomment ") || command.Trim().StartsWith("swpcomment="))
				{	
					commandWrapper.CommandText += "SwpComment = @SwpComment";
					object SwpComment = command.Replace("swpcomment", string.Empty).Trim().TrimStart(EqualsToken).Trim().Trim(SingleQuoteToken); 
					database.AddInParameter(commandWrapper, "@SwpComment", DbType.String, SwpComment);
				}
				else if ( command.Trim().StartsWith("ipv6prefix ") || command.Trim().StartsWith("ipv6prefix="))
				{	
					commandWrapper.CommandText += "IPv6Prefix = @IPv6Prefix";
					object IPv6Prefix = command.Replace("ipv6prefix", string.Empty).Trim().TrimStart(EqualsToken).Trim().Trim(SingleQuoteToken); 
					database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, IPv6Prefix);
				}
				else
				{
					// Any piece that names no known column throws, and so does the single empty
					// piece produced by an empty filter; by then WHERE has already been appended,
					// but nothing has been executed.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + command);
				}
			}
			
			IDataReader reader = null;
			
			TList<SweepSettings> rows = new TList<SweepSettings>();
			try
			{
				// With a transaction manager the reader runs on its connection; otherwise it runs
				// on the database built from the provider's connection string.
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Fill copies rows from the reader into the list, applying start and pageLength.
				Fill(reader, rows, start, pageLength);
				
				// get the row count
				if ( reader.NextResult() )
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				// Closing in finally means a failure in Fill or while reading the count still
				// releases the reader.
				if (reader != null)
				{
					reader.Close();
				}
			}
				
			return rows;
		}

		/// <summary>
		/// 	Finds rows in the DataSource that match the parameters using supplied filter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">SQL filter parameters.</param>
		/// <param name="orderBy">Order by parameters.</param>
		/// <param name="start">Start index (for paging).Pass 0 to ignore.</param>
		/// <param name="pageLength">Number of rows to return (for paging). Pass 0 to ignore.</param>
		/// <param name="count">Count of records returned by the filter.</param>
		/// <returns>An <see cref="TList"/> instance of type <see cref="SweepSettings"/> class.</returns>
		public override TList<SweepSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// create the SQL statement first
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The cast gives access to SqlCeParameterCollection.AddWithValue, which is used below
			// to add the filter values.
			SqlCeCommand commandWrapper = (SqlCeCommand) database.GetSqlStringCommand("SELECT * FROM [SweepSettings]");
			// A separate count query receives the same WHERE conditions but no ORDER BY, so count
			// reports every matching row and not only the page that Fill keeps.
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [SweepSettings]");
			
			// A null collection leaves both queries unfiltered, so every row is read and counted.
			if ( parameters != null )
			{
				for ( int paramCount=0; paramCount < parameters.Count; paramCount++ )
				{
					SqlFilterParameter parameter = parameters[paramCount];
					
					// Each parameter becomes an equality test "Column = Name" joined by AND.
					// parameter.Name serves both as the placeholder in the text and as the
					// parameter's name, so it must be a valid SQL Server Compact parameter name
					// such as "@PrimKey".
					if ( paramCount == 0 )
					{
						commandWrapper.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
						countCommand.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
						countCommand.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
					}
					
					// Both commands receive the value under the same name, since each one executes
					// separately.
					commandWrapper.Parameters.AddWithValue(parameter.Name, parameter.Value);
					countCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}
			}
			
			if (!String.IsNullOrEmpty(orderBy))
			{
				// orderBy goes through Utility.ParseSortExpression with the SweepSettingsColumn
				// type instead of being appended as given.
				commandWrapper.CommandText += " ORDER BY " + Utility.ParseSortExpression(typeof(SweepSettingsColumn), orderBy);
			}
			
			TList<SweepSettings> rows = new TList<SweepSettings>();
			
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
				// The count query runs after Fill, through the same transaction manager or
				// database as the main reader.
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
		#endregion
		
		#region GetAll

        /// <summary>
        /// 	Gets All rows from the DataSource.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Start index (for paging). Pass 0 to ignore.</param>
		/// <param name="pageLength">Number of rows to return (for paging). Pass 0 to ignore.</param>
        /// <param name="count">out. Number of records in the table.</param>
		/// <returns>Returns a typed collection of SweepSettings objects.</returns>
		public override TList<SweepSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// GetCommandWrapper receives the procedure name together with _useStoredProcedure,
			// which decides how the command is built.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SweepSettings_Get_List", _useStoredProcedure);

			IDataReader reader = null;

			TList<SweepSettings> rows = new TList<SweepSettings>();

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
				// Set before checking for a second result set, so count stays -1 whenever the
				// command returns only the rows.
				count = -1;

				// get the row count
				if (reader.NextResult())
				{
					if ( reader.Read() )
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
		#endregion
		
		#region GetPaged
		/// <summary>
		/// 	Gets All Rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Filter criteria. For example, 'name=<c>myname</c>, id=
		/// <c>1</c>'.</param>
		/// <param name="orderBy">Order By criteria. For example, 'name ASC, id DESC' or NULL.</param>
		/// <param name="start">Start index (for paging). Pass 0 to ignore.</param>
		/// <param name="pageLength">Number of rows to return (for paging). Pass 0 to ignore.</param>
        /// <param name="count">out. Number of records in the table.</param>
		/// <returns>Returns a typed collection of SweepSettings objects.</returns>
		public override TList<SweepSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// create the SQL statement first
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			TList<SweepSettings> rows = new TList<SweepSettings>();
			// whereClause and orderBy are appended exactly as given, with no parsing or
			// parameters, so they must be valid SQL Server Compact syntax that uses the table's
			// column names.
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [SweepSettings]"))
			{
				if (!String.IsNullOrEmpty(whereClause) )
				{
					commandWrapper.CommandText += " WHERE " + whereClause;
				}

				if (!String.IsNullOrEmpty(orderBy))
				{
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				}

				if (transactionManager != null)
				{
					// The reader is cast to SqlCeDataReader and disposed by the using block as
					// soon as Fill has finished.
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

				// count is the number of rows Fill placed in the list, so with paging it is at
				// most one page and not the number of matching rows.
				count = rows.Count;
			}

			return rows;
		}
		#endregion
	
		#region GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName

		/// <summary>
		///		Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="swpRanIPStart">SwpRanIPStart</param>
		/// <param name="swpRanIPEnd">SwpRanIPEnd</param>
		/// <param name="swpRanIPMask">SwpRanIPMask</param>
		/// <param name="swpDnsName">SwpDnsName</param>
		/// <param name="start">Start index (for paging). Pass 0 to ignore.</param>
		/// <param name="pageLength">Number of rows to return (for paging). Pass 0 to ignore.</param>
        /// <param name="count">out. Number of records in the table.</param>
		/// <returns>Returns an instance of the <see cref="SweepSettings"/> class.</returns>
		public override SweepSettings GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(TransactionManager transactionManager, System.String swpRanIPStart, System.String swpRanIPEnd, System.String swpRanIPMask, System.String swpDnsName, int start, int pageLength, out int count)
		{
			TList<SweepSettings> rows = new TList<SweepSettings>();
			
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			using (SqlCeCommand commandWrapper = new SqlCeCommand("SweepSettings"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				// The four values are given in the order start, end, mask and DNS name, which must
				// match the column order of IX_SweepSettings; only rows whose four index columns
				// equal them are read.
				commandWrapper.IndexName = "IX_SweepSettings";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { swpRanIPStart, swpRanIPEnd, swpRanIPMask, swpDnsName }, null);
				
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
				
                // count is the number of rows read by Fill, not a count of the whole table.
                count = rows.Count;
            }
            
            // One row is returned as the entity and none gives null; more than one throws
            // DataException, because the caller expects a single match.
            if (rows.Count == 1)
            {
                return rows[0];
            }
            
            if (rows.Count == 0)
            {
                return null;
            }
            
			throw new DataException("Cannot find the unique instance of the class.");		
		}
		#endregion
	
		#region GetByPrimKey
		/// <summary>
		///		Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">PrimKey</param>
		/// <param name="start">Start index (for paging). Pass 0 to ignore.</param>
		/// <param name="pageLength">Number of rows to return (for paging). Pass 0 to ignore.</param>
        /// <param name="count">out. Number of records in the table.</param>
		/// <returns>Returns an instance of the <see cref="SweepSettings"/> class.</returns>
		public override SweepSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			TList<SweepSettings> rows = new TList<SweepSettings>();
			
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			using (SqlCeCommand commandWrapper = new SqlCeCommand("SweepSettings"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				// Uses the same seek as Delete and Update: the PK_SweepRangeSettings index with a
				// Match range on primKey.
				commandWrapper.IndexName = "PK_SweepRangeSettings";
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
				
                count = rows.Count;
            }
            
            // Zero rows gives null, so callers must check for null; two or more rows throw
            // DataException.
            if (rows.Count == 1)
            {
                return rows[0];
            }
            
            if (rows.Count == 0)
            {
                return null;
            }
            
			throw new DataException("Cannot find the unique instance of the class.");		
		}
		#endregion
	
		#region BulkInsert
		/// <summary>
		/// Inserts multiple rows into the SweepSettings table using SQL Bulk Copy.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The System.Collections.Generic.List&lt;SweepSettings&gt; instance.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<SweepSettings> entities)
		{
			// Always throws, so callers must insert rows one at a time through Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion

		#region Insert Methods

		#region Insert - Direct
	
		/// <summary>
		/// 	Inserts a new row in the DataSource.
		/// </summary>
		/// <remarks>After the insert, the primary keys and any identity fields are readback into the properties of this instance.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="SweepSettings"/> object.</param>
		/// <returns>Returns true if the entity has been saved successfully; otherwise, false.</returns>
		public override bool Insert(TransactionManager transactionManager, SweepSettings entity)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand())
			{
				commandWrapper.CommandText = "SweepSettings";
				commandWrapper.CommandType = CommandType.TableDirect;
				// Opens the table through the index without setting a range, because the result
				// set is only used to take a new record.
				commandWrapper.IndexName = "PK_SweepRangeSettings";
				
				// As in Delete, a transaction manager's connection string is used when one is
				// given, so the insert runs on that connection.
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					// PrimKey is never set on the record; the database assigns it, and it is read
					// back after the insert.
					SqlCeUpdatableRecord record = resultSet.CreateRecord();
					record.SetValue(resultSet.GetOrdinal("SwpRanIPStartInt"), entity.SwpRanIPStartInt);
					record.SetValue(resultSet.GetOrdinal("SwpRanIPStart"), entity.SwpRanIPStart);
					record.SetValue(resultSet.GetOrdinal("SwpRanIPEnd"), entity.SwpRanIPEnd);
					record.SetValue(resultSet.GetOrdinal("SwpRanIPMask"), entity.SwpRanIPMask);
					record.SetValue(resultSet.GetOrdinal("SwpDnsName"), entity.SwpDnsName);
					record.SetValue(resultSet.GetOrdinal("SwpComment"), entity.SwpComment);
					record.SetValue(resultSet.GetOrdinal("IPv6Prefix"), entity.IPv6Prefix);
				
					// PositionOnInsertedRow moves the result set onto the new row, which is what
					// lets the next line read the generated PrimKey back into the entity.
					resultSet.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					//get the identity column from the results
					entity.PrimKey = (int) resultSet.GetValue(resultSet.GetOrdinal("PrimKey"));
					
					results++;
				}
			}
			
			// Marks the entity's current values as saved once the row has been written.
			entity.AcceptChanges();
			// results is 1 whenever the insert finishes without an exception, so the method
			// returns true in that case.
			return Convert.ToBoolean(results);
		}
		#endregion
		#endregion

		#region Update Methods
   
		#region Update - Direct
        
		/// <summary>
		/// 	Updates a row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="SweepSettings"/> object.</param>
		/// <returns>Returns true if the entity has been updated successfully; otherwise, false.</returns>
		public override bool Update(TransactionManager transactionManager, SweepSettings entity)
		{
		    Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
		
			using (SqlCeCommand commandWrapper = new SqlCeCommand())
			{				
				commandWrapper.CommandText = "SweepSettings";
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_SweepRangeSettings";
				// Seeks by the entity's PrimKey; every column except PrimKey is overwritten with
				// the entity's values.
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.PrimKey }, null);
			 	
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
				 	database = new SqlCeDatabase(_connectionString);
				}				
			 				
				using (SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					// If no row has that key, nothing is written and results stays 0.
					if (resultSet.Read())
					{
						resultSet.SetValue(resultSet.GetOrdinal("SwpRanIPStartInt"), entity.SwpRanIPStartInt);
						resultSet.SetValue(resultSet.GetOrdinal("SwpRanIPStart"), entity.SwpRanIPStart);
						resultSet.SetValue(resultSet.GetOrdinal("SwpRanIPEnd"), entity.SwpRanIPEnd);
						resultSet.SetValue(resultSet.GetOrdinal("SwpRanIPMask"), entity.SwpRanIPMask);
						resultSet.SetValue(resultSet.GetOrdinal("SwpDnsName"), entity.SwpDnsName);
						resultSet.SetValue(resultSet.GetOrdinal("SwpComment"), entity.SwpComment);
						resultSet.SetValue(resultSet.GetOrdinal("IPv6Prefix"), entity.IPv6Prefix);
						// Writes the values set above back to the current row of the table.
						resultSet.Update();
						results++;
					}
				}
			}			
			// Tracking removal and AcceptChanges run even when no row matched, so a false return
			// still leaves the entity marked as unchanged.
			if ( DataRepository.Provider.EnableEntityTracking ) EntityManager.StopTracking(entity.EntityTrackingKey);
			entity.AcceptChanges();
			// Returns true when a row was updated and false when no row had the entity's PrimKey.
			return Convert.ToBoolean(results);
		}
		#endregion	
		#endregion		
		#endregion
	}
} // end namespace
