/*
 * Reads and writes rows of the BucketSettings table in a SQL Server Compact database, mapping them
 * to and from BucketSettings entities. Writes and key lookups open the table directly through the
 * PK_BucketSettings index and seek the Name key, then edit the row through an updatable result
 * set. The Find, GetAll and GetPaged methods build SQL text instead and pass the reader, with
 * start and pageLength, to BucketSettingsProviderBaseCore.Fill. Insert and Update copy Name into
 * OriginalName once they finish, and Update later seeks the row by OriginalName, so a renamed
 * entity can still be found under its stored key.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;



using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	/// This class is the base class for any <see cref="BucketSettingsProviderBase"/> implementation.
	/// It exposes methods to manipulate the items in the BucketSettings table, as well as enabling custom mapping of DataReader to BE type.
	///</summary>
	public class SqlBucketSettingsProviderBase : BucketSettingsProviderBase
	{
		#region Private Members 
		/// <summary>
		/// Every method builds its SqlCeDatabase from this value, so it must be set, by the
		/// three-argument constructor or the property, before any call; Delete, Insert and Update
		/// use transactionManager.ConnectionString instead when a transaction manager is given.
		/// </summary>
		private string _connectionString = null;
		/// <summary>
		/// Read only by GetAll, where it is passed to StoredProcedureProvider.GetCommandWrapper
		/// together with the procedure name.
		/// </summary>
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="SqlBucketSettingsProviderBase"/> instance.
		/// </summary>
		public SqlBucketSettingsProviderBase()
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="SqlBucketSettingsProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString">The connection.</param>
		/// <param name="useStoredProcedure">True to use stored procedure.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlBucketSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The parameterless constructor leaves all three fields at their defaults (null and
			// false), so callers that use it must set the properties before use.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets the connection string to use.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}

		/// <summary>
		/// Gets or sets if this instance will use stored procedures to communicate with the datasource.
		/// </summary>
		/// <value><c>true</c> if using stored procedures; otherwise, <c>false</c>.</value>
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
			set {_providerInvariantName = value; }
		}
		
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the <see cref="BucketSettings"/> table.
		/// </summary>
		/// <param name="name">Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>		
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Convert.ToInt32(System.String)")]
		public override bool Delete(TransactionManager transactionManager, string name)
		{
			// A TableDirect command with a Match range on the primary key index makes the result
			// set contain only the row whose Name equals name, with no SQL text involved.
			SqlCeDatabase _db = new SqlCeDatabase(_connectionString); SqlCeCommand cmd = new SqlCeCommand("BucketSettings");cmd.CommandType = System.Data.CommandType.TableDirect;cmd.IndexName = "PK_BucketSettings";cmd.SetRange(DbRangeOptions.Match, new object[] { name }, null);

			// Counts deleted rows; at most one row can match the key, so it ends as 0 or 1.
			int results = 0;
			// Inside a transaction the database object is built from the transaction's connection
			// string, so the delete runs against the database the transaction uses.
			if(transactionManager != null)
			{
				_db = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				_db = new SqlCeDatabase(_connectionString);
			}
			// The result set must be updatable to allow Delete and scrollable so Read can position
			// on the matched row; the transaction manager is passed along so the command can join
			// its transaction.
			using( SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, _db, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{				
				// Read returns false when no row has this Name, so nothing is deleted and the
				// method returns false.
				if (resultSet.Read())
				{
					resultSet.Delete();                               
					results++;
				}
			}
			
			// Always fire entity behavior
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracking key is built from the entity type and the name value, so tracking
				// stops even when no row was found.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(BucketSettings), name));
			}	
				
			if ( results == 0 )
			{
				return false;
			}
			// results is 1 here, which converts to true.
			return Convert.ToBoolean( results );
		}
		#endregion
		
		#region Find Methods
		
		#region Find By Where Clause
		/// <summary>
		/// Gets a row from the <see cref="BucketSettings"/> table using a where clause.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions that columns must match in order for the query to return rows. Don't include the WHERE keyword. Use single quotation marks around column values; for example: CompanyName = 'Microsoft'. This parameter is the same as the WHERE clause of a SQL SELECT statement.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.BucketSettings objects.</returns>
		/// <remarks>
		/// 	<para>
		///		The records are returned in "default" order as defined by the database.
		///		If you need more options, it's possible to create your own implementation of this provider by 
		///		overriding the partial methods, or modifying the template to get an alternate implementation.
		///		</para>
		/// 	<para>
		///		Operators must be capitalized (OR, AND), and field names and string content is case sensitive.
		///		Example where clause: "Name = 'N' AND ColumnName = 'G'"
		///		"OR" is anchored at the beginning and end of the string, so 
		///		words with OR in them will not be a problem (such as "Elmore")
		///		</para>
		///	</remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<BucketSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Only one join operator is used for the whole clause; it becomes " OR " below if any
			// " OR " is present.
			string op = " AND ";
			// Stays -1 unless the reader later yields a second result set with a count.
			count = -1;
			string errMsg;

			// some input validation -- make sure there is no semi-colon, so people can't append sql commands
			if ( whereClause.IndexOf(";") > -1 )
			{ 	// return nothing if they use a semicolon
				// Any clause containing a semicolon gives an empty list and runs no query.
				return new TList<BucketSettings>();
			}
			Database _db = new SqlCeDatabase(_connectionString);
			DbCommand cmd = _db.GetSqlStringCommand("SELECT * FROM [BucketSettings]");			

			// The test is greater than zero, so " OR " at the very start of the clause does not
			// switch the operator.
			if ( whereClause.IndexOf(" OR ") > 0 )
			{
				op = " OR ";
			}
			// Both operators become '|' so the clause splits into one part per condition; "Name =
			// 'a' AND Weight = 3" becomes "Name = 'a'|Weight = 3".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The whole clause, values included, is lowercased, so column names match
			// case-insensitively and string values such as names are compared in lower case.
			string[] parms = whereClause.ToLower().Split('|');
			char[] equals = new char[] {'='};
			char[] quote = new char[] {'\''};
			// Each part adds one condition with its own named parameter; "name = 'a'|weight = 3"
			// yields "SELECT * FROM [BucketSettings] WHERE Name = @Name AND Weight = @Weight".
			for ( int i = 0; i < parms.Length; i++ )
			{
				string s = parms[i];

				// The first part opens the WHERE clause and later parts are joined with the chosen
				// operator; an empty clause still adds " WHERE ", then fails the column test and
				// throws.
				if (i == 0)
				{
					cmd.CommandText = cmd.CommandText + " WHERE ";
				}
				else
				{
					cmd.CommandText = cmd.CommandText + op;
				}
				
				// Matching needs the column name followed by a space or '=', so "maxglobalthreads"
				// and "maxglobalitems" never match each other's part.
				if (s.Trim().StartsWith("name " ) || s.Trim().StartsWith("name="))
				{					
					cmd.CommandText = cmd.CommandText + @"Name = @Name";
					// The value is taken by stripping the column name, spaces, the leading '=' and
					// the quotes: "name = 'a'" becomes " = 'a'", then "= 'a'", then "'a'", then
					// "a".
					object o = s.Replace("name", String.Empty).Trim().TrimStart(equals).Trim().Trim(quote);
					_db.AddInParameter(cmd, "@Name", DbType.AnsiString, o);
				}
				else if (s.Trim().StartsWith("maxglobalthreads " ) || s.Trim().StartsWith("maxglobalthreads="))
				{					
					cmd.CommandText = cmd.CommandText + @"MaxGlobalThreads = @MaxGlobalThreads";
					object o = s.Replace("maxglobalthreads", String.Empty).Trim().TrimStart(equals).Trim().Trim(quote);
					// The text value is given with DbType.Int32, so the provider must convert it;
					// a non-numeric value fails when the command runs.
					_db.AddInParameter(cmd, "@MaxGlobalThreads", DbType.Int32, o);
				}
				else if (s.Trim().StartsWith("maxdiscthreads " ) || s.Trim().StartsWith("maxdiscthreads="))
				{					
					cmd.CommandText = cmd.CommandText + @"MaxDiscThreads = @MaxDiscThreads";
					object o = s.Replace("maxdiscthreads", String.Empty).Trim().TrimStart(equals).Trim().Trim(quote);
					_db.AddInParameter(cmd, "@MaxDiscThreads", DbType.Int32, o);
				}
				else if (s.Trim().StartsWith("mindiscthreads " ) || s.Trim().StartsWith("mindiscthreads="))
				{					
					cmd.CommandText = cmd.CommandText + @"MinDiscThreads = @MinDiscThreads";
					object o = s.Replace("mindiscthreads", String.Empty).Trim().TrimStart(equals).Trim().Trim(quote);
					_db.AddInParameter(cmd, "@MinDiscThreads", DbType.Int32, o);
				}
				else if (s.Trim().StartsWith("weight " ) || s.Trim().StartsWith("weight="))
				{					
					cmd.CommandText = cmd.CommandText + @"Weight = @Weight";
					object o = s.Replace("weight", String.Empty).Trim().TrimStart(equals).Trim().Trim(quote);
					_db.AddInParameter(cmd, "@Weight", DbType.Int32, o);
				}
				else if (s.Trim().StartsWith("maxitemsperthread " ) || s.Trim().StartsWith("maxitemsperthread="))
				{					
					cmd.CommandText = cmd.CommandText + @"MaxItemsPerThread = @MaxItemsPerThread";
					object o = s.Replace("maxitemsperthread", String.Empty).Trim().TrimStart(equals).Trim().Trim(quote);
					_db.AddInParameter(cmd, "@MaxItemsPerThread", DbType.Int32, o);
				}
				else if (s.Trim().StartsWith("maxglobalitems " ) || s.Trim().StartsWith("maxglobalitems="))
				{					
					cmd.CommandText = cmd.CommandText + @"MaxGlobalItems = @MaxGlobalItems";
					object o = s.Replace("maxglobalitems", String.Empty).Trim().TrimStart(equals).Trim().Trim(quote);
					_db.AddInParameter(cmd, "@MaxGlobalItems", DbType.Int32, o);
				}
				else if (s.Trim().StartsWith("minitemsperthread " ) || s.Trim().StartsWith("minitemsperthread="))
				{					
					cmd.CommandText = cmd.CommandText + @"MinItemsPerThread = @MinItemsPerThread";
					object o = s.Replace("minitemsperthread", String.Empty).Trim().TrimStart(equals).Trim().Trim(quote);
					_db.AddInParameter(cmd, "@MinItemsPerThread", DbType.Int32, o);
				}
				else
				{ 
					// we couldn't find the column so throw an exception
					errMsg = "Unable to use this part of the where clause in this version of Find: " + s;
					// A part naming any other column, or containing no column, stops the whole
					// query with an ArgumentException before anything is executed.
					throw new ArgumentException(errMsg);
				}
			}
			IDataReader reader = null;
			TList<BucketSettings> rows = new TList<BucketSettings>();
			try
			{
				if( transactionManager != null )
				{					
					// With a transaction manager the reader runs on its connection; otherwise the
					// database object opens its own.
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(_db, cmd);
				}
				// Fill receives start and pageLength, so only the requested page is added to rows.
				BucketSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				// A count is read only if the reader has a second result set whose first row holds
				// an integer in column 0.
				if (reader.NextResult() && reader.Read()) 
				{
					count = reader.GetInt32(0);
				}
			}	
			finally
			{
				// The reader is closed even when Fill or the count read throws.
				if(reader != null) reader.Close();
			}
			return rows;
				  
		}
		#endregion
				
		#region Find By Where Clause With Filter
		/// <summary>
		/// Gets a row from the <see cref="BucketSettings"/> table using a where clause.
		/// </summary>
		/// <param name="parameters">SqlFilterParameterCollection.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Format is "ColumnName [ASC|DESC], ColumnName [ASC|DESC]...". This parameter is the same as the ORDER BY clause of a SQL SELECT statement.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.BucketSettings objects.</returns>
		/// <remarks>
		/// 	<para>
		///		The records are returned in "default" order as defined by the database.
		///		If you need more options, it's possible to create your own implementation of this provider by 
		///		overriding the partial methods, or modifying the template to get an alternate implementation.
		///		</para>
		///		<para>
		///		Operators must be capitalized (OR, AND), and field names and string content is case sensitive.
		///		Example where clause: "Name = 'N' AND ColumnName = 'G'"
		///		"OR" is anchored at the beginning and end of the string, so 
		///		words with OR in them will not be a problem (such as "Elmore")
		///		</para>
		///	</remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<BucketSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Column names from the filter are written into the SQL text, while the values go in
			// as parameters named by param.Name.
			Database _db = new SqlCeDatabase(_connectionString);
			SqlCeCommand cmd = (SqlCeCommand) _db.GetSqlStringCommand("SELECT * FROM [BucketSettings]");
			// A matching COUNT(*) command gets the same WHERE conditions and parameter values, so
			// count reports all matching rows, not only the page.
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [BucketSettings]");
			
			if (parameters != null)
			{
				// Conditions are always joined with AND; with a null or empty collection both
				// commands select the whole table.
				for (int i = 0;  i < parameters.Count;  i++)
				{
					SqlFilterParameter param = parameters[i];
					if( i == 0 )
						cmd.CommandText += " WHERE " + param.Column + " = " + param.Name;
					else
						cmd.CommandText += " AND " + param.Column + " = " + param.Name;
						
					// Each command needs its own parameter objects, so every value is added to
					// both commands.
					cmd.Parameters.AddWithValue(param.Name, param.Value);
					countCommand.CommandText += (i == 0 ? " WHERE " : " AND ") + param.Column + " = " + param.Name;
					countCommand.Parameters.AddWithValue(param.Name, param.Value);
				}
			}

			TList<BucketSettings> rows = new TList<BucketSettings>();
			IDataReader reader = null;
			
			try
			{
				if (transactionManager!= null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(_db, cmd);
				}
				
				BucketSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				// The count query runs after the page is filled and uses the same transaction
				// manager when there is one.
				count = SqlCeUtility.ExecuteCount(transactionManager, _db, countCommand);
			}
			finally
			{
				if(reader != null) reader.Close();
			}
			
			return rows;
		}
		#endregion

		#endregion

		#region GetAll Methods
		
		///<summary>
		/// Gets all rows from the BucketSettings table.
		///</summary>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Out parameter to get total records for query</param>
		///<remarks>
		/// 	<para>
		///		The records are returned in "default" order as defined by the database.
		///		If you need more options, it's possible to create your own implementation of this provider by 
		///		overriding the partial methods, or modifying the template to get an alternate implementation.
		///		</para>
		///	</remarks>
		///<returns>A <see cref="TList&lt;BucketSettings&gt;"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<BucketSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database _db = new SqlCeDatabase(_connectionString);
			// Whether this becomes a stored procedure call or SQL text is left to
			// GetCommandWrapper, which receives the stored-procedure flag.
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_db, "dbo.BucketSettings_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<BucketSettings> rows = new TList<BucketSettings>();
			try
			{
				if( transactionManager != null )
				{					
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(_db, cmd);
				}
				BucketSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				// -1 means the command returned no total; a second result set with an integer in
				// its first column supplies one.
				count = -1;
				if (reader.NextResult() && reader.Read()) 
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if(reader != null) reader.Close();
			}
			return rows;
		}
		#endregion
		
		#region GetPaged Methods
		
		/// <summary>
		/// Gets the <see cref="TList&lt;BucketSettings&gt;"/> class using a where clause.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions that columns must match in order for the query to return rows. Don't include the WHERE keyword. Use single quotation marks around column values; for example: CompanyName = 'Microsoft'; This parameter is the same as the WHERE clause of a SQL SELECT statement	///	. The expression can be up to a maximum of 4000 characters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Format is "ColumnName [ASC|DESC], ColumnName [ASC|DESC]...". This parameter is the same as the ORDER BY clause of a SQL SELECT statement.</param>
		/// <param name="start">Indicates the number of the first row to return. The first row is zero (not 1). </param>
		/// <param name="pageLength">Specifies the number of rows to return.</param>
		/// <param name="count">output paramter to return number of rows from query.</param>
		/// <remarks>
		/// 	<para>
		///		The records are returned in "default" order as defined by the database.
		///		If you need more options, it's possible to create your own implementation of this provider by 
		///		overriding the partial methods, or modifying the template to get an alternate implementation.
		///		</para>
		///		<para>
		///		Operators must be capitalized (OR, AND), and field names and string content is case sensitive.
		///		Example where clause: "Name = 'N' AND ColumnName = 'G'"
		///		"OR" is anchored at the beginning and end of the string, so 
		///		words with OR in them will not be a problem (such as "Elmore")
		///		</para>
		///	</remarks>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.BucketSettings class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<BucketSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// execute the generated SQL here
			Database _db = new SqlCeDatabase(_connectionString);
			TList<BucketSettings> rows = new TList<BucketSettings>();
			using ( SqlCeCommand cmd = new SqlCeCommand(@"SELECT * FROM [BucketSettings]"))
			{
				// A null or empty clause returns the whole table; otherwise the clause text is
				// appended as written, without the checks Find applies.
				if (!string.IsNullOrEmpty(whereClause))
					cmd.CommandText += @" WHERE " + whereClause;
					
				if( transactionManager != null )
				{
					using(SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						BucketSettingsProviderBaseCore.Fill(rdr, rows, start, pageLength);					
					}
				}
				else
				{
					using(SqlCeDataReader rdr = Utility.ExecuteReader(_db, cmd) as SqlCeDataReader)
					{
						BucketSettingsProviderBaseCore.Fill(rdr, rows, start, pageLength);					
					}
				}
				// count is the number of rows Fill put in the list, so it covers only the returned
				// page and not every matching row.
				count = rows.Count;
			}

			return rows;
		}
	
		#endregion
		
		#region GetByName

		/// <summary>
		/// Gets rows from the datasource based on the primary key PK_BucketSettings index.
		/// </summary>
		/// <param name="name">Primary Key.</param>
		/// <remarks>
		/// 	<para>
		///		The records are returned in "default" order as defined by the database.
		///		If you need more options, it's possible to create your own implementation of this provider by 
		///		overriding the partial methods, or modifying the template to get an alternate implementation.
		///		</para>
		///	</remarks>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.BucketSettings"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.BucketSettings GetByName(TransactionManager transactionManager, string name, int start, int pageLength, out int count)
		{
			TList<BucketSettings> tmp = new TList<BucketSettings>();
			Database _db = new SqlCeDatabase(_connectionString);
			using ( SqlCeCommand cmd = new SqlCeCommand("BucketSettings"))
			{
				cmd.CommandType = System.Data.CommandType.TableDirect;
				cmd.IndexName = "PK_BucketSettings";
				// The Match range on PK_BucketSettings limits the reader to rows whose Name equals
				// name.
				cmd.SetRange(DbRangeOptions.Match, new object[] { name }, null);
				
				if( transactionManager != null )
				{
					using(SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						BucketSettingsProviderBaseCore.Fill(rdr, tmp, start, pageLength);					
					}
				}
				else
				{
					using(SqlCeDataReader rdr = Utility.ExecuteReader(_db, cmd) as SqlCeDataReader)
					{
						BucketSettingsProviderBaseCore.Fill(rdr, tmp, start, pageLength);					
					}
				}
				count = tmp.Count;
			}
			// A key lookup should find one row: one gives the entity, none gives null, and more
			// than one throws a DataException.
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
		
		#region BulkInsert

		/// <summary>
		/// Inserts multiple rows into the <see cref="BucketSettings"/> table at with one call to the database.
		/// </summary>
		/// <param name="entities">The entities.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<BucketSettings> entities)
		{
			// Always throws; callers must insert rows one at a time through Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion

		#region Insert Methods

		///<summary>
		/// Inserts a <see cref="BucketSettings"/> object into the datasource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object managing the transaction that is under.</param>
		///<param name="entity"><see cref="BucketSettings"/> instance to insert in the datasource.</param>
		///<returns>Success flag.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Convert.ToInt32(System.String)")]
		public override bool Insert(TransactionManager transactionManager, BucketSettings entity)
		{
			SqlCeDatabase _db = new SqlCeDatabase(_connectionString);
			int results = 0;
			using ( SqlCeCommand cmd = new SqlCeCommand("BucketSettings"))
			{
				// TableDirect on the table is needed because CreateRecord and Insert work on the
				// result set, not on SQL text.
				cmd.CommandType = System.Data.CommandType.TableDirect;
				cmd.IndexName = "PK_BucketSettings";
				if( transactionManager != null )
				{
					_db = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					_db = new SqlCeDatabase(_connectionString);
				}
				using ( SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, _db, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{			
					// CreateRecord gives a blank row shaped like the table, filled column by
					// column below.
					SqlCeUpdatableRecord resultRecord = resultSet.CreateRecord();
				

				// Columns are looked up by name through GetOrdinal, so their order in the table
				// does not matter.
				resultRecord.SetValue(resultSet.GetOrdinal("Name"), entity.Name);
				resultRecord.SetValue(resultSet.GetOrdinal("MaxGlobalThreads"), entity.MaxGlobalThreads);
				resultRecord.SetValue(resultSet.GetOrdinal("MaxDiscThreads"), entity.MaxDiscThreads);
				resultRecord.SetValue(resultSet.GetOrdinal("MinDiscThreads"), entity.MinDiscThreads);
				resultRecord.SetValue(resultSet.GetOrdinal("Weight"), entity.Weight);
				resultRecord.SetValue(resultSet.GetOrdinal("MaxItemsPerThread"), entity.MaxItemsPerThread);
				resultRecord.SetValue(resultSet.GetOrdinal("MaxGlobalItems"), entity.MaxGlobalItems);
				resultRecord.SetValue(resultSet.GetOrdinal("MinItemsPerThread"), entity.MinItemsPerThread);
			
					// The row is written as soon as Insert is called; results becomes 1 and the
					// method returns true.
					resultSet.Insert(resultRecord);
					results++;
				}
			}
			// OriginalName must hold the stored key so that a later Update can seek this row even
			// if Name changes in between.
			entity.OriginalName = entity.Name;
			
			entity.AcceptChanges();
			return Convert.ToBoolean( results );
		}
		#endregion Insert Methods

		#region Update Methods

		///<summary>
		/// Updates the specified entity.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object managing the transaction that is under.</param>
		///<param name="entity"><see cref="BucketSettings"/> instance to update in the BucketSettings table.</param>
		///<returns>Success Flag</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Convert.ToInt32(System.String)")]
		public override bool Update(TransactionManager transactionManager, BucketSettings entity)
		{
			SqlCeDatabase _db = new SqlCeDatabase(_connectionString);
			int results = 0;
			using ( SqlCeCommand cmd = new SqlCeCommand("BucketSettings"))
			{
				cmd.CommandType = System.Data.CommandType.TableDirect;
				cmd.IndexName = "PK_BucketSettings";
				// The seek uses OriginalName, the key as last saved, because Name may already hold
				// a new value; assigning Name below then changes the key of the found row.
				cmd.SetRange(DbRangeOptions.Match, new object[] { entity.OriginalName }, null);
				if( transactionManager != null )
				{
					_db = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					_db = new SqlCeDatabase(_connectionString);
				}
				using ( SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, _db, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{			
					// When no row has OriginalName, nothing is written and results stays 0, so the
					// method returns false.
					if (resultSet.Read())
					{
											
				// All eight columns are written, whether or not their values changed.
				resultSet.SetValue(resultSet.GetOrdinal("Name"), entity.Name);
				resultSet.SetValue(resultSet.GetOrdinal("MaxGlobalThreads"), entity.MaxGlobalThreads);
				resultSet.SetValue(resultSet.GetOrdinal("MaxDiscThreads"), entity.MaxDiscThreads);
				resultSet.SetValue(resultSet.GetOrdinal("MinDiscThreads"), entity.MinDiscThreads);
				resultSet.SetValue(resultSet.GetOrdinal("Weight"), entity.Weight);
				resultSet.SetValue(resultSet.GetOrdinal("MaxItemsPerThread"), entity.MaxItemsPerThread);
				resultSet.SetValue(resultSet.GetOrdinal("MaxGlobalItems"), entity.MaxGlobalItems);
				resultSet.SetValue(resultSet.GetOrdinal("MinItemsPerThread"), entity.MinItemsPerThread);
				// The changed values are written only when Update is called on the positioned row.
				resultSet.Update();
						results++;
					}
				}
			}
			
			// Always fire entity behavior
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking stops under the entity's own tracking key, whether or not a row was
				// updated.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}	
			
			// OriginalName and AcceptChanges run even when no row matched, so the entity then
			// holds its new Name as its key.
			entity.OriginalName = entity.Name;
			
			entity.AcceptChanges();
			return Convert.ToBoolean( results );
		}
		#endregion Update Methods
	} // End Class
} // End Namespace
