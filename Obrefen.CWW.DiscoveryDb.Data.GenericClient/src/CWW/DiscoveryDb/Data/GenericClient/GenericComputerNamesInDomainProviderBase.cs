using System;
using System.Data;
using System.Data.Common;

#region using Enterprise Library namespaces
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the Generic Client Provider implementation for Enterprise Libary Data Application Block.
	/// </summary>
	public class GenericComputerNamesInDomainProviderBase : ComputerNamesInDomainProviderBase
	{
		#region Private fields

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private System.Data.Common.DbProviderFactory _providerFactory;
		#endregion
		/// <summary>
		/// Constructor for GenericComputerNamesInDomainProviderBase.
		/// </summary>
		public GenericComputerNamesInDomainProviderBase()
		{
		}

		/// <summary>
		/// Constructor for GenericComputerNamesInDomainProviderBase.
		/// </summary>
		public GenericComputerNamesInDomainProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved from the invariant name here and again whenever
			// ProviderInvariantName is set.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);	
		}

		/// <summary>
		///   	Gets or sets the connection string to be used to access the data source.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }	
			set { _connectionString = value; }	
		}

		/// <summary>
		///   	Gets or sets a value indicating whether to use a stored procedure or a text query to do the selecting/inserting/updating/deleting.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [use stored procedure]; otherwise, <c>false</c>.
		/// </value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }	
			set { _useStoredProcedure = value; }	
		}	
		
		/// <summary>
		///  Gets or sets the lnvariant provider name for for Enterprise Library Data Application Block.
		/// </summary>
		/// <value>The lnvariant provider name.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }	
			// Setting this after construction changes the name passed to command building and
			// transactions, and the factory.
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }	
		}
		
		#region Delete Methods

		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cnd_PrimKey">The primary key of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int cnd_PrimKey)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Cnd_PrimKey", DbType.Int32, cnd_PrimKey);
			
			int results = 0;
			
			if (transactionManager != null)
			{	
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The entity is dropped from the tracking cache whether or not a row was deleted, so a
			// cached copy cannot outlive a delete attempt.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerNamesInDomain), new object[] { cnd_PrimKey }));
			}
			
			// Zero affected rows means no row had that key and reports false; any other count
			// reports true.
			if (results == 0)
			{
				return false;
			}
			
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods
		
		/// <summary>
		///		Provide a simple way to do a query by implementing paging functionality on your where clause (parameters are provided as {0}, {1}, etc.
		/// </summary>
		/// <remarks>
		/// 	This method will allow you to specify a WHERE clause and pay the cost of string parsing.
		///</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause"> The parameterized <see cref="string"/> representing the WHERE clause of the SQL statement to execute.</param>
		/// <param name="start">Row number at which to start reading. Uses zero-based addressing.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">A reference parameter that return the total number of records.</param>
		/// <returns>Returns a typed collection of <see cref="ComputerNamesInDomain"/> class.</returns>
		public override TList<ComputerNamesInDomain> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			// A where clause containing any semicolon is refused outright and returns an empty
			// list with count left at -1, so a caller cannot tell a refused filter from a search
			// that matched nothing.
			if (whereClause.IndexOf(";") > -1)
				return new TList<ComputerNamesInDomain>();
				
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_Find", _useStoredProcedure, _providerInvariantName);
				
			bool bSearchUsingOR = false;
			// The check is case-sensitive and needs " OR " past position zero, so "cnd_compname='X'
			// or cnd_domainpk=1" in lower case searches with AND semantics.
			if (whereClause.IndexOf(" OR ") > 0)
				bSearchUsingOR = true;
			
			// MUST ADD *ALL* PARAMETERS ... so set all to NULL ... values then get set below (by whoever!)
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, bSearchUsingOR);
			// Every search parameter is added as null first so the procedure always receives the
			// full set; only the columns named in the where clause are given a value below.
			database.AddInParameter(commandWrapper, "@Cnd_PrimKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Cnd_DomainPk", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Cnd_CompName", DbType.String, DBNull.Value);
				
			// parse the where clause
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");	// this could be bad if they have the words 'AND' or 'OR' in a varchar value
			// Lower-casing happens after the split, so the keywords must be upper case to act as
			// separators while column names match in any case.
			string [] searchParams = whereClause.ToLower().Split('|');	
			foreach (string searchParam in searchParams)
			{ 
				// Each recognised column needs a space or an equals sign straight after its name,
				// so "cnd_primkey>5" or "cnd_primkey in (...)" is not recognised and throws.
				if (searchParam.Trim().StartsWith("cnd_primkey ") || searchParam.Trim().StartsWith("cnd_primkey="))
				{
					// The value is what remains after removing the column name, the equals sign
					// and surrounding single quotes, so "cnd_primkey = '42'" sets 42; an operator
					// other than "=" stays in the value and reaches the parameter as text.
					database.SetParameterValue(commandWrapper, "@cnd_PrimKey", searchParam.Replace("cnd_primkey", string.Empty).Trim().TrimStart('=').Trim().Trim('\''));
				}		
				else if (searchParam.Trim().StartsWith("cnd_domainpk ") || searchParam.Trim().StartsWith("cnd_domainpk="))
				{
					database.SetParameterValue(commandWrapper, "@cnd_DomainPk", searchParam.Replace("cnd_domainpk", string.Empty).Trim().TrimStart('=').Trim().Trim('\''));
				}		
				else if (searchParam.Trim().StartsWith("cnd_compname ") || searchParam.Trim().StartsWith("cnd_compname="))
				{
					// Because the clause was lower-cased before this point, the computer name sent
					// to the procedure is always lower case; matching then depends on the database
					// collation.
					database.SetParameterValue(commandWrapper, "@cnd_CompName", searchParam.Replace("cnd_compname", string.Empty).Trim().TrimStart('=').Trim().Trim('\''));
				}		
				else
				{
					// Any piece naming another column, or left over from a split inside a value,
					// aborts the whole call rather than being ignored.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + searchParam);
				}
			}
			
			IDataReader reader = null;
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();
			
			try
			{
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging for this overload is done client side by Fill from start for pageLength
				// rows, while the count read below comes from the procedure's second result set.
				Fill(reader, rows, start, pageLength);

				// now get the count - this must be the next grid
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		
		/// <summary>
		///		Lets you select rows from the <see cref="ComputerNamesInDomain"/> class using the specific statement in the where clause, which is not constructed dynamically.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Collection of <see cref="SqlFilterParameter"/> objects to construct the WHERE clause.</param>
		/// <param name="orderBy">A string that represents the ORDER BY statement. If not specified, the order will be undefined.</param>
		/// <param name="start">The start.</param>
		/// <param name="pageLength">The page length.</param>
		/// <param name="count">A reference parameter that return the total number of records.</param>
		/// <returns>Returns a typed collection of <see cref="ComputerNamesInDomain"/> class.</returns>
		public override TList<ComputerNamesInDomain> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_Find_Dynamic", typeof(ComputerNamesInDomainColumn), parameters, orderBy, start, pageLength, _providerInvariantName);

			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter parameter = parameters[i];
					// The filter values are bound in collection order under the names each filter
					// supplies, so they must match the placeholders the command text was built
					// with.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
		
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();
			IDataReader reader = null;
			
			try
			{
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The dynamic command already pages the rows, so every returned row is kept here;
				// count falls back to the number of rows read when no count result set follows.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		
        #endregion 
        
		#region Get By Methods 
		/// <summary>
		///		Lets you select all rows from the <see cref="ComputerNamesInDomain"/> class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">The start.</param>
		/// <param name="pageLength">The page length.</param>
		/// <param name="count">A reference parameter that return the total number of records.</param>
		/// <returns>Returns a typed collection of <see cref="ComputerNamesInDomain"/> class.</returns>
		public override TList<ComputerNamesInDomain> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_Get_List", _useStoredProcedure, _providerInvariantName);

			IDataReader reader = null;
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();	
			
			try
			{
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// All rows come back from the list procedure and are skipped and taken in memory,
				// so a large table is still read in full up to the end of the page.
				Fill(reader, rows, start, pageLength);			
				
				// now get the count - this must be the next grid
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		 
		/// <summary>
		///		Lets you select rows from the <see cref="ComputerNamesInDomain"/> class using a parameterized where clause and ordering.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause"> The parameterized <see cref="string"/> representing the WHERE clause of the SQL statement to execute.</param>
		/// <param name="orderBy">A string that represents the ORDER BY statement. If not specified, the order will be undefined.</param>
		/// <param name="start">Row number at which to start reading. Uses zero-based addressing.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">A reference parameter that return the total number of records.</param>
		/// <returns>Returns a typed collection of <see cref="ComputerNamesInDomain"/> class.</returns>
		public override TList<ComputerNamesInDomain> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			bool hasTransaction = false;
			// Without a caller's transaction a private one is opened so the page query and the
			// count query run in the same transaction and see the same data.
			if( transactionManager == null )
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				hasTransaction = true;
			}
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// The procedure pages on the server from @PageIndex and @PageSize, so every row it
				// returns is kept.
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch (Exception)
			{
				// An exception rolls back the private transaction before it is passed on.
				if (reader != null) reader.Close();
				if (hasTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			DbCommand countCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(countCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(countCommandWrapper, "@OrderBy", DbType.String, orderBy);
			
			// get the count of the table
			object countResult;
			try
			{
				countResult = Utility.ExecuteScalar(transactionManager, countCommandWrapper);
			}
			catch (Exception)
			{
				if (hasTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			count = Convert.ToInt32(countResult);

			// Only a transaction opened by this method is committed; a caller's transaction is
			// left open for the caller to finish.
			if ( hasTransaction )
				transactionManager.Commit();
				
			return rows;
		}		 

		/// <summary>
		/// 	Gets rows from the datasource based on the domain key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cnd_DomainPk">The domain key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">A reference parameter that return the total number of records.</param>
		/// <returns>Returns a typed collection of <see cref="ComputerNamesInDomain"/> class.</returns>
		public override TList<ComputerNamesInDomain> GetByCnd_DomainPk(TransactionManager transactionManager, int cnd_DomainPk, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_GetByCnd_DomainPk", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Cnd_DomainPk", DbType.Int32, cnd_DomainPk);
			
			IDataReader reader = null;
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();
			
			try
			{
				if( transactionManager != null )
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
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the domain key and computer name.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cnd_DomainPk">The domain key.</param>
		/// <param name="cnd_CompName">The computer name.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">A reference parameter that return the total number of records.</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		public override ComputerNamesInDomain GetByCnd_DomainPkCnd_CompName(TransactionManager transactionManager, int cnd_DomainPk, string cnd_CompName, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Cnd_DomainPk", DbType.Int32, cnd_DomainPk);
			database.AddInParameter(commandWrapper, "@Cnd_CompName", DbType.String, cnd_CompName);
			
			IDataReader reader = null;
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();
			
			try
			{
				if( transactionManager != null )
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
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// The lookup must yield at most one row: none gives null and more than one throws,
			// because the key pair is treated as unique.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cnd_PrimKey">The primary key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">A reference parameter that return the total number of records.</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		public override ComputerNamesInDomain GetByCnd_PrimKey(TransactionManager transactionManager, int cnd_PrimKey, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_GetByCnd_PrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Cnd_PrimKey", DbType.Int32, cnd_PrimKey);
			
			IDataReader reader = null;
			TList<ComputerNamesInDomain> rows = new TList<ComputerNamesInDomain>();
			
			try
			{
				if( transactionManager != null )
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
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// With a primary key, more than one row means the data or the procedure is
			// inconsistent, so the method throws instead of picking one.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}

        #endregion
        
        #region Insert Methods
	        #region BulkInsert methods 
		/// <summary>
		///		Bulk insert a collection of <see cref="ComputerNamesInDomain"/> class to the data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The <see cref="ComputerNamesInDomain"/> class.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ComputerNamesInDomain> entities)
		{	
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
			
			// The bulk copy joins the caller's transaction only when it is open, and it needs a
			// SQL Server connection and transaction; other providers give null here.
			if ( transactionManager != null && transactionManager.IsOpen)
			{
				System.Data.SqlClient.SqlConnection conn = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction trans = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(conn, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(this._connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, so 360 allows six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "ComputerNamesInDomain";
			DataTable dt = new DataTable();
			// The key column is sent as set on each entity, so the value of the identity column
			// depends on SqlBulkCopyOptions, which here does not include KeepIdentity and lets the
			// server assign keys.
			dt.Columns.Add("cnd_PrimKey", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("cnd_DomainPk", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("cnd_CompName", typeof(System.String)).AllowDBNull = false;
			bulkCopy.ColumnMappings.Add("cnd_PrimKey", "cnd_PrimKey");
			bulkCopy.ColumnMappings.Add("cnd_DomainPk", "cnd_DomainPk");
			bulkCopy.ColumnMappings.Add("cnd_CompName", "cnd_CompName");
			foreach (ComputerNamesInDomain entity in entities)
			{
				// Only entities in the Added state are copied; unchanged, modified or deleted
				// entities in the list are skipped.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dr = dt.NewRow();
					dr["cnd_PrimKey"] = entity.Cnd_PrimKey;
					dr["cnd_DomainPk"] = entity.Cnd_DomainPk;
					dr["cnd_CompName"] = entity.Cnd_CompName;
					dt.Rows.Add(dr);
				}
			}
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// States are accepted only after WriteToServer returns, so if the copy throws every
			// entity stays Added and can be sent again.
			foreach (ComputerNamesInDomain entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
			#endregion
			
		/// <summary>
		///		Inserts a <see cref="ComputerNamesInDomain"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="ComputerNamesInDomain"/> object.</param>
		public override bool Insert(TransactionManager transactionManager, ComputerNamesInDomain entity)
		{		
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_Insert", _useStoredProcedure, _providerInvariantName);

			database.AddInParameter(commandWrapper, "@Cnd_DomainPk", DbType.Int32, entity.Cnd_DomainPk);
			database.AddInParameter(commandWrapper, "@Cnd_CompName", DbType.String, entity.Cnd_CompName);
			
			int results = 0;
			bool bTransactionClosure = false;
			
			// Without a caller's transaction a private one is opened so the insert and the read of
			// the new key share one transaction and connection.
			if( transactionManager == null )
			{
				bTransactionClosure = true;
				transactionManager = new TransactionManager(this._connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
						
			DbDataReader r = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// The new key is read back by a second command in the same transaction; if it returns
			// no row, Cnd_PrimKey keeps its old value.
			DbCommand lastInsertCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomainLast_Insert", _useStoredProcedure, _providerInvariantName);
			r = (DbDataReader)Utility.ExecuteReader(transactionManager, lastInsertCommandWrapper);
			if (r.HasRows)
			{
				r.Read();
				entity.Cnd_PrimKey = (System.Int32) r["cnd_PrimKey"];
			}
			r.Close();
			// Only a transaction opened here is committed; with a caller's transaction the row is
			// not final until the caller commits.
			if ( bTransactionClosure )
				transactionManager.Commit();
			}
			catch (Exception)
			{
				if (r != null) r.Close();
				if (bTransactionClosure && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
		
			// The entity is marked unchanged even when the insert affected no rows and returned
			// false.
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods

		/// <summary>
		///		Updates a <see cref="ComputerNamesInDomain"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"> <see cref="ComputerNamesInDomain"/> object to update.</param>
		/// <returns>Returns a <see cref="bool"/>.</returns>
		public override bool Update(TransactionManager transactionManager, ComputerNamesInDomain entity)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerNamesInDomain_Update", _useStoredProcedure, _providerInvariantName);
			
			// The row is matched by Cnd_PrimKey, so the entity must already carry the key the
			// database assigned.
			database.AddInParameter(commandWrapper, "@Cnd_PrimKey", DbType.Int32, entity.Cnd_PrimKey);
			database.AddInParameter(commandWrapper, "@Cnd_DomainPk", DbType.Int32, entity.Cnd_DomainPk);
			database.AddInParameter(commandWrapper, "@Cnd_CompName", DbType.String, entity.Cnd_CompName);
			
			int results = 0;
			bool bTransactionClosure = false;
			
			if( transactionManager == null )
			{
				bTransactionClosure = true;
				transactionManager = new TransactionManager(this._connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}

			DbDataReader r = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			// The entity leaves the tracking cache after the write so later reads do not return a
			// stale cached copy.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// This name has no "dbo." prefix unlike the other commands, and the row read back is
			// never copied into the entity.
			DbCommand getByPrimKeyCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "ComputerNamesInDomain_GetByCnd_PrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(getByPrimKeyCommandWrapper, "@Cnd_PrimKey", DbType.Int32, entity.Cnd_PrimKey);
			r = (DbDataReader)Utility.ExecuteReader(transactionManager, getByPrimKeyCommandWrapper);
			if (r.HasRows)
			{
				r.Read();
			}
			r.Close();
			
			// Only a transaction opened by this method is committed; a caller's transaction stays
			// open.
			if ( bTransactionClosure )
				transactionManager.Commit();
			}
			catch (Exception)
			{
				if (r != null) r.Close();
				if (bTransactionClosure && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
				
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}	
        
		#endregion
	} // end class	
} // end namespace
