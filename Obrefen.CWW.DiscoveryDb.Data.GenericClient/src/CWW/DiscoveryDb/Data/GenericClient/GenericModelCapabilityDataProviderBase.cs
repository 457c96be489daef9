#region Using Directives
using Microsoft.Practices.EnterpriseLibrary.Data;

using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using System.Xml.Serialization;

using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the base class for any <see cref="ModelCapabilityDataProviderBase"/> implementation.
	/// It provides standard database methods to access the data using generics. 
	/// Custom Database object providers can be easily implemented by overriding the generic methods.
	///</summary>
	public class GenericModelCapabilityDataProviderBase : ModelCapabilityDataProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;

		#region Properties
		/// <summary>
		/// Gets or sets the connection string to use when accessing the database.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString 
		{
			get { return this._connectionString; }
			set { this._connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether this instance is using stored procedures.
		/// </summary>
		/// <value>
		///		<c>true</c> if this instance is using stored procedures; otherwise, <c>false</c>.
		/// </value>
		public bool UseStoredProcedure 
		{
			get { return this._useStoredProcedure; }
			set { this._useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the name of the ADO.NET data provider to use when accessing the database.
		/// </summary>
		/// <value>Name of the provider invariant.</value>
		public string ProviderInvariantName 
		{
			get { return this._providerInvariantName; }
			set { this._providerInvariantName = value; this._providerFactory = DbProviderFactories.GetFactory(value); }
		}
		#endregion

		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the GenericModelCapabilityDataProviderBase class.
		/// </summary>
		public GenericModelCapabilityDataProviderBase(){}
		
		/// <summary>
		/// Initializes a new instance of the GenericModelCapabilityDataProviderBase class.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c>, instructs the provider to use stored procedures.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public GenericModelCapabilityDataProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// The provider factory is resolved here and again whenever ProviderInvariantName is
			// set. An unregistered invariant name makes DbProviderFactories throw at construction.
			this._providerFactory = DbProviderFactories.GetFactory(this._providerInvariantName); 
		}
		#endregion

		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataID">The key ModelCapabilityDataID.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int modelCapabilityDataID)
		{
			// A new GenericDatabase is built per call. With no transaction manager the command
			// runs on its own connection and commits on its own.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_Delete", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataID", DbType.Int32, modelCapabilityDataID);
			
			int results = 0;
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper );
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper );
			}
			
			// Tracking is dropped after the delete so the entity cache does not keep handing out
			// the removed row.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ModelCapabilityData), modelCapabilityDataID));
			}
			
			// ExecuteNonQuery returns rows affected, so 0 means no matching key and gives false.
			// Any nonzero count gives true.
			if (results==0) {return false;}
			return Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods
		
		#region Find Methods

		/// <summary>
		/// Finds rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The criteria to select the records. Similar syntax like SQL WHERE clause.</param>
		/// <param name="start">Gets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets number of rows to return.</param>
		/// <param name="count">how many rows are in the database after the tiered where clause is applied</param>
		/// <returns>Returns a typed collection of ModelCapabilityData objects.</returns>
		public override TList<ModelCapabilityData> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A where clause containing a semicolon is rejected without touching the database: the
			// caller gets an empty list and count stays -1.
			if ( whereClause.IndexOf(";") > -1 )
			{
				return new TList<ModelCapabilityData>();
			}
		
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_Find", _useStoredProcedure, _providerInvariantName);
			
			bool searchUsingOR = false;
			// The OR test is case-sensitive and runs on the raw clause, so an uppercase " OR "
			// after position 0 switches the whole search to OR. An "OR" at position 0 does not
			// count, and lowercase "or" never does.
			if ( whereClause.IndexOf(" OR ") > 0 )
			{
				searchUsingOR = true;
			}//otherwise default to "AND"
			database.AddInParameter(commandWrapper,"@SearchUsingOR", DbType.Boolean , searchUsingOR);
			
            // handle @ModelCapabilityDataID - A included in Where Clause
            database.AddInParameter(commandWrapper, "@ModelCapabilityDataID", DbType.Int32, DBNull.Value);
            // handle @ModelCapabilityDataXferID - A included in Where Clause
            database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, DBNull.Value);
            // handle @Value - A included in Where Clause
            database.AddInParameter(commandWrapper, "@Value", DbType.String, DBNull.Value);
			// Only uppercase AND and OR with a space on each side split the clause, and they are
			// replaced before lowercasing. For example, "ModelCapabilityDataID = 5 AND Value = 'x'"
			// gives the tokens "modelcapabilitydataid = 5" and "value = 'x'". That sets
			// @ModelCapabilityDataID to "5" and @Value to "x".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowercasing happens after splitting, so values passed to @Value arrive lowercased.
			// An empty where clause still yields one empty token, and that token falls through to
			// the exception below.
			string[] tokens = whereClause.ToLower().Split(new char[]{'|'});
			char[] splitter = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };
			// Each recognised column may appear more than once; the last token for a column wins
			// because SetParameterValue overwrites. Columns not named keep DBNull.
			foreach ( string token in tokens )
			{
			
				// check for the existense of @ModelCapabilityDataID
				if ( token.Trim().StartsWith("modelcapabilitydataid ") || token.Trim().StartsWith("modelcapabilitydataid=") )
				{
					// Replace strips every occurrence of the column name in the token, not just
					// the leading one. Then the '=' and surrounding single quotes are trimmed,
					// leaving the bare value as a string.
					database.SetParameterValue(commandWrapper, "@ModelCapabilityDataID", token.Replace("modelcapabilitydataid", "").Trim().TrimStart(splitter).Trim().Trim(singleQuote));
				}
				// check for the existense of @ModelCapabilityDataXferID
				else if ( token.Trim().StartsWith("modelcapabilitydataxferid ") || token.Trim().StartsWith("modelcapabilitydataxferid=") )
				{
					database.SetParameterValue(commandWrapper, "@ModelCapabilityDataXferID", token.Replace("modelcapabilitydataxferid", "").Trim().TrimStart(splitter).Trim().Trim(singleQuote));
				}
				// check for the existense of @Value
				else if ( token.Trim().StartsWith("value ") || token.Trim().StartsWith("value=") )
				{
					database.SetParameterValue(commandWrapper, "@Value", token.Replace("value", "").Trim().TrimStart(splitter).Trim().Trim(singleQuote));
				}
				else
				{
					// Any token that does not start with a known column name followed by a space
					// or '=' aborts the whole call. Operators other than '=' are therefore not
					// supported here.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + token);
				}
			}

			IDataReader reader = null;

			TList<ModelCapabilityData> rows = new TList<ModelCapabilityData>();
			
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
				// Fill skips the first start rows and keeps at most pageLength. The stored
				// procedure is expected to return the total row count as a second result set;
				// without it, count stays -1.
				Fill(reader, rows, start, pageLength);
				//Read Resultset Count Value
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if ( reader != null ) reader.Close();
			}
			return rows;
		}
		
		/// <summary>
		/// Finds a row in the DataSource using query params.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">The parameter to filter the query with.</param>
		/// <param name="orderBy">The order by SQL clause with. This parameter is not SQL-injected protected.</param>
		/// <param name="count">Number of rows affected.</param>
		/// <param name="start">The paging starting index.</param>
		/// <param name="pageLength">Specifies the page length.</param>
		/// <returns>A <see cref="TList"/>"/>.</returns>
		public override TList<ModelCapabilityData> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_Find_Dynamic", typeof(ModelCapabilityDataColumn), parameters, orderBy, start, pageLength, _providerInvariantName);			
			
			// A null parameter collection means no filter parameters are added. Each parameter's
			// name must match a placeholder produced by the command provider.
			if (parameters != null)
				foreach (SqlFilterParameter p in parameters)
					database.AddInParameter(commandWrapper,p.Name,p.DbType,p.Value);
			
			TList<ModelCapabilityData> rows = new TList<ModelCapabilityData>();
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
				// Paging is built into the dynamic command from start and pageLength, so every
				// returned row is kept here. If no second result set carries a total, count falls
				// back to the number of rows read.
				Fill(reader, rows , 0 , Int32.MaxValue);
				count = rows.Count;
					
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if ( reader != null ) reader.Close();
			}
			return rows;
		}

		#endregion Find Methods

		#region Get Methods
		
		/// <summary>
		/// Gets all rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Gets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets number of rows to return.</param>
		/// <param name="count">how many rows are in the database after the tiered where clause is applied</param>
		/// <returns>Returns a typed collection of ModelCapabilityData objects.</returns>
		public override TList<ModelCapabilityData> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_Get_List", _useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;
			
			TList<ModelCapabilityData> rows = new TList<ModelCapabilityData>();
			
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
				Fill(reader, rows,start, pageLength);
				//Read Resultset Count Value
				count = -1;
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if ( reader != null )
					reader.Close();
			}
			return rows;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The criteria for retrieving records.</param>
		/// <param name="start">Gets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets number of rows to return.</param>
		/// <param name="orderBy">The order by SQL clause with. This parameter is not SQL-injected protected.</param>
		/// <param name="count">the total number of rows in the database after the tiered where clause is applied.</param>
		/// <returns>Returns a typed collection of ModelCapabilityData objects.</returns>
		public override TList<ModelCapabilityData> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy );

			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// @PageIndex receives start unchanged, so the procedure decides whether it is a page
			// number or a row offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			// When the caller supplies no transaction, one is opened here so the page and its
			// count are read in the same transaction. It is committed only when this method opened
			// it.
			bool mustCloseTransaction = false;
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(this._connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				mustCloseTransaction = true;
			}
			
			TList<ModelCapabilityData> rows = new TList<ModelCapabilityData>();
			
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// The procedure already returns only the requested page, so every row it sends is
				// kept.
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (mustCloseTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if ( reader != null ) reader.Close();
			}
			
			// The count is a separate command using the same where clause so that it matches the
			// filter of the page just read. It ignores paging.
			DbCommand commandWrapperCount = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy );
			database.AddInParameter(commandWrapperCount, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapperCount, "@OrderBy", DbType.String, orderBy);
			
			//Read Resultset Count Value
			try
			{
			object resultCount = Utility.ExecuteScalar(transactionManager, commandWrapperCount);
			// Convert.ToInt32 turns a DBNull scalar into an exception and a null reference into 0.
			count = Convert.ToInt32(resultCount);
			if (mustCloseTransaction)
				transactionManager.Commit();
			}
			catch (Exception)
			{
				if (mustCloseTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the ModelCapabilityDataXferID index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Gets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets number of rows to return.</param>
		/// <param name="modelCapabilityDataXferID">Transform between the capabilities in a specific Discovery model and the PJL location of that capability. Used if ModelCapabilityNotInPJL = 0</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of ModelCapabilityData objects.</returns>
		public override TList<ModelCapabilityData> GetByModelCapabilityDataXferID(TransactionManager transactionManager, System.Nullable<System.Int32> modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_GetByModelCapabilityDataXferID", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, modelCapabilityDataXferID);
			
			IDataReader reader = null;
			
			TList<ModelCapabilityData> rows = new TList<ModelCapabilityData>();
			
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
				Fill(reader, rows, start, pageLength);
				//Read Resultset Count Value
				count = -1;
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if ( reader != null ) reader.Close();
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataID">Model Capability Data ID (PK)</param>
		/// <param name="start">Gets the row number at which to start reading.</param>
		/// <param name="pageLength">Gets number of rows to return.</param>
		/// <param name="count">Number of rows affected.</param>
		/// <returns>Returns an instance of ModelCapabilityData class.</returns>
		public override ModelCapabilityData GetByModelCapabilityDataID(TransactionManager transactionManager, int modelCapabilityDataID, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_GetByModelCapabilityDataID", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataID", DbType.Int32, modelCapabilityDataID);
			
			IDataReader reader = null;
			
			TList<ModelCapabilityData> rows = new TList<ModelCapabilityData>();
			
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
				
				Fill(reader, rows, start, pageLength);
				count = -1;
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if ( reader != null ) reader.Close();
			}
			
			// A primary-key lookup must give at most one row. Two or more rows raise
			// DataException, and no row returns null rather than throwing.
			if (rows.Count > 1) // It'll be difficult to hit this block since we're going to filter the table using an index
				throw new DataException("Cannot find the unique instance of the class.");
			else if (rows.Count == 1) 
				return rows[0];
			
			return null;
		}
		
		#endregion Get Methods

		#region BulkInsert
		/// <summary>
		/// BulkInsert
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List of <c>ModelCapabilityData</c> objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ModelCapabilityData> entities)
		{
			// SqlBulkCopy works only against SQL Server, whatever provider name this instance was
			// built with. With an open transaction manager, the copy joins its connection and
			// transaction, so both must be SqlClient objects.
			SqlBulkCopy bulkCopy = null; 
			
			// Do we have a transaction?
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection con = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce check and foreign-key constraints
				// during the copy, which it skips by default.
				bulkCopy = new SqlBulkCopy(con, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, giving six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "ModelCapabilityData";
			
			// Write from the source to the destination.
			DataTable dataTable = new DataTable();
			// The DataTable column names must match the mappings below and the destination table's
			// columns. The key column rejects null, while the other two accept it.
			dataTable.Columns.Add("ModelCapabilityDataID", typeof(System.Int32));
			dataTable.Columns["ModelCapabilityDataID"].AllowDBNull = false;
			dataTable.Columns.Add("ModelCapabilityDataXferID", typeof(System.Int32));
			dataTable.Columns["ModelCapabilityDataXferID"].AllowDBNull = true;
			dataTable.Columns.Add("Value", typeof(System.String));
			dataTable.Columns["Value"].AllowDBNull = true;
			bulkCopy.ColumnMappings.Add("ModelCapabilityDataID", "ModelCapabilityDataID" );
			bulkCopy.ColumnMappings.Add("ModelCapabilityDataXferID", "ModelCapabilityDataXferID" );
			bulkCopy.ColumnMappings.Add("Value", "Value" );
			foreach (ModelCapabilityData entity in entities)
			{
				// Only entities in the Added state are copied; unchanged, modified or deleted
				// entities in the list are ignored.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					row["ModelCapabilityDataID"] = entity.ModelCapabilityDataID;
					// A null nullable value must become DBNull.Value, because a DataRow does not
					// accept null for a value-type column.
					row["ModelCapabilityDataXferID"] = (entity.ModelCapabilityDataXferID == null) ? System.DBNull.Value : (object) entity.ModelCapabilityDataXferID;
					row["Value"] = entity.Value;
					dataTable.Rows.Add(row);
				}
			}
			
			// If WriteToServer throws, the loop below is never reached, so the entities keep their
			// Added state and can be sent again.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			foreach (ModelCapabilityData entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					// Changes are accepted only after the server write, and only for the rows that
					// were copied.
					entity.AcceptChanges();
				}
			}
		}
		#endregion	bulkinsert
		
		#region Insert Methods
		
		/// <summary>
		/// Inserts a ModelCapabilityData object into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ModelCapabilityData object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, ModelCapabilityData entity)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_Insert", _useStoredProcedure, _providerInvariantName);
			
			// The key is supplied by the caller and inserted as given, not generated by the
			// database.
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataID", DbType.Int32, entity.ModelCapabilityDataID);
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, (entity.ModelCapabilityDataXferID == null) ? System.DBNull.Value : (object) entity.ModelCapabilityDataXferID);
			database.AddInParameter(commandWrapper, "@Value", DbType.String, entity.Value);
			int results = 0;
			bool mustCloseTransaction = false;
			// Insert, like Update, always runs inside a transaction. One is opened and committed
			// here only when the caller passed none.
			if (transactionManager == null)
			{
				mustCloseTransaction=true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader postExecutionDataReader = null;
			try
			{
			
			results = Utility.ExecuteNonQuery( transactionManager, commandWrapper );
			// The follow-up command runs in the same transaction as the insert so that it sees the
			// new row before commit.
			DbCommand commandWrapperIdentity = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityDataLast_Insert", _useStoredProcedure, _providerInvariantName);
			
			postExecutionDataReader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperIdentity);

			if (postExecutionDataReader.HasRows)
			{
				postExecutionDataReader.Read();
			}
			
			// Close the reader -- the entity is ready for use.
			postExecutionDataReader.Close();
			if (mustCloseTransaction)
				transactionManager.Commit();
			}
			catch (Exception)
			{
				if (postExecutionDataReader != null) postExecutionDataReader.Close();
				if (mustCloseTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// The original key is set to the inserted key so that a later Update can find this row
			// by @OriginalModelCapabilityDataID.
			entity.OriginalModelCapabilityDataID = entity.ModelCapabilityDataID;
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		
		#endregion	
		
		#region Update Methods
   
		/// <summary>
		/// Updates the specified entity.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ModelCapabilityData object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, ModelCapabilityData entity)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityData_Update", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataID", DbType.Int32, entity.ModelCapabilityDataID);
			// The row is located by the original key, which lets an update change
			// ModelCapabilityDataID itself.
			database.AddInParameter(commandWrapper, "@OriginalModelCapabilityDataID", DbType.Int32, entity.OriginalModelCapabilityDataID);
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, (entity.ModelCapabilityDataXferID == null) ? System.DBNull.Value : (object) entity.ModelCapabilityDataXferID);
			database.AddInParameter(commandWrapper, "@Value", DbType.String, entity.Value);
			int results = 0;
			bool mustCloseTransaction = false;
			if (transactionManager == null)
			{
				mustCloseTransaction=true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader dataReader = null;
			try
			{
			results = Utility.ExecuteNonQuery( transactionManager, commandWrapper );
			// Tracking is stopped before the key may change, so the cache does not keep an entry
			// under a stale key.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// If the key property was modified, set the new key value.
			DbCommand commandWrapperGet = DbCommandProvider.GetCommandWrapper(database, "ModelCapabilityData_GetByModelCapabilityDataID", _useStoredProcedure, _providerInvariantName);
			
			// The re-read uses the new key. When the row is found, the original key is moved
			// forward so the next update targets it.
			database.AddInParameter(commandWrapperGet, "@ModelCapabilityDataID", DbType.Int32, entity.ModelCapabilityDataID);
			dataReader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperGet);
			if (dataReader.HasRows)
			{
				dataReader.Read();
				entity.OriginalModelCapabilityDataID = entity.ModelCapabilityDataID;
			}
			
			// close the data reader.
			dataReader.Close();
			if (mustCloseTransaction)
				transactionManager.Commit();
			}
			catch (Exception)
			{
				if (dataReader != null) dataReader.Close();
				if (mustCloseTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// AcceptChanges runs after the commit and regardless of the affected-row count. The
			// return value is the only sign that no row matched.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		} 
		#endregion
	}
}
