using System;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using SqlFilterParameter=Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameter;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the Class for SQL Server data access for the PortScanSettings table.
	/// </summary>
	public class GenericPortScanSettingsProviderBase : PortScanSettingsProviderBase
	{
		#region Declarations

		private string _connectionString;	
		private bool _useStoredProcedure;
		private string _providerInvariantName;
        private DbProviderFactory _providerFactory;
        #endregion

		#region Constructors
			
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericPortScanSettingsProviderBase"/> class.
		/// </summary>
		public GenericPortScanSettingsProviderBase()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericPortScanSettingsProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">If true then use stored procedures, otherwise use dynamic SQL.</param>
		/// <param name="providerInvariantName">Name of the provider.</param>
		public GenericPortScanSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			
			_providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion

        /// <summary>
        /// Gets or sets the database connection string.
        /// </summary>
        /// <value>The connection string</value>
        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is use stored procedure.
        /// </summary>
        /// <value><c>true</c> if use stored procedure; otherwise, <c>false</c>.</value>
        public bool UseStoredProcedure
        {
            get { return _useStoredProcedure; }
            set { _useStoredProcedure = value; }
        }

		/// <summary>
		/// Gets or sets the name of the provider.
		/// </summary>
		/// <value>
		/// The name of the provider.
		/// </value>
        public string ProviderInvariantName
        {
            get { return this._providerInvariantName; }
            set { this._providerInvariantName = value; this._providerFactory = DbProviderFactories.GetFactory(value); }
        }


        #region DeleteMethods

		/// <summary>
		/// Deletes a record from the PortScanSettings table. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pss_PrimKey">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 pss_PrimKey)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortScanSettings_Delete", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Pss_PrimKey", DbType.Int32, pss_PrimKey);
			
			int results = 0;
			
			// Execute command
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Remove from cache
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PortScanSettings), pss_PrimKey));
			}
			
			if (results == 0)
			{ 
				return false; 
				
			}
			return System.Convert.ToBoolean(results);
		}
		
		#endregion

		#region Find Methods
        
		/// <summary>
		/// Gets a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;PortScanSettings&gt;"/> class based on the search condition specified by the <CODE>WHERE</CODE> clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to apply when the records are selected.</param>
		/// <param name="start">
		/// An <CODE>Int32</CODE> value which specifies the start row index of the resultset which will be returned by the operation.<br/>
		/// An index of 0 will return rows starting from the first row.
		/// </param>
		/// <param name="pageLength">An <CODE>Int32</CODE> value which specifies the maximum number of rows that will be returned by the operation. Specify <CODE>Int32.MaxValue</CODE> to get all records</param>
		/// <param name="count">Gets an <CODE>Int32</CODE> class which specifies the total number of records that could have been retrieved by this operation if a pageable resultset is not requested.</param>
		/// <returns>Returns a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;PortScanSettings&gt;"/> class.</returns>
		public override TList<PortScanSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;

			if (whereClause.IndexOf(";") > -1) { return new TList<PortScanSettings>(); }

			// Create instance of the database class.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);	

			// Create command object.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortScanSettings_Find", _useStoredProcedure, _providerInvariantName);
			
			bool searchUsingOR = false;
			
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}

			// Build sproc parameter
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@Pss_PrimKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Pss_MethodPk", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Pss_Start", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Pss_End", DbType.Int32, DBNull.Value);
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|"); // Formatting for next split

			string[] queryElements = whereClause.ToLower().Split('|');
		    Char[] charEqual = new Char[] { '=' };
			Char[] charQuote = new Char[] { '\'' };

			foreach (string queryElement in queryElements)
			{
				if (queryElement.Trim().StartsWith("pss_primkey ") || queryElement.Trim().StartsWith("pss_primkey="))
				{
					database.SetParameterValue(commandWrapper, "@pss_PrimKey", queryElement.Replace("pss_primkey", "").Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else if (queryElement.Trim().StartsWith("pss_methodpk ") || queryElement.Trim().StartsWith("pss_methodpk="))
				{
					database.SetParameterValue(commandWrapper, "@pss_MethodPk", queryElement.Replace("pss_methodpk", "").Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else if (queryElement.Trim().StartsWith("pss_start ") || queryElement.Trim().StartsWith("pss_start="))
				{
					database.SetParameterValue(commandWrapper, "@pss_Start", queryElement.Replace("pss_start", "").Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else if (queryElement.Trim().StartsWith("pss_end ") || queryElement.Trim().StartsWith("pss_end="))
				{
					database.SetParameterValue(commandWrapper, "@pss_End", queryElement.Replace("pss_end", "").Trim().TrimStart(charEqual).Trim().Trim(charQuote));
				}
				else
				{
					throw new ArgumentException(@"Unable to use this part of the where clause in this version of Find: " + queryElement);
				}
			}
			
			IDataReader reader = null;

			TList<PortScanSettings> rows = new TList<PortScanSettings>();
			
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
                
				if (reader.NextResult() && reader.Read())   // count result
					count = reader.GetInt32(0);
			}
			finally
			{
			if (reader != null)
					reader.Close();
			}
			
			return rows;
		}
        
		/// <summary>
		/// Gets rows from the datasource based on the <see cref="Obrefen.CWW.DiscoveryDb.Entities.SqlFilterParameterCollection"/> that contains a list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.SqlFilterParameter"/> objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.SqlFilterParameterCollection"/> that contains the parameters.</param>
		/// <param name="orderBy">A <see cref="System.String"/> that contains the Order By Clause, Pass an empty string or null to ignore this parameter</param>
		/// <param name="start">
		/// An <CODE>Int32</CODE> value which specifies the start row index of the resultset which will be returned by the operation.<br/>
		/// An index of 0 will return rows starting from the first row.
		/// </param>
		/// <param name="pageLength">An <CODE>Int32</CODE> value which specifies the maximum number of rows that will be returned by the operation. Specify <CODE>Int32.MaxValue</CODE> to get all records</param>
		/// <param name="count">Gets an <CODE>Int32</CODE> class which specifies the total number of records that could have been retrieved by this operation if a pageable resultset is not requested.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;PortScanSettings&gt;"/> containing rows from the datasource.</returns>
		public override TList<PortScanSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start , int pageLength, out int count)
		{
			// Create instance of the database class.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);	

			// Create command object.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortScanSettings_Find_Dynamic", typeof(PortScanSettingsColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			TList<PortScanSettings> rows = new TList<PortScanSettings>();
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
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				if (reader.NextResult() && reader.Read())   // count result
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			return rows;
		}
        
		/// <summary>
		/// Gets all rows.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">
		/// An <CODE>Int32</CODE> value which specifies the start row index of the resultset which will be returned by the operation.<br/>
		/// An index of 0 will return rows starting from the first row.
		/// </param>
		/// <param name="pageLength">An <CODE>Int32</CODE> value which specifies the maximum number of rows that will be returned by the operation. Specify <CODE>Int32.MaxValue</CODE> to get all records</param>
		/// <param name="count">Gets an <CODE>Int32</CODE> class which specifies the total number of records that could have been retrieved by this operation if a pageable resultset is not requested.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;PortScanSettings&gt;"/> class.</returns>
		public override TList<PortScanSettings> GetAll(TransactionManager transactionManager, int start , int pageLength, out int count)
		{
			// Create instance of the database class.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);	

			// Create command object.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortScanSettings_Get_List", _useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;
			
			TList<PortScanSettings> rows = new TList<PortScanSettings>();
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
				if (reader.NextResult() && reader.Read())   // count result
					count = reader.GetInt32(0);
				
			}
			finally
			{
			if (reader != null) 
					reader.Close();
			}
			
			return rows;
		}
        
		/// <summary>
		/// Gets page of rows from the table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to apply when the records are selected.</param>
		/// <param name="orderBy">Specifies the sort order of the selected records.</param>
		/// <param name="start">
		/// An <CODE>Int32</CODE> value which specifies the start row index of the resultset which will be returned by the operation.<br/>
		/// An index of 0 will return rows starting from the first row.
		/// </param>
		/// <param name="pageLength">An <CODE>Int32</CODE> value which specifies the maximum number of rows that will be returned by the operation. Specify <CODE>Int32.MaxValue</CODE> to get all records</param>
		/// <param name="count">Gets an <CODE>Int32</CODE> class which specifies the total number of records that could have been retrieved by this operation if a pageable resultset is not requested.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;PortScanSettings&gt;"/> class. Also <CODE>count</CODE> parameter contains the row count</returns>
		public override TList<PortScanSettings> GetPaged(TransactionManager transactionManager , string whereClause, string orderBy, int start , int pageLength, out int count)
		{
			// Create instance of the database class.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			// Create command object.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortScanSettings_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			
			bool closeReader = false;
			
			if(transactionManager == null)
            {
                transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();

                closeReader = true;
            }
            
			TList<PortScanSettings> rows = new TList<PortScanSettings>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				if (closeReader && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}

			// Create command object.
			DbCommand commandWrapperCount = DbCommandProvider.GetCommandWrapper(database, "dbo.PortScanSettings_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			
			database.AddInParameter(commandWrapperCount, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapperCount, "@OrderBy", DbType.String, orderBy);

			try
			{
			object scalar = Utility.ExecuteScalar(transactionManager, commandWrapperCount);
			count = Convert.ToInt32(scalar);

			if (closeReader)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (closeReader && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Gets rows from the datasource. The call is cached if needed
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pss_MethodPk">. Pss_MethodPk.</param>
		/// <param name="start">
		/// An <CODE>Int32</CODE> value which specifies the start row index of the resultset which will be returned by the operation.<br/>
		/// An index of 0 will return rows starting from the first row.
		/// </param>
		/// <param name="pageLength">An <CODE>Int32</CODE> value which specifies the maximum number of rows that will be returned by the operation. Specify <CODE>Int32.MaxValue</CODE> to get all records</param>
		/// <param name="count">Gets an <CODE>Int32</CODE> class which specifies the total number of records that could have been retrieved by this operation if a pageable resultset is not requested.</param>
		/// <remarks>The column is indexed, therefore the result will be returned 'efficiently'</remarks>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;PortScanSettings&gt;"/> class.</returns>
		public override TList<PortScanSettings> GetByPss_MethodPk(TransactionManager transactionManager, System.Int32 pss_MethodPk, int start, int pageLength, out int count)
		{
			
				
			// Create instance of the database class.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);	

			// Create command object.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortScanSettings_GetByPss_MethodPk", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Pss_MethodPk", DbType.Int32, pss_MethodPk);
			IDataReader reader = null;
			
			TList<PortScanSettings> rows = new TList<PortScanSettings>();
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
				if (reader.NextResult() && reader.Read())   // count result
					count = reader.GetInt32(0);
				
			}
			finally
			{
			if (reader != null) 
					reader.Close();
			}
			
			return rows;		
		} 
		
		/// <summary>
		/// Gets a row from the PortScanSettings table that matches the specified primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pss_PrimKey">. Primary Key.</param>
		/// <param name="start">
		/// An <CODE>Int32</CODE> value which specifies the start row index of the resultset which will be returned by the operation.<br/>
		/// An index of 0 will return rows starting from the first row.
		/// </param>
		/// <param name="pageLength">An <CODE>Int32</CODE> value which specifies the maximum number of rows that will be returned by the operation. Specify <CODE>Int32.MaxValue</CODE> to get all records</param>
		/// <param name="count">Gets an <CODE>Int32</CODE> class which specifies the total number of records that could have been retrieved by this operation if a pageable resultset is not requested.</param>
		/// <remarks>The column is indexed, therefore the result will be returned 'efficiently'</remarks>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings GetByPss_PrimKey(TransactionManager transactionManager, System.Int32 pss_PrimKey, int start, int pageLength, out int count)
		{
			
				
			// Create instance of the database class.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);	

			// Create command object.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortScanSettings_GetByPss_PrimKey", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Pss_PrimKey", DbType.Int32, pss_PrimKey);
			IDataReader reader = null;
			
			TList<PortScanSettings> rows = new TList<PortScanSettings>();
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
				if (reader.NextResult() && reader.Read())   // count result
					count = reader.GetInt32(0);
				
			}
			finally
			{
			if (reader != null) 
					reader.Close();
			}
			if (rows.Count == 1) { return rows[0]; }
			if (rows.Count == 0) { return null; }
			throw new DataException("Cannot find the unique instance of the class.");
		}
        
		#endregion
    
		#region Insert Methods

		/// <summary>
		/// Bulk inserts a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;PortScanSettings&gt;"/> instance
		/// </summary>
		/// <param name="entities">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;PortScanSettings&gt;"/> instance.</param>
		/// <remarks>
		/// This is a Microsoft SqlServer only function, as SqlBulkCopy is a Microsoft specific class.
		/// </remarks>
		public override void BulkInsert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<PortScanSettings> entities)
		{	
			// get the connection string from transaction
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
			if (transactionManager != null && transactionManager.IsOpen)
			{
				System.Data.SqlClient.SqlConnection source = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction transaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(source, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				// You can add SqlBulkCopyOptions.UseInternalTransaction to function overload instead
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(_connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}
			
			// set up options
			bulkCopy.BulkCopyTimeout = 360; // 6 minutes
			bulkCopy.DestinationTableName = "PortScanSettings";
			
			//Load the DataTable with part of your data source
			DataTable dt = new DataTable();
			dt.Columns.Add("pss_PrimKey", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("pss_MethodPk", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("pss_Start", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("pss_End", typeof(System.Int32)).AllowDBNull = false;

			// create column mappings
            bulkCopy.ColumnMappings.Add("pss_PrimKey", "pss_PrimKey");
            bulkCopy.ColumnMappings.Add("pss_MethodPk", "pss_MethodPk");
            bulkCopy.ColumnMappings.Add("pss_Start", "pss_Start");
            bulkCopy.ColumnMappings.Add("pss_End", "pss_End");
            
			// fill out datatable for insertion into database
			// only insert entities that are new
			foreach(PortScanSettings entity in entities)
			{
				if(entity.EntityState == EntityState.Added)
				{
					DataRow row = dt.NewRow();
					row["pss_PrimKey"] = entity.Pss_PrimKey;
					row["pss_MethodPk"] = entity.Pss_MethodPk;
					row["pss_Start"] = entity.Pss_Start;
					row["pss_End"] = entity.Pss_End;


					dt.Rows.Add(row);
				}			
			}

			// push datatable into database
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// mark entities as saved
			foreach(PortScanSettings entity in entities)
			{
				if(entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}			
			}
		}

		/// <summary>
		/// Inserts a <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings"/> object.</param>
		/// <returns>Returns true if operation is sucessful.</returns>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings entity)
		{
		
			
			// Create instance of the database class.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);	

			// Create command object.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortScanSettings_Insert", _useStoredProcedure, _providerInvariantName);
			// NOTE: Currently not supporting a param with the same name as the column when the column
			// (of the same name) is the Primary Key and has an identity spec.

			database.AddInParameter(commandWrapper, "@Pss_MethodPk", DbType.Int32, entity.Pss_MethodPk);
			database.AddInParameter(commandWrapper, "@Pss_Start", DbType.Int32, entity.Pss_Start);
			database.AddInParameter(commandWrapper, "@Pss_End", DbType.Int32, entity.Pss_End);
			int results = 0;
			
			bool closeReader=false;
			
			if(transactionManager == null)
            {
                transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();

                closeReader = true;
            }
			DbDataReader reader = null;
			try
			{
            
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// Get current identity value
			DbCommand commandWrapperSelect = DbCommandProvider.GetCommandWrapper(database, "dbo.PortScanSettingsLast_Insert", _useStoredProcedure, _providerInvariantName);
			reader = (DbDataReader) Utility.ExecuteReader(transactionManager, commandWrapperSelect);

			if(reader.HasRows)
			{
				reader.Read();
				entity.Pss_PrimKey = (System.Int32)reader["pss_PrimKey"];
			}
			reader.Close();

			if (closeReader)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (closeReader && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			entity.AcceptChanges();
			// Return number of affected records
			return System.Convert.ToBoolean(results);
		}
		
		#endregion
	
		#region Update Methods

		/// <summary>
		/// Updates a <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings"/> object.</param>
		/// <returns>Returns true if operation is sucessful.</returns>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings entity)
		{
			
				
			// Create instance of the database class.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);	

			// Create command object.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PortScanSettings_Update", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Pss_PrimKey", DbType.Int32, entity.Pss_PrimKey);
			database.AddInParameter(commandWrapper, "@Pss_MethodPk", DbType.Int32, entity.Pss_MethodPk);
			database.AddInParameter(commandWrapper, "@Pss_Start", DbType.Int32, entity.Pss_Start);
			database.AddInParameter(commandWrapper, "@Pss_End", DbType.Int32, entity.Pss_End);
			int results = 0;
			
			bool closeReader=false;
			
			if(transactionManager == null)
            {
                transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();

                closeReader = true;
            }
			DbDataReader reader = null;
			try
			{
            
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// Remove From Cache
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			DbCommand commandWrapperSelect = DbCommandProvider.GetCommandWrapper(database, "PortScanSettings_GetByPss_PrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapperSelect, "@Pss_PrimKey", DbType.Int32, entity.Pss_PrimKey);
			reader = (DbDataReader) Utility.ExecuteReader(transactionManager, commandWrapperSelect);

			if(reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();

			if (closeReader)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (closeReader && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			entity.AcceptChanges();
			// Return number of affected records
			return System.Convert.ToBoolean(results);
		}
		
		#endregion
	} // end class
} // end namespace
