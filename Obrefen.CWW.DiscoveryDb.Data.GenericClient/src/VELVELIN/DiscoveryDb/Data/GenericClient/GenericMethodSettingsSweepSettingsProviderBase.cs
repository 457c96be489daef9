using System;
using System.Data;
using System.Data.Common;


using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#region Custom Using Statements
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic provider implementation for the MethodSettingsSweepSettings entity type.
	///</summary>
	public class GenericMethodSettingsSweepSettingsProviderBase : MethodSettingsSweepSettingsProviderBase
	{
		#region Declarations
		/// <summary>
		/// The connection string is used both for GenericDatabase and for SqlBulkCopy, so for bulk
		/// inserts it must be a SQL Server connection string.
		/// </summary>
		private string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
		/// <summary>
		/// Set by the three-argument constructor or by ProviderInvariantName; every method that
		/// builds a GenericDatabase depends on it.
		/// </summary>
		DbProviderFactory _providerFactory;
		#endregion
		
		///<summary>
		/// Gets or sets the ConnectionString for the MethodSettingsSweepSettings.
		///</summary>
		public string ConnectionString
		{
			set
			{
				_connectionString = value;
			}
			get
			{
				return _connectionString;
			}
		} // End Property ConnectionString 
		
		///<summary>
		/// Gets or sets the UseStoredProcedure option for the MethodSettingsSweepSettings.
		///</summary>
		public bool UseStoredProcedure
		{
			set
			{
				_useStoredProcedure = value;
			}
			get
			{
				return _useStoredProcedure;
			}
		} // End Property UseStoredProcedure 
		
		///<summary>
		/// Gets or sets the ProviderInvariantName option for the MethodSettingsSweepSettings.
		///</summary>
		public string ProviderInvariantName
		{
			set
			{
				_providerInvariantName = value;
				_providerFactory = DbProviderFactories.GetFactory(value);
			}
			get
			{
				return _providerInvariantName;
			}
		} // End Property ProviderInvariantName 

		#region Constructors
		///<summary>
		/// Initializes a new instance of the GenericMethodSettingsSweepSettingsProviderBase class.
		///</summary>
		public GenericMethodSettingsSweepSettingsProviderBase
			()
			{
			}//End Constructor
    
		/// <summary>
		/// Resolves the DbProviderFactory here; setting ProviderInvariantName later resolves it
		/// again.
		/// </summary>
		public GenericMethodSettingsSweepSettingsProviderBase (string connectionString, bool useStoredProcedure, string providerInvariantName)
			{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			this._providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
			}//End Constructor

		#endregion	
	
		#region Delete Methods

		///<summary>
		///	Deletes a row from the MethodSettingsSweepSettings table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="primKey"> PrimKey : </param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			// A new Database wrapper is built per call; the connection itself comes from the
			// transaction manager when one is passed.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// Both branches pick the same procedure name, so UseStoredProcedure only changes how
			// GetCommandWrapper builds the command.
			string spName;
			if(this.UseStoredProcedure)
			{
				spName = "dbo.MethodSettingsSweepSettings_Delete";
			}
			else
			{
				spName = "dbo.MethodSettingsSweepSettings_Delete";
			}
		
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
		
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is stopped even when no row was deleted, so a cached entity for this key is
			// dropped either way.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(MethodSettingsSweepSettings), primKey));
			}

			
			// Any nonzero affected-row count gives true, so deleting an already missing key
			// returns false rather than throwing.
			if (results == 0)
			{
				return false;
			}
			else
			{
				return Convert.ToBoolean(results);
			}
		}
		
		#endregion
		
		#region Find Methods
		
		///<summary>
		///	Returns rows meeting the whereclause condition from the MethodSettingsSweepSettings table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">Specifies the condition to select the rows to be returned.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of total rows for the query.</param>
		///<returns>MethodSettingsSweepSettingsTList&lt;MethodSettingsSweepSettings&gt;</returns>
		public override TList<MethodSettingsSweepSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 when the early return below is taken or when no count result set follows
			// the rows.
			count = -1;
						
			//if whereClause has an ";" - return an empty list
			if(whereClause.IndexOf(";") > -1) return new TList<MethodSettingsSweepSettings>();

			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			string spName;
			if(this.UseStoredProcedure) {	
				spName = "dbo.MethodSettingsSweepSettings_Find";
			} else {
				spName = "dbo.MethodSettingsSweepSettings_Find";
			}

			// A case-sensitive search that skips position 0, so only an upper-case OR after the
			// first character switches the procedure to OR matching.
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure, this._providerInvariantName);

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every filter starts as DBNull so a column not named in the where clause leaves that
			// filter unset.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SweepSettingPK", DbType.Int32, DBNull.Value);

			// replace "and" to "|", later we split with | delimiter.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Splitting happens before lower-casing, so only upper-case AND and OR act as
			// separators; "a and b" stays one part and fails the checks below.
			string[] parts = whereClause.ToLower().Split(new char[] {'|'});

			foreach(string part in parts)
			{
				// The trailing space or "=" in the prefix keeps a name like "primkeyx" from
				// matching; for "PrimKey = '5'" the value passed on is "5".
				if (part.Trim().StartsWith("primkey ") || part.Trim().StartsWith("primkey="))
                {
					database.SetParameterValue(commandWrapper, "@PrimKey", part.Replace("primkey", "").Trim().TrimStart(new char[] {'='}).Trim().Trim(new Char[] {'\''}));				
                } 
				else
				if (part.Trim().StartsWith("methodpk ") || part.Trim().StartsWith("methodpk="))
                {
					database.SetParameterValue(commandWrapper, "@MethodPK", part.Replace("methodpk", "").Trim().TrimStart(new char[] {'='}).Trim().Trim(new Char[] {'\''}));				
                } 
				else
				if (part.Trim().StartsWith("sweepsettingpk ") || part.Trim().StartsWith("sweepsettingpk="))
                {
					database.SetParameterValue(commandWrapper, "@SweepSettingPK", part.Replace("sweepsettingpk", "").Trim().TrimStart(new char[] {'='}).Trim().Trim(new Char[] {'\''}));				
                } 
				else
				{
 					// Any term other than the three key columns, including an empty part such as
 					// from an empty where clause, throws instead of being ignored.
 					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
				}
			}

			IDataReader reader = null;
			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
			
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
				// Paging is applied while reading, so the procedure returns every match and Fill
				// skips to start and keeps at most pageLength rows.
				Fill(reader, rows, start, pageLength);

				// get row count
				// advance to the next result; there should only be 1 result (from the stored proc)
				if (reader.NextResult() && reader.Read())
				{
					// get the count from the @RecordCount output param of the stored proc
					count = reader.GetInt32(0);
				}

			}
			finally
			{
				// Closing in finally releases the reader even when Fill or reading the count
				// throws.
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		///<summary>
		///	This method wrap the '<c>MethodSettingsSweepSettings_Find_Dynamic</c>' stored procedure.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="parameters">Specifies the condition to select the rows to be returned.</param>
		///<param name="orderBy">Specifies the sort criteria for the rows in the cursor.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows for the query.</param>
		///<returns>TList&lt;MethodSettingsSweepSettings&gt;</returns>
		public override TList<MethodSettingsSweepSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// The filter, sort and paging values go into the command wrapper here; the loop below
			// only adds the parameter values.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettingsSweepSettings_Find_Dynamic", typeof(MethodSettingsSweepSettingsColumn), parameters, orderBy, start, pageLength, this._providerInvariantName);			
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			IDataReader reader = null;
			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
			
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

				// All returned rows are read because paging was already handed to the procedure
				// through the command wrapper.
				Fill(reader, rows, 0, int.MaxValue);
				// If the procedure returns no second result set, the count falls back to the
				// number of rows on this page.
				count = rows.Count;
				
				// still paging is necessary, get count
				if (reader.NextResult())
				{
					// advance to the next result; there should only be 1 result (from the stored proc)
					if (reader.Read())
					{
						// get the count from the @RecordCount output param of the stored proc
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
		
		#region Get By Index Functions
		
		/// <summary>
		///	Returns a TList of rows from the MethodSettingsSweepSettings table that match the criteria 'MethodPK = @MethodPK'.
		/// </summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="methodPK">MethodPK</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of total rows for the query.</param>
		/// <returns>Returns a TList of rows matching these criteria.</returns>
		public override TList<MethodSettingsSweepSettings> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			string spName;
			if(this.UseStoredProcedure)
			{
				spName = "dbo.MethodSettingsSweepSettings_GetByMethodPK";
			}
			else
			{
				spName = "dbo.MethodSettingsSweepSettings_GetByMethodPK";
			}			

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, methodPK);
			
			IDataReader reader = null;
			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
			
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

				// As in Find, the full result is read and start and pageLength select the page on
				// the client.
				Fill(reader, rows, start, pageLength);
				
				// get row count
				// advance to the next result; there should only be 1 result (from the stored proc)
				count = -1;
				// count stays -1 when the procedure returns only the rows and no total.
				if (reader.NextResult() && reader.Read())
				{
					// get the count from the @RecordCount output param of the stored proc
					count = reader.GetInt32(0);
				}
				
			}
			finally 
			{
				if (reader != null) reader.Close();
			}			
			
			return rows;
		} 
		/// <summary>
		///	Returns a TList of rows from the MethodSettingsSweepSettings table that match the criteria 'SweepSettingPK = @SweepSettingPK'.
		/// </summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sweepSettingPK">SweepSettingPK</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of total rows for the query.</param>
		/// <returns>Returns a TList of rows matching these criteria.</returns>
		public override TList<MethodSettingsSweepSettings> GetBySweepSettingPK(TransactionManager transactionManager, int sweepSettingPK, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			string spName;
			if(this.UseStoredProcedure)
			{
				spName = "dbo.MethodSettingsSweepSettings_GetBySweepSettingPK";
			}
			else
			{
				spName = "dbo.MethodSettingsSweepSettings_GetBySweepSettingPK";
			}			

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@SweepSettingPK", DbType.Int32, sweepSettingPK);
			
			IDataReader reader = null;
			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
			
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
				
				// get row count
				// advance to the next result; there should only be 1 result (from the stored proc)
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					// get the count from the @RecordCount output param of the stored proc
					count = reader.GetInt32(0);
				}
				
			}
			finally 
			{
				if (reader != null) reader.Close();
			}			
			
			return rows;
		} 
		
		/// <summary>
		/// 	Returns a MethodSettingsSweepSettings object.
		/// </summary>
		public override MethodSettingsSweepSettings GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			string spName;
			if(this.UseStoredProcedure)
			{
				spName = "dbo.MethodSettingsSweepSettings_GetByPrimKey";
			}
			else
			{
				spName = "dbo.MethodSettingsSweepSettings_GetByPrimKey";
			}			

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			IDataReader reader = null;
			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
			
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
				
				// get row count
				// advance to the next result; there should only be 1 result (from the stored proc)
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					// get the count from the @RecordCount output param of the stored proc
					count = reader.GetInt32(0);
				}
				
			}
			finally 
			{
				if (reader != null) reader.Close();
			}
			// More than one row for a primary key is treated as broken data and throws rather than
			// returning the first row.
			if (rows.Count == 1)
			{
			        return rows[0];
			}
			else 
			    if (rows.Count == 0)
			    {
			        return null;
			    }
			    else
			    {
			        throw new DataException("Cannot find the unique instance of the class.");
			    }
		}
		
		#endregion
		
		#region GetAll Methods
		
		///<summary>
		///	Gets All rows from the MethodSettingsSweepSettings table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Maximum number of rows to return.</param>
		/// <param name="count">Number of total rows for the query.</param>
		///<returns>MethodSettingsSweepSettingsTList&lt;MethodSettingsSweepSettings&gt;</returns>
		public override TList<MethodSettingsSweepSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			string spName;
			if(this.UseStoredProcedure)
			{
				spName = "dbo.MethodSettingsSweepSettings_Get_List";
			}
			else
			{
				spName = "dbo.MethodSettingsSweepSettings_Get_List";
			}			


			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure, this._providerInvariantName);
			
			IDataReader reader = null;
			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
			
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

				// Every row is fetched from the server, then trimmed to the requested page here.
				Fill(reader, rows, start, pageLength);
				
				// get row count
				// advance to the next result; there should only be 1 result (from the stored proc)
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					// get the count from the @RecordCount output param of the stored proc
					count = reader.GetInt32(0);
				}
				
			}
			finally 
			{
				if (reader != null) reader.Close();
			}			
			
			return rows;
		} 
		
		/// <summary>
		///  This method wraps the 'MethodSettingsSweepSettings_GetPaged' stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to select the rows to be returned.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the cursor.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows for the query.</param>
		/// <returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		public override TList<MethodSettingsSweepSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// whereClause and orderBy are passed both to the command builder and as parameters
			// below, so both paths see the same values.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettingsSweepSettings_GetPaged", this.UseStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as a page index, not a row offset; with pageLength 20, start 2 asks
			// for the third page of 20 rows.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			#region fill
			IDataReader reader = null;
			bool mustCloseReader = false;
				
			// With no caller transaction, a local one is opened so that the page query and the
			// count query share one connection.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				mustCloseReader = true;
			}
				
			TList<MethodSettingsSweepSettings> rows = new TList<MethodSettingsSweepSettings>();
			
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);				
				// Paging is done by the procedure, so every returned row is kept.
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch ( Exception )
			{
				if (reader != null) reader.Close();
				if (mustCloseReader) transactionManager.Rollback();
				// Rethrowing keeps the original stack trace; the finally block still closes the
				// reader.
				throw;
			}
			finally 
			{
				if (reader != null) reader.Close();
			}
			#endregion
			
			// get count information
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettingsSweepSettings_GetPagedCount", this.UseStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper2, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper2, "@OrderBy", DbType.String, orderBy);
			// The count is read from a second procedure, so it reflects the whereClause rather
			// than the page size.
			object resultObj;
			try
			{
				resultObj = Utility.ExecuteScalar(transactionManager, commandWrapper2);
			}
			catch ( Exception )
			{
				if (mustCloseReader) transactionManager.Rollback();
				throw;
			}
			count = Convert.ToInt32(resultObj);
			
			// Only a transaction created here is committed; a caller's transaction is left open
			// for the caller to finish.
			if (mustCloseReader) transactionManager.Commit();

			return rows;
		}
		#endregion
		
		#region BulkInsert
		/// <summary>
		/// 	Bulk Insert all MethodSettingsSweepSettings objects.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<MethodSettingsSweepSettings> entities)
		{
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
			// A closed or null transaction manager makes the copy use its own connection from the
			// connection string outside any transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// Bulk Copy to SQL Server using another connection and the transaction
				System.Data.SqlClient.SqlConnection connection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction transaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy
				// instead of skipping them.
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(connection, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				// Bulk Copy to SQL Server 
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(this._connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}
			
			// In seconds; large batches that run longer than six minutes are aborted.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "MethodSettingsSweepSettings";
			
			//[PrimKey]
			DataTable tmp = new DataTable();
			// PrimKey is copied as given, so added entities need their key values set before the
			// call.
			tmp.Columns.Add("PrimKey", typeof(System.Int32));
			tmp.Columns["PrimKey"].AllowDBNull = false;

			//[MethodPK]
			tmp.Columns.Add("MethodPK", typeof(System.Int32));
			tmp.Columns["MethodPK"].AllowDBNull = false;

			//[SweepSettingPK]
			tmp.Columns.Add("SweepSettingPK", typeof(System.Int32));
			tmp.Columns["SweepSettingPK"].AllowDBNull = false;

				
			//[PrimKey]
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			//[MethodPK]
			bulkCopy.ColumnMappings.Add("MethodPK", "MethodPK");
			//[SweepSettingPK]
			bulkCopy.ColumnMappings.Add("SweepSettingPK", "SweepSettingPK");

			foreach (MethodSettingsSweepSettings c in entities)
			{
				// Only entities in the Added state are copied; unchanged, modified and deleted
				// ones are ignored.
				if (c.EntityState == EntityState.Added)
				{
					DataRow row = tmp.NewRow();
						
					//[PrimKey]
					row["PrimKey"] = c.PrimKey;

					//[MethodPK]
					row["MethodPK"] = c.MethodPK;

					//[SweepSettingPK]
					row["SweepSettingPK"] = c.SweepSettingPK;

					tmp.Rows.Add(row);	   						
				}
			}
			
			// Every row goes to the server in one call, so a failure leaves no entity marked as
			// accepted.
			try
			{
				bulkCopy.WriteToServer(tmp);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// States are reset only after the write succeeds, so a failed copy can be retried with
			// the same list.
			foreach (MethodSettingsSweepSettings c in entities)
			{
				if (c.EntityState == EntityState.Added)
				{
					c.AcceptChanges();
				}
			}
		}
		#endregion
		
		#region DeepLoad

		#endregion

		#region Insert Methods

		///<summary>
		///	Inserts a MethodSettingsSweepSettings record.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MethodSettingsSweepSettings entity</param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, MethodSettingsSweepSettings entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			string spName;
			if(this.UseStoredProcedure)
			{
				spName = "dbo.MethodSettingsSweepSettings_Insert";
			}
			else
			{
				spName = "dbo.MethodSettingsSweepSettings_Insert";
			}

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure, this._providerInvariantName);
			
			// PrimKey is not sent; the database assigns it and it is read back below.
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
			database.AddInParameter(commandWrapper, "@SweepSettingPK", DbType.Int32, entity.SweepSettingPK);

			int results = 0;

			bool mustCloseConnection = false;


			// Without a caller transaction, a local one keeps the insert and the key lookup on the
			// same connection so the last inserted key refers to this row.
			if (transactionManager == null)
			{
				mustCloseConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}

			DbDataReader reader = null;
			try
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				
				// ======================================================
				// Start; Retrieve primary key values from Last Insert Id
				// ======================================================
				DbCommand commandWrapperRetrievePK = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettingsSweepSettingsLast_Insert", this.UseStoredProcedure, this._providerInvariantName);
				reader = (DbDataReader)Utility.ExecuteReader( transactionManager, commandWrapperRetrievePK);
				// If the lookup returns no row, entity.PrimKey keeps its previous value.
				if (reader.HasRows)
				{
					reader.Read();
					entity.PrimKey = (Int32)reader["PrimKey"];
				}
				reader.Close();
			}
			catch ( Exception )
			{
				if (reader != null) reader.Close();
				if (mustCloseConnection) transactionManager.Rollback();
				throw;
			}
			// ====================================================
			// End; Retrieve primary key values from Last Insert Id
			// ====================================================
			if (mustCloseConnection)
				transactionManager.Commit();

			// Called after the commit so the entity is marked unchanged only once its row is
			// stored.
			entity.AcceptChanges();

			// Nonzero affected rows give true; the result does not depend on whether a key was
			// read back.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods

		///<summary>
		///	Updates a MethodSettingsSweepSettings record.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MethodSettingsSweepSettings entity</param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, MethodSettingsSweepSettings entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			string spName;
			if(this.UseStoredProcedure)
			{
				spName = "dbo.MethodSettingsSweepSettings_Update";
			}
			else
			{
				spName = "dbo.MethodSettingsSweepSettings_Update";
			}

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
			database.AddInParameter(commandWrapper, "@SweepSettingPK", DbType.Int32, entity.SweepSettingPK);

			int results = 0;

			bool mustCloseConnection = false;

			if (transactionManager == null)
			{
				mustCloseConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}

			DbDataReader reader = null;
			try
			{
				// A failure here throws before the commit, and a locally created transaction is
				// rolled back.
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

				if (DataRepository.Provider.EnableEntityTracking)
				{
					EntityManager.StopTracking(entity.EntityTrackingKey);
				}
				
				// Reload Identity values and Defaults.
				DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "MethodSettingsSweepSettings_GetByPrimKey", this.UseStoredProcedure, this._providerInvariantName);
				database.AddInParameter(commandWrapper2, "@PrimKey", DbType.Int32, entity.PrimKey);
				reader = (DbDataReader)Utility.ExecuteReader( transactionManager, commandWrapper2);
				if (reader.HasRows)
				{
					// The row is read but no values are copied back, so the entity keeps the values it
					// was saved with.
					reader.Read();
					
				}
				reader.Close();
			}
			catch ( Exception )
			{
				if (reader != null) reader.Close();
				if (mustCloseConnection) transactionManager.Rollback();
				throw;
			}

			// Only a transaction created in this method is committed here.
			if (mustCloseConnection)
				transactionManager.Commit();
			
			entity.AcceptChanges();                 

			return Convert.ToBoolean(results);
		}
		
		#endregion
	}
}
