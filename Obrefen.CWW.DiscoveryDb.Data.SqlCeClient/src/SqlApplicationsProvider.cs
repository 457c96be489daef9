/*
 * Reads and writes rows of the Applications table in a SQL Server Compact database for the entity
 * layer. Single-row work (delete, insert, update and fetch by key) opens the table directly
 * through the PK_Applications index and edits an updatable result set in place. List queries
 * either build SQL text or ask StoredProcedureProvider for a command. They then hand the reader to
 * ApplicationsProviderBaseCore.Fill, which pages rows into a TList. Each call builds its own
 * SqlCeDatabase from the stored connection string. When a TransactionManager is passed, execution
 * goes through it instead, and deletes and updates then drop the affected key from EntityManager
 * tracking when the repository enables tracking.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlServerCe;
using System.ComponentModel;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	#region SqlApplicationsProvider - Derived from ApplicationsProviderBase
	
	/// <summary>
	/// This class is the SqlClient Provider for the Applications table.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlApplicationsProvider : SqlApplicationsProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the SqlApplicationsProvider class.
		/// </summary>
		/// <param name="connectionString">ConnectionString Name to be used</param>
		/// <param name="useStoredProcedure">Should this provider use stored procedure or in-line dynamic sql</param>
		/// <param name="providerInvariantName">The provider invariant name for the datasource. Example: 'System.Data.SqlServerCe.3.5 - SQL Compact 3.5'</param>
		public SqlApplicationsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){ }
		#endregion
	}

	#endregion

	#region SqlApplicationsProviderBase
	/// <summary>
	/// This class is the base class for any <see cref="ApplicationsProviderBase"/> implementation.
	/// </summary>
	public class SqlApplicationsProviderBase : ApplicationsProviderBase
	{
		#region Declarations
		
		/// <summary>
		/// Connection string read afresh by every data method to build its SqlCeDatabase; insert,
		/// update and delete replace it with the transaction manager's string when one is supplied.
		/// </summary>
		string _connectionString;
		/// <summary>
		/// Passed only to StoredProcedureProvider.GetCommandWrapper in GetAll and
		/// GetByAp_CompRowID; the other methods build table-direct or text commands regardless of
		/// this flag.
		/// </summary>
		bool _useStoredProcedure;
		string _providerInvariantName;

		#endregion
        
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the SqlApplicationsProviderBase class.
		/// </summary>
		public SqlApplicationsProviderBase()
		{ }

		/// <summary>
		/// Initializes a new instance of the SqlApplicationsProviderBase class.
		/// </summary>
		/// <param name="connectionString">Database Connection String</param>
		/// <param name="useStoredProcedure">use stored procedure</param>
		/// <param name="providerInvariantName">The provider invariant name for the datasource. Example: 'System.Data.SqlServerCe.3.5 - SQL Compact 3.5'</param>
		public SqlApplicationsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The three settings are stored as given, with no validation; the parameterless
			// constructor leaves them null and false, so ConnectionString must be set before any
			// data method runs.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		
		#region Properties
		/// <summary>
		/// Database Connection String.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			// A new value takes effect on the next call, because no method caches a database
			// object between calls.
			set {_connectionString = value;}
		}

		/// <summary>
		/// Use stored procedure.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}

		/// <summary>
		/// ProviderInvariantName
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		#endregion
        
	   #region Delete Methods
	   
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			#region Call Stored Procedure
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = new SqlCeCommand("Applications");
			// TableDirect opens the Applications table itself through the PK_Applications index,
			// and SetRange with Match narrows it to rows whose key equals primKey, so no SQL text
			// is involved.
			commandWrapper.CommandType = System.Data.CommandType.TableDirect;
			commandWrapper.IndexName = "PK_Applications";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[]{primKey}, null);
            int results = 0;
            
            // The database is rebuilt from the transaction manager's connection string when one is
            // given, so the result set is opened against the database the transaction belongs to;
            // otherwise the provider's own string is used.
            if ( transactionManager != null )
            {
				database = new SqlCeDatabase(transactionManager.ConnectionString);
            }
            else
            {
				database = new SqlCeDatabase(_connectionString);
            }
			
			// The result set is opened Updatable, which is what allows rdr.Delete to remove the
			// row the reader is positioned on; the using block disposes it afterwards.
			using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{
				// Read moves to the first row in the key range; when no row has this key nothing
				// is deleted and results stays 0.
				if (rdr.Read())
				{
					rdr.Delete();
					results++;
				}
			}
    
			// The tracking key is built from the entity type and primKey and removed whenever
			// tracking is enabled, even if no row matched.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Applications), primKey));
			}
			#endregion
			
			// results is only ever 0 or 1 here, so the method returns false when no row had the
			// key and true when one was deleted.
			if ( results == 0 )
			{
				return false;
			}
            return Convert.ToBoolean(results);
		}

						
		
		#endregion Delete Methods

		#region Find Methods
		
		/// <summary>
		///	This method is used to find and return a list of <see cref="Applications"/> Entity objects using a WHERE condition.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">String representing the where clause.</param>
		/// <param name="start">row number to start reading</param>
		/// <param name="pageLength">number of rows to read</param>
		/// <param name="count">output parameter that returns the total number of values when paging is employed</param>
		/// <returns>A <see cref="TList&lt;Applications&gt;"/> instance.</returns>
		public override TList<Applications> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Joiner placed between conditions when the WHERE text is rebuilt; a single operator
			// is used for the whole query.
			string andOp = " AND ";

			// count keeps -1 unless the reader yields a second result whose first column holds a
			// total.
			count = -1;
			// A clause containing a semicolon returns an empty list without running anything; a
			// null whereClause throws NullReferenceException at this IndexOf.
			if ( whereClause.IndexOf(";") > -1)
			{
				return new TList<Applications>();
			}
			// Use the specified 'database' because we have to create a command specific to the database specified
			// or the command we create could be executed against the wrong database if we rely on the transactionManager
			// because the parent object may open a transaction on database baseline and then the child object may BeginTransaction on
			// database Exchange2000 and a command can only be tied to one database, a command must also be on the same database as the
			// connection on which if begins its transaction
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [Applications]");
			// If " OR " appears anywhere after the first character, every condition is joined with
			// OR; otherwise all are joined with AND. For example "a=1 AND b=2 OR c=3" is rebuilt
			// as three OR-joined tests.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				andOp = " OR ";
			}
			// Both operators become a pipe and the text is lowercased before splitting, so each
			// piece is one column test. Lowercasing also applies to the values, so ap_name = 'Foo'
			// is sent as the parameter 'foo'.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] conditions = whereClause.ToLower().Split('|');
			char[] equalsChar = {'='};
			char[] trimChars = {'\''};
			// Each piece is recognised by its lowercase column name followed by a space or '='. It
			// is then appended as a named-parameter equality, and its value is added with the
			// DbType of that column.
			for (int i=0; i < conditions.Length; i++)
			{
				string condition = conditions[i];
				// The first condition opens the WHERE clause, and every later one is preceded by
				// the chosen joiner.
				if ( i == 0 )
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += andOp;
				}
				// Requiring a space or '=' after the name keeps the test from accepting a longer
				// word that merely starts with the column name.
				if (condition.Trim().StartsWith("primkey ") || condition.Trim().StartsWith("primkey="))
				{
					commandWrapper.CommandText += "PrimKey = @PrimKey";
					// Worked example for "primkey = '5'": Replace leaves " = '5'", Trim and
					// TrimStart('=') give " '5'", Trim gives "'5'", and trimming quotes gives "5",
					// which is passed as an Int32 parameter.
					object paramValue = condition.Replace("primkey", string.Empty).Trim().TrimStart(equalsChar).Trim().Trim(trimChars);
					database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, paramValue);
					continue;
				}
				if (condition.Trim().StartsWith("ap_comprowid ") || condition.Trim().StartsWith("ap_comprowid="))
				{
					commandWrapper.CommandText += "ap_CompRowID = @ap_CompRowID";
					object paramValue = condition.Replace("ap_comprowid", string.Empty).Trim().TrimStart(equalsChar).Trim().Trim(trimChars);
					database.AddInParameter(commandWrapper, "@ap_CompRowID", DbType.Int32, paramValue);
					continue;
				}
				if (condition.Trim().StartsWith("ap_name ") || condition.Trim().StartsWith("ap_name="))
				{
					commandWrapper.CommandText += "ap_Name = @ap_Name";
					object paramValue = condition.Replace("ap_name", string.Empty).Trim().TrimStart(equalsChar).Trim().Trim(trimChars);
					database.AddInParameter(commandWrapper, "@ap_Name", DbType.String, paramValue);
					continue;
				}
				if (condition.Trim().StartsWith("ap_version ") || condition.Trim().StartsWith("ap_version="))
				{
					commandWrapper.CommandText += "ap_Version = @ap_Version";
					object paramValue = condition.Replace("ap_version", string.Empty).Trim().TrimStart(equalsChar).Trim().Trim(trimChars);
					database.AddInParameter(commandWrapper, "@ap_Version", DbType.String, paramValue);
					continue;
				}
				if (condition.Trim().StartsWith("ap_url ") || condition.Trim().StartsWith("ap_url="))
				{
					commandWrapper.CommandText += "ap_Url = @ap_Url";
					object paramValue = condition.Replace("ap_url", string.Empty).Trim().TrimStart(equalsChar).Trim().Trim(trimChars);
					database.AddInParameter(commandWrapper, "@ap_Url", DbType.String, paramValue);
					continue;
				}
				// The timestamp is extracted as text and passed with DbType.DateTime; conversion
				// to a date happens when the command executes, not here.
				if (condition.Trim().StartsWith("ap_timedetected ") || condition.Trim().StartsWith("ap_timedetected="))
				{
					commandWrapper.CommandText += "ap_TimeDetected = @ap_TimeDetected";
					object paramValue = condition.Replace("ap_timedetected", string.Empty).Trim().TrimStart(equalsChar).Trim().Trim(trimChars);
					database.AddInParameter(commandWrapper, "@ap_TimeDetected", DbType.DateTime, paramValue);
					continue;
				}
				if (condition.Trim().StartsWith("ap_methodofdetection ") || condition.Trim().StartsWith("ap_methodofdetection="))
				{
					commandWrapper.CommandText += "ap_MethodOfDetection = @ap_MethodOfDetection";
					object paramValue = condition.Replace("ap_methodofdetection", string.Empty).Trim().TrimStart(equalsChar).Trim().Trim(trimChars);
					database.AddInParameter(commandWrapper, "@ap_MethodOfDetection", DbType.Int32, paramValue);
					continue;
				}
				// A condition that starts with none of the seven column names, such as "name='x'",
				// aborts the whole call. The operator is never inspected, so each recognised piece
				// always becomes an equality test.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + condition);
			}

            IDataReader reader = null;
            TList<Applications> rows = new TList<Applications>();

            try
            {
                // With a transaction manager the command runs through it and joins its
                // transaction; otherwise it runs against the database built above.
                if ( transactionManager != null )
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
                
                // Fill receives start and pageLength and adds the selected rows to the list.
                ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);    // fill the DataReader
                
				// get the count
				if (reader.NextResult() && reader.Read())
				{
					// The rebuilt text is a single SELECT, so this branch sets count only if the
					// reader exposes a further result set.
					count = reader.GetInt32(0);
				}
            }
            finally
            {
                // The reader is closed even when Fill or the count read throws.
                if (reader != null) reader.Close();
            }
            
			return rows;
		} // end Find
		
		/// <summary>
		///	This method is used to find and return a list of <see cref="Applications"/> Entity objects using a WHERE condition.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">An SqlFilterParameterCollection object that contains the parameters used to filter this query.</param>
		/// <param name="orderBy">Order by clause</param>
		/// <param name="start">row number to start reading</param>
		/// <param name="pageLength">number of rows to read</param>
		/// <param name="count">output parameter that returns the total number of values when paging is employed</param>
		/// <returns>A <see cref="TList&lt;Applications&gt;"/> instance.</returns>
		public override TList<Applications> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The cast to SqlCeCommand is needed to use Parameters.AddWithValue below.
			SqlCeCommand commandWrapper = (SqlCeCommand) database.GetSqlStringCommand("SELECT * FROM [Applications]");
			// A separate COUNT(*) command gets the same WHERE text and values, so count reports
			// all matching rows rather than only the page returned.
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [Applications]");
			
			// A null collection leaves both commands unfiltered, so every row is read and counted.
			if (parameters != null)
			{
				int count1 = 0;
				// Each filter adds "Column = Name", joined with AND. Column and Name go into the
				// SQL text as given, while the value travels as a parameter.
				foreach (SqlFilterParameter param in parameters)
				{
					if (count1 == 0)
					{
						commandWrapper.CommandText += " WHERE " + param.Column + " = " + param.Name;
						countCommand.CommandText += " WHERE " + param.Column + " = " + param.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + param.Column + " = " + param.Name;
						countCommand.CommandText += " AND " + param.Column + " = " + param.Name;
					}
					
					// AddWithValue creates a separate parameter on each command, so both commands
					// carry the value under the same name.
					commandWrapper.Parameters.AddWithValue(param.Name, param.Value);
					countCommand.Parameters.AddWithValue(param.Name, param.Value);
					count1++;
				}
			}

            TList<Applications> rows = new TList<Applications>();

            IDataReader reader = null;
			
            try
            {
                if ( transactionManager != null )
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }

                ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);    // fill the DataReader

                // The count runs after the page has been filled, through the same transaction
                // manager and database as the main query.
                count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);

            }
            finally
            {
                if (reader != null) reader.Close();
            }

			return rows;
		}
		
		#endregion Find Methods

		#region GetAll Methods

		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="start">row number to start reading</param>
		/// <param name="pageLength">number of rows to read</param>
		/// <param name="count">output parameter that returns the total number of values when paging is employed</param>
		/// <returns>Returns a typed collection of Applications objects.</returns>
		public override TList<Applications> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// GetCommandWrapper receives the procedure name and the _useStoredProcedure flag and
			// decides which form of command to return; no parameters are added.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Applications_Get_List", _useStoredProcedure);

            IDataReader reader = null;
            TList<Applications> rows = new TList<Applications>();

            try
            {
                if ( transactionManager != null )
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }

                // Paging is done client-side by Fill over whatever rows the command returns.
                ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);    // fill the DataReader

                // get the count
                count = -1;     // unknown

                // count becomes the first column of a second result when the command returns one,
                // and stays -1 otherwise.
                if (reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }

			return rows;
		} // end GetAll

		#endregion

		#region GetPaged Methods

		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">row number to start reading</param>
		/// <param name="pageLength">number of rows to read</param>
		/// <param name="count">Number of rows read.</param>
		/// <returns>Returns a typed collection of Applications objects.</returns>
		public override TList<Applications> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            TList<Applications> rows = new TList<Applications>();

			// whereClause and orderBy are appended verbatim as SQL text without parameters, so
			// they must already be valid SQL for this table; a null or empty value simply omits
			// the clause.
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [Applications]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					commandWrapper.CommandText += " WHERE " + whereClause;
				}

				if (!string.IsNullOrEmpty(orderBy))
				{
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				}

	            // count is later set to the number of rows placed in the list after paging, not
	            // the size of the full result.
	            if ( transactionManager != null )
	            {
	                using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
	            }
	            else
	            {
	                using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
	            }

				// get the count
				count = rows.Count;
			}

			return rows;
		} // end GetPaged

		#endregion

		#region Get By Foreign Key Methods
		
		/// <summary>
		/// Gets rows from the datasource based on the FK_Applications_Companies key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
        /// <param name="start">row number to start reading</param>
        /// <param name="pageLength">number of rows to read</param>
        /// <param name="count">output parameter that returns the total number of values when paging is employed</param>
		/// <returns>Returns a typed collection of Applications objects.</returns>
		public override TList<Applications> GetByAp_CompRowID(TransactionManager transactionManager, int ap_CompRowID, int start, int pageLength, out int count)
		{
			#region Call Stored Procedure
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Applications_GetByAp_CompRowID", _useStoredProcedure);
			// The key is added as the parameter @Ap_CompRowID with type Int32.
			database.AddInParameter(commandWrapper, "@Ap_CompRowID", DbType.Int32, ap_CompRowID);
			
			#endregion Call Stored Procedure

            TList<Applications> rows = new TList<Applications>();
			
			#region Fill the DataSet
            IDataReader reader = null;

            try
            {
                if ( transactionManager != null )
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
           
                // Rows are paged into the list by Fill using start and pageLength.
                ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);    // fill the DataReader

                // get the count
                count = -1;     // unknown

                // As in GetAll, a total is read only from a second result set; otherwise count
                // stays -1.
                if (reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
			#endregion Fill the DataSet
			
			return rows;
		} // end GetByAp_CompRowID
		
		#endregion
		
		#region Get By Index Methods
		
		/// <summary>
		/// Gets rows from the datasource based on the PK_Applications index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
        /// <param name="start">row number to start reading</param>
        /// <param name="pageLength">number of rows to read</param>
        /// <param name="count">output parameter that returns the total number of values when paging is employed</param>
		/// <returns>Returns an instance of the <see cref="Applications"/> class.</returns>
		public override Applications GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
            TList<Applications> rows = new TList<Applications>();

			#region Call Stored Procedure
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("Applications"))
			{
				// Same index seek as Delete: the table is opened directly and limited to rows
				// whose PK_Applications key equals primKey.
				commandWrapper.CommandType = System.Data.CommandType.TableDirect;
				commandWrapper.IndexName = "PK_Applications";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[]{primKey}, null);
			#endregion Call Stored Procedure
			#region Fill the DataSet

	            // The transaction manager path and the plain database path differ only in how the
	            // reader is obtained; both fill the same list.
	            if ( transactionManager != null )
	            {
	                using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
	            }
	            else
	            {
	                using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
	            }
					
				// get the count
				count = rows.Count;
			}
			#endregion Fill the DataSet

		    // One row is returned as the entity and zero rows gives null. Any other count throws
		    // DataException, so callers must handle both null and the exception.
		    if (rows.Count == 1)
		    {
		        return rows[0];
		    }
		    else if (rows.Count == 0)
		    {
		        return null;
		    }
		    
		    throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
        
		#region Bulk

		/// <summary>
		/// BulkInsert is used to provide Bulk Insert Support 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entities">TList of Applications Entity objects.</param>
		/// <exception cref="NotImplementedException">Thrown when this operation is not supported by SQL Server Compact Edition.</exception>
		public override void BulkInsert(TransactionManager transactionManager, TList<Applications> entities )
		{
			// Always throws, so Applications must be inserted one entity at a time through Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

		#endregion

		#region Insert Methods
		/// <summary>
		///	Insert a record in the database based on the data contained in a <see cref="Applications"/> Entity.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, Applications entity)				
		{
			#region Call Stored Procedure
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
				
			using (SqlCeCommand commandWrapper = new SqlCeCommand("Applications"))
			{
				// No range is set, because the result set is used only to create and insert a
				// record, not to read existing rows.
				commandWrapper.CommandType = System.Data.CommandType.TableDirect;
				commandWrapper.IndexName = "PK_Applications";
	            
	            if ( transactionManager != null )
	            {
					// Using the transaction manager's connection string keeps the insert on the
					// same database as the open transaction.
					database = new SqlCeDatabase(transactionManager.ConnectionString);
	            }
	            else
	            {
					database = new SqlCeDatabase(_connectionString);
	            }
				
				using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					// CreateRecord gives a blank record with the table's columns; PrimKey is not
					// set here and is read back after the insert.
					SqlCeUpdatableRecord record = rdr.CreateRecord();
					record.SetValue(rdr.GetOrdinal("ap_CompRowID"), entity.Ap_CompRowID);
					record.SetValue(rdr.GetOrdinal("ap_Name"), entity.Ap_Name);
					record.SetValue(rdr.GetOrdinal("ap_Version"), entity.Ap_Version);
					record.SetValue(rdr.GetOrdinal("ap_Url"), entity.Ap_Url);
					record.SetValue(rdr.GetOrdinal("ap_TimeDetected"), entity.Ap_TimeDetected);
					record.SetValue(rdr.GetOrdinal("ap_MethodOfDetection"), entity.Ap_MethodOfDetection);
					// PositionOnInsertedRow leaves the result set on the new row, which is what
					// lets the next line read that row's PrimKey.
					rdr.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					
					
					// The unboxing cast requires an int in PrimKey; a DBNull or other type would
					// throw InvalidCastException.
					entity.PrimKey = (int) rdr.GetValue(rdr.GetOrdinal("PrimKey"));
					results++;
				}
			}
			#endregion
					
			// Any failure above throws before this point, so results is 1 whenever the method
			// returns normally and AcceptChanges runs only after a completed insert.
			entity.AcceptChanges();
            if ( results == 0 )
            {
				return false;
            }
            return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Update an existing row in the datasource with the values in the current entity object.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"></param>
		/// <returns>Returns true if the row was successfully updated, otherwise false.</returns>
		public override bool Update(TransactionManager transactionManager, Applications entity)
		{
			#region Call Stored Procedure
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            int results = 0;
				
			using (SqlCeCommand commandWrapper = new SqlCeCommand("Applications"))
			{
				commandWrapper.CommandType = System.Data.CommandType.TableDirect;
				commandWrapper.IndexName = "PK_Applications";
				// The range matches the row whose key equals the entity's PrimKey, so the entity
				// must already carry the key assigned by Insert.
				commandWrapper.SetRange(DbRangeOptions.Match, new object[]{entity.PrimKey}, null);
	            
	            
	            if ( transactionManager != null )
	            {
					database = new SqlCeDatabase(transactionManager.ConnectionString);
	            }
	            else
	            {
					database = new SqlCeDatabase(_connectionString);
	            }
				
				using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					// When no row has the key nothing is written and results stays 0, yet tracking
					// is still cleared and AcceptChanges still runs below.
					if (rdr.Read())
					{
						rdr.SetValue(rdr.GetOrdinal("ap_CompRowID"), entity.Ap_CompRowID);
						rdr.SetValue(rdr.GetOrdinal("ap_Name"), entity.Ap_Name);
						rdr.SetValue(rdr.GetOrdinal("ap_Version"), entity.Ap_Version);
						rdr.SetValue(rdr.GetOrdinal("ap_Url"), entity.Ap_Url);
						rdr.SetValue(rdr.GetOrdinal("ap_TimeDetected"), entity.Ap_TimeDetected);
						rdr.SetValue(rdr.GetOrdinal("ap_MethodOfDetection"), entity.Ap_MethodOfDetection);
						// Update writes the column values set above to the current row; PrimKey
						// itself is never changed.
						rdr.Update();
						results++;
					}
				}
			}
			#endregion

			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking is stopped by the entity's own tracking key, whereas Delete builds the
				// key from the type and primKey.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// Changes are accepted whether or not a row was found, so the entity no longer reports
			// pending edits even when false is returned.
			entity.AcceptChanges();
            if ( results == 0 )
            {
				return false;
            }
            return Convert.ToBoolean(results);
		}
		#endregion Update Methods
	}
	
	#endregion
}
