/*
 * Implements create, read, update and delete access to the TypeEnum table of a SQL Server Compact
 * database for the TypeEnumProviderBase contract, plus a thin XcmDetailTableProvider subclass that
 * only forwards its settings to its base. Every method builds its own SqlCeDatabase from the
 * stored connection string. When a TransactionManager is passed, the method runs through it, or
 * through a database built from its connection string; otherwise it runs on that fresh database.
 * Key lookups, inserts, updates and deletes open the table directly through the PK_Type index
 * instead of issuing SQL text. Reads hand their reader to TypeEnumProviderBaseCore.Fill, which
 * applies the start and pageLength paging.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Data.SqlServerCe;

using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the base class for any <see cref="TypeEnumProviderBase"/> implementation.
	/// It exposes properties specific to a SqlClient.
	/// </summary>
	public class SqlTypeEnumProviderBase : TypeEnumProviderBase
	{
		#region Declarations
		
		/// <summary>
		/// Connection string used to build the SqlCeDatabase for every call that has no
		/// TransactionManager; the parameterless constructor leaves it null until ConnectionString
		/// is set.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Read only by GetAll, which forwards it to StoredProcedureProvider.GetCommandWrapper
		/// together with the procedure name.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Stored and exposed through ProviderInvariantName, but no method in this class reads it.
		/// </summary>
		private string _providerInvariantName;
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTypeEnumProviderBase"/> class.
		/// </summary>
		public SqlTypeEnumProviderBase() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SqlTypeEnumProviderBase"/> class with the specified settings.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">true if we should use stored procedures.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
        public SqlTypeEnumProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The three settings are stored as given, with no validation; a null or malformed
			// connection string only fails later, when a method builds its SqlCeDatabase.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		
		#endregion	
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			// Setting this after construction changes the database used by every later call that
			// has no TransactionManager.
			get {return _connectionString; }
			set {_connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedure or not.
		/// </summary>
		/// <value><c>true</c> if use stored procedure; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			// Changing this affects only how GetAll builds its command.
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			// Plain accessor for the stored name.
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; }
		}		
		#endregion
		
		/// <summary>	
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeEnumID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int typeEnumID)
		{
			// This database is always replaced by the branch below, which picks the transaction's
			// connection string when a TransactionManager is given.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

            // TableDirect opens the TypeEnum table through the PK_Type index, and SetRange with
            // Match limits the result set to the rows whose key equals typeEnumID.
            SqlCeCommand commandWrapper = new SqlCeCommand("TypeEnum");
            commandWrapper.CommandType = CommandType.TableDirect;
            commandWrapper.IndexName =	"PK_Type";
            commandWrapper.SetRange( DbRangeOptions.Match, new object[] { typeEnumID }, null );		
		
			// Counts deleted rows; it stays 0 when no row has the key, and the method then returns
			// false.
			int results = 0;
			if(transactionManager != null)
			{
				// Uses a SqlCeDatabase object that lets you use SqlCeCommand objects
                database = new SqlCeDatabase(transactionManager.ConnectionString);
			}			
			else
			{
				// Uses a SqlCeDatabase object that opens a connection that lasts for the duration of the command
                database = new SqlCeDatabase(_connectionString);	
			}
			
            // The result set must be scrollable and updatable so that rs.Delete can remove the row
            // the reader is positioned on.
            using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet( transactionManager, database, commandWrapper, ResultSetOptions.Scrollable|ResultSetOptions.Updatable, new DbParameter[]{}))
            {
                // Only the first matching row is read and deleted; the primary-key index allows at
                // most one match.
                if (rs.Read())
                {
                    rs.Delete();
                    results++;
                }
            }
            
			// The cached entity for this key stops being tracked even when no row was deleted, so
			// later lookups cannot return a stale instance.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(TypeEnum), typeEnumID));
			}		
			
			if ( results == 0 )
				return false;
				
			// Reached only when results is 1, so this always returns true.
			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		///   	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The criteria to select the rows on.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Finds rows that match the WHERE clause
		/// When passing in a Date value, it must be in the form Year-Month-Day, no time info can be included
		/// </remarks>
		/// <returns>Returns a typed collection of TypeEnum objects.</returns>
		public override TList<TypeEnum> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
				// Joiner used between the rebuilt conditions; switched to " OR " below if the
				// clause contains one.
				string operand = " AND ";
				// Stays -1 when the clause is rejected or the reader exposes no second result set
				// holding a count.
				count = -1;
				
				// Any semicolon makes the whole call return an empty list without touching the
				// database, and count stays -1.
				if(whereClause.IndexOf(";") > -1)
				{
					// you can prevent injection attacks with extreme prejudice
					return new TList<TypeEnum>();
				}

				SqlCeDatabase database = new SqlCeDatabase(_connectionString);
                DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [TypeEnum]");
				// If " OR " appears anywhere after position 0, every part is joined with OR, so a
				// mixed clause such as "a AND b OR c" becomes "a OR b OR c".
				if(whereClause.IndexOf(" OR ") > 0)
				{
					operand = " OR ";
				}
				
				// Both connectors are turned into '|' so that a single Split yields one condition
				// per part.
				whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
				
				// Lowercasing lets the column prefixes be matched case-insensitively, but it also
				// lowercases the values. Example: "TypeEnumID = 5 AND Name = 'x'" becomes
				// ["typeenumid = 5", "name = 'x'"], which produces "SELECT * FROM [TypeEnum] WHERE
				// TypeEnumID = @TypeEnumID AND Name = @Name".
				string[] parsedClause = whereClause.ToLower().Split('|');
				
				for (int i = 0; i < parsedClause.Length; i++)
				{
					string item = parsedClause[i];
					
					// The first part is preceded by WHERE and every later part by the chosen
					// operand.
					if ( i == 0 )
					{
						commandWrapper.CommandText += " WHERE ";
					}
					else
					{
						commandWrapper.CommandText += operand;
					}

					// Accepts both "typeenumid = value" and "typeenumid=value"; the two branches
					// differ only in the prefix they test.
					if ( item.Trim().StartsWith("typeenumid "))
					{
						commandWrapper.CommandText += "TypeEnumID = @TypeEnumID";
						// The value is extracted by removing the column name, the leading '=' and
						// surrounding quotes. Example: "typeenumid = 5" gives " = 5", then "= 5",
						// " 5", and finally "5", which is passed as an Int32 parameter.
						object tempVal = item.Replace("typeenumid", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
						database.AddInParameter(commandWrapper, "@TypeEnumID", DbType.Int32, tempVal);
					}
					else if ( item.Trim().StartsWith("typeenumid=") )
					{
						commandWrapper.CommandText += "TypeEnumID = @TypeEnumID";
						object tempVal = item.Replace("typeenumid", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
						database.AddInParameter(commandWrapper, "@TypeEnumID", DbType.Int32, tempVal);
					}
					else if ( item.Trim().StartsWith("name "))
					{
						commandWrapper.CommandText += "Name = @Name";
						// Same extraction as for TypeEnumID, but the result is bound as an
						// AnsiString. Example: "name = 'x'" yields "x".
						object tempVal = item.Replace("name", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
						database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, tempVal);
					}
					else if ( item.Trim().StartsWith("name=") )
					{
						commandWrapper.CommandText += "Name = @Name";
						object tempVal = item.Replace("name", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
						database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, tempVal);
					}
					else
					{
						// Any part that does not start with one of the two known columns aborts
						// the whole call with an ArgumentException naming that part.
						throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
					}
			}
			
            IDataReader reader = null;			
			TList<TypeEnum> tmp = new TList<TypeEnum>();	
			try
			{
				// With a TransactionManager the reader runs through it; otherwise it runs on the
				// database built from this provider's connection string.
				if(transactionManager != null)
				{
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
                    reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
                // Fill copies the rows selected by start and pageLength into tmp.
                TypeEnumProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// The count is read only if the reader offers a second result set with a row; a
				// single SELECT leaves count at -1.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}			
			finally
			{  
				// The reader is closed in finally, so it is released even when Fill throws.
				if (reader != null) reader.Close(); 
			}
			
			return tmp;
		}
		
		/// <summary>
		///   	Retrieves data from the datasource by filters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Filter the data by setting the FilterParameters properties</param>
		/// <param name="orderBy">An expression determining how to order the items in the generated list. Example: "*Order By Product DESC, Price ASC*."
		/// <para>
		/// "*Order By Product DESC, Price ASC*." will order this items by the Product in descending order followed by Price in ascending order.
		/// </para></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource. Output parameter.</param>
		/// <returns>Returns a typed collection of TypeEnum objects.</returns>
		public override TList<TypeEnum> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Both the row query and the count query start unfiltered, and the loop below extends
			// them in step so that the count matches the rows.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            SqlCeCommand commandWrapper = (SqlCeCommand) database.GetSqlStringCommand("SELECT * FROM [TypeEnum]");
            SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [TypeEnum]");
		
			#region Create sql command	to perform SELECT
			if ( parameters != null )
			{
			    for (int i = 0; i < parameters.Count; i++)
			    {
					SqlFilterParameter param = parameters[i];

					if ( i == 0 )
					{
					    // Each filter adds "Column = ParameterName". Example: (Name, @Name) then
					    // (TypeEnumID, @Id) gives "WHERE Name = @Name AND TypeEnumID = @Id". A
					    // null or empty collection leaves both queries unfiltered.
					    commandWrapper.CommandText += " WHERE " + param.Column + " = " + param.Name;
					    countCommand.CommandText += " WHERE " + param.Column + " = " + param.Name;
					}
					else
					{
					    commandWrapper.CommandText += " AND " + param.Column + " = " + param.Name;
					    countCommand.CommandText += " AND " + param.Column + " = " + param.Name;
					}

                    // Each command gets its own copy of the parameter, because the two commands
                    // are executed separately.
                    commandWrapper.Parameters.AddWithValue(param.Name, param.Value);
                    countCommand.Parameters.AddWithValue(param.Name, param.Value);
			    }
			}			
			#endregion		
			
			TList<TypeEnum> tmp = new TList<TypeEnum>();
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
				
                // The rows are paged by Fill, while the count comes from a separate COUNT(*) query
                // over the same filters, so it reflects all matching rows rather than one page.
                TypeEnumProviderBaseCore.Fill(reader, tmp, start, pageLength);
                count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);

				// The return inside try still runs the finally block, which closes the reader
				// after the count query has executed.
				return tmp;
			}
			finally
			{
				if (reader != null) reader.Close();
			}		
		}
		
		/// <summary>
		///   	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of TypeEnum objects.</returns>
		public override TList<TypeEnum> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The procedure name and the _useStoredProcedure flag are forwarded to
			// GetCommandWrapper, which decides what command the database receives.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TypeEnum_Get_List", _useStoredProcedure);					

            IDataReader reader = null;
            TList<TypeEnum> tmp = new TList<TypeEnum>();
            try
			{				
				if(transactionManager != null)
				{
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
                    reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
                TypeEnumProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// Reset before the optional second result set is checked, so callers get -1 when
				// no total is returned.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			
			finally
			{
			    // Closing in finally releases the reader even if Fill or the count read throws.
			    if (reader != null) reader.Close();
			}
		
			
			return tmp;
		}
		
		/// <summary>
		///   	Get rows from the datasource based on a paging scheme.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The criteria to select the rows on.</param>
		/// <param name="orderBy">An expression determining how to order the items in the generated list. Example: "*Order By Product DESC, Price ASC*."
		/// <para>
		/// "*Order By Product DESC, Price ASC*." will order this items by the Product in descending order followed by Price in ascending order.
		/// </para></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of TypeEnum objects.</returns>
		public override TList<TypeEnum> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// The row command and the count command are built from the same whereClause, so the
			// total matches the filter used for the page.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			TList<TypeEnum> tmp = new TList<TypeEnum>();
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [TypeEnum]"))
			{
				if ( !string.IsNullOrEmpty(whereClause) )
				{
					// The whereClause is appended verbatim after WHERE, so it must be valid SQL
					// Server Compact syntax and uses the real column names.
					commandWrapper.CommandText += " WHERE " + whereClause;
				}
				
				if ( !string.IsNullOrEmpty(orderBy) )
				{
					// Prepends ORDER BY only if the caller did not supply it, ignoring case and
					// leading spaces. Example: "Name DESC" becomes " ORDER BY Name DESC", while
					// "order by Name" is appended as " order by Name".
					commandWrapper.CommandText += (orderBy.TrimStart().StartsWith("ORDER BY", StringComparison.OrdinalIgnoreCase) ? " " : " ORDER BY ") + orderBy;
				}
				
				if(transactionManager != null)
				{
				    // The reader is cast to SqlCeDataReader and disposed by the using block before
				    // the count query runs.
				    using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						TypeEnumProviderBaseCore.Fill(rdr, tmp, start, pageLength);
						
					}
				}
				else
				{
				    using (SqlCeDataReader rdr = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
				    { 
				    	TypeEnumProviderBaseCore.Fill(rdr, tmp, start, pageLength);
				    }			
				}
				
				// The count deliberately ignores orderBy, since ordering does not change the
				// number of rows.
				using (SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [TypeEnum]"))
				{
					if ( !string.IsNullOrEmpty(whereClause) )
					{
						countCommand.CommandText += " WHERE " + whereClause;
					}
					// ExecuteCount receives both the TransactionManager and the database, so the
					// count runs in the same context as the row query.
					count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
				}
			}
			
			return tmp;
		}			
		
		/// <summary>
		///   	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeEnumID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. Use 0 to return all rows.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		/// <exception cref="System.Data.DataException">Returns null</exception>
		public override TypeEnum GetByTypeEnumID(TransactionManager transactionManager, int typeEnumID, int start, int pageLength, out int count)
		{
			#region Get data from Database

            // tmp collects the matches so that uniqueness can be checked after Fill.
            TList<TypeEnum> tmp = new TList<TypeEnum>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			using (SqlCeCommand commandWrapper = new SqlCeCommand("TypeEnum"))
			{
			    // The row is found by an index seek on PK_Type with an exact match on typeEnumID,
			    // not by a SQL query.
			    commandWrapper.CommandType = CommandType.TableDirect;
                commandWrapper.IndexName =	"PK_Type";
                commandWrapper.SetRange( DbRangeOptions.Match, new object[] { typeEnumID }, null );						
           
				if(transactionManager != null)
				{
				    using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						TypeEnumProviderBaseCore.Fill(rdr, tmp, start, pageLength);
					}
				}
				else
				{
				    using (SqlCeDataReader rdr = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
				    {
				    	TypeEnumProviderBaseCore.Fill(rdr, tmp, start, pageLength);
				    }			
				}
				
				// count is the number of rows that Fill kept, not the total number of rows in the
				// table.
				count = tmp.Count;				
			}
			
			// One row returns the entity, no row returns null, and more than one row raises a
			// DataException.
			if ( tmp.Count == 1 )
			{
				return tmp[0];
			}
			else if ( tmp.Count == 0 )
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}

			#endregion
		}

		/// <summary>
		///	This function is not supported due in this Provider due to a limitation in SQL Server CE with Bulk Copy operations.
		/// </summary>
        public override void BulkInsert(TransactionManager transactionManager, TList<TypeEnum> entities)
		{
			// Always throws, so callers must insert TypeEnum rows one at a time through Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		
		/// <summary>	
		/// Inserts a TypeEnum object.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">TypeEnum object.</param>
		/// <returns>Returns RecordSet.</returns>	
		public override bool Insert(TransactionManager transactionManager, TypeEnum entity)
		{
 			// Replaced below by a database chosen according to whether a TransactionManager is
 			// present.
 			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

            int results = 0;
		
            using (SqlCeCommand commandWrapper = new SqlCeCommand("TypeEnum"))
			{
			    // No SetRange is applied here, since inserting only needs an updatable result set
			    // over the table.
			    commandWrapper.CommandType = CommandType.TableDirect;
                commandWrapper.IndexName =	"PK_Type";
                
				if(transactionManager != null)
				{
				    database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
				    database = new SqlCeDatabase(_connectionString);
				}

                // The result set must be updatable so that rs.Insert can add a row; only Name is
                // copied, and the key is assigned by the database.
                using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet( transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable ))
				{
					// create a record object for passing data to the result set
					SqlCeUpdatableRecord rec = rs.CreateRecord();
					
					// copy the values from the entity
					rec.SetValue(rs.GetOrdinal("Name"), entity.Name);
					
					// PositionOnInsertedRow leaves the cursor on the new row, which is why the
					// next line can read its generated TypeEnumID.
					rs.Insert(rec, DbInsertOptions.PositionOnInsertedRow);
					// Writes the database-assigned key back into the entity, so callers can use
					// entity.TypeEnumID right after Insert returns.
					entity.TypeEnumID = (int) rs.GetValue(rs.GetOrdinal("TypeEnumID"));
					results++;
			    }
			}
			
			// Marks the entity as unchanged after it has been saved and has received its key.
			entity.AcceptChanges();
			// results is 1 whenever no exception was thrown, so this returns true.
			return System.Convert.ToBoolean(results);
		}	
		
		/// <summary>
		///   	Updates an existing row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">TypeEnum object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, TypeEnum entity)
		{
			// Replaced below by a database chosen according to whether a TransactionManager is
			// present.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			
            using (SqlCeCommand commandWrapper = new SqlCeCommand("TypeEnum"))
			{
			    commandWrapper.CommandType = CommandType.TableDirect;
                commandWrapper.IndexName =	"PK_Type";
                // The range is restricted to the entity's current TypeEnumID through the
                // primary-key index, so only that row can be modified.
                commandWrapper.SetRange(	DbRangeOptions.Match, new object[] { entity.TypeEnumID }, null );		
		
				if( transactionManager != null )
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
				    database = new SqlCeDatabase(_connectionString);
				}
				
			    using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet( transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable ))
				{
					// specify which row and col to modify
					if (rs.Read())
					{
						// Only Name is written back; the key column is left unchanged.
						rs.SetValue(rs.GetOrdinal("Name"), entity.Name);
						// If Read found no row, nothing is updated, results stays 0, and the
						// method returns false.
						rs.Update();
						results++;
				    }
				}
			}
			
			// Tracking stops for the entity's key even when no row was updated.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// AcceptChanges runs whether or not a row was found, so the entity is marked unchanged
			// even when the update returned false.
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}

	} // end class

	/// <summary>
	/// The SQL Server CE implementation of the XcmDetailTable provider.
	/// </summary>
    [DataObject]
    [CLSCompliant(true)]
	public class SqlXcmDetailTableProvider : SqlXcmDetailTableProviderBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlXcmDetailTableProvider"/> class with the specified settings.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">true if we should use stored procedures.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>			
		public SqlXcmDetailTableProvider(string connectionString, bool useStoredProcedure,  string providerInvariantName): base(connectionString , useStoredProcedure , providerInvariantName)
		{
		}
	}
	
} // end namespace
