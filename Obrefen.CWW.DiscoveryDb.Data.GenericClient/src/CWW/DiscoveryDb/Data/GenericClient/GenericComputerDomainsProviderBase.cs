#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	///This class is the GenericDatabase class for the ComputerDomains table. It inherits from the
	///ComputerDomainsProviderBase class.
	///</summary>
	public class GenericComputerDomainsProviderBase: ComputerDomainsProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;

		#region Contructors

		#region GenericComputerDomainsProviderBase
		/// <summary>
		/// Creates a new <see cref="GenericComputerDomainsProviderBase"/> instance.
		/// </summary>
		public GenericComputerDomainsProviderBase() : base()
		{
		}
		#endregion

		#region GenericComputerDomainsProviderBase

		/// <summary>
		/// Creates a new <see cref="GenericComputerDomainsProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public GenericComputerDomainsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// The factory is resolved from the invariant name here and again whenever
			// ProviderInvariantName is set, so an unregistered provider name fails at once.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the value of _connectionString 
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}	
		/// <summary>
		/// Gets or sets the value of _useStoredProcedure 
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
        }
        /// <summary>
        /// Gets or sets the value of _providerInvariantName 
        /// </summary>
        public string ProviderInvariantName
        {
            get { return _providerInvariantName; }
            set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
        }

        #endregion

		#region Delete Methods

		///<summary>
		///Deletes a row from the DataSource.
		///</summary>
		///<remarks>
		///Deletes based on primary key(s).
		///</remarks> 
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int do_DomRowID)
		{
			// A new Database object is built per call from the current connection string and
			// factory.
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ComputerDomains_Delete", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Do_DomRowID", DbType.Int32, do_DomRowID);

			int results = 0;
            if(transactionManager != null)
            {
                results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
            }
            else
            {
                results = Utility.ExecuteNonQuery(database, commandWrapper);
            }		
				// Whatever the result, the key is dropped from the entity tracker so a later
				// lookup does not hand back the deleted instance from the cache.
				if(DataRepository.Provider.EnableEntityTracking)
				{
					EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerDomains), do_DomRowID));
				}
			// ExecuteNonQuery returns the affected row count, so any count above zero gives true
			// and zero gives false. Tracking is stopped before this, whether or not a row was
			// deleted.
			return (results == 0) ? false : Convert.ToBoolean(results);


		}

		#endregion "Delete Methods"

		#region Find Methods

		#region Find

		/// <summary>
		/// Finds rows from the DataSource that meet the parameter criteria.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The criteria to find by.</param>
		/// <param name="start">The index to start at.</param>
		/// <param name="pageLength">The maximum number of records.</param>
		/// <param name="count">The total count of records.</param>
		/// <returns>A <see cref="TList"/> of <see cref="ComputerDomains"/> instances.</returns>
		public override TList<ComputerDomains> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A where clause holding a semicolon yields an empty list and leaves count at -1, with
			// no query run. A null whereClause throws here.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<ComputerDomains>();
			}
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ComputerDomains_Find", _useStoredProcedure, _providerInvariantName);
			bool searchUsingOR = false;

			// The test is case-sensitive and skips index 0, so only an upper-case " OR " after the
			// first character switches the procedure to OR mode.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}

			// Every filter starts as DBNull, and the procedure gets a value only for the columns
			// named in the where clause.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);			database.AddInParameter(commandWrapper, "@Do_DomRowID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_DomName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_FQDNSDomName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_ManagedDom", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_NewManagedDom", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_TrueNetworkDom", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_DomStatusCode", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_LastAttemptComm", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_LastComm", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_ActiveDirectory", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_Trusted", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_Trusting", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_NewCompDiscovered", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_CompChangedDom", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Do_CompRemFromDom", DbType.Int32, DBNull.Value);
			
			// Both AND and OR become one separator, so the clause is split into "column op value"
			// pieces. A space-delimited " AND " or " OR " inside a quoted value splits that value as well.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
	
			// Lower-casing comes after the split, so the separators must be upper case. The values
			// passed on are lower case too.
			string[] s = whereClause.ToLower().Split('|');
			foreach (string item in s)
			{
				// Each piece has to start with the column name followed by a space or "=". Other
				// operators such as "<" or "LIKE" stay in the value text passed to the parameter.
				if (item.Trim().StartsWith("do_domrowid ") || item.Trim().StartsWith("do_domrowid="))
				{
					// The column name is stripped, then leading "=" and surrounding single quotes,
					// so "do_domrowid = '5'" sets the parameter to "5".
					database.SetParameterValue(commandWrapper, "@do_DomRowID", item.Replace("do_domrowid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_domname ") || item.Trim().StartsWith("do_domname="))
				{
					database.SetParameterValue(commandWrapper, "@do_DomName", item.Replace("do_domname", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_fqdnsdomname ") || item.Trim().StartsWith("do_fqdnsdomname="))
				{
					database.SetParameterValue(commandWrapper, "@do_FQDNSDomName", item.Replace("do_fqdnsdomname", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_manageddom ") || item.Trim().StartsWith("do_manageddom="))
				{
					database.SetParameterValue(commandWrapper, "@do_ManagedDom", item.Replace("do_manageddom", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_newmanageddom ") || item.Trim().StartsWith("do_newmanageddom="))
				{
					database.SetParameterValue(commandWrapper, "@do_NewManagedDom", item.Replace("do_newmanageddom", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_truenetworkdom ") || item.Trim().StartsWith("do_truenetworkdom="))
				{
					database.SetParameterValue(commandWrapper, "@do_TrueNetworkDom", item.Replace("do_truenetworkdom", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_domstatuscode ") || item.Trim().StartsWith("do_domstatuscode="))
				{
					database.SetParameterValue(commandWrapper, "@do_DomStatusCode", item.Replace("do_domstatuscode", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_lastattemptcomm ") || item.Trim().StartsWith("do_lastattemptcomm="))
				{
					database.SetParameterValue(commandWrapper, "@do_LastAttemptComm", item.Replace("do_lastattemptcomm", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_lastcomm ") || item.Trim().StartsWith("do_lastcomm="))
				{
					database.SetParameterValue(commandWrapper, "@do_LastComm", item.Replace("do_lastcomm", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_activedirectory ") || item.Trim().StartsWith("do_activedirectory="))
				{
					database.SetParameterValue(commandWrapper, "@do_ActiveDirectory", item.Replace("do_activedirectory", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_trusted ") || item.Trim().StartsWith("do_trusted="))
				{
					database.SetParameterValue(commandWrapper, "@do_Trusted", item.Replace("do_trusted", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_trusting ") || item.Trim().StartsWith("do_trusting="))
				{
					database.SetParameterValue(commandWrapper, "@do_Trusting", item.Replace("do_trusting", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_newcompdiscovered ") || item.Trim().StartsWith("do_newcompdiscovered="))
				{
					database.SetParameterValue(commandWrapper, "@do_NewCompDiscovered", item.Replace("do_newcompdiscovered", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_compchangeddom ") || item.Trim().StartsWith("do_compchangeddom="))
				{
					database.SetParameterValue(commandWrapper, "@do_CompChangedDom", item.Replace("do_compchangeddom", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (item.Trim().StartsWith("do_compremfromdom ") || item.Trim().StartsWith("do_compremfromdom="))
				{
					database.SetParameterValue(commandWrapper, "@do_CompRemFromDom", item.Replace("do_compremfromdom", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				{
					// Any piece that names no known column, including an empty piece from a
					// trailing AND, aborts the whole search.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
			}
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is done client-side: Fill skips to start and keeps at most pageLength
				// rows of the first result set.
				Fill(reader, rows, start, pageLength);
				// A second result set, if present, carries the total match count in its first
				// column. Without it count stays -1.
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
				if (reader != null)
					reader.Close();
			}
			return rows;
		}
			
		#endregion

		#region Find with parameters

		/// <summary>
		/// Finds rows from the datasource that meet the parameter criteria.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">The criteria to find by.</param>
		/// <param name="orderBy">A string containing the ORDER BY itself.</param>
		/// <param name="start">The index to start at.</param>
		/// <param name="pageLength">The maximum number of records.</param>
		/// <param name="count">The total count of records.</param>
		/// <returns>A <see cref="TList"/> of <see cref="ComputerDomains"/> instances.</returns>
		public override TList<ComputerDomains> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			// This overload has the command wrapper build the dynamic query from the filter
			// collection, the order and the paging values. Unlike the string overload, it has no
			// semicolon check here.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ComputerDomains_Find_Dynamic", typeof(ComputerDomainsColumn), parameters, orderBy, start, pageLength, _providerInvariantName);

			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}

			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			IDataReader reader = null;
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// All rows the command returns are kept, so any paging has to be done by the
				// command itself.
				Fill(reader, rows, 0, int.MaxValue);
				// The row count is a fallback total for when no count result set follows.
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
				if (reader != null)
					reader.Close();
			}
			return rows;		
		}			
			
		#endregion

		#region GetAll
		
		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">The index to start at.</param>
		/// <param name="pageLength">The maximum number of records.</param>
		/// <param name="count">The total count of records.</param>
		/// <returns>A <see cref="TList"/> of <see cref="ComputerDomains"/> class.</returns>
		public override TList<ComputerDomains> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ComputerDomains_Get_List", _useStoredProcedure, _providerInvariantName);
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
				
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				// get the count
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
				if (reader != null)
					reader.Close();
			}
			return rows;
		}

		#endregion

		#region GetPaged
		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The criteria to filter the results on.</param>
		/// <param name="orderBy">The criteria to order the results by.</param>
		/// <param name="start">The index to start at.</param>
		/// <param name="pageLength">The maximum number of records to return.</param>
		/// <param name="count">The total count of records.</param>
		/// <returns>A <see cref="TList"/> of <see cref="ComputerDomains"/> class.</returns>
		public override TList<ComputerDomains> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// The where and order text go to the procedure as parameters as well as to the wrapper
			// builder. Paging happens on the server, which is why Fill below keeps every row.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ComputerDomains_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// The page index goes in @PageIndex, so start counts pages, not rows, in this method.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			// Without a caller transaction, one is opened here so that the page and its count read
			// the same state.
			bool tmpIsTxNull = transactionManager == null;
			if(tmpIsTxNull)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// Every returned row is kept because the procedure has already limited the result
				// to one page.
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{
				// Rethrown unchanged. A transaction opened above is rolled back on this path.
				if (reader != null)
					reader.Close();
				if (tmpIsTxNull && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
				DbCommand commandWrapperCount = DbCommandProvider.GetCommandWrapper(database,"dbo.ComputerDomains_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
				database.AddInParameter(commandWrapperCount, "@WhereClause", DbType.String, whereClause); 
				database.AddInParameter(commandWrapperCount, "@OrderBy", DbType.String, orderBy); 
				// The total comes from a second procedure with the same filter, since the page
				// query returns only one page.
				object objCount;
				try
				{
					objCount = Utility.ExecuteScalar(transactionManager, commandWrapperCount);
				}
				catch(Exception)
				{
					if (tmpIsTxNull && transactionManager.IsOpen)
						transactionManager.Rollback();
					throw;
				}
				count = Convert.ToInt32(objCount);
				// Only a transaction opened by this method is committed here. A caller's
				// transaction stays open for the caller to finish.
				if (tmpIsTxNull)
				{
					transactionManager.Commit();
				}
			
			return rows;
		}

		#endregion
		
		#region GetByDo_DomStatusCode

		/// <summary>
		///		Gets rows from the datasource based on the Do_DomStatusCode index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomStatusCode"></param>
		/// <param name="start">The index to start at.</param>
		/// <param name="pageLength">The maximum number of records to return.</param> 
		/// <param name="count">The total count of records.</param>
		/// <returns>A <see cref="TList"/> of <see cref="ComputerDomains"/> class.</returns>
		public override TList<ComputerDomains> GetByDo_DomStatusCode(TransactionManager transactionManager, int do_DomStatusCode, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ComputerDomains_GetByDo_DomStatusCode", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Do_DomStatusCode", DbType.Int32, do_DomStatusCode);
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
				
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				// get the count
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
				if (reader != null)
					reader.Close();
			}
			return rows;
		} 
		#endregion

		#region GetByDo_DomRowIDDo_DomName
		
		/// <summary>
		///		Gets a row from the table based on its primary key fields.
		///		If no record is found, returns a null <see cref="ComputerDomains"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID">The primary key.</param>
		/// <param name="do_DomName">The primary key.</param>
		/// <param name="start">The index to start at.</param>
		/// <param name="pageLength">The maximum number of records to return.</param> 
		/// <param name="count">The total count of records.</param>
		/// <returns>A <see cref="ComputerDomains"/> class.</returns>
		public override ComputerDomains GetByDo_DomRowIDDo_DomName(TransactionManager transactionManager, int do_DomRowID, string do_DomName, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ComputerDomains_GetByDo_DomRowIDDo_DomName", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Do_DomRowID", DbType.Int32, do_DomRowID);
			database.AddInParameter(commandWrapper, "@Do_DomName", DbType.String, do_DomName);
			
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
				
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				// get the count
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
				if (reader != null)
					reader.Close();
			}
			// One row is the match. None gives null. More than one breaks the uniqueness of the
			// key and throws.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			
			if (rows.Count == 0)
			{
				return null;
			}

			// Reached only when two or more rows match the key pair.
			throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion // end GetByDo_DomRowIDDo_DomName
		
		#region GetByDo_DomName
		
		/// <summary>
		///		Gets a row from the table based on its primary key fields, no paging is used
		///		If no record is found, returns a null <see cref="ComputerDomains"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomName">The primary key.</param>
		/// <param name="start">The index to start at.</param>
		/// <param name="pageLength">The maximum number of records to return.</param> 
		/// <param name="count">The total count of records.</param>
		/// <returns>A <see cref="ComputerDomains"/> class.</returns>
		public override ComputerDomains GetByDo_DomName(TransactionManager transactionManager, string do_DomName, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ComputerDomains_GetByDo_DomName", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Do_DomName", DbType.String, do_DomName);
			
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
				
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				// get the count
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
				if (reader != null)
					reader.Close();
			}
			// Same rule as the composite lookup: one row is returned, none gives null, more
			// throws.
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

		#endregion // end GetByDo_DomName
		
		#region GetByDo_DomRowID
		
		/// <summary>
		///		Gets a row from the table based on its primary key fields, no paging is used
		///		If no record is found, returns a null <see cref="ComputerDomains"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID">The primary key.</param>
		/// <param name="start">The index to start at.</param>
		/// <param name="pageLength">The maximum number of records to return.</param> 
		/// <param name="count">The total count of records.</param>
		/// <returns>A <see cref="ComputerDomains"/> class.</returns>
		public override ComputerDomains GetByDo_DomRowID(TransactionManager transactionManager, int do_DomRowID, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ComputerDomains_GetByDo_DomRowID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Do_DomRowID", DbType.Int32, do_DomRowID);
			
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
				
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				// get the count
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
				if (reader != null)
					reader.Close();
			}
			// Same rule again: one row is returned, none gives null, more throws.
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

		#endregion // end GetByDo_DomRowID
		
		#endregion

		#region Insert Methods

		/// <summary>
		///	Inserts a ComputerDomains object. Uses bulk insert (SqlBulkCopy).  This method only works against SQL Server 2000 (7.0 or higher).
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList{T}"/> object.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ComputerDomains> entities)
		{
				System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
				// A caller's open transaction is reused so the bulk load commits or rolls back
				// with it. This needs SqlClient connection and transaction types, or the casts
				// give null.
				if(transactionManager != null && transactionManager.IsOpen)
				{
					System.Data.SqlClient.SqlConnection con = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
					System.Data.SqlClient.SqlTransaction tx = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
					// CheckConstraints makes the server enforce table constraints during the load,
					// which it would otherwise skip.
					bulkCopy = new System.Data.SqlClient.SqlBulkCopy(con, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, tx);
				}
				else
				{
					// With no open transaction, the copy uses its own connection from the
					// connection string.
					bulkCopy = new System.Data.SqlClient.SqlBulkCopy(this.ConnectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
				}
				// The timeout is in seconds, so 360 allows up to six minutes per write.
				bulkCopy.BulkCopyTimeout = 360;
				bulkCopy.DestinationTableName = "ComputerDomains";
				DataTable dataTable = null;
				dataTable = new DataTable();
				// The column types and the nullable flags mirror the entity: value-type columns
				// reject DBNull, and nullable ones accept it.
				dataTable.Columns.Add("do_DomRowID", typeof(System.Int32)).AllowDBNull = false;
				dataTable.Columns.Add("do_DomName", typeof(System.String)).AllowDBNull = true;
				dataTable.Columns.Add("do_FQDNSDomName", typeof(System.String)).AllowDBNull = true;
				dataTable.Columns.Add("do_ManagedDom", typeof(System.Boolean)).AllowDBNull = false;
				dataTable.Columns.Add("do_NewManagedDom", typeof(System.Boolean)).AllowDBNull = false;
				dataTable.Columns.Add("do_TrueNetworkDom", typeof(System.Boolean)).AllowDBNull = false;
				dataTable.Columns.Add("do_DomStatusCode", typeof(System.Int32)).AllowDBNull = false;
				dataTable.Columns.Add("do_LastAttemptComm", typeof(System.DateTime)).AllowDBNull = true;
				dataTable.Columns.Add("do_LastComm", typeof(System.DateTime)).AllowDBNull = true;
				dataTable.Columns.Add("do_ActiveDirectory", typeof(System.Boolean)).AllowDBNull = true;
				dataTable.Columns.Add("do_Trusted", typeof(System.Boolean)).AllowDBNull = true;
				dataTable.Columns.Add("do_Trusting", typeof(System.Boolean)).AllowDBNull = true;
				dataTable.Columns.Add("do_NewCompDiscovered", typeof(System.Int32)).AllowDBNull = true;
				dataTable.Columns.Add("do_CompChangedDom", typeof(System.Int32)).AllowDBNull = true;
				dataTable.Columns.Add("do_CompRemFromDom", typeof(System.Int32)).AllowDBNull = true;
				
				// Add Column Mappings
				bulkCopy.ColumnMappings.Add("do_DomRowID", "do_DomRowID");
				bulkCopy.ColumnMappings.Add("do_DomName", "do_DomName");
				bulkCopy.ColumnMappings.Add("do_FQDNSDomName", "do_FQDNSDomName");
				bulkCopy.ColumnMappings.Add("do_ManagedDom", "do_ManagedDom");
				bulkCopy.ColumnMappings.Add("do_NewManagedDom", "do_NewManagedDom");
				bulkCopy.ColumnMappings.Add("do_TrueNetworkDom", "do_TrueNetworkDom");
				bulkCopy.ColumnMappings.Add("do_DomStatusCode", "do_DomStatusCode");
				bulkCopy.ColumnMappings.Add("do_LastAttemptComm", "do_LastAttemptComm");
				bulkCopy.ColumnMappings.Add("do_LastComm", "do_LastComm");
				bulkCopy.ColumnMappings.Add("do_ActiveDirectory", "do_ActiveDirectory");
				bulkCopy.ColumnMappings.Add("do_Trusted", "do_Trusted");
				bulkCopy.ColumnMappings.Add("do_Trusting", "do_Trusting");
				bulkCopy.ColumnMappings.Add("do_NewCompDiscovered", "do_NewCompDiscovered");
				bulkCopy.ColumnMappings.Add("do_CompChangedDom", "do_CompChangedDom");
				bulkCopy.ColumnMappings.Add("do_CompRemFromDom", "do_CompRemFromDom");
				
				// Only entities in the Added state are copied. Unchanged, modified or deleted ones
				// in the list are skipped.
				foreach (ComputerDomains entity in entities)
				{
					if(entity.EntityState == EntityState.Added)
					{
						DataRow dataRow = dataTable.NewRow();
						// The row ID is copied as it stands on the entity, while single Insert
						// lets the database assign it.
						dataRow["do_DomRowID"] = entity.Do_DomRowID;
						dataRow["do_DomName"] = entity.Do_DomName == null ? System.DBNull.Value : (System.Object)entity.Do_DomName;
						dataRow["do_FQDNSDomName"] = entity.Do_FQDNSDomName == null ? System.DBNull.Value : (System.Object)entity.Do_FQDNSDomName;
						dataRow["do_ManagedDom"] = entity.Do_ManagedDom;
						dataRow["do_NewManagedDom"] = entity.Do_NewManagedDom;
						dataRow["do_TrueNetworkDom"] = entity.Do_TrueNetworkDom;
						dataRow["do_DomStatusCode"] = entity.Do_DomStatusCode;
						dataRow["do_LastAttemptComm"] = entity.Do_LastAttemptComm == null ? System.DBNull.Value : (System.Object)entity.Do_LastAttemptComm;
						dataRow["do_LastComm"] = entity.Do_LastComm == null ? System.DBNull.Value : (System.Object)entity.Do_LastComm;
						dataRow["do_ActiveDirectory"] = entity.Do_ActiveDirectory == null ? System.DBNull.Value : (System.Object)entity.Do_ActiveDirectory;
						dataRow["do_Trusted"] = entity.Do_Trusted == null ? System.DBNull.Value : (System.Object)entity.Do_Trusted;
						dataRow["do_Trusting"] = entity.Do_Trusting == null ? System.DBNull.Value : (System.Object)entity.Do_Trusting;
						dataRow["do_NewCompDiscovered"] = entity.Do_NewCompDiscovered == null ? System.DBNull.Value : (System.Object)entity.Do_NewCompDiscovered;
						dataRow["do_CompChangedDom"] = entity.Do_CompChangedDom == null ? System.DBNull.Value : (System.Object)entity.Do_CompChangedDom;
						dataRow["do_CompRemFromDom"] = entity.Do_CompRemFromDom == null ? System.DBNull.Value : (System.Object)entity.Do_CompRemFromDom;
						dataTable.Rows.Add(dataRow);
					}
				}
				// All rows are sent in one call. If it throws, no entity has been accepted yet, so
				// the list can be retried.
				try
				{
					bulkCopy.WriteToServer(dataTable);
				}
				finally
				{
					bulkCopy.Close();
				}
			
				//call AcceptChanges to avoid repeated inserts
				foreach (ComputerDomains entity in entities)
				{
					if(entity.EntityState == EntityState.Added)
					{
						entity.AcceptChanges();
					}
				}
		}
		
		/// <summary>
		///	Inserts a <see cref="ComputerDomains"/> instance into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object</param>
		/// <param name="entity">A <see cref="ComputerDomains"/> instance</param>
		/// <returns>Returns true if operation is successful</returns>
		public override bool Insert(TransactionManager transactionManager, ComputerDomains entity)
		{	
		// Create a new database object
		Database database = new GenericDatabase(_connectionString, _providerFactory);
					
		// Add Command Type
		DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomains_Insert", _useStoredProcedure, _providerInvariantName);
					
				
		// The row ID is not sent. The database assigns it and it is read back below.
		database.AddInParameter(commandWrapper, "@Do_DomName", DbType.String, entity.Do_DomName);
		database.AddInParameter(commandWrapper, "@Do_FQDNSDomName", DbType.String, entity.Do_FQDNSDomName);
		database.AddInParameter(commandWrapper, "@Do_ManagedDom", DbType.Boolean, entity.Do_ManagedDom);
		database.AddInParameter(commandWrapper, "@Do_NewManagedDom", DbType.Boolean, entity.Do_NewManagedDom);
		database.AddInParameter(commandWrapper, "@Do_TrueNetworkDom", DbType.Boolean, entity.Do_TrueNetworkDom);
		database.AddInParameter(commandWrapper, "@Do_DomStatusCode", DbType.Int32, entity.Do_DomStatusCode);
		// Nullable values without a value are sent as DBNull rather than boxed nulls.
		database.AddInParameter(commandWrapper, "@Do_LastAttemptComm", DbType.DateTime, entity.Do_LastAttemptComm.HasValue ? (object)entity.Do_LastAttemptComm : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_LastComm", DbType.DateTime, entity.Do_LastComm.HasValue ? (object)entity.Do_LastComm : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_ActiveDirectory", DbType.Boolean, entity.Do_ActiveDirectory.HasValue ? (object)entity.Do_ActiveDirectory : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_Trusted", DbType.Boolean, entity.Do_Trusted.HasValue ? (object)entity.Do_Trusted : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_Trusting", DbType.Boolean, entity.Do_Trusting.HasValue ? (object)entity.Do_Trusting : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_NewCompDiscovered", DbType.Int32, entity.Do_NewCompDiscovered.HasValue ? (object)entity.Do_NewCompDiscovered : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_CompChangedDom", DbType.Int32, entity.Do_CompChangedDom.HasValue ? (object)entity.Do_CompChangedDom : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_CompRemFromDom", DbType.Int32, entity.Do_CompRemFromDom.HasValue ? (object)entity.Do_CompRemFromDom : System.DBNull.Value);


		// Without a caller transaction, one is opened so the insert and the read of the new key
		// use the same connection.
		bool tmpTxIsNull = transactionManager == null;
		if(tmpTxIsNull)
		{
			transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
			transactionManager.BeginTransaction();
		}

		int results = 0;
		System.Data.Common.DbDataReader reader = null;
		try
		{
		results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

		// To SELECT if we are Identity
		DbCommand commandWrapperTwo = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomainsLast_Insert", _useStoredProcedure, _providerInvariantName);
		// This procedure returns the key of the newly inserted row, which is written back to the
		// entity.
		reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperTwo);
		// If no row comes back, the entity keeps the ID it had before the insert.
		if (reader.HasRows)
		{
			reader.Read();
			// Get the PK values
			entity.Do_DomRowID = (int) reader["do_DomRowID"];
		}
		reader.Close();
		
			// Only a transaction created in this method is committed here.
			if (tmpTxIsNull)
			{
				transactionManager.Commit();
			}
		}
		catch(Exception)
		{
			if (reader != null)
				reader.Close();
			if (tmpTxIsNull && transactionManager.IsOpen)
				transactionManager.Rollback();
			throw;
		}
			
			// Commit
			entity.AcceptChanges();

			// True when at least one row was inserted.
			return System.Convert.ToBoolean(results);
		}

		#endregion

		#region Update Methods
		
   		///<summary>
		/// Updates a row in the DataSource.  
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object</param>
		///<param name="entity">.<see cref="ComputerDomains"/> entity</param>
		///<returns>Returns true if operation is successful</returns>
		public override bool Update(TransactionManager transactionManager, ComputerDomains entity)
		{
			// Create a new database object
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			// Add Command Type
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomains_Update", _useStoredProcedure, _providerInvariantName);
			

		// The row ID selects the row to update. Every other column is overwritten with the
		// entity's current values.
		database.AddInParameter(commandWrapper, "@Do_DomRowID", DbType.Int32, entity.Do_DomRowID);		
		database.AddInParameter(commandWrapper, "@Do_DomName", DbType.String, entity.Do_DomName);
		database.AddInParameter(commandWrapper, "@Do_FQDNSDomName", DbType.String, entity.Do_FQDNSDomName);
		database.AddInParameter(commandWrapper, "@Do_ManagedDom", DbType.Boolean, entity.Do_ManagedDom);
		database.AddInParameter(commandWrapper, "@Do_NewManagedDom", DbType.Boolean, entity.Do_NewManagedDom);
		database.AddInParameter(commandWrapper, "@Do_TrueNetworkDom", DbType.Boolean, entity.Do_TrueNetworkDom);
		database.AddInParameter(commandWrapper, "@Do_DomStatusCode", DbType.Int32, entity.Do_DomStatusCode);
		database.AddInParameter(commandWrapper, "@Do_LastAttemptComm", DbType.DateTime, entity.Do_LastAttemptComm.HasValue ? (object)entity.Do_LastAttemptComm : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_LastComm", DbType.DateTime, entity.Do_LastComm.HasValue ? (object)entity.Do_LastComm : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_ActiveDirectory", DbType.Boolean, entity.Do_ActiveDirectory.HasValue ? (object)entity.Do_ActiveDirectory : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_Trusted", DbType.Boolean, entity.Do_Trusted.HasValue ? (object)entity.Do_Trusted : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_Trusting", DbType.Boolean, entity.Do_Trusting.HasValue ? (object)entity.Do_Trusting : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_NewCompDiscovered", DbType.Int32, entity.Do_NewCompDiscovered.HasValue ? (object)entity.Do_NewCompDiscovered : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_CompChangedDom", DbType.Int32, entity.Do_CompChangedDom.HasValue ? (object)entity.Do_CompChangedDom : System.DBNull.Value);
		database.AddInParameter(commandWrapper, "@Do_CompRemFromDom", DbType.Int32, entity.Do_CompRemFromDom.HasValue ? (object)entity.Do_CompRemFromDom : System.DBNull.Value);

			int results = 0;
			// A local transaction is opened when none is given, so the update and the read after
			// it share one connection.
			bool tmpTxIsNull = transactionManager == null;
			if(tmpTxIsNull)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}

			System.Data.Common.DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// The old tracked instance is dropped so later lookups do not return stale values.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// The row is read back by key but its values are not copied onto the entity. This name
			// has no "dbo." prefix, unlike the other procedures.
			DbCommand commandWrapperGet = DbCommandProvider.GetCommandWrapper(database, "ComputerDomains_GetByDo_DomRowID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapperGet, "@Do_DomRowID", DbType.Int32, entity.Do_DomRowID);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperGet);
			if (reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();
			
			// Only a transaction created here is committed. A caller's transaction stays open.
			if(tmpTxIsNull)
			{
				transactionManager.Commit();
			}
			}
			catch(Exception)
			{
				if (reader != null)
					reader.Close();
				if (tmpTxIsNull && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			
			// Commit
			entity.AcceptChanges();

			// True when at least one row was updated. Zero rows, such as for a missing key, gives
			// false.
			return System.Convert.ToBoolean(results);
		}

		#endregion Update Methods

    } // end class
} // end namespace
