#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using BukCpy = System.Data.SqlClient.SqlBulkCopy;
using BukCpyBukCpyOptns = System.Data.SqlClient.SqlBulkCopyOptions;
using SqlConn = System.Data.SqlClient.SqlConnection;
using SqlTrans = System.Data.SqlClient.SqlTransaction;
using Sql = Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="ComputerDomainStatusStatesProviderBase"/> implementation.
	/// It exposes an override method for every interaction with the datasource (view or base table) as defined in
	/// the schema.
	/// </summary>
	/// <remarks>
	/// For every data interaction method, the responsible class constructs a <see cref="DbCommand"/>
	/// and makes a database call by invoking an overriden method of this class.
	/// You have to inherit from this class and override all the Abstracted methods in order to implement a new provider for a different
	/// database engine.
	/// </remarks>
	public class SqlComputerDomainStatusStatesProviderBase : ComputerDomainStatusStatesProviderBase
	{
		#region Declarations

		private string _connectionString;
		private bool _useStoredProcedure;

		private string _providerInvariantName;

		#endregion
    
		#region Constructors
		
		/// <summary>
		///		Constructs a new instance of the <see cref="SqlComputerDomainStatusStatesProviderBase"/> class.
		/// </summary>
		public SqlComputerDomainStatusStatesProviderBase()
		{	
		}
		
		/// <summary>
		///		Constructs a new instance of the <see cref="SqlComputerDomainStatusStatesProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string for the data source.  This is usually from config.</param>
		/// <param name="useStoredProcedure">
		///		Set to true to use StoredProcedures to communicate with the datasource. 
		///		Set it to false to use ADHOC sql queries.
		///	</param>
		/// <param name="providerInvariantName">
		///		The provider's invariant name as described in the <see cref="DbProviderFactory"/> class.
		/// </param>
		/// <seealso cref="DbConnection"/>
		public SqlComputerDomainStatusStatesProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The connection string and the stored procedure setting can also be changed later
			// through the properties, and each call reads the current values.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Properties
		
		/// <summary>
		///		Gets or sets the connection string for the data source.
		/// </summary>
		/// <remarks>
		///		This should be the connection string used for Enterprise Library in the app.config.
		///	</remarks>
		public string ConnectionString
		{
			get	{return _connectionString; }
			set	{_connectionString = value;}
		}
		
		/// <summary>
		///		Set to true to use StoredProcedures to communicate with the datasource. 
		///		Set it to false to use ADHOC sql queries.
		///	</summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		///		Gets or sets the provider's invariant name
		/// </summary>
		public string ProviderInvariantName
		{
			get	{return _providerInvariantName; }
			set	{_providerInvariantName = value;}
		}

		#endregion

    	#region Delete Methods
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ds_DomStatusCode">Existing Primary Key</param>
		/// <remarks>Deletes based on primary key(s).</remarks> 
		/// <returns>Returns <c>true</c> if success; otherwise, <c>false</c>.</returns>
		public override bool Delete(TransactionManager transactionManager, int ds_DomStatusCode)
		{
			// A new database object is built from the connection string for each call; when a
			// transaction manager is given, the command runs on its connection instead.
			Sql database = new Sql(_connectionString);

            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Ds_DomStatusCode", DbType.Int32, ds_DomStatusCode);

			// Listeners see the command before it runs and again after it has run and tracking is
			// updated.
			OnDataRequesting (new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// EntityTracking
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates), new object[] { ds_DomStatusCode }));

			OnDataRequested (new CommandEventArgs(commandWrapper, "Delete"));

			// No rows affected means no row had this key, and the result is false.
			if (results == 0)
				return false;			
			
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Find Methods

		/// <summary>
		///		Fills a <see cref="TList&lt;ComputerDomainStatusStates&gt;"/> class From a <see cref="IDataReader"/> for a 'Find' method
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="string"/> containing the 'WHERE' clause of the query.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows found</param>
		/// <returns>A <see cref="TList&lt;ComputerDomainStatusStates&gt;"/> instance.</returns>
		/// <returns>Returns a typed collection of ComputerDomainStatusStates objects.</returns>
		/// <remarks>This would simulate a no OR using AND only</remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Count needs to be set to something.
			count = -1;

			// A semicolon anywhere in the clause ends the search early: the result is an empty
			// list and count stays -1, with no database call.
			if (whereClause.IndexOf(";") > -1)
			{
				// Invalid where clause, just return an empty list.
				return new Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates>();
			}
			
			Sql database = new Sql(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Find", _useStoredProcedure);

			bool searchUsingOR = false;

			// A leading " OR " at index 0 is not counted, so OR is taken only when a condition
			// comes before it.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@Ds_DomStatusCode", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ds_DomStatusStr", DbType.AnsiString, DBNull.Value);

			// Both AND and OR become the same separator, so the conditions are split alike and the
			// choice between them travels only in @SearchUsingOR, which applies to every condition
			// at once; a clause that mixes AND with OR is run entirely as OR.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");

			// The clause is lowercased before splitting, so column names match in any case, but
			// the values handed to the procedure are lowercased as well.
			string[] ar = whereClause.ToLower().Split("|".ToCharArray());
			char[] equalSign = "=".ToCharArray();
			char[] singleQuote = "'".ToCharArray();

			foreach(string whereCondition in ar)
			{
				// The column name must be followed by a space or "=", so a condition that starts
				// with the name of another column is not taken for this one.
				if (whereCondition.Trim().StartsWith("ds_domstatuscode ") | whereCondition.Trim().StartsWith("ds_domstatuscode="))
				{
					// Strips the column name, the leading "=" and surrounding quotes, so
					// "ds_domstatuscode = '5'" yields "5"; the parameter keeps its Int32 type, so
					// a value that is not a number fails when the command runs.
					database.SetParameterValue(commandWrapper,"@ds_DomStatusCode",whereCondition.Replace("ds_domstatuscode","").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (whereCondition.Trim().StartsWith("ds_domstatusstr ") | whereCondition.Trim().StartsWith("ds_domstatusstr="))
				{
					database.SetParameterValue(commandWrapper,"@ds_DomStatusStr",whereCondition.Replace("ds_domstatusstr","").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else
				{
					// Any condition on a column other than these two stops the whole search with
					// an exception before any database call.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: "+whereCondition);
				}
			}

			IDataReader reader = null;
            Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates>();
			
			try
			{
				OnDataRequesting (new CommandEventArgs(commandWrapper, "Find", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// Paging is done on the client: Fill skips to start and keeps at most pageLength
				// rows out of the full result set.
				ComputerDomainStatusStatesProviderBaseCore.Fill(reader, rows, start, pageLength);

				// The procedure may return a second result set holding the total row count;
				// without one, count stays -1.
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);

				OnDataRequested (new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			return rows;
		}

		/// <summary>
		///		Fills a <see cref="TList&lt;ComputerDomainStatusStates&gt;"/> class From a <see cref="IDataReader"/> for a 'Find' method.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Search parameters</param>
		/// <param name="orderBy">A <see cref="string"/> containing the value used to sort, in format "columnName ASC|DESC".</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows found</param>
		/// <returns>A <see cref="TList&lt;ComputerDomainStatusStates&gt;"/> instance.</returns>
		/// <returns>Returns a typed collection of ComputerDomainStatusStates objects.</returns>
		/// <remarks>This version allows multiple search conditions with OR</remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Sql database = new Sql(_connectionString);
		    // Paging and ordering are built into this command from the column type, start and
		    // pageLength, so Fill below reads every row it returns.
		    DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Find_Dynamic", typeof(ComputerDomainStatusStatesColumn), parameters, orderBy,  start, pageLength);
            

			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					// Each filter value goes in as its own typed parameter instead of being
					// written into the SQL text.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}

			Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates>();
			IDataReader reader = null;
            
            try
			{
				OnDataRequesting (new CommandEventArgs(commandWrapper, "Find", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ComputerDomainStatusStatesProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Falls back to the number of rows read when the procedure returns no count result
				// set.
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				OnDataRequested (new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;

		}
		#endregion 

		#region Get By Index Methods
		
		#region GetAll

		/// <summary>
		/// 	Gets all rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows found</param>
		/// <returns>Returns a typed collection of ComputerDomainStatusStates objects.</returns>
		/// <remarks>Operations that return large collections should be paged to conserve memory.</remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Sql database = new Sql(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Get_List", _useStoredProcedure);
			IDataReader reader = null;
            Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates> ComputerDomainStatusStateses = new Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates>();
		
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", ComputerDomainStatusStateses));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ComputerDomainStatusStatesProviderBaseCore.Fill(reader, ComputerDomainStatusStateses, start, pageLength);
				// get results
				count = -1;
				if (reader.NextResult() && reader.Read()) 
					count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", ComputerDomainStatusStateses));
			}
			finally
			{
				if (reader != null){ reader.Close();}
				commandWrapper = null;
			}
			return ComputerDomainStatusStateses;
		}
		#endregion
		
		#region GetPaged

		/// <summary>
		/// 	Gets all rows from the datasource.
		/// </summary>
		/// <remarks>Operations that return large collections should be paged to conserve memory.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows found</param>
		/// <returns>Returns a typed collection of ComputerDomainStatusStates objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Sql database = new Sql(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause); 
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy); 
			// The server pages the rows here, so start is passed as a page index, not a row
			// offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
            Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates> ComputerDomainStatusStateses = new Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates>();
		
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", ComputerDomainStatusStateses));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// All rows returned are kept because the server has already applied the page.
				ComputerDomainStatusStatesProviderBaseCore.Fill(reader, ComputerDomainStatusStateses, 0, int.MaxValue);
				count = ComputerDomainStatusStateses.Count;
				if (reader.NextResult() && reader.Read()) 
					count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", ComputerDomainStatusStateses));
			}
			finally
			{
				if (reader != null){ reader.Close();}
				commandWrapper = null;
			}
			return ComputerDomainStatusStateses;
		}
		#endregion
		

		#region GetByDs_DomStatusCode
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Ds_DomStatusCode column.
		/// </summary>
		/// <remarks>Operations that return large collections should be paged to conserve memory.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ds_DomStatusCode"></param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Number of rows found</param>
		/// <returns>A <see cref="ComputerDomainStatusStates"/> instance.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates GetByDs_DomStatusCode(TransactionManager transactionManager, int ds_DomStatusCode, int start, int pageLength, out int count)
		{
			Sql database = new Sql(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_GetByDs_DomStatusCode", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Ds_DomStatusCode", DbType.Int32, ds_DomStatusCode);
			IDataReader reader = null;
		    Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDs_DomStatusCode", rows));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ComputerDomainStatusStatesProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get results
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDs_DomStatusCode", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// The code is the primary key, so more than one row means the data is inconsistent and
			// an exception is raised; no row gives null.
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



		#endregion

   	
    	#region BulkInsert 
		/// <summary>
		///    Insert entities data into datasource using Bulk Insert.
		/// </summary>
		/// <remarks>
		/// An object can be set to <c>DirtyState.Clean</c> after being Saved to <see cref="DbConnection"/>.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. Specify null if there is no current transaction.</param>
		/// <param name="entities">List of <c>ComputerDomainStatusStates</c> entities</param>
		public override void BulkInsert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates> entities)
		{
			BukCpy bulkcopy = null;
			
			// A transaction manager that exists but is closed is not used; the copy then opens its
			// own connection and is not part of that transaction.
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConn conn = transactionManager.TransactionObject.Connection as SqlConn;
				SqlTrans trans = transactionManager.TransactionObject as SqlTrans;

				// CheckConstraints makes the server check table constraints during the copy, so a
				// bad row makes WriteToServer throw.
				bulkcopy = new BukCpy(conn, BukCpyBukCpyOptns.CheckConstraints, trans);
			}
			else
			{
				bulkcopy = new BukCpy(this.ConnectionString, BukCpyBukCpyOptns.CheckConstraints);
			}        
			
			// The value is in seconds, so the copy may run for up to six minutes.
			bulkcopy.BulkCopyTimeout = 360;
			bulkcopy.DestinationTableName = "ComputerDomainStatusStates"; 
			DataTable dataTable = new DataTable();
			// Both columns refuse null, so an entity with a null status string throws while its
			// row is added, before anything is sent.
			dataTable.Columns.Add("ds_DomStatusCode", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ds_DomStatusStr", typeof(string)).AllowDBNull = false;
			


			bulkcopy.ColumnMappings.Add("ds_DomStatusCode", "ds_DomStatusCode");
			bulkcopy.ColumnMappings.Add("ds_DomStatusStr", "ds_DomStatusStr");

			foreach (Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates entity in entities)
			{
				// Only entities in the Added state are copied; entities that are unchanged,
				// modified or deleted are left out.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					row["ds_DomStatusCode"] = entity.Ds_DomStatusCode;
					row["ds_DomStatusStr"] = entity.Ds_DomStatusStr;
					dataTable.Rows.Add(row);
				}
			}

			// All the rows go in one call; if it throws, the loop below never runs and every
			// entity keeps its Added state.
			try
			{
				bulkcopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkcopy.Close();
			}

			// Entities are marked clean only after the copy has succeeded, so a failed copy can be
			// retried with the same list.
			foreach (Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates entity in entities)
			{
				// once saved, commit changes since there is no setter for EntityState
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion

		#region Insert Methods
		/// <summary>
		///    Inserts a ComputerDomainStatusStates object into the datasource using a stored procedure.
		/// </summary>
		/// <remarks>
		/// After inserting into the datasource, the <see cref="ComputerDomainStatusStates"/> object will be updated
		/// with any new values from the datasource, such as an Auto Increment value.
		/// An object can be set to <c>DirtyState.Clean</c> after being Saved to <see cref="DbConnection"/>.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. Specify null if there is no current transaction.</param>
		/// <param name="entity">The ComputerDomainStatusStates object to insert.</param>
		/// <returns>Returns <c>true</c> if success; otherwise, <c>false</c>.</returns>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates entity)
		{
			Sql database = new Sql(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Insert", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Ds_DomStatusCode", DbType.Int32, entity.Ds_DomStatusCode);
			database.AddInParameter(commandWrapper, "@Ds_DomStatusStr", DbType.AnsiString, entity.Ds_DomStatusStr);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));			
			// Execute command
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// EntityTracking
			// nothing computed to track
			entity.OriginalDs_DomStatusCode = entity.Ds_DomStatusCode;
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));			
			// Any nonzero row count reads as success, so zero rows affected gives false.
			return Convert.ToBoolean(results);
		}	
		#endregion
		
		#region Update Methods

		/// <summary>
		///    Updates changes made to this ComputerDomainStatusStates object into the datasource using a stored procedure.
		/// </summary>
		/// <remarks>
		/// None of the primary key fields specified in the associated stored procedure
		/// can be modified.
		/// An object can be set to <c>DirtyState.Clean</c> after being Saved to <see cref="DbConnection"/>.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. Specify null if there is no current transaction.</param>
		/// <param name="entity">The ComputerDomainStatusStates object to update.</param>
		/// <returns>Returns <c>true</c> if success; otherwise, <c>false</c>.</returns>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates entity)
		{
			Sql database = new Sql(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Ds_DomStatusCode", DbType.Int32, entity.Ds_DomStatusCode);
			// The original key lets the procedure find the row even after the primary key has been
			// changed on the entity.
			database.AddInParameter(commandWrapper, "@OriginalDs_DomStatusCode", DbType.Int32, entity.OriginalDs_DomStatusCode);

			database.AddInParameter(commandWrapper, "@Ds_DomStatusStr", DbType.AnsiString, entity.Ds_DomStatusStr);


			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// EntityTracking
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			// After the save the stored key is the current one, so it becomes the original for the
			// next update.
			entity.OriginalDs_DomStatusCode = entity.Ds_DomStatusCode;
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));			
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
	}
}
