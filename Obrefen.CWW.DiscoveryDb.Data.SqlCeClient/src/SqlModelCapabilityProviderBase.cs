/*
 * Reads and writes ModelCapability rows in a SQL Server Compact database for the generic provider
 * base. Single-row work (Delete, Insert, Update, GetByModelCapabilityID, GetByName) opens the
 * table directly through a named index, and Delete, Insert and Update then edit an updatable
 * result set in place. The list queries (Find, GetAll, GetPaged, GetByTypeEnumID) build a command,
 * read it with Utility.ExecuteReader and hand the reader to Fill together with start and
 * pageLength. Each method creates its own SqlCeDatabase from the stored connection string, and
 * every method routes through the transaction manager when one is given. After Delete and Update,
 * entity tracking is stopped for the affected key.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	/// This class is the SqlCe Compact Edition Provider base class implmentation for accessing <see cref="ModelCapability"/> objects.
	///</summary>
	public class SqlModelCapabilityProviderBase : ModelCapabilityProviderBase
	{
		#region Private Members
		
		// private members
		private string _connectionString = null; // (private members)
		/// <summary>
		/// In this class only GetAll and GetByTypeEnumID pass this flag on; every other method
		/// builds a table-direct or text command regardless of its value.
		/// </summary>
		private bool _useStoredProcedure = false; // (private members)
		private string _providerInvariantName = null; // (private members)
		#endregion 
	
		#region Contructors

        /// <summary>
        ///  Initializes a new instance of <see cref="SqlModelCapabilityProviderBase"/> class.
        /// </summary>
		public SqlModelCapabilityProviderBase() : base()	{}
		/// <summary>
        ///  Initializes a new instance of <see cref="SqlModelCapabilityProviderBase"/> class with the specified settings.
        /// </summary>
        /// <param name="connectionString">Specifies the connection string for this provider.</param>
        /// <param name="useStoredProcedure">Specifies if stored procedures or dynamic sql should be used as source.</param>
        /// <param name="providerInvariantName">Specifies the database connection invariant used for this connection.</param>
		public SqlModelCapabilityProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The parameterless constructor leaves these fields at null and false, so
			// ConnectionString must be set before any data method is called.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}				
		
		#endregion // contructors

		/// <summary>
		/// Gets or sets the ConnectionString for the Provider.
		/// </summary>
		public string ConnectionString
		{
			get
			{
				return this._connectionString;
			}
			set
			{
				this._connectionString = value;
			}	
		}
		/// <summary>
		/// Gets or sets the UseStoredProcedure for the Provider.
		/// </summary>
		public bool UseStoredProcedure
		{
			get
			{
				return this._useStoredProcedure;
			}
			set
			{
				this._useStoredProcedure = value;
			}	
		}		
		/// <summary>
		/// Gets or sets the ProviderInvariantName for the Provider.
		/// </summary>
		public string ProviderInvariantName
		{
			get
			{
				return this._providerInvariantName;
			}
			set
			{
				this._providerInvariantName = value;
			}	
		}		
		// Methods
        /// <summary>
        ///		This method deletes a row from the <see cref="ModelCapability"/>.
        /// </summary>
        /// <param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction.</param>
        /// <param name="modelCapabilityID">Specifies the <c>ModelCapabilityID</c> key.</param>
		/// <remarks>
		/// Delete based on 'ModelCapability_ModelCapabiliityID_PK' primary key.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int modelCapabilityID)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapability");
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "ModelCapability_ModelCapabiliityID_PK";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] {modelCapabilityID}, null);
			int results = 0;

			// When a transaction manager is supplied, its connection string is used instead, so
			// the result set is opened against the transaction's database.
			if(transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}

			// The result set is opened Updatable and Scrollable so the matched row can be deleted
			// in place, without issuing a DELETE statement.
			using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				// Only the first row matched on the primary-key index is removed; when no row
				// matches, results stays 0.
				if (rdr.Read()) 
				{
					rdr.Delete();
					results++;
				} 
			}

			// Stop tracking the deleted entity
            if (DataRepository.Provider.EnableEntityTracking)
            {
                // The key is built from the entity type and modelCapabilityID. Tracking is stopped
                // even when no row was deleted.
                EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ModelCapability), modelCapabilityID));
            }
			
			// The method returns false when nothing was deleted and true when one row was deleted.
			if (results == 0)
			{
				return false;
			}
			return Convert.ToBoolean(results);
		}
		
        /// <summary>
        ///		Finds rows in the datasource that satisfy the specified WHERE clause.
        ///	</summary>
        ///	<param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction.</param>
        ///	<param name="whereClause">Specifies the WHERE clause that rows must satisfy in order to be retrieved.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Desired count of rows to return.</param>
        /// <param name="count">Returns the actual row count without paging.</param>
        /// <returns>Returns a typed collection of ModelCapability objects.</returns>
        public override TList<ModelCapability> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
        {
		    string searchUsingOR = " AND ";
			// Count starts at -1, and it stays -1 when the clause is rejected or when no count
			// result follows the rows.
			count = -1;

			// Any semicolon in the clause makes the method return an empty list at once, without
			// querying the database.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<ModelCapability>();
			}

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
						
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [ModelCapability]");
		
			// Each connective is marked with a pipe so the split keeps it on its term. For
			// example, "Name = 'Abc' AND TypeEnumID = 2" becomes "name = 'abc'" and " and
			// typeenumid = 2". Because the whole clause is lowercased, values are lowercased too.
			whereClause = whereClause.Replace(" AND ", "| AND " ).Replace(" OR ", "| OR " );
			var queryterms = whereClause.ToLower().Split('|');

			char[] trimChars = {'='};
			char[] trimQuotes = {'\''};					

			for (int i = 0; i < queryterms.Length; i++)
			{
				var term = queryterms[i];
				
				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE "; 
				}
				else 
				{
					// A term beginning with " or " joins with OR and any other term joins with
					// AND. Both connectives are five characters long, so Substring strips exactly
					// the connective; " and typeenumid = 2" becomes "typeenumid = 2".
					searchUsingOR = term.StartsWith(" or ") ? " OR " : " AND ";
					term = term.Substring(searchUsingOR.Length);
					commandWrapper.CommandText += searchUsingOR;
				}
				if (term.Trim().StartsWith("modelcapabilityid ") || term.Trim().StartsWith("modelcapabilityid="))
				{
					commandWrapper.CommandText += "ModelCapabilityID = @ModelCapabilityID";
						
					// The value is isolated by removing the column name, then spaces, the leading
					// '=' and the quotes. For example, "modelcapabilityid = 5" yields "5", which
					// is bound as an Int32 parameter.
					object ModelCapabilityID = term.Replace("modelcapabilityid",string.Empty).Trim().TrimStart(trimChars).Trim().Trim(trimQuotes);
					database.AddInParameter(commandWrapper, "@ModelCapabilityID", DbType.Int32, ModelCapabilityID);
					continue;
				}
				
				if (term.Trim().StartsWith("name ") || term.Trim().StartsWith("name="))
				{
					commandWrapper.CommandText += "Name = @Name";
					
					// The same stripping is applied for Name; "name = 'abc'" yields abc, which is
					// bound as a string parameter.
					object Name = term.Replace("name","").Trim().TrimStart(trimChars).Trim().Trim(trimQuotes);
					
					database.AddInParameter(commandWrapper, "@Name", DbType.String, Name);
					continue;
				}
				
				if (term.Trim().StartsWith("typeenumid ") || term.Trim().StartsWith("typeenumid="))
				{
					commandWrapper.CommandText += "TypeEnumID = @TypeEnumID";
						
					object TypeEnumID = term.Replace("typeenumid",string.Empty).Trim().TrimStart(trimChars).Trim().Trim(trimQuotes);
					database.AddInParameter(commandWrapper, "@TypeEnumID", DbType.Int32, TypeEnumID);
					continue;
				}
									
				// Only ModelCapabilityID, Name and TypeEnumID terms are understood; any other term
				// aborts the whole query with an ArgumentException.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + term);
			}
        	
			IDataReader reader = null;
		    TList<ModelCapability> rows = new TList<ModelCapability>();
		    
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
				
        		// Fill receives start and pageLength. Count is set only if the reader moves on to
        		// a second result set whose first column is an integer.
        		Fill(reader, rows, start, pageLength);
        		
                // get row count
                if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
        	}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;	        		
        }
			
        /// <summary>
        ///		Finds the parameterized SQL query.
        ///	</summary>
        ///	<param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction.</param>
        ///	<param name="parameters">Specifies the parameters of the parameterized SQL query.</param>
        /// <param name="orderBy">Specifies the column priority for sorting.
        /// Specify a comma-separated list of columns and optionally specify DESC for descending order;
        /// e.g. "LastName DESC, DateOfBirth".</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Desired count of rows to return.</param>
        /// <param name="count">Returns the actual row count without paging.</param>
		/// <returns>Returns a typed collection of <see cref="ModelCapability"/> objects.</returns>
		public override TList<ModelCapability> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [ModelCapability]");
			// A separate COUNT(*) command receives the same WHERE text and parameter values, so
			// its total covers every filtered row rather than just one page.
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [ModelCapability]");

			if(parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter parameter = parameters[i];
					if (i == 0)
					{
						// Column and parameter name are inserted as text and the value is bound by
						// name. For example, two parameters (Name, @Name) and (TypeEnumID, @T)
						// give " WHERE Name = @Name AND TypeEnumID = @T".
						commandWrapper.CommandText += string.Format(" WHERE {0} = {1}", parameter.Column, parameter.Name);
						countCommand.CommandText += string.Format(" WHERE {0} = {1}", parameter.Column, parameter.Name);
					}
					else
					{
						commandWrapper.CommandText += string.Format(" AND {0} = {1}", parameter.Column, parameter.Name);
						countCommand.CommandText += string.Format(" AND {0} = {1}", parameter.Column, parameter.Name);
					}
					// Each value is added to both commands because the row query and the count
					// query are executed separately and each needs its own parameters.
					commandWrapper.Parameters.AddWithValue(parameter.Name, parameter.Value);
					countCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}
			}

			if (!string.IsNullOrEmpty(orderBy))
			{
				// ORDER BY is added only to the row query; the count query does not need it.
				commandWrapper.CommandText += " ORDER BY " + orderBy;
			}

			TList<ModelCapability> rows = new TList<ModelCapability>();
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
				// Count is taken from the count query after the rows have been filled, and it runs
				// under the same transaction manager when one is supplied.
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return rows;	        		
		}
        
		/// <summary>
        ///		Gets all rows from the datasource. 
        ///	</summary>
        ///	<param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Maximum rows to retrieve</param>
        /// <param name="count">Out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of ModelCapability objects.</returns>		
		public override TList<ModelCapability> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The command is built from the name dbo.ModelCapability_Get_List, and
			// _useStoredProcedure is passed so the helper decides how that name is executed.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ModelCapability_Get_List", _useStoredProcedure);
				
			IDataReader reader = null;
			TList<ModelCapability> rows = new TList<ModelCapability>();
				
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
				// Count defaults to -1 here and is replaced only if the reader returns a second
				// result set carrying the total.
				count = -1;
				// get row count
                if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
				
			return rows;			
		}
		
		/// <summary>
        ///		Gets rows from the datasource based on the specified WHERE clause. 
        ///	</summary>
        ///	<param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction.</param>
        ///	<param name="whereClause">Specifies the WHERE clause that rows must satisfy in order to be retrieved.</param>
        /// <param name="orderBy">Specifies the column priority for sorting.
        /// Specify a comma-separated list of columns and optionally specify DESC for descending order;
        /// e.g. "LastName DESC, DateOfBirth".</param>
        /// <param name="start">Starting point of rows.</param>
        /// <param name="pageLength">Maximum rows to retrieve</param>
        /// <param name="count">Out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of ModelCapability objects.</returns>		
		public override TList<ModelCapability> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<ModelCapability> rows = new TList<ModelCapability>();
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [ModelCapability]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					// The where and order-by texts are appended exactly as given; an empty or null
					// value skips its clause entirely.
					commandWrapper.CommandText += " WHERE " + whereClause;
				}
				
				if (!string.IsNullOrEmpty(orderBy))
				{
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				}
				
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
				
				// The count repeats the same WHERE text without ORDER BY.
				// SqlCeUtility.ExecuteCount receives the transaction manager even when it is null.
				using (SqlCeCommand countCmd = new SqlCeCommand("SELECT COUNT(*) FROM [ModelCapability]" + (string.IsNullOrEmpty(whereClause) ? string.Empty : " WHERE " + whereClause)))
				{
					count = SqlCeUtility.ExecuteCount(transactionManager, database, countCmd);
				}
			}

			return rows;
		}
		
		/// <summary>
        ///	Gets rows from the datasource based on the TypeEnumID index key.
        /// </summary>
        /// <param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction.</param>
		/// <param name="typeEnumID"> TypeEnumID to the capability which this Data Type supports. values: 1 - PrimitiveTypeEnum, 2 - ObjectTypeEnum, 3 - XdmNameEnum </param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Maximum rows to retrieve</param>
        /// <param name="count">Out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> class.</returns>
		public override TList<ModelCapability> GetByTypeEnumID(TransactionManager transactionManager, int typeEnumID, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ModelCapability_GetByTypeEnumID", _useStoredProcedure);
			// typeEnumID is bound as an Int32 parameter named @TypeEnumID before the command is
			// run.
			database.AddInParameter(commandWrapper, "@TypeEnumID", DbType.Int32, typeEnumID);

			IDataReader reader = null;
			TList<ModelCapability> rows = new TList<ModelCapability>();
				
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
				count = -1;
				// get row count
                if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
				
			return rows;			
		}
		
		/// <summary>
        ///	Gets rows from the datasource based on the ModelCapabilityID index key.
        /// </summary>
        /// <param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction.</param>
        /// <param name="modelCapabilityID">ModelCapabilityID of the model's capability.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Maximum rows to retrieve</param>
        /// <param name="count">Out parameter to get total records for query</param>
		/// <returns>A <see cref="ModelCapability"/> class.</returns>
		public override ModelCapability GetByModelCapabilityID(TransactionManager transactionManager, int modelCapabilityID, int start, int pageLength, out int count)
		{			
			TList<ModelCapability> rows = new TList<ModelCapability>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			using (SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapability"))
			{
				// TableDirect opens the table through the primary-key index, and SetRange with
				// Match limits the rows to those whose key equals modelCapabilityID, with no SQL
				// text involved.
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "ModelCapability_ModelCapabiliityID_PK";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] {modelCapabilityID}, null);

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

				// Count is the number of rows Fill kept, not a total for the table.
				count = rows.Count;
			}

		    // One row returns the entity, no rows return null, and more than one row throws a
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
		
		/// <summary>
        ///	Gets rows from the datasource based on the Name index key.
        /// </summary>
        /// <param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction.</param>
        /// <param name="name">This is the unique string name of the capability.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Maximum rows to retrieve</param>
        /// <param name="count">Out parameter to get total records for query</param>
		/// <returns>A <see cref="ModelCapability"/> class.</returns>
		public override ModelCapability GetByName(TransactionManager transactionManager, string name, int start, int pageLength, out int count)
		{			
			TList<ModelCapability> rows = new TList<ModelCapability>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			using (SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapability"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				// The lookup uses the Name index with an exact Match on the given string, and the
				// result follows the same one, none or many rule as GetByModelCapabilityID.
				commandWrapper.IndexName = "ModelCapability_Name_UNQ";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] {name}, null);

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
		
    	///<summary>
		/// Bulk copy is not supported by SQL Server Compact Edition.
		///</summary>
        /// <param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction.</param>
		/// <param name="entities"> Entity list.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ModelCapability> entities)
		{
			// This always throws, so callers must add rows one at a time through Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		
		/// <summary>
        /// 	This method inserts a record into the <see cref="ModelCapability"/> Entity. 
        /// </summary>
        /// <param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction.</param>
		/// <param name="entity"><see cref="ModelCapability"/> Source data.</param>
		/// <remarks>After inserting, the new <c>ModelCapability</c> object is updated.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, ModelCapability entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			// Create a new result
			int results = 0;
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapability"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				// No range is set because the result set is used only to append a new record, not
				// to find an existing one.
				commandWrapper.IndexName = "ModelCapability_ModelCapabiliityID_PK";

				// As in Delete, the transaction's connection string takes precedence so the insert
				// happens in the transaction's database.
				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

				using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					// ModelCapabilityID is not set on the new record; only Name and TypeEnumID are
					// written, and the key comes from the database.
					SqlCeUpdatableRecord record = rdr.CreateRecord();

					// Number :  Name
					record.SetValue(rdr.GetOrdinal("Name"), entity.Name);
				
					// Number :  TypeEnumID
					record.SetValue(rdr.GetOrdinal("TypeEnumID"), entity.TypeEnumID);
				
					// Execute the update to the db
					rdr.Insert(record, DbInsertOptions.PositionOnInsertedRow);
				
					// PositionOnInsertedRow leaves the cursor on the new row, so this reads back
					// the ModelCapabilityID the database assigned and stores it on the entity.
					entity.ModelCapabilityID = (int)rdr.GetValue(rdr.GetOrdinal("ModelCapabilityID"));
					results++;
				}
			}

			// AcceptChanges runs only after the insert has completed; an exception anywhere above
			// skips it and propagates to the caller.
			entity.AcceptChanges();

			return Convert.ToBoolean(results);	
		}

		/// <summary>
        /// 	This method updates a record in the <see cref="ModelCapability"/> Entity.
        /// </summary>
        /// <param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction.</param>
		/// <param name="entity"><see cref="ModelCapability"/> Source data.</param>
		/// <remarks>ModelCapability_ModelCapabiliityID_PK index key is used for update.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, ModelCapability entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			// Create a new result
			int results = 0;
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapability"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "ModelCapability_ModelCapabiliityID_PK";
				// The row is located by the entity's current ModelCapabilityID. The key itself is
				// never written; only Name and TypeEnumID change.
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] {entity.ModelCapabilityID}, null);


				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

				using (SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					// If no row matches the key, nothing is written and the method returns false.
					// Tracking is still stopped and AcceptChanges still runs below.
					if (rdr.Read()) 
					{					
						// Number :  Name
						rdr.SetValue(rdr.GetOrdinal("Name"), entity.Name);
						
						// Number :  TypeEnumID
						rdr.SetValue(rdr.GetOrdinal("TypeEnumID"), entity.TypeEnumID);
						
						// Execute the update to the db
						rdr.Update();						
						results++;
					} //if rdr.Read
				}
			}
			
			// Stop tracking the updated entity
            if (DataRepository.Provider.EnableEntityTracking)
            {
                // Tracking stops using the entity's own tracking key, whether or not a row was
                // actually updated.
                EntityManager.StopTracking(entity.EntityTrackingKey);
            }
			
			// AcceptChanges is called whether or not a row matched, so on a false return the
			// entity reflects values that were never stored.
			entity.AcceptChanges();

			return Convert.ToBoolean(results);	
		}
	} // end class
} // end namespace
