/*
 * Reads, searches, inserts, updates and deletes PrtMarkerColorantTable rows in a SQL Server
 * Compact database. Single-row work (Delete, GetByPrimKey, Insert, Update) opens the table
 * directly through its primary key index with TableDirect commands, and the write paths use an
 * updatable SqlCeResultSet. List queries build SQL text or a command from StoredProcedureProvider,
 * then pass the reader to PrtMarkerColorantTableProviderBaseCore.Fill, which pages rows into a
 * TList. Every method takes an optional TransactionManager: when it is non-null the command runs
 * through it, and otherwise a SqlCeDatabase is built on the stored connection string. The fields
 * are set through the constructor or the properties, and the connection string must be set before
 * any data method is called.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Data.SqlServerCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.SqlCeClient;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the base class for NetTiers.Data.SqlCeClient.SqlPrtMarkerColorantTableProvider.
	///</summary>
	
	public class SqlPrtMarkerColorantTableProviderBase : PrtMarkerColorantTableProviderBase
	{	
		#region Declarations
		
		/// <summary>
		/// Used to build a SqlCeDatabase in every data method; the parameterless constructor leaves
		/// it null, so ConnectionString must be assigned before use.
		/// </summary>
		string _connectionString = null;
		/// <summary>
		/// Read only by GetAll and GetByDiscoveryDataFK, which pass it to
		/// StoredProcedureProvider.GetCommandWrapper to choose the form of the command they run.
		/// </summary>
		bool _useStoredProcedure = false;
		/// <summary>
		/// Stored and exposed through ProviderInvariantName; no method in this class reads it.
		/// </summary>
		string _providerInvariantName = null;
		
		#endregion Declarations
		
		#region Constructors

		/// <summary>
		///		Initializes a new instance of the SqlPrtMarkerColorantTableProviderBase class.
		/// </summary>
		public SqlPrtMarkerColorantTableProviderBase()
		{
			
		}

		/// <summary>
		///		Initializes a new instance of the SqlPrtMarkerColorantTableProviderBase class
		///		with the specified connection string.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		public SqlPrtMarkerColorantTableProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Values are stored as given, with no checks; a null connection string only fails
			// later, when a SqlCeDatabase is built from it.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion Constructors
		
		#region Properties
		/// <summary>
		/// Gets the name of the connection string.
		/// </summary>
		/// <value>The name of the connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Indicates if we should use stored procedures
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
			
		#endregion
		
		#region Delete Methods
		

		/// <summary>
		///   Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
		
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// With TableDirect the command text is the table name, not SQL, and the provider opens
			// the table itself.
			SqlCeCommand cmd = new SqlCeCommand("PrtMarkerColorantTable");
			cmd.CommandType = CommandType.TableDirect;
			// The named index plus a Match range limits the result set to rows whose key equals
			// primKey; for primKey 42, only row 42 can be read.
			cmd.IndexName = "PK_PrtMarkerColorantTable";
			cmd.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
				
			int results = 0;
				
			// When a transaction manager is present, its connection string replaces the one stored
			// on this provider for the result-set call below.
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			
			// The result set must be updatable so rdr.Delete can remove the row the reader is
			// positioned on.
			using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{
				// Read moves to the first matching row; if no row has this key, nothing is deleted
				// and results stays 0.
				if (rdr.Read())
				{
					rdr.Delete();
					results++;
				}
			}
			
			// Stops tracking the cached entity for this key whenever tracking is enabled, even
			// when no row was found.
			if(DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PrtMarkerColorantTable), primKey));
			
			// results can only be 0 or 1 here, so the method returns false when the key was not
			// found and true otherwise.
			if (results == 0)
			{
				return false;
			}
			else
			{
				return System.Convert.ToBoolean(results);		
			}
		}
				
		#endregion Delete Methods
	
		#region Get By Index Methods
		
		#endregion "Get By Index methods"
		
		#region GetByFK Methods
		
		#endregion GetByFK Methods
		
		#region Find Methods
				
		#region Find - String Parameter (Options)
		
		/// <summary>
		/// Indirectly Returns all rows from the DataSource based on the specified WHERE clause, and return the count.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies a SQL WHERE clause to filter the results returned. example: "price &gt; 2.00 AND col = 5".</param>
		/// <param name="start">The start record</param>
		/// <param name="pageLength">The page length (number of records to return)</param>
		/// <param name="count">OUT: The total row count</param>
		/// <returns> A <see cref="TList"/> of <c>PrtMarkerColorantTable"/> class.</returns>
		public override TList<PrtMarkerColorantTable> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 unless the reader returns a second result set holding a total.
			count = -1;
			// A single joining operator is used for the whole clause, so every condition is joined
			// the same way.
			string operator_ = " AND ";
			if(whereClause.IndexOf(";") > -1)
			{
				//possible sql injection
				return new TList<PrtMarkerColorantTable>();
			}

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand cmd = database.GetSqlStringCommand("SELECT * FROM [PrtMarkerColorantTable]");
			// If " OR " appears anywhere, all terms are joined with OR; for example, "a = 1 AND b
			// = 2 OR c = 3" becomes three conditions joined by OR.
			if(whereClause.IndexOf(" OR ") > 0)
				operator_ = " OR ";

			// Replace is case-sensitive and runs before ToLower, so only upper-case AND and OR
			// split the clause; "primkey = 1 and x = 2" stays one item and reaches the
			// ArgumentException below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lower-casing lets the column prefixes below match any casing, but it also
			// lower-cases every value. For example, "PrimKey = 5 AND DiscoveryDataFK = '7'" yields
			// "primkey = 5" and " discoverydatafk = '7'".
			string[] items = whereClause.ToLower().Split('|');

			char[] equal = new char[] {'='};
			char[] quoter = new char[] {'\''};
			for(int i = 0; i < items.Length; i++)
			{
				string item = items[i];
				// The first condition is preceded by WHERE and each later one by the chosen
				// operator.
				if(i == 0)
				{
					cmd.CommandText = cmd.CommandText + " WHERE ";
				}
				else
				{
					cmd.CommandText = cmd.CommandText + operator_;				
				}

				// The name must be followed by a space or '=', so a term such as "primkeyx=1" is
				// not taken for this column.
				if(item.Trim().StartsWith("primkey ") || item.Trim().StartsWith("primkey="))
				{
					cmd.CommandText	= cmd.CommandText + "PrimKey = @PrimKey";
					// Trace for "primkey = 5": removing the name gives " = 5", Trim gives "= 5",
					// TrimStart('=') gives " 5", and the last Trim calls give "5". Only equality
					// is understood; with another operator such as '>', that operator stays in the
					// value.
					object value = item.Replace("primkey", String.Empty).Trim().TrimStart(equal).Trim().Trim(quoter);
					// The value is bound as text with DbType.Int32, so converting it to a number
					// is left to the data provider when the command runs.
					database.AddInParameter(cmd, "@PrimKey", DbType.Int32, value);
				}
				else if(item.Trim().StartsWith("discoverydatafk ") || item.Trim().StartsWith("discoverydatafk="))
				{
					cmd.CommandText	= cmd.CommandText + "DiscoveryDataFK = @DiscoveryDataFK";
					object value = item.Replace("discoverydatafk", String.Empty).Trim().TrimStart(equal).Trim().Trim(quoter);
					database.AddInParameter(cmd, "@DiscoveryDataFK", DbType.Int32, value);
				}
				else if(item.Trim().StartsWith("prtmarkercolorantindex ") || item.Trim().StartsWith("prtmarkercolorantindex="))
				{
					cmd.CommandText	= cmd.CommandText + "PrtMarkerColorantIndex = @PrtMarkerColorantIndex";
					object value = item.Replace("prtmarkercolorantindex", String.Empty).Trim().TrimStart(equal).Trim().Trim(quoter);
					database.AddInParameter(cmd, "@PrtMarkerColorantIndex", DbType.Int32, value);
				}
				else if(item.Trim().StartsWith("prtmarkercolorantvalue ") || item.Trim().StartsWith("prtmarkercolorantvalue="))
				{
					cmd.CommandText	= cmd.CommandText + "PrtMarkerColorantValue = @PrtMarkerColorantValue";
					object value = item.Replace("prtmarkercolorantvalue", String.Empty).Trim().TrimStart(equal).Trim().Trim(quoter);
					// The value bound here is the lower-cased text from the split clause, so the
					// comparison uses that lower-case string.
					database.AddInParameter(cmd, "@PrtMarkerColorantValue", DbType.String, value);
				}
				else
				{
					// Any term that names another column throws. An empty whereClause also ends
					// here, because splitting it yields one empty item.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
			}


			IDataReader reader = null;
			TList<PrtMarkerColorantTable> tmp = new TList<PrtMarkerColorantTable>();
			
			try
			{
				if(transactionManager != null)
				{		
					// Runs on the transaction manager's connection so the query sees the
					// uncommitted work of that transaction.
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{		
					reader = Utility.ExecuteReader(database, cmd);
				}
				
				// Fill adds rows to tmp, starting at start and adding up to pageLength of them.
				PrtMarkerColorantTableProviderBaseCore.Fill(reader, tmp, start, pageLength);
								
				// if paging, get the count, else the count is the size of the result
				if(reader.NextResult() && reader.Read())
				{
					// The first column of the second result set is taken as the total row count.
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				// Closing in finally frees the reader even when Fill or the count read throws.
				if (reader != null) reader.Close();
			}
			
			return tmp;
		}
		
		#endregion
				
		#region Find - SqlFilterParameterCollection Parameter (Options)
		
		/// <summary>
		/// Indirectly Returns all rows from the DataSource based on the specified WHERE clause, and return the count. The <see cref="SqlFilterParameter">SqlFilterParameter Class</see> is used to pass the filtered parameter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies a SQL WHERE clause to filter the results returned. example: "price &gt; 2.00 AND col = 5".</param>
		/// <param name="orderBy">Specifies a sql ordering column and direction to order the result set by. Format:"columnName ASC, columnName2 DESC, ...".</param>
		/// <param name="start">The start record</param>
		/// <param name="pageLength">The page length (number of records to return)</param>
		/// <param name="count">OUT: The total row count</param>
		/// <returns> A <see cref="TList"/> of <c>PrtMarkerColorantTable"/> class.</returns>
		public override TList<PrtMarkerColorantTable> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{		
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand cmd = database.GetSqlStringCommand("SELECT * FROM [PrtMarkerColorantTable]") as SqlCeCommand;
			// A separate COUNT(*) command gets the same filters, so the count it returns covers
			// every matching row, not just the returned page.
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [PrtMarkerColorantTable]");

			if(parameters != null)
			{
				for(int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter parameter = parameters[i];
					if(i == 0)
					{
						// The column name and parameter name are joined into the SQL text and only
						// the value is bound. For Column "DiscoveryDataFK" and Name "@fk", the
						// text becomes "... WHERE DiscoveryDataFK = @fk". All filters are equality
						// tests joined by AND.
						cmd.CommandText = cmd.CommandText + " WHERE " + parameter.Column + " = " + parameter.Name;
						countCommand.CommandText = countCommand.CommandText + " WHERE " + parameter.Column + " = " + parameter.Name;
					}
					else
					{
						cmd.CommandText = cmd.CommandText + " AND " + parameter.Column + " = " + parameter.Name;
						countCommand.CommandText = countCommand.CommandText + " AND " + parameter.Column + " = " + parameter.Name;
					}

					// Each command is given its own parameter with the same name and value,
					// because both commands run separately.
					cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);
					countCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}
			}

			TList<PrtMarkerColorantTable> tmp = new TList<PrtMarkerColorantTable>();

			IDataReader reader = null;
			
			try
			{
				if(transactionManager != null)
				{		
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{		
					reader = Utility.ExecuteReader(database, cmd);
				}
				
				PrtMarkerColorantTableProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// The count query runs after Fill, through the same transaction manager or
				// database, so count is the total number of matching rows however the page is cut.
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return tmp;	
		}
		
		#endregion
				
		#endregion
		
		#region Get Methods
		
		#region GetAll Methods
		
		/// <summary>
		///   Gets All PrtMarkerColorantTable objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">OUT: The total number of rows In the DataSource.</param>
		/// <returns> Returns a typed collection of PrtMarkerColorantTable objects.</returns>
		public override TList<PrtMarkerColorantTable> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{	
			// Create instance of the database class so we can
			// execute the stored procedure to get the data
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The shape of this command depends on _useStoredProcedure; it carries no parameters,
			// so every row is read.
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			
			TList<PrtMarkerColorantTable> tmp = new TList<PrtMarkerColorantTable>();


			try
			{
				if(transactionManager != null)
				{		
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{		
					reader = Utility.ExecuteReader(database, cmd);
				}
				// Only the requested page from start to start plus pageLength is kept; all other
				// rows are skipped by Fill.
				PrtMarkerColorantTableProviderBaseCore.Fill(reader, tmp, start, pageLength);
					
				// if paging, get the count, else the count is the size of the result
				count = -1;
				// count stays -1 unless the command returns a second result set whose first column
				// is the total.
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return tmp;
		}
		#endregion GetAll Methods
		
		#region GetPaged Methods
		
		/// <summary>
		/// Indirectly Returns all rows from the DataSource based on the specified WHERE clause, and return the count.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies a SQL WHERE clause to filter the results returned. example: "price &gt; 2.00 AND col = 5".</param>
		/// <param name="orderBy">Specifies a sql ordering column and direction to order the result set by. Format:"columnName ASC, columnName2 DESC, ...".</param>
		/// <param name="start">The start record</param>
		/// <param name="pageLength">The page length (number of records to return)</param>
		/// <param name="count">OUT: The total row count</param>
		/// <returns> A <see cref="TList"/> of <c>PrtMarkerColorantTable"/> class.</returns>
		public override TList<PrtMarkerColorantTable> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{		
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<PrtMarkerColorantTable> tmp = new TList<PrtMarkerColorantTable>();
	
			using(SqlCeCommand command = new SqlCeCommand("SELECT * FROM [PrtMarkerColorantTable]"))
			{
				// A null or empty clause returns every row; otherwise the text is appended to the
				// SQL as given.
				if (whereClause != null && whereClause.Length > 0)
					command.CommandText += " WHERE " + whereClause;
	
				if(transactionManager != null)
				{
					// Both branches fill tmp the same way and differ only in which connection runs
					// the command.
					using(SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
					{
						PrtMarkerColorantTableProviderBaseCore.Fill(rdr, tmp, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader rdr = Utility.ExecuteReader(database, command) as SqlCeDataReader)
					{
					    PrtMarkerColorantTableProviderBaseCore.Fill(rdr, tmp, start, pageLength);
					}
				}
				// count is the number of rows in the returned page, not the total in the table.
				count = tmp.Count;
			} // using

			return tmp;	
		}
		
		#endregion GetPaged Methods
		
		#region GetByDiscoveryDataFK
		
		/// <summary>
		///	This method wrap the '_PrtMarkerColorantTable_GetByDiscoveryDataFK' stored procedure. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK">A <c>System.Int32</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">OUT: The total number of records in the data-source.</param>
		/// <returns>A <see cref="TList"/> instance.</returns>
		public override TList<PrtMarkerColorantTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
		
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// Same command choice as GetAll, with the foreign key bound as an Int32 parameter.
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_GetByDiscoveryDataFK", _useStoredProcedure);
			database.AddInParameter(cmd, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);
	
			IDataReader reader = null;
			TList<PrtMarkerColorantTable> tmp = new TList<PrtMarkerColorantTable>();
			
			try
			{
				if(transactionManager != null)
				{		
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{		
					reader = Utility.ExecuteReader(database, cmd);
				}
				
				PrtMarkerColorantTableProviderBaseCore.Fill(reader, tmp, start, pageLength);
				
				// if paging, get the count, else the count is the size of the result
				count = -1;
				// As in GetAll, count is read only from a second result set and is otherwise -1.
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return tmp;
		}
		
		#endregion
		
		#region GetByPrimKey
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">The start.</param>
		/// <param name="pageLength">Length of the page.</param>
		/// <param name="count">The count.</param>
		/// <returns>A <see cref="PrtMarkerColorantTable"/> class.</returns>
		public override PrtMarkerColorantTable GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			TList<PrtMarkerColorantTable> tmp = new TList<PrtMarkerColorantTable>();

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The index and Match range read only the row with this key, without running SQL text.
			using(SqlCeCommand cmd = new SqlCeCommand("PrtMarkerColorantTable"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_PrtMarkerColorantTable";
				cmd.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
				
				if (transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						PrtMarkerColorantTableProviderBaseCore.Fill(reader, tmp, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						PrtMarkerColorantTableProviderBaseCore.Fill(reader, tmp, start, pageLength);
					}
				}
				// With a unique key, count is 0 or 1 unless start or pageLength exclude the single
				// row.
				count = tmp.Count;
			}
			
			// One row gives the entity, none gives null, and more than one throws DataException.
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
		#endregion GetByPrimKey
		
		#endregion Get Methods
		
		#region Bulk Methods
		#region BulkInsert
		/// <summary>
		/// 	Bulk inserts a collection of <see cref="PrtMarkerColorantTable"/>.
		///		SQL Server Compact Edition does not support Bulk Copy operations,
		///		because of this, this class will throw a NotImplementedException
		///		if you call this method.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<PrtMarkerColorantTable> entities)
		{
			// SQL Server Compact Edition does not support SqlBulkCopy so we raise
			// a NotImplementedException here.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion
		
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a PrtMarkerColorantTable record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">PrtMarkerColorantTable entity</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, PrtMarkerColorantTable entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			int results = 0;
			
			using (SqlCeCommand cmd = new SqlCeCommand("PrtMarkerColorantTable"))
			{
				// TableDirect without SetRange opens the whole table, which is all an insert
				// needs.
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_PrtMarkerColorantTable";
				
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					// CreateRecord returns an empty record shaped like the table; PrimKey is not
					// set here, so the database assigns it.
					SqlCeUpdatableRecord record = rdr.CreateRecord();
					record.SetValue(rdr.GetOrdinal("DiscoveryDataFK"), entity.DiscoveryDataFK);
					record.SetValue(rdr.GetOrdinal("PrtMarkerColorantIndex"), entity.PrtMarkerColorantIndex);
					record.SetValue(rdr.GetOrdinal("PrtMarkerColorantValue"), entity.PrtMarkerColorantValue);
					// PositionOnInsertedRow leaves the result set on the new row, so the next line
					// can read its generated PrimKey.
					rdr.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					
					// Copying the key back lets the caller use the entity at once, for example to
					// pass it to Update or Delete.
					entity.PrimKey = (System.Int32)rdr.GetValue(rdr.GetOrdinal("PrimKey"));
					results++;
				}
			}

			// AcceptChanges marks the entity as unchanged now that its values are stored.
			entity.AcceptChanges();
			// results is 1 whenever no exception was thrown, so a completed insert always returns
			// true.
			return System.Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		///	Updates a PrtMarkerColorantTable record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">PrtMarkerColorantTable entity to update</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, PrtMarkerColorantTable entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			int results = 0;
			
			using (SqlCeCommand cmd = new SqlCeCommand("PrtMarkerColorantTable"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_PrtMarkerColorantTable";
				// The range uses the entity's current PrimKey, so an entity whose key is not in
				// the table matches no row.
				cmd.SetRange(DbRangeOptions.Match, new object[] { entity.PrimKey }, null);
				
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					// If no row matches, nothing is written and the method returns false, yet the
					// steps after the result set still run.
					if (rdr.Read())
					{
						rdr.SetValue(rdr.GetOrdinal("DiscoveryDataFK"), entity.DiscoveryDataFK);
						rdr.SetValue(rdr.GetOrdinal("PrtMarkerColorantIndex"), entity.PrtMarkerColorantIndex);
						rdr.SetValue(rdr.GetOrdinal("PrtMarkerColorantValue"), entity.PrtMarkerColorantValue);
						// Update writes the changed values of the current row back to the table.
						rdr.Update();
						results++;
					}
				}
			}			

			// The tracking key comes from the entity itself, not from the primary key as in
			// Delete.
			if(DataRepository.Provider.EnableEntityTracking)
			EntityManager.StopTracking(entity.EntityTrackingKey);
			// Called whether or not a row was found, so the entity is marked unchanged even when
			// results is 0.
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);		
		}
		#endregion
		
	} // end class
} // end namespace
