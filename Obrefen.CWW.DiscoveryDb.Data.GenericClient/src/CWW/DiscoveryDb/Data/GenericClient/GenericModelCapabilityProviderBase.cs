/*
 * Reads and writes ModelCapability rows, each with an ID, a Name and a TypeEnumID, through a
 * GenericDatabase built from the connection string and a DbProviderFactory resolved from the
 * provider invariant name. Every operation creates a fresh Database and gets its command from
 * DbCommandProvider under a dbo.ModelCapability_* name. It then adds parameters and runs the
 * command either inside a supplied TransactionManager or directly on the database. Readers become
 * entities through the inherited Fill, and an optional second result set supplies a total count.
 * Insert, Update and GetPaged run several statements, so they open and commit their own
 * transaction when none is given and roll it back on failure.
 */
#region Using Directives
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic Client provider to manage <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/> objects.
	///</summary>
	public class GenericModelCapabilityProviderBase : ModelCapabilityProviderBase
	{
		/// <summary>
		/// Every data method reads these fields each time it builds its GenericDatabase, so a
		/// changed value takes effect on the next call.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		/// <summary>
		/// Kept in step with _providerInvariantName by the three-argument constructor and the
		/// ProviderInvariantName setter. It stays null after the parameterless constructor until
		/// ProviderInvariantName is assigned, so the data methods need one of those two paths to
		/// have run first.
		/// </summary>
		private DbProviderFactory _providerFactory;

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericModelCapabilityProviderBase"/> class.
		/// </summary>
		public GenericModelCapabilityProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericModelCapabilityProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The Connection Sting.</param>
		/// <param name="useStoredProcedure">True to use Stored Procedures.</param>
		/// <param name="providerInvariantName">The Microsoft Enterprise Library Database instance provider invariant name.</param>
		public GenericModelCapabilityProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved once, here, so an invariant name that is not registered with
			// DbProviderFactories fails at construction rather than on the first query.
			_providerFactory = DbProviderFactories.GetFactory(providerInvariantName);
		}
		#endregion
	
		#region Properties
		/// <summary>
		/// Gets or sets the ConnectionString.
		/// </summary>
		public string ConnectionString
		{
			// Only the stored string changes; nothing is opened here, and the next operation uses
			// the new value.
			set{ _connectionString = value; }
			get{ return _connectionString; }
		}
				
		/// <summary>
		/// Gets or sets the UseStoredProcedure. 
		/// </summary>
		/// <value>
		///		<c>true</c> if using stored procedure; otherwise, <c>false</c>.
		///	</value>
		public bool UseStoredProcedure
		{		
			// Passed to DbCommandProvider by every method except the parameter-based Find and
			// BulkInsert, which do not take it.
			set { _useStoredProcedure = value; }
			get { return _useStoredProcedure; }
		}

		/// <summary>
		/// Gets or sets the Microsoft Enterprise Library Database instance provider invariant name.
		/// </summary>
		/// <value>
		///		<c>providerInvariantName</c> Value.
		///	</value>
		public string ProviderInvariantName
		{		
			// Setting the name also resolves its factory again, so the two fields never drift
			// apart; writing _providerInvariantName alone would leave the old factory in use.
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
			get { return _providerInvariantName; }
		}
		#endregion
		
		#region Methods
		#region Delete Methods

		#region Delete - Base
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityID">The unique identifier of the row to delete. Type: <c>System.Int32</c></param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 modelCapabilityID)
		{
			// A new Database per call, so no connection state is held on the provider between
			// operations.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapability_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@ModelCapabilityID", DbType.Int32, modelCapabilityID);
			int results = 0;

			// With a transaction manager the delete joins that manager's connection and
			// transaction; without one it runs on its own through the database.
			if (transactionManager != null)
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				results = Utility.ExecuteNonQuery(database, commandWrapper);

			// When tracking is on, the cached instance keyed by type and ID is dropped even if no
			// row was deleted, so later lookups cannot return it.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ModelCapability), modelCapabilityID));
			}

			// results is the affected-row count. 0 gives false, and any other value, negative
			// included, converts to true; 1 deleted row returns true.
			if (results == 0)
			    return false;

			return System.Convert.ToBoolean(results);
		}
		#endregion
		#endregion

		#region Find Methods
		#region Find - WhereClause
		/// <summary>
		/// Finds the row collection using the specified where clause and returns a <see cref="TList&lt;ModelCapability&gt;"/> instance.
		/// </summary>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Columns must be mapped per ColumnNames inner class
		/// String values must be wrapped with single quotes: 'Value'
		/// Example "SomeColumn = 'NewValue' AND SomeColumn2 = 123"
		/// 
		/// </remarks>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause filter expression for the 'Find'.</param>
		/// <param name="start">A <see cref="System.Int32"/> instance that contains the first index of results to extract</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> instance that contains the number of rows to extract before finishing the result retrieval.</param>
		/// <param name="count">A <see cref="System.Int32"/> instance that contains number of rows that matches the searching criterion.</param>
		/// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> instance.</returns>
		public override TList<ModelCapability> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{        
			// -1 means the total is unknown. It stays -1 on the early return below and when the
			// procedure returns no second result set.
			count = -1;

			// A where clause containing any semicolon returns an empty list without reaching the
			// database.
			if ( whereClause.IndexOf( ";" ) > - 1 ) return new TList <ModelCapability> () ;

			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapability_Find", _useStoredProcedure, _providerInvariantName);

			bool SearchUsingOR = false;

			// A single " OR " anywhere after position 0 switches the whole search to OR. For
			// example, "Name = 'x' OR TypeEnumID = 2" sets true, and every condition is then
			// combined the same way.
			if (whereClause.IndexOf(" OR ") > 0) 
			{	
				SearchUsingOR = true;
			}

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, SearchUsingOR);
			// All three filters start as DBNull; only those named in the where clause are given a
			// value in the loop.
			database.AddInParameter(commandWrapper, "@ModelCapabilityID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Name", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TypeEnumID", DbType.Int32, System.DBNull.Value);
			// Only uppercase " AND " and " OR " with surrounding spaces are split, because the
			// lowering happens afterwards. For example, "ModelCapabilityID = 5 AND Name = 'Disk'"
			// yields "modelcapabilityid = 5" and "name = 'disk'". Values are lowercased along with
			// the column names.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string [] statements = whereClause.ToLower().Split('|');
			char[] splitChar = { '=' };
			char[] charsToTrim = { '\'' };
            
			foreach (string statement in statements) 
			{				
				// Matching on the name followed by a space or '=' keeps a longer word that merely
				// starts with a column name out of this branch.
				if (statement.Trim().StartsWith("modelcapabilityid ") || statement.Trim().StartsWith("modelcapabilityid="))
				{
					// The column word is removed, then spaces, one leading '=', spaces again, and
					// single quotes are trimmed. Only the '=' operator is stripped here.
					database.SetParameterValue(commandWrapper, "@ModelCapabilityID", statement.Replace("modelcapabilityid", "").Trim().TrimStart(splitChar).Trim().Trim(charsToTrim));
				}
				else if (statement.Trim().StartsWith("name ") || statement.Trim().StartsWith("name="))
				{
					// Trace: "name = 'disk'" becomes " = 'disk'", then "= 'disk'", " 'disk'",
					// "'disk'" and finally "disk".
					database.SetParameterValue(commandWrapper, "@Name", statement.Replace("name", "").Trim().TrimStart(splitChar).Trim().Trim(charsToTrim));
				}
				else if (statement.Trim().StartsWith("typeenumid ") || statement.Trim().StartsWith("typeenumid="))
				{
					// The value is set as a string on an Int32 parameter, so converting it is left
					// to the provider when the command runs.
					database.SetParameterValue(commandWrapper, "@TypeEnumID", statement.Replace("typeenumid", "").Trim().TrimStart(splitChar).Trim().Trim(charsToTrim));
				}
				else
				{
					// Any statement naming another column, or using another shape, throws before
					// the command runs. An empty where clause produces one empty statement and
					// lands here.
					throw new System.ArgumentException("Unable to use this part of the where clause in this version of Find: "+ statement);
				}
			}

			IDataReader reader = null;
			TList<ModelCapability> rows = new TList<ModelCapability>();
			
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// start and pageLength go to Fill, and the total comes only from a second result
				// set if the procedure returns one.
				Fill(reader, rows, start, pageLength);
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				// The reader is closed on both success and failure; the Database is not kept
				// afterwards.
				if (reader != null) reader.Close();
			}
			return rows;
		}
		#endregion

		#region Find - Parameters
		/// <summary>
		/// Finds the row collection using the supplied parameters and returns a <see cref="TList&lt;ModelCapability&gt;"/> instance.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> instance that contains the parameters to be used.</param>
		/// <param name="orderBy">A <see cref="System.String"/> containing a SQL code snippet that identifies the sort.</param>
		/// <param name="start">A <see cref="System.Int32"/> instance that contains the first index of results to extract</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> instance that contains the number of rows to extract before finishing the result retrieval.</param>
		/// <param name="count">A <see cref="System.Int32"/> instance that contains number of rows that matches the searching criterion.</param>
		/// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> instance.</returns>
		public override TList<ModelCapability> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// This command is built from the column enum, the filters, orderBy, start and
			// pageLength, so paging is already part of it; only the filter values are added below.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapability_Find_Dynamic", typeof(ModelCapabilityColumn), parameters, orderBy, start , pageLength, _providerInvariantName);

			// A null collection adds no parameters; each filter's Name, DbType and Value is passed
			// unchanged.
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}

			TList<ModelCapability> rows = new TList<ModelCapability>();
			IDataReader reader = null;
			
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
			
				// Every row returned is taken, since start and pageLength are already in the
				// command. count defaults to the rows read and is replaced by a second result
				// set's first column when present.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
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
		}
		#endregion
		#endregion

		#region GetAll
        #region GetAll - By Index

		/// <summary>
		/// Gets All rows from the datasource.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">A <see cref="System.Int32"/> instance that contains the first index of results to extract</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> instance that contains the number of rows to extract before finishing the result retrieval.</param>
		/// <param name="count">A <see cref="System.Int32"/> instance that contains number of rows that matches the searching criterion.</param>
		/// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> instance.</returns>
		public override TList<ModelCapability> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
		    Database database = new GenericDatabase(_connectionString, _providerFactory);
			// No parameters are added; the whole list comes back and Fill applies start and
			// pageLength.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapability_Get_List", _useStoredProcedure, _providerInvariantName);

			IDataReader reader = null;
			TList<ModelCapability> rows = new TList<ModelCapability>();

			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, start, pageLength);
				// count is assigned only after Fill returns; if Fill throws, the exception leaves
				// the method with the reader closed.
				count = -1;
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
		}

		#endregion
		#endregion

		#region GetPaged

		/// <summary>
		/// Gets rows from the datasource based on the specified WHERE clause, ORDER BY clause, page offset, and page size.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause filter expression for the 'Find'.</param>
		/// <param name="orderBy">A <see cref="System.String"/> instance that contains the Order By clause.</param>
		/// <param name="start">A <see cref="System.Int32"/> instance that contains the first index of results to extract.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> instance that contains the number of rows to extract before finishing the result retrieval.</param>
		/// <param name="count">A <see cref="System.Int32"/> instance that contains number of rows that matches the searching criterion.</param>
		/// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> instance.</returns>
		public override TList<ModelCapability> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
            Database database = new GenericDatabase(_connectionString, _providerFactory);
			// whereClause and orderBy go both to the command builder and, below, as parameters to
			// the procedure.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapability_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);				
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);						
			// start is sent as @PageIndex and pageLength as @PageSize, so the procedure does the
			// paging and Fill below takes every row it returns.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;

			// Without a caller's transaction, one is opened here so the page query and the count
			// query share one connection and transaction.
			bool localTransaction = false;			
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				localTransaction = true;
			}

			TList<ModelCapability> rows = new TList<ModelCapability>();

			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{
				// Only a transaction opened by this method is rolled back; a caller's transaction
				// is left for the caller to decide.
				if (reader != null) reader.Close();
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
            // The count runs after the page reader is closed, on the same transaction, with the
            // same where clause; orderBy is passed though a count does not depend on it.
            DbCommand countCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapability_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
            database.AddInParameter(countCommand, "@WhereClause", DbType.String, whereClause);
            database.AddInParameter(countCommand, "@OrderBy", DbType.String, orderBy);
            try
            {
            object results = Utility.ExecuteScalar(transactionManager, countCommand);
			// A null scalar converts to 0. The local transaction is committed only after the count
			// succeeds, so a failed count rolls back the whole read.
			count = System.Convert.ToInt32(results);
			if (localTransaction)
            	transactionManager.Commit();
            }
            catch (Exception)
            {
                // Rethrowing with throw keeps the original stack trace for the caller.
                if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
                throw;
            }
            return rows;
		}
				
		#endregion
	
		#region GetByTypeEnumID

		/// <summary>
		/// 	Gets rows from the datasource based on the index <c>ModelCapability_TypeEnumID</c> which returns all <c>Model Capabilities</c> associated from the specified <c>CapabilityTypeEnumID</c>.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeEnumID">A <see cref="System.Int32"/> instance that contains the <c>TypeEnumID</c> column value.</param>
		/// <param name="start">A <see cref="System.Int32"/> instance that contains the first index of results to extract</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> instance that contains the number of rows to extract before finishing the result retrieval.</param>
		/// <param name="count">A <see cref="System.Int32"/> instance that contains number of rows that matches the searching criterion.</param>
		/// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> instance.</returns>
		public override TList<ModelCapability> GetByTypeEnumID(TransactionManager transactionManager, System.Int32 typeEnumID, int start, int pageLength, out int count)
		{
            Database database = new GenericDatabase(_connectionString, _providerFactory);
			// Several rows may share a TypeEnumID; Fill applies start and pageLength to what the
			// procedure returns.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapability_GetByTypeEnumID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@TypeEnumID", DbType.Int32, typeEnumID);

			IDataReader reader = null;
			TList<ModelCapability> rows = new TList<ModelCapability>();

			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, start, pageLength);
				// count stays -1 unless the procedure returns a second result set carrying a
				// total.
				count = -1;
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
		}

		#endregion
		
		#region GetByModelCapabilityID

		/// <summary>
		/// 	Gets rows from the datasource based on the index <c>ModelCapability_ModelCapabilityID</c> which returns a Unique row.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityID">A <see cref="System.Int32"/> instance that contains the <c>ModelCapabilityID</c> column value.</param>
		/// <param name="start">A <see cref="System.Int32"/> instance that contains the first index of results to extract</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> instance that contains the number of rows to extract before finishing the result retrieval.</param>
		/// <param name="count">A <see cref="System.Int32"/> instance that contains number of rows that matches the searching criterion.</param>
		/// <returns>A unique <see cref="ModelCapability"/> instance.</returns>
		public override ModelCapability GetByModelCapabilityID(TransactionManager transactionManager, System.Int32 modelCapabilityID, int start, int pageLength, out int count)
		{
            Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapability_GetByModelCapabilityID", _useStoredProcedure, _providerInvariantName);
			// The ID identifies one row, yet the paging arguments still reach Fill below.
			database.AddInParameter(commandWrapper, "@ModelCapabilityID", DbType.Int32, modelCapabilityID);

			IDataReader reader = null;
			TList<ModelCapability> rows = new TList<ModelCapability>();

			try
			{
				if (transactionManager != null)
				    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
				    reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			// Zero rows returns null, one returns that entity, and more than one throws
			// DataException, so callers must handle null for a missing ID.
			if ( rows.Count == 1 )
			    return rows[0];
			else if ( rows.Count == 0 )
			    return null;
			else
			    throw new DataException("Cannot find the unique instance of the class.");

		}

		#endregion

		#region GetByName

		/// <summary>
		/// 	Gets rows from the datasource based on the unique index <c>ModelCapability_Name</c>.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="name">A <see cref="System.String"/> instance that contains the <c>Name</c> column value.</param>
		/// <param name="start">A <see cref="System.Int32"/> instance that contains the first index of results to extract</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> instance that contains the number of rows to extract before finishing the result retrieval.</param>
		/// <param name="count">A <see cref="System.Int32"/> instance that contains number of rows that matches the searching criterion.</param>
		/// <returns>A unique <see cref="ModelCapability"/> instance.</returns>
		public override ModelCapability GetByName(TransactionManager transactionManager, System.String name, int start, int pageLength, out int count)
		{
            Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapability_GetByName", _useStoredProcedure, _providerInvariantName);
			// The name is passed as a DbType.String parameter.
			database.AddInParameter(commandWrapper, "@Name", DbType.String, name);

			IDataReader reader = null;
			TList<ModelCapability> rows = new TList<ModelCapability>();

			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			// The same uniqueness rule as GetByModelCapabilityID: null for no match, and an
			// exception if the name matches more than one row.
			if ( rows.Count == 1 )
			    return rows[0];
			else if ( rows.Count == 0 )
			    return null;
			else
			    throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion

		#region BulkInsert

		/// <summary>
		/// Inserts a collection of rows into the database in one database operation
		/// </summary>
		/// <remarks>
		/// Only entities in the Added state are copied to the table with <see cref="SqlBulkCopy"/>.
		/// </remarks>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List&lt;ModelCapability&gt;</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ModelCapability> entities)
		{
			// SqlBulkCopy writes only to SQL Server, whatever provider factory this instance was
			// built with.
			SqlBulkCopy bulkCopy = null;
			// An open transaction manager supplies both its connection and its transaction, so the
			// copy commits or rolls back with the caller's other work.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// transaction is supplied
				SqlConnection sqlConn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTrx = transactionManager.TransactionObject as SqlTransaction;
				// the commands will be participate in the supplied Transaction !!!
				//
				bulkCopy = new SqlBulkCopy(sqlConn, SqlBulkCopyOptions.CheckConstraints, sqlTrx);
			}
			else
			{
				// no transaction supplied
				// create new connection and transaction for this data access only
				// Rollback or commit will affect ONLY its own commands !
				//
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// The timeout is in seconds; 360 allows six minutes for the whole write.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "ModelCapability";
			// The in-memory table mirrors the three destination columns, none of which accepts
			// null; a null Name would fail when its row is filled.
			DataTable dtRows = new DataTable();

			dtRows.Columns.Add("ModelCapabilityID", typeof(System.Int32));
			dtRows.Columns["ModelCapabilityID"].AllowDBNull = false;

			dtRows.Columns.Add("Name", typeof(System.String));
			dtRows.Columns["Name"].AllowDBNull = false;

			dtRows.Columns.Add("TypeEnumID", typeof(System.Int32));
			dtRows.Columns["TypeEnumID"].AllowDBNull = false;

			// Columns are mapped by name, so the column order in the destination table does not
			// matter.
			bulkCopy.ColumnMappings.Add("ModelCapabilityID", "ModelCapabilityID");
			bulkCopy.ColumnMappings.Add("Name", "Name");
			bulkCopy.ColumnMappings.Add("TypeEnumID", "TypeEnumID");

			foreach(ModelCapability entity in entities)
			{
				// Only entities in the Added state are copied; modified, deleted or unchanged ones
				// are skipped. An empty list still sends an empty table.
				if(entity.EntityState == EntityState.Added)
				{
					DataRow row = dtRows.NewRow();
					row["ModelCapabilityID"] = entity.ModelCapabilityID;
					row["Name"] = entity.Name;
					row["TypeEnumID"] = entity.TypeEnumID;
					dtRows.Rows.Add(row);
				}
			}
			try
			{
				bulkCopy.WriteToServer(dtRows);
			}
			finally
			{
				// Closing in finally releases the copy's resources even when WriteToServer throws.
				bulkCopy.Close();
			}
			
			// Entities are marked unchanged only after WriteToServer returns. After a failure they
			// stay Added, and a repeat call would copy them again.
			foreach(ModelCapability entity in entities)
			{
				if(entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion
	
		#region Insert Methods

		#region Insert - Identity
		/// <summary>
		///     Inserts a <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/> object into the datasource using a transaction.
		/// </summary>
		/// <remarks>
		///     After inserting into the datasource, the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/> object will be updated to reflect any
		///     changes that might have happened in the datasource, eg. an auto increment primary key.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, ModelCapability entity)
		{
			// The key is not sent; only Name and TypeEnumID go to the insert, and the new ID is
			// read back afterwards.
			Database database = new GenericDatabase(_connectionString, _providerFactory);


			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapability_Insert", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Name", DbType.String, entity.Name);
			database.AddInParameter(commandWrapper, "@TypeEnumID", DbType.Int32, entity.TypeEnumID);
			int results = 0;
			bool localTransaction = false;
			// A transaction is opened when none is supplied, so the insert and the ID lookup run
			// on the same connection.
			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader readerLast = null;
			try
			{
			
			// results holds the affected-row count, later turned into the boolean return value.
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			//Identity table
			DbCommand cmdLast = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityLast_Insert", _useStoredProcedure, _providerInvariantName);
			
			// The second command returns the ModelCapabilityID the insert produced. If it returns
			// no rows, the entity keeps whatever ID it had.
			readerLast = (DbDataReader)Utility.ExecuteReader(transactionManager, cmdLast);
			if (readerLast.HasRows)
			{
				readerLast.Read();
				entity.ModelCapabilityID = (System.Int32) readerLast["ModelCapabilityID"];
			}
			// The reader is closed before Commit, since the transaction's connection is still
			// serving it.
			readerLast.Close();
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				// On failure the reader is closed and only a locally opened transaction is rolled
				// back before the exception is rethrown.
				if (readerLast != null) readerLast.Close();
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// The entity is marked unchanged as soon as the statements succeed, even when a
			// caller's transaction is still uncommitted.
			entity.AcceptChanges();

			// Any nonzero affected-row count returns true; 0 returns false.
			return System.Convert.ToBoolean(results);
		}
		#endregion
		#endregion
		
		#region Update Methods

		#region UpdateEntity - works with Table that has Primary Key defined
		/// <summary>
		///     Updates the specified <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/> object to the datasource using a supplied transaction.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, ModelCapability entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapability_Update", _useStoredProcedure, _providerInvariantName);
			// The key selects the row, and Name and TypeEnumID carry the new values.
			database.AddInParameter(commandWrapper, "@ModelCapabilityID", DbType.Int32, entity.ModelCapabilityID);
			database.AddInParameter(commandWrapper, "@Name", DbType.String, entity.Name);
			database.AddInParameter(commandWrapper, "@TypeEnumID", DbType.Int32, entity.TypeEnumID);
			int results = 0;
			bool localTransaction = false;
			// A transaction is opened when none is supplied, so the update and the read-back below
			// share it.
			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
					
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// When tracking is on, this entity's cache entry is released after the update so a
			// later lookup does not return the cached instance.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// The row is read back by ID inside the same transaction; this procedure name has no
			// dbo. prefix, unlike the others.
			DbCommand select = DbCommandProvider.GetCommandWrapper(database, "ModelCapability_GetByModelCapabilityID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(select, "@ModelCapabilityID", DbType.Int32, entity.ModelCapabilityID);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, select);
			if (reader.HasRows)
			{
				reader.Read();
			}
			// The reader is closed before Commit, because the transaction's connection is still in
			// use by it.
			reader.Close();
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				// On failure the reader is closed and only a local transaction is rolled back
				// before rethrowing.
				if (reader != null) reader.Close();
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// The entity is marked unchanged after a successful update, whatever the caller later
			// does with its transaction.
			entity.AcceptChanges();
			
			// As with Insert, a nonzero affected-row count returns true and 0 returns false.
			return System.Convert.ToBoolean(results);
		}
		#endregion

		#endregion
		#endregion
	}
}
