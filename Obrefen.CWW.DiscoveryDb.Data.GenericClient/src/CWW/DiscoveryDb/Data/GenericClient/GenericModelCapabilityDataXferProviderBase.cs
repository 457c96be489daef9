using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	///	This class is the DataAccessLayer concrete generic provider class
    /// that inherits from ModelCapabilityDataXferProviderBase.
	/// </summary>
	public class GenericModelCapabilityDataXferProviderBase : ModelCapabilityDataXferProviderBase
	{
	#region Declarations
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
	#endregion
		
	#region Constructors
		/// <summary>
		///	Initializes a new instance of the GenericModelCapabilityDataXferProviderBase class.
		/// </summary>
		public GenericModelCapabilityDataXferProviderBase()
		{}//End of Constructor: GenericModelCapabilityDataXferProviderBase()

		/// <summary>
		///	Initializes a new instance of the GenericModelCapabilityDataXferProviderBase class.
		/// </summary>
		/// <param name="connectionString">The database connection string for this provider to use.</param>
		/// <param name="useStoredProcedure">True to use Stored Procedures</param>
		/// <param name="providerInvariantName">The provider invariant name</param>
		public GenericModelCapabilityDataXferProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			// GetFactory throws if the name is not registered.
			this._providerFactory = DbProviderFactories.GetFactory(this._providerInvariantName);
		}//End of Constructor GenericModelCapabilityDataXferProviderBase(connectionString, useStoredProcedure, providerInvariantName)
	#endregion
		#region Properties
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
		}//End of Property ConnectionString
		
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
		}//End of Property UseStoredProcedure
		
		public string ProviderInvariantName
		{
			get 
			{ 
				return this._providerInvariantName; 
			}
			set 
			{ 
				this._providerInvariantName = value;
				this._providerFactory = DbProviderFactories.GetFactory(value);
			}
		}//End of Property ProviderInvariantName
		#endregion

        #region Get By Foreign Key Functions
		/// <summary>
		///	Gets Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer objects from the datasource using the foreign key ModelCapabilityXrefModelCapabilityDataXfer.
		/// </summary>
		/// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
		/// <param name="modelID">Key to filter the result set.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer objects.</returns>
		public override TList<ModelCapabilityDataXfer> GetByModelIDFromModelCapabilityXref(TransactionManager transactionManager, int modelID, int start, int pageLength, out int count)
		{
			// A new GenericDatabase is built per call. No connection is held between calls unless
			// a transaction manager is passed in.
			GenericDatabase db = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(db, "dbo.ModelCapabilityDataXfer_GetByModelIDFromModelCapabilityXref", this._useStoredProcedure, this._providerInvariantName);
		
			db.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, modelID);

			IDataReader reader = null;
			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
		
			try
			{
				// A non-null transaction manager runs the command on its connection and
				// transaction, so the read sees that transaction's uncommitted changes.
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(db, commandWrapper);
				}
				
				// Fill skips rows until start and keeps at most pageLength rows. The rest of the
				// first result set must be consumed before NextResult can reach the count.
				ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, start, pageLength);
	
				//scroll thru and return the totalRowCount if it exists	
				count = -1;
				// The total row count comes from a second result set. Without one, count stays -1.
				if (reader.NextResult() && reader.Read())
				{
				    count = reader.GetInt32(0);
				}   
			}
			finally
			{
				// The reader is closed on every path, including when Fill throws. When the reader
				// came from the database rather than a transaction, closing it is what releases
				// the connection.
				if (reader != null) reader.Close();
			}
			return rows;
		}// end method

		#endregion 
		
		#region Delete Methods

		/// <summary>
		///	Deletes a Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer object from the datasource.
		/// </summary>
		/// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
		/// <param name="modelCapabilityDataXferID"> Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int modelCapabilityDataXferID)
		{
		
			GenericDatabase db = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(db, "dbo.ModelCapabilityDataXfer_Delete", this._useStoredProcedure, this._providerInvariantName);
		
			db.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, modelCapabilityDataXferID);
		
			int results = 0;
		
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(db, commandWrapper);
			}
			
		    // Tracking is stopped even when no row was deleted.
		    if (DataRepository.Provider.EnableEntityTracking)
		    {
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ModelCapabilityDataXfer), modelCapabilityDataXferID));
		    }
			
			if (results == 0 )
			{
				return false;
			}
			// Any nonzero count, including -1, counts as success.
			return Convert.ToBoolean(results);
		}	//end method

		#endregion 
		
		#region Find Methods

		/// <summary>
		///	Gets a Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer object from the datasource by searching filter.
		/// </summary>
		/// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
		/// <param name="whereClause">Criteria to filter the query results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">total row count of this query.</param>
		/// <returns>Returns a filtered typed collection of Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer objects.</returns>
		public override TList<ModelCapabilityDataXfer> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the clause returns an empty list with count -1, before any
			// database work is done.
			if ( whereClause.IndexOf( ";") > -1)
				return new TList<ModelCapabilityDataXfer>();
			
			GenericDatabase db = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(db, "dbo.ModelCapabilityDataXfer_Find", this._useStoredProcedure, this._providerInvariantName);
			 
 			bool searchUsingOR = false;
			
			// Only an uppercase " OR " past the first character sets this flag. The stored procedure
			// then gets one flag that covers the whole clause, so mixing AND and OR cannot be
			// expressed.
			if ( whereClause.IndexOf(" OR ") > 0 )
				searchUsingOR = true;
			
			db.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			db.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, (System.DBNull.Value));
			db.AddInParameter(commandWrapper, "@ModelCapabilityID", DbType.Int32, (System.DBNull.Value));
			db.AddInParameter(commandWrapper, "@Operation", DbType.String, (System.DBNull.Value));
			db.AddInParameter(commandWrapper, "@SNMPOperation", DbType.String, (System.DBNull.Value));
			
			// build query based on whereClause
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Each piece and its value are lowercased. "ModelCapabilityID = 5 AND Operation =
			// 'Get'" yields "modelcapabilityid = 5" and "operation = 'get'", which set
			// @ModelCapabilityID to "5" and @Operation to "get".
			string[] arrWhere = whereClause.ToLower().Split (new char[] {'|'});
			char[] equalSign = new char[] {'='};
			char[] singleQuote = new char[] {'\''};

			// Every piece must name one of the four columns followed by a space or '='. Any other
			// piece, including an empty one left by a leading or trailing AND, throws
			// ArgumentException. Columns that are never named stay DBNull.
			foreach (string whereCondition in arrWhere)
			{
				// The column name is removed with Replace, which also strips that text from inside
				// the value, and then '=' and single quotes are trimmed. Only equality is carried
				// over; any other operator stays in the value text.
				if (whereCondition.Trim().StartsWith("modelcapabilitydataxferid ") || whereCondition.Trim().StartsWith("modelcapabilitydataxferid="))
					db.SetParameterValue(commandWrapper, "@ModelCapabilityDataXferID", whereCondition.Replace("modelcapabilitydataxferid", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				else if (whereCondition.Trim().StartsWith("modelcapabilityid ") || whereCondition.Trim().StartsWith("modelcapabilityid="))
					db.SetParameterValue(commandWrapper, "@ModelCapabilityID", whereCondition.Replace("modelcapabilityid", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				else if (whereCondition.Trim().StartsWith("operation ") || whereCondition.Trim().StartsWith("operation="))
					db.SetParameterValue(commandWrapper, "@Operation", whereCondition.Replace("operation", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				else if (whereCondition.Trim().StartsWith("snmpoperation ") || whereCondition.Trim().StartsWith("snmpoperation="))
					db.SetParameterValue(commandWrapper, "@SNMPOperation", whereCondition.Replace("snmpoperation", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				else throw new ArgumentException ("Unable to use this part of the where clause in this version of Find: " + whereCondition);
			} // end of foreach    
    
			IDataReader reader = null;
			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(db, commandWrapper);
				}
				
				ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, start, pageLength);
				// Count was already set to -1 at the top, so it stays -1 when there is no second
				// result set.
				if ( reader.NextResult() && reader.Read() )
			  	    count = reader.GetInt32(0);                
			}
			finally
			{
				if (reader != null) reader.Close();
			}    
			return rows;
        }

		/// <summary>
		///	Gets a Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer object from the datasource by searching filter.
		/// </summary>
		/// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
		/// <param name="parameters">Collection of parameters to filter the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">total row count of this query.</param>
		/// <returns>Returns a filtered typed collection of Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer objects.</returns>
		public override TList<ModelCapabilityDataXfer> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
			GenericDatabase db = new GenericDatabase(this._connectionString, this._providerFactory);
			// The command wrapper gets the column enum, the filter, the ordering and the paging.
			// For that reason the full reader is filled from row 0 below, with no paging applied
			// here.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(db, "dbo.ModelCapabilityDataXfer_Find_Dynamic", typeof(ModelCapabilityDataXferColumn), parameters, orderBy, start, pageLength, this._providerInvariantName);
			   
            if (parameters != null)
            {
				foreach (SqlFilterParameter parameter in parameters)
				{
					db.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}

			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
			
			IDataReader reader = null;
	
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(db, commandWrapper);
				}

	
				ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
					
				// If the procedure returns no second result set, the count is the number of rows
				// read rather than -1.
				count = rows.Count;  

   				if ( reader.NextResult() && reader.Read() )
			  	    count = reader.GetInt32(0);                
			}
			finally
			{
				if (reader != null) reader.Close();
			}	
            return rows;
        }
		#endregion 
		
		#region GetAll Methods

		/// <summary>
		///	Gets all rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer objects.</returns>
		public override TList<ModelCapabilityDataXfer> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			GenericDatabase db = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(db, "dbo.ModelCapabilityDataXfer_Get_List", this._useStoredProcedure, this._providerInvariantName);
		
			IDataReader reader = null ;
			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
						
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(db, commandWrapper);
				}	
				ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, start, pageLength);
					
				//get the Record count from the table
				count = -1;
				// If the procedure returns no count result set, callers get -1.
				if (reader.NextResult() && reader.Read()) count=reader.GetInt32(0);                
			}
			finally
			{
				if (reader != null) reader.Close();
			}			
			return rows;					
		}

		#endregion 
	
		#region GetPaged Methods

		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
		/// <param name="whereClause">Criteria to filter the query results.</param>
		/// <param name="orderBy">Criteria to order the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer objects.</returns>
		public override TList<ModelCapabilityDataXfer> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
        {
		
			GenericDatabase db = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(db, "dbo.ModelCapabilityDataXfer_GetPaged", this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			
			db.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			db.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// The value of start is sent as a page index, not a row offset, and all returned rows
			// are kept.
			db.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			db.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
					
			IDataReader reader = null;
			// When no transaction is passed, one is opened here so the page query and the count
			// query run on the same connection. Only that local transaction is committed, and only
			// after both queries succeed.
			bool TransactionExists = false;
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
				TransactionExists = true;
			}
		
			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{
				if (TransactionExists==true)
				{
					if (reader != null) reader.Close();
					transactionManager.Rollback();
				}
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// The count query takes the same where clause as the page query. A null or DBNull
			// result converts to 0.
			DbCommand sqlCmd = DbCommandProvider.GetCommandWrapper
								(db, "dbo.ModelCapabilityDataXfer_GetPagedCount", this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			
			db.AddInParameter(sqlCmd, "@WhereClause", DbType.String, whereClause);
			db.AddInParameter(sqlCmd, "@OrderBy", DbType.String, orderBy);
			
			object RetVal = null;
			try
			{
				RetVal = Utility.ExecuteScalar(transactionManager, sqlCmd);
			}
			catch(Exception)
			{
				if (TransactionExists==true) transactionManager.Rollback();
				throw;
			}
			count = Convert.ToInt32(RetVal);
			
			if (TransactionExists==true) transactionManager.Commit();
				
					
	
			return rows;
		}
	
	
		#endregion 
		#region GetByModelCapabilityID
		
		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
		/// <param name="modelCapabilityID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Operation type is SELECT. SELECT operations should not be tracked.</remarks>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer objects.</returns>
		public override TList<ModelCapabilityDataXfer> GetByModelCapabilityID(TransactionManager transactionManager, int modelCapabilityID, int start, int pageLength, out int count)
		{
			GenericDatabase db = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(db, "dbo.ModelCapabilityDataXfer_GetByModelCapabilityID", this._useStoredProcedure, this._providerInvariantName);
			
			db.AddInParameter(commandWrapper, "@ModelCapabilityID", DbType.Int32, modelCapabilityID);
	
			IDataReader reader = null;	
			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
				
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(db, commandWrapper);
				}
	
				ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, start, pageLength);
					
				//get the Record count from the table
				count = -1;
				// If the procedure returns no count result set, callers get -1.
				if (reader.NextResult() && reader.Read()) count=reader.GetInt32(0);                
			}
			finally
			{
				if (reader != null) reader.Close();
			}			
			return rows;				
		}		
		#endregion        
		
		#region GetByModelCapabilityDataXferID
		
		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Operation type is SELECT. SELECT operations should not be tracked.</remarks>
		/// <returns>Returns a Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer object.</returns>
		public override ModelCapabilityDataXfer GetByModelCapabilityDataXferID(TransactionManager transactionManager, int modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			GenericDatabase db = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(db, "dbo.ModelCapabilityDataXfer_GetByModelCapabilityDataXferID", this._useStoredProcedure, this._providerInvariantName);
			
			db.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, modelCapabilityDataXferID);
	
			IDataReader reader = null;	
			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
				
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(db, commandWrapper);
				}
				
				ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				//get the Record count from the table
				count = -1;
				// If the procedure returns no count result set, callers get -1.
				if (reader.NextResult() && reader.Read()) count=reader.GetInt32(0);                
			}
			finally
			{
				if (reader != null) reader.Close();
			}			
			// A key lookup may return at most one row. Zero rows gives null, and more than one
			// throws DataException.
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
	
		#region BulkInsert by Sql Bulk Copy
		/// <summary>
		///	Bulk Insert all rows from the datasource by SqlBulkcopy class.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<ModelCapabilityDataXfer> entities)
		{
			//check if a transaction was started.
			SqlBulkCopy bulkCopy=null;
			// When a transaction is open, the copy joins its connection and transaction so it
			// commits or rolls back with the other work. Otherwise the copy opens its own
			// connection from the connection string.
			if((transactionManager!=null)&&(transactionManager.IsOpen==true))
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else //sql transaction not started, one sql connection will be used for bulkcopy instead.
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}
			// The timeout is in seconds, so this allows six minutes for large loads.
			bulkCopy.BulkCopyTimeout = 360;//increase the time out as we will copy thousands of rows.
			bulkCopy.DestinationTableName = "ModelCapabilityDataXfer";	
			//setup the data table schema.
			DataTable tbl = new DataTable();
			tbl.Columns.Add("ModelCapabilityDataXferID", typeof(Int32));
			tbl.Columns["ModelCapabilityDataXferID"].AllowDBNull = false;
			tbl.Columns.Add("ModelCapabilityID", typeof(Int32));
			tbl.Columns["ModelCapabilityID"].AllowDBNull = false;
			tbl.Columns.Add("Operation", typeof(String));
			tbl.Columns["Operation"].AllowDBNull = true;
			tbl.Columns.Add("SNMPOperation", typeof(String));
			tbl.Columns["SNMPOperation"].AllowDBNull = true;
			

			//setup the column mappings. Be sure to have them in the correct order as the columns are ordered in the database.
			bulkCopy.ColumnMappings.Add("ModelCapabilityDataXferID", "ModelCapabilityDataXferID");
			bulkCopy.ColumnMappings.Add("ModelCapabilityID", "ModelCapabilityID");
			bulkCopy.ColumnMappings.Add("Operation", "Operation");
			bulkCopy.ColumnMappings.Add("SNMPOperation", "SNMPOperation");
			
			// Only entities in the Added state are copied. Entities in any other state are left
			// out of the table and keep their state.
			foreach (ModelCapabilityDataXfer entity in entities)
			{
				//only bulk load entities that have not been stored in the database.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dr = tbl.NewRow();
					// The key from the entity is copied as it is. The destination table decides
					// whether that value is kept.
					dr["ModelCapabilityDataXferID"]=entity.ModelCapabilityDataXferID;
					dr["ModelCapabilityID"]=entity.ModelCapabilityID;
					dr["Operation"]=entity.Operation;
					dr["SNMPOperation"]=entity.SNMPOperation;
					tbl.Rows.Add(dr);
				} 
			}
			
			// If WriteToServer throws, the loop below does not run and the entities stay in the
			// Added state.
			try
			{
				bulkCopy.WriteToServer(tbl);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// States are accepted only after the whole table has been written, so a later call
			// will not copy the same rows again.
			foreach (ModelCapabilityDataXfer entity in entities)
			{
				//only bulk load entities that have not been stored in the database.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				} 
			}
		}//End BulkInsert method
		#endregion
			#region Insert Methods

		/// <summary>
		///	Inserts a Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer object into the datasource.
		/// </summary>
		/// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer object.</param>
		/// <remarks>After Inserting into the datasource, the Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer object.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, ModelCapabilityDataXfer entity)
		{
			GenericDatabase db = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(db, "dbo.ModelCapabilityDataXfer_Insert", this._useStoredProcedure, this._providerInvariantName);
			 
			db.AddInParameter(commandWrapper, "@ModelCapabilityID", DbType.Int32, entity.ModelCapabilityID);
			db.AddInParameter(commandWrapper, "@Operation", DbType.String, entity.Operation);
			db.AddInParameter(commandWrapper, "@SNMPOperation", DbType.String, entity.SNMPOperation);

			int results = 0;
			
			bool localTransaction = false;
			// Without a caller transaction, one is opened locally so the insert and the read of
			// the new key share a connection and commit together.
			if ( transactionManager == null )
			{
				localTransaction = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader dataReader = null;
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// Get the value of any Autogenerated properties
			
			
		// Retrieve the lastest insert _ModelCapabilityDataXferID 
			DbCommand commandWrapperEntRetrieve = DbCommandProvider.GetCommandWrapper(db, "dbo.ModelCapabilityDataXferLast_Insert", this._useStoredProcedure, this._providerInvariantName);
			dataReader=(DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperEntRetrieve);
			if(dataReader.HasRows)
			{
				dataReader.Read(); 
				entity.ModelCapabilityDataXferID = (int)dataReader["ModelCapabilityDataXferID"];
			}
			dataReader.Close();
			}
			catch(Exception)
			{
				if (dataReader != null) dataReader.Close();
				if ( localTransaction ) transactionManager.Rollback();
				throw;
			}
			
			// A caller-supplied transaction is left open for the caller to commit or roll back.
			if ( localTransaction )
			{
				transactionManager.Commit();
			}
			
			// acceptchanges during an insert itself because identity columns can be modified using this function
			entity.AcceptChanges();
			// The result is true when the statement reported any affected rows. A count of -1,
			// where row counting is off, also converts to true.
			return Convert.ToBoolean(results);
		}	

		#endregion
	
		#region Update Methods

		/// <summary>
		///	Updates a Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer object in the datasource.
		/// </summary>
		/// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, ModelCapabilityDataXfer entity)
		{
			GenericDatabase db = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(db, "dbo.ModelCapabilityDataXfer_Update", this._useStoredProcedure, this._providerInvariantName);
			 
			db.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, entity.ModelCapabilityDataXferID);
			db.AddInParameter(commandWrapper, "@ModelCapabilityID", DbType.Int32, entity.ModelCapabilityID);
			db.AddInParameter(commandWrapper, "@Operation", DbType.String, entity.Operation);
			db.AddInParameter(commandWrapper, "@SNMPOperation", DbType.String, entity.SNMPOperation);

			int results = 0;
			
			bool localTransaction = false;
			// This follows the same pattern as Insert: a local transaction is opened only when the
			// caller passes none.
			if ( transactionManager == null )
			{
				localTransaction = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader dataReader = null;
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
		    // Tracking is stopped whatever the number of affected rows, so a cached copy is not
		    // reused after the update.
		    if (DataRepository.Provider.EnableEntityTracking)
		    {
		        EntityManager.StopTracking(entity.EntityTrackingKey);
		    }
		
			// Get the value of any Autogenerated properties
			DbCommand commandWrapperEnt = DbCommandProvider.GetCommandWrapper(db, "ModelCapabilityDataXfer_GetByModelCapabilityDataXferID", this._useStoredProcedure, this._providerInvariantName);
			
				// The row is re-read inside the same transaction, but no values are copied into
				// the entity from it.
				db.AddInParameter(commandWrapperEnt, "@ModelCapabilityDataXferID", DbType.Int32, entity.ModelCapabilityDataXferID);
			dataReader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperEnt);
			
			//if record exists then update entity with the lastest data
			if (dataReader.HasRows)
			{
				dataReader.Read();
			}
			dataReader.Close();
			}
			catch(Exception)
			{
				if (dataReader != null) dataReader.Close();
				if (localTransaction == true) transactionManager.Rollback();
				throw;
			}
			if (localTransaction == true)
			{
				transactionManager.Commit();
			}
		
			// acceptchanges during an update also because an identity column may be modified using this function
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}	

		#endregion
    } // End Class
	
}//End Namespace
