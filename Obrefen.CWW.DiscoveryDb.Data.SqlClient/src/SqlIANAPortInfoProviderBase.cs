using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.ComponentModel;

using System.Xml.XPath;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
#region SqlIANAPortInfoProviderBase
	/// <summary>
	/// This class is the base class for any <see cref="IANAPortInfoProviderBase"/> implementation.
	/// It exposes a <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Database"/> object
	/// using the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase"/> type.
	/// </summary>
	
	public class SqlIANAPortInfoProviderBase : IANAPortInfoProviderBase
	{
		#region Private Members

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		#endregion
		
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlIANAPortInfoProviderBase"/> class.
		/// </summary>
		public SqlIANAPortInfoProviderBase() 
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlIANAPortInfoProviderBase"/> class
		/// using the supplied connectionString, useStoredProcedure and providerInvariantName.
		/// </summary>
		/// <param name="useStoredProcedure">Indicates if the stored procedures are to be used instead of SQL queries.</param>
		/// <param name="providerInvariantName">The provider invariant name is used to indentify the data provider that can
		/// be used underneath to access the datastore.</param>
		/// <param name="connectionString">The database connection string used to access the datastore.</param>
		public SqlIANAPortInfoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the ConnectionString to access the database datastore.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedures instead of direct SQL queries.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}

		/// <summary>
		/// Gets or sets the Provider Invariant Name to access the database datastore.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		#endregion

		#region Delete Methods
        
		/// <summary>
		/// Deletes a record from the <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> class
		/// with a given Port Number.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="portNumber">The id of the Port Number to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 portNumber)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_Delete", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, portNumber);
			// ClientAffinity Option
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// record has been deleted so we stop tracking it
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(IANAPortInfo), portNumber));
			}
			
			// ClientAffinity Option
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			if (results == 0)
			{
				return false;
			}
			commandWrapper = null;
			return System.Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Find Methods

		
		/// <summary>
		///	Finds records that fit a certain criteria.
		///	Ideally, you should create Overload of GetByXXX method using your own SqlFilterParameterCollection.
		///	Please see Find(TransactionManager,SqlFilterParameterCollection,int start,int pageLength) overload method.
		/// </summary>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <remarks>Columns must be delimited e.g. [ColumnName] = 'Value'</remarks>
		/// <param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A string containing the WHERE clause (i.e. Col1 = 'Value' [AND|OR] Col2 = 'Value')</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of records that match the specified criteria (not just the ones returned).</param>
		/// <returns>A TList&lt;IANAPortInfo&gt; instance.</returns>
		public override TList<IANAPortInfo> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			if(whereClause.IndexOf(";") > -1)
			{

				return new TList<IANAPortInfo>(); // Gracefully fail, just don't do anything
			}
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PortDescription", DbType.AnsiString, DBNull.Value);

			
			whereClause = whereClause.Replace(
				" AND ", "|").Replace(" OR ", "|");

			string [] conditions = whereClause.ToLower().Split('|');
			char[] paraSpace = new char[1]{'='};
			char[] singleQuote = new char[1]{'\''};
			
			foreach (string condition in conditions)
			{
				if (condition.Trim().StartsWith("portnumber ") || condition.Trim().StartsWith("portnumber=")) {
					database.SetParameterValue(commandWrapper, "@portNumber", condition.Replace("portnumber", "").Trim().TrimStart(paraSpace).Trim().Trim(singleQuote));
				}
				else
				if (condition.Trim().StartsWith("portdescription ") || condition.Trim().StartsWith("portdescription=")) {
					database.SetParameterValue(commandWrapper, "@portDescription", condition.Replace("portdescription", "").Trim().TrimStart(paraSpace).Trim().Trim(singleQuote));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + condition);
				}


			}

			IDataReader reader = null;
			
			TList<IANAPortInfo> rows;
			rows = new TList<IANAPortInfo>();
			
			
			try
			{
				// ClientAffinity Option
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				IANAPortInfoProviderBaseCore.Fill(reader, rows, start, pageLength);
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				// ClientAffinity Option
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				
				commandWrapper = null;
			}
			return rows;
		}
		
		#endregion
		
		#region Find With SqlFilterParameterCollection
		
		/// <summary>
		///	Lets you find data based on multiple criteria using SqlFilterParameter objects.
		/// </summary>
		/// <remarks>
		///	This method uses dynamic SQL for flexibility. If you have SQL access and can run DDL (Data Definition Language)
		/// you can optimize SQL server performance by adding an index (if one doesn't exist) on the key/columns accessed by this method.
		/// </remarks>
		/// <param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">The filter parameters. Pass in null for no parameters.</param>
		/// <param name="orderBy">The sort criteria.</param>
		/// <returns>A TList&lt;IANAPortInfo&gt; instance.</returns>
		public override TList<IANAPortInfo> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_Find_Dynamic", typeof(IANAPortInfoColumn), parameters, orderBy, start, pageLength);
			

			
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
			
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			IDataReader reader = null;
			
			try
			{
				// ClientAffinity Option
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				IANAPortInfoProviderBaseCore.Fill(reader, rows, 0, Int32.MaxValue);
				count = rows.Count;
				
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				// ClientAffinity Option
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				
				commandWrapper = null;
			}
			return rows;
		}
		#endregion
		
		#region Get By Index Functions
		
		
		#endregion
		
		#region GetAll Methods

		/// <summary>
		/// Retrieves all records from the <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo objects.</returns>
		public override TList<IANAPortInfo> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			
			try
			{
				// ClientAffinity Option
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				IANAPortInfoProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				// ClientAffinity Option
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				
				commandWrapper = null;
			}
			return rows;
		}
		
		#endregion
		
		#region GetPaged Methods
		
		/// <summary>
		/// Retrieves all rows paged from the 'IANAPortInfo' 
		/// table. If the total number of rows (not just the records in the 
		/// returned subset) is required, you can obtain it from the count
		/// output parameter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The criteria by which to filter the resut set.</param>
		/// <param name="orderBy">The ORDER BY SQL statement.</param>
		/// <param name="start">The first index to retrieve.</param>
		/// <param name="pageLength">The number of records to retrieve.</param>
		/// <returns>Returns a TList of Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo class.</returns>
		public override TList<IANAPortInfo> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_GetPaged", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
				
			IDataReader reader = null;
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			
			try
			{
				// ClientAffinity Option
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				IANAPortInfoProviderBaseCore.Fill(reader, rows, 0, Int32.MaxValue);
				count = rows.Count;
				
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				// ClientAffinity Option
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				
				commandWrapper = null;
			}
			return rows;
		}	
		#endregion
				
		#region Get By Foreign Key Functions
		
		#endregion
		
		#region GetByPortNumber
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_IANAPortInfo index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="portNumber">Description: Unique number assigned to specific port</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="IANAPortInfo"/> class.</returns>
		public override IANAPortInfo GetByPortNumber(TransactionManager transactionManager, System.Int32 portNumber, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_GetByPortNumber", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, portNumber);
			 
			IDataReader reader = null;
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			
			try
			{
				// ClientAffinity Option
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPortNumber", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				IANAPortInfoProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				// ClientAffinity Option
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPortNumber", rows));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				
				commandWrapper = null;
			}
			
			if (rows.Count == 1)
			{
				// record has been found
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				// nothing found so return null
				return null;
			}
			else // count > 1
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion	
		
		#region _Bulk_Insert
		
		/// <summary>
		/// Inserts multiple records into the IANAPortInfo table using SqlBulkCopy Class.
		/// SqlBulkCopy lets you efficiently bulk load a Sql Server table with data from another source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">IANAPortInfo List.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<IANAPortInfo> entities)
		{									
			SqlBulkCopy bulkCopy = null;
			DataTable bulkData = null;

			if (transactionManager != null && transactionManager.IsOpen)
			{												
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;	
				SqlTransaction tx = transactionManager.TransactionObject as SqlTransaction;				
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints , tx);																	
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);				
			}
			
			bulkCopy.BulkCopyTimeout = 360;	
			bulkCopy.DestinationTableName = "IANAPortInfo";
			
			bulkData = new DataTable();
			bulkData.Columns.Add("portNumber", typeof(System.Int32)).AllowDBNull = false;
			bulkData.Columns.Add("portDescription", typeof(System.String)).AllowDBNull = true;
			
			bulkCopy.ColumnMappings.Add("portNumber", "portNumber");
			bulkCopy.ColumnMappings.Add("portDescription", "portDescription");

			// rows are only added to the bulk insert table, if the
			// 'EntityState' flag indicates that they are new records.
			foreach (IANAPortInfo entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = bulkData.NewRow();
					
					row["portNumber"] = entity.PortNumber;
					row["portDescription"] = entity.PortDescription;
 					bulkData.Rows.Add(row);
				}
			}

			try
			{
				bulkCopy.WriteToServer(bulkData);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			foreach (IANAPortInfo entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion	
		
		#region Custom Insert Methods
		
		/// <summary>
		/// Inserts a Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo object into the database.
		/// Returns <c>true</c> if operation is successful.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo object.</param>
		public override bool Insert(TransactionManager transactionManager, IANAPortInfo entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_Insert", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, entity.PortNumber);
			database.AddInParameter(commandWrapper, "@PortDescription", DbType.AnsiString, entity.PortDescription);
			
			
			int results = 0;
			// ClientAffinity Option
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			entity.OriginalPortNumber = entity.PortNumber;

			
			entity.AcceptChanges();
			// ClientAffinity Option
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		/// Updates the specified Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo object.</param>
		public override bool Update(TransactionManager transactionManager, IANAPortInfo entity)
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_Update", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, entity.PortNumber);
			database.AddInParameter(commandWrapper, "@OriginalPortNumber", DbType.Int32, entity.OriginalPortNumber);
			database.AddInParameter(commandWrapper, "@PortDescription", DbType.AnsiString, entity.PortDescription);
			
			int results = 0;
			// ClientAffinity Option
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// record updated, so we stop tracking it
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			entity.OriginalPortNumber = entity.PortNumber;

			entity.AcceptChanges();
			// ClientAffinity Option
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		
		#endregion
	}
	
	#endregion

}
