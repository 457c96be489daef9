using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{	
	///<summary>
	/// This class is the Sql implementation of  the datasource repository.
	///</summary>	
	public partial class SqlManufacturerProviderBase : ManufacturerProviderBase
	{
		#region Constructors
		///<summary>
		///	Initializes a new instance of the SqlManufacturerProviderBase class.
		///</summary>
		public SqlManufacturerProviderBase() : base(){}
		
		///<summary>
		///	Initializes a new instance of the SqlManufacturerProviderBase class.
		///</summary>
		public SqlManufacturerProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName) : base()
		{
			// These three values are kept as given. Every operation builds a new SqlDatabase from
			// the connection string at call time.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		
		#endregion Constructors
		
		#region Fields
		/// <summary>
		/// A null connection string is only a problem once a method tries to build a database from
		/// it.
		/// </summary>
		private string _connectionString = null;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion Fields
		
		#region Properties
		///<summary>
		/// Gets or sets the Connection String for the underlying database.
		///</summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
	
		///<summary>
		/// Gets or sets a value indicating whether to use stored procedure or not.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		///<summary>
		///  Represents the provider invariant name associated with the System.Data.Common.DbProviderFactory.
		///</summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		#endregion Properties
		
		#region Delete Methods
		
		///<summary>
		/// Deletes a row from the <c>manufacturer</c> table through the "manufacturer_Delete" stored procedure.
		///</summary>
		///<remarks>
		/// The <see cref="Obrefen.CWW.DiscoveryDb.Data.DataRepository"/> class is the facade that should be used to invoke methods on <see cref="ManufacturerProviderBase"/> class.
		///</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="m_manufacturerID">. Primary Key.</param>
		///<returns>Returns true if operation is successful; false otherwise.</returns>
		public override bool Delete(TransactionManager transactionManager, int m_manufacturerID)
		{
			// A new SqlDatabase is created on each call, so changes to ConnectionString take
			// effect on the next operation.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "manufacturer_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@M_manufacturerID", DbType.Int32, m_manufacturerID);
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));	
			int results = 0;
			// When a transaction manager is supplied, the command runs on its connection and
			// transaction. Otherwise the database opens and closes its own connection.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The deleted key is removed from the entity cache even when no row was affected, so a
			// stale cached instance is not handed out later.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Manufacturer), m_manufacturerID));
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			// Zero affected rows means the key did not exist, and the method reports false.
			if (results == 0)
			{
			return false;
			}
			commandWrapper = null;
			return Convert.ToBoolean(results);
		}	
		
		#endregion
		
		#region Find Methods
		
		///<summary>
		/// Returns a collection of <see cref="Manufacturer"/> objects.
		///</summary>
		///<remarks>
		/// The <see cref="Obrefen.CWW.DiscoveryDb.Data.DataRepository"/> class is the facade that should be used to invoke methods on <see cref="ManufacturerProviderBase"/> class. 
		/// Use the "Find_Dynamic" method of <see cref="ManufacturerProviderBase"/> instead when you have to pass in a string which has not generated stored proc.
		///</remarks> 
		///<param name="transacionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">Contains the parameter names to be retrieved with comma delimited.</param>
		///<param name="pageLength">Records Per Page.</param>
		///<param name="start">Start Page.</param>
		///<param name="count">Total record count.</param>
		///<returns><c>TList&lt;Manufacturer&gt;</c> class.</returns>
		public override TList<Manufacturer> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// A count of -1 signals that no total was obtained, either because of the early return
			// or because no count result set arrived.
			count = -1;
			// A where clause containing a semicolon returns an empty list straight away, and count
			// stays -1. A null where clause throws here, before any command is built.
			if (whereClause.IndexOf(";") > -1)
			{
			return new TList<Manufacturer>();
			}
			SqlDatabase database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "manufacturer_Find", _useStoredProcedure);
			// Determine whether we should use or for our Search
			bool searchUsingOR = false;
			// The OR flag is set for the whole search only when " OR " appears after position 0. A
			// clause that mixes AND and OR is therefore searched entirely with OR.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			// Every filter parameter starts as DBNull so the procedure can tell which columns were
			// never named in the clause. The loop below overwrites only the columns that appear.
			database.AddInParameter(commandWrapper, "@M_manufacturerID", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_manufacturerName", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref1Name", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref1URL", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref1Desc", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref2Name", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref2URL", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref2Desc", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref3Name", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref3URL", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref3Desc", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref4Name", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref4URL", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref4Desc", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref5Name", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref5URL", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_ref5Desc", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@M_siteURL", System.Data.DbType.String, System.DBNull.Value);
			// replace logical operators with a delimiter
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// split the string based on the logical operators we put in
			string[] filterStatements = whereClause.ToLower().Split('|');
			
			foreach (string filterStatement in filterStatements)
			{
			// Each filter term is matched on its lowercased, trimmed text by the column name
			// followed by a space or '='. The first matching branch wins, and any term that
			// matches no column throws. An empty where clause produces one empty term, so it
			// throws as well.
			if(filterStatement.Trim().StartsWith("m_manufacturerid ")  || filterStatement.Trim().StartsWith("m_manufacturerid="))
			{
				// The value is what remains after the column name is removed, with surrounding
				// spaces, one leading '=' and enclosing single quotes stripped. For example,
				// "m_manufacturerid = '7'" yields "7". Any operator other than '=' is left inside
				// the value.
				database.SetParameterValue(commandWrapper, "@m_manufacturerID", filterStatement.Replace("m_manufacturerid","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_manufacturername ")  || filterStatement.Trim().StartsWith("m_manufacturername="))
			{
				database.SetParameterValue(commandWrapper, "@m_manufacturerName", filterStatement.Replace("m_manufacturername","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref1name ")  || filterStatement.Trim().StartsWith("m_ref1name="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref1Name", filterStatement.Replace("m_ref1name","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref1url ")  || filterStatement.Trim().StartsWith("m_ref1url="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref1URL", filterStatement.Replace("m_ref1url","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref1desc ")  || filterStatement.Trim().StartsWith("m_ref1desc="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref1Desc", filterStatement.Replace("m_ref1desc","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref2name ")  || filterStatement.Trim().StartsWith("m_ref2name="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref2Name", filterStatement.Replace("m_ref2name","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref2url ")  || filterStatement.Trim().StartsWith("m_ref2url="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref2URL", filterStatement.Replace("m_ref2url","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref2desc ")  || filterStatement.Trim().StartsWith("m_ref2desc="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref2Desc", filterStatement.Replace("m_ref2desc","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref3name ")  || filterStatement.Trim().StartsWith("m_ref3name="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref3Name", filterStatement.Replace("m_ref3name","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref3url ")  || filterStatement.Trim().StartsWith("m_ref3url="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref3URL", filterStatement.Replace("m_ref3url","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref3desc ")  || filterStatement.Trim().StartsWith("m_ref3desc="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref3Desc", filterStatement.Replace("m_ref3desc","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref4name ")  || filterStatement.Trim().StartsWith("m_ref4name="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref4Name", filterStatement.Replace("m_ref4name","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref4url ")  || filterStatement.Trim().StartsWith("m_ref4url="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref4URL", filterStatement.Replace("m_ref4url","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref4desc ")  || filterStatement.Trim().StartsWith("m_ref4desc="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref4Desc", filterStatement.Replace("m_ref4desc","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref5name ")  || filterStatement.Trim().StartsWith("m_ref5name="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref5Name", filterStatement.Replace("m_ref5name","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref5url ")  || filterStatement.Trim().StartsWith("m_ref5url="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref5URL", filterStatement.Replace("m_ref5url","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_ref5desc ")  || filterStatement.Trim().StartsWith("m_ref5desc="))
			{
				database.SetParameterValue(commandWrapper, "@m_ref5Desc", filterStatement.Replace("m_ref5desc","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else if(filterStatement.Trim().StartsWith("m_siteurl ")  || filterStatement.Trim().StartsWith("m_siteurl="))
			{
				database.SetParameterValue(commandWrapper, "@m_siteURL", filterStatement.Replace("m_siteurl","").Trim().TrimStart('=').Trim().Trim('\''));
			}
			else
			{
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + filterStatement);
			}
			}
			// The reader is closed in the finally block so the connection is released even if Fill
			// or the count read throws.
			IDataReader reader = null;
			TList<Manufacturer> rows = new TList<Manufacturer>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));		
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is applied on the client here: Fill receives start and pageLength and
				// skips and limits rows from the full result set.
				ManufacturerProviderBaseCore.Fill(reader, rows, start, pageLength);
				// The procedure may return a second result set holding the total count. If it does
				// not, count keeps its earlier value.
				if (reader.NextResult())
				{
					// get row count value
					if (reader.Read())
					{
					count = reader.GetInt32(0);
					}
				}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if(reader != null) reader.Close();
			}
			commandWrapper = null;
			return rows;					
		}

		///<summary>
		/// Returns a collection of <see cref="Manufacturer"/> objects.
		///</summary>
		///<remarks>
		/// Use this method instead of Find when the whereClause is too long( >4000 chars), 
		/// causing the generated stored proc to fail.
		/// The <see cref="Obrefen.CWW.DiscoveryDb.Data.DataRepository"/> class is the facade that should be used to invoke methods on <see cref="ManufacturerProviderBase"/> class.
		///</remarks> 
		/// <param name="whereClauseDefinition">
		/// The SqlFilterParameterCollection used as the Where Clause.
		/// </param> 
		/// <param name="orderBy">
		/// Specify the order by column for selection.	
		///</param>
		///<param name="transacionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">Contains the parameter names to be retrieved with comma delimited.</param>
		///<param name="orderBy">Order by clause to retrieve data as per the specified order with comma delimited.</param>
		///<param name="pageLength">Number of records to be retrieved.</param>
		///<param name="start">First row to be retrieved.</param>
		///<param name="count">Total record count.</param>
		///<returns><c>TList&lt;Manufacturer&gt;</c> class.</returns>
		public override TList<Manufacturer> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// The command text is built from the filter collection, orderBy, start and pageLength,
			// so paging happens on the server. That is why Fill below reads every returned row.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper
				(database, "dbo." + "manufacturer_Find_Dynamic", typeof(ManufacturerColumn), parameters, orderBy, start , pageLength);
			if ( parameters != null ) 
			{
				foreach (SqlFilterParameter filter in parameters)
				{
					// Parameter names and types come from each filter, so they must match the
					// placeholders that GetCommandWrapper wrote into the dynamic SQL.
					database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.GetValue());
				}
			}
			TList<Manufacturer> rows = new TList<Manufacturer>();	
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));		
				if (transactionManager != null)
				{ 
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
			else
			{
				reader = Utility.ExecuteReader(database, commandWrapper);
				}
				ManufacturerProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);	
				// If no count result set follows, count falls back to the number of rows on this
				// page, not the total across all pages.
				count = rows.Count;
				if (reader.NextResult())
				{
					// get row count value
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally 
			{
				if (reader!= null) reader.Close();
				commandWrapper = null;
			}	
			return rows;
		}		
		///<summary>
		/// Returns all rows from the <c>manufacturer</c> table that match the criteria 'All'.
		///</summary>
		///<param name="transacionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="pageLength">Records Per Page.</param>
		///<param name="start">Start Page.</param>
		///<param name="count">Total record count.</param>
		///<returns>A <see cref="TList&lt;Manufacturer&gt;"/> class.</returns>
		public override TList<Manufacturer> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "manufacturer_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<Manufacturer> rows = new TList<Manufacturer>();
			
			try
			{
			OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
			if (transactionManager != null)
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
			}
			else
			{
			reader = Utility.ExecuteReader(database, commandWrapper);
			}
			ManufacturerProviderBaseCore.Fill(reader, rows, start,  pageLength);
			// get row count
			count = -1;
			if (reader.NextResult())
			{
				if (reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
			if(reader != null) reader.Close();
			}
			commandWrapper = null;
			return rows;					
		}
		#endregion
		#region GetPaged Methods
		
		///<summary>
		/// Retrieves a page of rows from the <c>manufacturer"/> table.
		///</summary>
		///<param name="transacionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">Contains the parameter names to be retrieved with comma delimited.</param>
		///<param name="orderBy">Order by clause to retrieve data as per the specified order with comma delimited.</param>
		///<param name="pageLength">Number of records to be retrieved.</param>
		///<param name="start">First row to be retrieved.</param>
		///<param name="count">Total record count.</param>
		///<returns>A <see cref="TList&lt;Manufacturer&gt;"/> class.</returns>
		public override TList<Manufacturer> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "manufacturer_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// Here start is passed as a page index, not as a row offset. The procedure does the
			// paging, so Fill reads all returned rows.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<Manufacturer> rows = new TList<Manufacturer>();
			try 
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			if (transactionManager != null)
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
			}
			else
			{
			reader = Utility.ExecuteReader(database, commandWrapper);
			}
			ManufacturerProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);			
				count = rows.Count;
				if (reader.NextResult())
				{
					// get row count value
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch (Exception)
			{
				// The exception is rethrown unchanged. The finally block still closes the reader
				// first.
				throw;
			}
			finally
			{
				if(reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		#endregion
		
		#region Get By Index Methods
		
		///<summary>
		/// Returns rows from the <c>manufacturer</c> table using the TABLE's primary key.
		///</summary>		
		///<param name="transacionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="m_manufacturerID">Key field.</param>
		///<param name="start">Start Page.</param>
		///<param name="pageLength">Records Per Page.</param>
		///<param name="count">Total record count.</param>
		///<returns>Returns an instance of the <see cref="Manufacturer"/> class.</returns>
		public override Manufacturer GetByM_manufacturerID(TransactionManager transactionManager, int m_manufacturerID, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "manufacturer_GetByM_manufacturerID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@M_manufacturerID", DbType.Int32, m_manufacturerID);
			IDataReader reader = null;
			TList<Manufacturer> rows = new TList<Manufacturer>();
			try
			{
			OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByM_manufacturerID", rows));
			if (transactionManager != null)
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
			}
			else
			{
			reader = Utility.ExecuteReader(database, commandWrapper);
			}
			ManufacturerProviderBaseCore.Fill(reader, rows, start,  pageLength);
			// get row count
			count = -1;
			if (reader.NextResult())
			{
				// get row count value
				if (reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "GetByM_manufacturerID", rows));
			}
			finally
			{
				if (reader!= null) reader.Close();
				commandWrapper = null;
			}
			
			// A primary-key lookup should give at most one row. More than one row throws, and zero
			// rows returns null.
			if(rows.Count == 1)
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
		
		#region BulkInsert
		
		///<summary>
		/// BulkInsert all entity properties to the given <see cref="Obrefen.CWW.DiscoveryDb.Entities.Manufacturer"/> object.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entities">A list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.Manufacturer"/> object with data populated.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<Manufacturer> entities)
		{		
			SqlBulkCopy bulkCopy = null;
			
			//create the bulk copy object
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;  
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;  
				// CheckConstraints makes the server enforce table constraints during the copy, so
				// a violating row fails the WriteToServer call.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			try
			{
			// The timeout is in seconds: 360 allows up to six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			//Specify the name of the destination table on the server
			bulkCopy.DestinationTableName = "manufacturer";
			
			//create a new data table
			DataTable dataTable = new DataTable();
			
			//create the columns in the new DataTable
			DataColumn dataColumn;
			
			// The key column is copied as supplied, so every added entity must already carry a key
			// value that the table accepts.
			dataColumn = dataTable.Columns.Add("m_manufacturerID", typeof(System.Int32));
			dataColumn.AllowDBNull = false;
			
			dataColumn = dataTable.Columns.Add("m_manufacturerName", typeof(System.String));
			dataColumn.AllowDBNull = false;
			
			dataColumn = dataTable.Columns.Add("m_ref1Name", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref1URL", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref1Desc", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref2Name", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref2URL", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref2Desc", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref3Name", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref3URL", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref3Desc", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref4Name", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref4URL", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref4Desc", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref5Name", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref5URL", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_ref5Desc", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			dataColumn = dataTable.Columns.Add("m_siteURL", typeof(System.String));
			dataColumn.AllowDBNull = true;
			
			// Mappings go by name, so the DataTable column names must match the server column
			// names exactly.
			bulkCopy.ColumnMappings.Add("m_manufacturerID", "m_manufacturerID");
			bulkCopy.ColumnMappings.Add("m_manufacturerName", "m_manufacturerName");
			bulkCopy.ColumnMappings.Add("m_ref1Name", "m_ref1Name");
			bulkCopy.ColumnMappings.Add("m_ref1URL", "m_ref1URL");
			bulkCopy.ColumnMappings.Add("m_ref1Desc", "m_ref1Desc");
			bulkCopy.ColumnMappings.Add("m_ref2Name", "m_ref2Name");
			bulkCopy.ColumnMappings.Add("m_ref2URL", "m_ref2URL");
			bulkCopy.ColumnMappings.Add("m_ref2Desc", "m_ref2Desc");
			bulkCopy.ColumnMappings.Add("m_ref3Name", "m_ref3Name");
			bulkCopy.ColumnMappings.Add("m_ref3URL", "m_ref3URL");
			bulkCopy.ColumnMappings.Add("m_ref3Desc", "m_ref3Desc");
			bulkCopy.ColumnMappings.Add("m_ref4Name", "m_ref4Name");
			bulkCopy.ColumnMappings.Add("m_ref4URL", "m_ref4URL");
			bulkCopy.ColumnMappings.Add("m_ref4Desc", "m_ref4Desc");
			bulkCopy.ColumnMappings.Add("m_ref5Name", "m_ref5Name");
			bulkCopy.ColumnMappings.Add("m_ref5URL", "m_ref5URL");
			bulkCopy.ColumnMappings.Add("m_ref5Desc", "m_ref5Desc");
			bulkCopy.ColumnMappings.Add("m_siteURL", "m_siteURL");
			
			// A null entities list throws here, after the bulk copy object has already been
			// created.
			foreach(Manufacturer entity in entities)
			{
				//Skip if the entity has not been marked as added
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				DataRow row = dataTable.NewRow();
				
				row["m_manufacturerID"] = entity.M_manufacturerID;
				row["m_manufacturerName"] = entity.M_manufacturerName;
				row["m_ref1Name"] = entity.M_ref1Name;
				row["m_ref1URL"] = entity.M_ref1URL;
				row["m_ref1Desc"] = entity.M_ref1Desc;
				row["m_ref2Name"] = entity.M_ref2Name;
				row["m_ref2URL"] = entity.M_ref2URL;
				row["m_ref2Desc"] = entity.M_ref2Desc;
				row["m_ref3Name"] = entity.M_ref3Name;
				row["m_ref3URL"] = entity.M_ref3URL;
				row["m_ref3Desc"] = entity.M_ref3Desc;
				row["m_ref4Name"] = entity.M_ref4Name;
				row["m_ref4URL"] = entity.M_ref4URL;
				row["m_ref4Desc"] = entity.M_ref4Desc;
				row["m_ref5Name"] = entity.M_ref5Name;
				row["m_ref5URL"] = entity.M_ref5URL;
				row["m_ref5Desc"] = entity.M_ref5Desc;
				row["m_siteURL"] = entity.M_siteURL;
				
				
				dataTable.Rows.Add(row);
			}
			
			//write the dataTable to a server table
			bulkCopy.WriteToServer(dataTable); 
			
			//Set the entity state to unchanged
			foreach(Manufacturer entity in entities)
			{
				// States are reset only after WriteToServer returns. If the copy throws, every
				// entity stays Added and can be sent again.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
			}
			finally
			{
				bulkCopy.Close();
			}
			
		}
		
		#endregion
	
		#region Insert Methods
		
		///<summary>
		/// Inserts a <see cref="Manufacturer"/> object.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="Manufacturer"/> object to insert.</param>
		///<returns>Returns true if operation is successful; false otherwise.</returns>
		public override bool Insert(TransactionManager transactionManager, Manufacturer entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "manufacturer_Insert", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@M_manufacturerID", DbType.Int32, entity.M_manufacturerID);
			database.AddInParameter(commandWrapper, "@M_manufacturerName", DbType.String, entity.M_manufacturerName);
			database.AddInParameter(commandWrapper, "@M_ref1Name", DbType.String, entity.M_ref1Name);
			database.AddInParameter(commandWrapper, "@M_ref1URL", DbType.String, entity.M_ref1URL);
			database.AddInParameter(commandWrapper, "@M_ref1Desc", DbType.String, entity.M_ref1Desc);
			database.AddInParameter(commandWrapper, "@M_ref2Name", DbType.String, entity.M_ref2Name);
			database.AddInParameter(commandWrapper, "@M_ref2URL", DbType.String, entity.M_ref2URL);
			database.AddInParameter(commandWrapper, "@M_ref2Desc", DbType.String, entity.M_ref2Desc);
			database.AddInParameter(commandWrapper, "@M_ref3Name", DbType.String, entity.M_ref3Name);
			database.AddInParameter(commandWrapper, "@M_ref3URL", DbType.String, entity.M_ref3URL);
			database.AddInParameter(commandWrapper, "@M_ref3Desc", DbType.String, entity.M_ref3Desc);
			database.AddInParameter(commandWrapper, "@M_ref4Name", DbType.String, entity.M_ref4Name);
			database.AddInParameter(commandWrapper, "@M_ref4URL", DbType.String, entity.M_ref4URL);
			database.AddInParameter(commandWrapper, "@M_ref4Desc", DbType.String, entity.M_ref4Desc);
			database.AddInParameter(commandWrapper, "@M_ref5Name", DbType.String, entity.M_ref5Name);
			database.AddInParameter(commandWrapper, "@M_ref5URL", DbType.String, entity.M_ref5URL);
			database.AddInParameter(commandWrapper, "@M_ref5Desc", DbType.String, entity.M_ref5Desc);
			database.AddInParameter(commandWrapper, "@M_siteURL", DbType.String, entity.M_siteURL);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The current key becomes the original key, so a later Update finds the row by the key
			// that was just inserted.
			entity.OriginalM_manufacturerID = entity.M_manufacturerID;
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// The result is true when at least one row was affected. State is accepted before this
			// check, so the entity is marked unchanged even when the result is false.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
		
		///<summary>
		/// Updates the values of the given <see cref="Manufacturer "/> object.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="Manufacturer"/> object to update.</param>
		///<returns>Returns true if operation is successful; false otherwise.</returns>
		public override bool Update(TransactionManager transactionManager, Manufacturer entity)
		{	
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo." + "manufacturer_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@M_manufacturerID", DbType.Int32, entity.M_manufacturerID);
			// The original key is passed alongside the current one so the row can be located even
			// after its primary key has been changed.
			database.AddInParameter(commandWrapper, "@OriginalM_manufacturerID", DbType.Int32, entity.OriginalM_manufacturerID);
			database.AddInParameter(commandWrapper, "@M_manufacturerName", DbType.String, entity.M_manufacturerName);
			database.AddInParameter(commandWrapper, "@M_ref1Name", DbType.String, entity.M_ref1Name);
			database.AddInParameter(commandWrapper, "@M_ref1URL", DbType.String, entity.M_ref1URL);
			database.AddInParameter(commandWrapper, "@M_ref1Desc", DbType.String, entity.M_ref1Desc);
			database.AddInParameter(commandWrapper, "@M_ref2Name", DbType.String, entity.M_ref2Name);
			database.AddInParameter(commandWrapper, "@M_ref2URL", DbType.String, entity.M_ref2URL);
			database.AddInParameter(commandWrapper, "@M_ref2Desc", DbType.String, entity.M_ref2Desc);
			database.AddInParameter(commandWrapper, "@M_ref3Name", DbType.String, entity.M_ref3Name);
			database.AddInParameter(commandWrapper, "@M_ref3URL", DbType.String, entity.M_ref3URL);
			database.AddInParameter(commandWrapper, "@M_ref3Desc", DbType.String, entity.M_ref3Desc);
			database.AddInParameter(commandWrapper, "@M_ref4Name", DbType.String, entity.M_ref4Name);
			database.AddInParameter(commandWrapper, "@M_ref4URL", DbType.String, entity.M_ref4URL);
			database.AddInParameter(commandWrapper, "@M_ref4Desc", DbType.String, entity.M_ref4Desc);
			database.AddInParameter(commandWrapper, "@M_ref5Name", DbType.String, entity.M_ref5Name);
			database.AddInParameter(commandWrapper, "@M_ref5URL", DbType.String, entity.M_ref5URL);
			database.AddInParameter(commandWrapper, "@M_ref5Desc", DbType.String, entity.M_ref5Desc);
			database.AddInParameter(commandWrapper, "@M_siteURL", DbType.String, entity.M_siteURL);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The tracked instance is dropped after an update so the cache does not keep serving
			// the values from before the change.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// The original key is moved forward to the new key, so a repeated Update targets the
			// row under its new key.
			entity.OriginalM_manufacturerID = entity.M_manufacturerID;
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		
		#endregion
	} // end class
} // end namespace
