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
	/// <summary>
	/// This class is the datasource for MethodSettings.
	/// </summary>
	public class SqlMethodSettingsProviderBase : MethodSettingsProviderBase
	{
		#region Private Members
		private string _connectionString;
		/// <summary>
		/// Defaults to false for the parameterless constructor until the property is set.
		/// </summary>
		private bool _useStoredProcedure = false;
		string _providerInvariantName;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="SqlMethodSettingsProviderBase"/> instance.
		/// </summary>
		public SqlMethodSettingsProviderBase() : base () {}

		/// <summary>
		/// Creates a new <see cref="SqlMethodSettingsProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">True to use Stored Procedures.</param>
		public SqlMethodSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName) : base()
		{
			// All three values are stored as given, with no check here for null or empty strings.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets the current ConnectionString.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value;  }
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure property. True to use Stored Procedures.
		/// </summary>
		/// <value>The Use Stored Procedure.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName property.
		/// </summary>
		/// <value>The Provider Invariant Name.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion

		#region Delete Methods
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		/// <exception cref="ArgumentNullException"><paramref name="transactionManager"/> is null</exception>
		/// <exception cref="ArgumentException"><paramref name="transactionManager"/> is not open</exception>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			// A new Database object is made on every call from the current connection string, so a
			// change to ConnectionString takes effect on the next call.
			Database database = new SqlDatabase(_connectionString);
			// The flag chooses between calling the named stored procedure and using the text
			// statement the provider holds for that name.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettings_Delete", _useStoredProcedure);
				
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
				
			// The Requesting event fires before execution and the Requested event fires after it.
			// Handlers see the same command object in both.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if (transactionManager != null)
			{
				// With a manager, the command runs on its connection and transaction. Without one,
				// the Database object opens and closes its own connection.
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// The deleted entity no longer exists in the DataSource,
			// so it is no longer tracked.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking stops for this key whether or not a row was actually deleted.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(MethodSettings), primKey));
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			// Zero affected rows means no row had this key.
			if (results == 0)
			{
				return false;
			} 
			
			commandWrapper = null;
			// Any nonzero count becomes true.
			return Convert.ToBoolean(results);
		}
		#endregion
		#region Find Methods
		
		/// <summary>
		/// Gets rows from the DataSource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows overall in the query.</param>
		/// <returns>Returns a typed collection of MethodSettings objects.</returns>
		public override TList<MethodSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// -1 tells the caller that no total was read. It stays at -1 on the early return, or
			// when the procedure sends no second result set.
			count = -1;

			// This insures that the parameterized query doesn't break
			if (whereClause.IndexOf(";") > -1 )
			{
				return new TList<MethodSettings>(); 
			}

			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettings_Find", _useStoredProcedure);
			
			bool searchUsingOR = false;
			// A single " OR " anywhere after the first character switches the whole search to OR
			// mode. A clause that mixes AND and OR is therefore sent as all OR, and the grouping
			// of its conditions is not kept.
			if(whereClause.IndexOf(" OR ") > 0)
			{    
				 searchUsingOR = true;
			}

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every column parameter starts as DBNull. Only the columns named in the where clause
			// are given a value by the loop below.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MethodName", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MethodType", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TypeName", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Retry", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Timeout", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PrintersAndComputers", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DetailedCompProp", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@RelyOnSnmpV1Only", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@RelyOnIcmpOnly", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@QueryAllComputerAddr", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AddAllComputers", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@RegistryScan", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PortScan", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsDiscoveryReadOnly", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Comment", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AutoImport", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportUNC", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportDate", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportLinesRead", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportErrorCode", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportErrorString", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AssociationID", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SkipIcmpPing", DbType.Boolean, System.DBNull.Value);

			// Only the upper-case separators " AND " and " OR " split the clause. "MethodName =
			// 'Ping' AND Retry = 3" becomes the parts "methodname = 'ping'" and "retry = 3". Any
			// other casing of AND or OR stays inside one part, and that part then fails to match a
			// column.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The whole clause is lowered before the split. Column prefixes therefore match
			// regardless of case, and the values also reach their parameters in lower case.
			string[] whereClauseParts = whereClause.ToLower().Split('|');
			char[] equalSign = { '=' };
			char[] singleQuote = { '\'' };

			foreach(string part in whereClauseParts)
			{
				if(part.Trim().StartsWith("primkey ") || part.Trim().StartsWith("primkey="))
				{
					// Each value is stripped step by step. "primkey = '7'" loses the column name
					// to give " = '7'", is trimmed to "= '7'", loses the leading '=' to give "
					// '7'", is trimmed again to "'7'", and loses its quotes to give "7". Only an
					// '=' comparison is recognised this way, and the value is passed as a string
					// for the parameter to convert.
					database.SetParameterValue(commandWrapper, "@PrimKey", part.Replace("primkey", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("methodname ") || part.Trim().StartsWith("methodname="))
				{
					database.SetParameterValue(commandWrapper, "@MethodName", part.Replace("methodname", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("methodtype ") || part.Trim().StartsWith("methodtype="))
				{
					database.SetParameterValue(commandWrapper, "@MethodType", part.Replace("methodtype", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("typename ") || part.Trim().StartsWith("typename="))
				{
					database.SetParameterValue(commandWrapper, "@TypeName", part.Replace("typename", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("retry ") || part.Trim().StartsWith("retry="))
				{
					database.SetParameterValue(commandWrapper, "@Retry", part.Replace("retry", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("timeout ") || part.Trim().StartsWith("timeout="))
				{
					database.SetParameterValue(commandWrapper, "@Timeout", part.Replace("timeout", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("hopcount ") || part.Trim().StartsWith("hopcount="))
				{
					database.SetParameterValue(commandWrapper, "@HopCount", part.Replace("hopcount", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("printersandcomputers ") || part.Trim().StartsWith("printersandcomputers="))
				{
					database.SetParameterValue(commandWrapper, "@PrintersAndComputers", part.Replace("printersandcomputers", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("detailedcompprop ") || part.Trim().StartsWith("detailedcompprop="))
				{
					database.SetParameterValue(commandWrapper, "@DetailedCompProp", part.Replace("detailedcompprop", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("relyonsnmpv1only ") || part.Trim().StartsWith("relyonsnmpv1only="))
				{
					database.SetParameterValue(commandWrapper, "@RelyOnSnmpV1Only", part.Replace("relyonsnmpv1only", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("relyonicmponly ") || part.Trim().StartsWith("relyonicmponly="))
				{
					database.SetParameterValue(commandWrapper, "@RelyOnIcmpOnly", part.Replace("relyonicmponly", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("queryallcomputeraddr ") || part.Trim().StartsWith("queryallcomputeraddr="))
				{
					database.SetParameterValue(commandWrapper, "@QueryAllComputerAddr", part.Replace("queryallcomputeraddr", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("addallcomputers ") || part.Trim().StartsWith("addallcomputers="))
				{
					database.SetParameterValue(commandWrapper, "@AddAllComputers", part.Replace("addallcomputers", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("registryscan ") || part.Trim().StartsWith("registryscan="))
				{
					database.SetParameterValue(commandWrapper, "@RegistryScan", part.Replace("registryscan", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("portscan ") || part.Trim().StartsWith("portscan="))
				{
					database.SetParameterValue(commandWrapper, "@PortScan", part.Replace("portscan", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("isdiscoveryreadonly ") || part.Trim().StartsWith("isdiscoveryreadonly="))
				{
					database.SetParameterValue(commandWrapper, "@IsDiscoveryReadOnly", part.Replace("isdiscoveryreadonly", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("comment ") || part.Trim().StartsWith("comment="))
				{
					database.SetParameterValue(commandWrapper, "@Comment", part.Replace("comment", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("autoimport ") || part.Trim().StartsWith("autoimport="))
				{
					database.SetParameterValue(commandWrapper, "@AutoImport", part.Replace("autoimport", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("importunc ") || part.Trim().StartsWith("importunc="))
				{
					database.SetParameterValue(commandWrapper, "@ImportUNC", part.Replace("importunc", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("importdate ") || part.Trim().StartsWith("importdate="))
				{
					database.SetParameterValue(commandWrapper, "@ImportDate", part.Replace("importdate", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("importlinesread ") || part.Trim().StartsWith("importlinesread="))
				{
					database.SetParameterValue(commandWrapper, "@ImportLinesRead", part.Replace("importlinesread", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("importerrorcode ") || part.Trim().StartsWith("importerrorcode="))
				{
					database.SetParameterValue(commandWrapper, "@ImportErrorCode", part.Replace("importerrorcode", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("importerrorstring ") || part.Trim().StartsWith("importerrorstring="))
				{
					database.SetParameterValue(commandWrapper, "@ImportErrorString", part.Replace("importerrorstring", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("associationid ") || part.Trim().StartsWith("associationid="))
				{
					database.SetParameterValue(commandWrapper, "@AssociationID", part.Replace("associationid", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if(part.Trim().StartsWith("skipicmpping ") || part.Trim().StartsWith("skipicmpping="))
				{
					database.SetParameterValue(commandWrapper, "@SkipIcmpPing", part.Replace("skipicmpping", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}

				// A part that matches none of the known column prefixes aborts the search before
				// any database call. An empty part, such as one made by a trailing " AND ", also
				// lands here.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
			}
			IDataReader reader = null;
			TList<MethodSettings> rows = new TList<MethodSettings>();
		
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
				
				// Paging happens on the client here. Fill skips to the row given by start and
				// keeps at most pageLength rows of the first result set.
				Fill(reader, rows, start, pageLength);

				// The procedure may return a second result set whose first column holds the total
				// row count. When it is absent, count keeps its earlier value.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}				

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				// Closing the reader also releases the connection the reader was using when no
				// transaction manager supplied it.
				if (reader != null) 
					reader.Close();
				
				commandWrapper = null;
			}
			return rows;
		}

		/// <summary>
		/// Gets rows from the datasource based on the filter parameters.
		/// </summary>
		/// <param name="parameters">The collection of <see cref="SqlFilterParameter"/>.</param>
		/// <param name="orderBy">The sql order by clause (eg: "order by employee")</param>
		/// <returns>Returns a typed collection of MethodSettings objects.</returns>
		public override TList<MethodSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			// The command is built from the filter parameters, orderBy and the paging values, so
			// the server applies the paging. For that reason the rows are read below without a
			// client-side offset.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettings_Find_Dynamic", typeof(MethodSettingsColumn), parameters, orderBy, start, pageLength);
			
			// create parameters
			if (parameters != null)
			{
				foreach(SqlFilterParameter param in parameters)
				{
					// Each filter parameter is added under its own name and type. They must match
					// the placeholders the command builder put into the dynamic statement. A null
					// collection adds nothing.
					database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
				}
			}

			TList<MethodSettings> rows = new TList<MethodSettings>();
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
				
				// The server has already paged, so every returned row is kept.
				Fill(reader, rows, 0, int.MaxValue);
				// count falls back to the number of rows read when no total follows in a second
				// result set.
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}				

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) 
					reader.Close();
				
				commandWrapper = null;
			}
			return rows;
		}
		#endregion
		
		#region Get By Foreign Key Methods
		


		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows overall in the query.</param>
		/// <returns>Returns a typed collection of MethodSettings objects.</returns>
		public override TList<MethodSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettings_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<MethodSettings> rows = new TList<MethodSettings>();
			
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

				Fill(reader, rows, start, pageLength);

				// count is set to -1 before the optional total is read, so a missing second result
				// set leaves it at -1.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);;
				}				
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) 
					reader.Close();
				
				commandWrapper = null;
			}
			return rows;
		} 

		/// <summary>
		/// Gets rows from the DataSource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows overall in the query.</param>
		/// <returns>Returns a typed collection of MethodSettings objects.</returns>
		public override TList<MethodSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettings_GetPaged", _useStoredProcedure);
			// The where clause and order by are passed to the procedure as plain strings. start
			// goes in as @PageIndex and pageLength as @PageSize, so the paging is done on the
			// server.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<MethodSettings> rows = new TList<MethodSettings>();
			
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

				// Rows come back already paged, so all of them are kept. count defaults to their
				// number unless a total follows.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);;
				}				
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) 
					reader.Close();
				
				commandWrapper = null;
			}
			return rows;
		} 


		
		/// <summary>
		/// Gets a row from the DataSource based on its MethodName and MethodType.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="methodName">MethodName. </param>
		/// <param name="methodType">MethodType. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows overall in the query.</param>
		/// <returns>Returns an instance of the MethodSettings class.</returns>
		public override MethodSettings GetByMethodNameMethodType(TransactionManager transactionManager, string methodName, int methodType, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettings_GetByMethodNameMethodType", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@MethodName", DbType.String, methodName);
			database.AddInParameter(commandWrapper, "@MethodType", DbType.Int32, methodType);
			
			IDataReader reader = null;
			TList<MethodSettings> rows = new TList<MethodSettings>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMethodNameMethodType", rows));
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
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);;
				}				

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMethodNameMethodType", rows));
			}
			finally
			{
				if (reader != null) 
					reader.Close();
				
				commandWrapper = null;
			}

			// The name and type pair is expected to identify at most one row. Zero rows gives
			// null, and more than one row throws instead of picking one.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			
			throw new DataException("Cannot find the unique instance of the class.");		
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">PrimKey. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows overall in the query.</param>
		/// <returns>Returns an instance of the MethodSettings class.</returns>
		public override MethodSettings GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettings_GetByPrimKey", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			IDataReader reader = null;
			TList<MethodSettings> rows = new TList<MethodSettings>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrimKey", rows));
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
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);;
				}				

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrimKey", rows));
			}
			finally
			{
				if (reader != null) 
					reader.Close();
				
				commandWrapper = null;
			}

			// Zero rows gives null and more than one row throws. Because Fill uses start and
			// pageLength, a start past 0 or a pageLength of 0 also yields null.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			
			throw new DataException("Cannot find the unique instance of the class.");		
		}
		
		#endregion

		#region BulkInsert
		/// <summary>
		/// Inserts a Discovery.Bases.TList&lt;Discovery.Entities.MethodSettings&gt; into the database using a fast bulk insert. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A TList&lt;MethodSettings&gt; instance</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<MethodSettings> entities)
		{
			SqlBulkCopy bulkCopy = null;

			// The bulk copy joins the caller's connection and transaction only when the manager is
			// open. A manager that is present but not open falls back to a separate connection
			// outside any transaction.
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;

				// CheckConstraints makes the server enforce check and foreign key constraints
				// during the copy, so a violating row fails the write.
				bulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				// On this path the bulk copy opens and closes its own connection from the
				// connection string.
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is in seconds, here 6 minutes, and it covers the whole WriteToServer
			// call.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "MethodSettings";
			
			DataTable dataTable = new DataTable();

			// The table layout and the name mappings below must stay in step with the
			// MethodSettings table. PrimKey is copied from each entity rather than assigned by the
			// server. Only ImportDate and AssociationID may hold nulls.
			dataTable.Columns.Add("PrimKey", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("MethodName", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("MethodType", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("TypeName", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("Retry", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("Timeout", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("HopCount", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("PrintersAndComputers", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("DetailedCompProp", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("RelyOnSnmpV1Only", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("RelyOnIcmpOnly", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("QueryAllComputerAddr", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("AddAllComputers", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("RegistryScan", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("PortScan", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("IsDiscoveryReadOnly", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("Comment", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("AutoImport", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("ImportUNC", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("ImportDate", typeof(System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("ImportLinesRead", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ImportErrorCode", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ImportErrorString", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("AssociationID", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("SkipIcmpPing", typeof(System.Boolean)).AllowDBNull = false;
			// Mappings go from source name to destination name, so the column order of the server
			// table does not matter.
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopy.ColumnMappings.Add("MethodName", "MethodName");
			bulkCopy.ColumnMappings.Add("MethodType", "MethodType");
			bulkCopy.ColumnMappings.Add("TypeName", "TypeName");
			bulkCopy.ColumnMappings.Add("Retry", "Retry");
			bulkCopy.ColumnMappings.Add("Timeout", "Timeout");
			bulkCopy.ColumnMappings.Add("HopCount", "HopCount");
			bulkCopy.ColumnMappings.Add("PrintersAndComputers", "PrintersAndComputers");
			bulkCopy.ColumnMappings.Add("DetailedCompProp", "DetailedCompProp");
			bulkCopy.ColumnMappings.Add("RelyOnSnmpV1Only", "RelyOnSnmpV1Only");
			bulkCopy.ColumnMappings.Add("RelyOnIcmpOnly", "RelyOnIcmpOnly");
			bulkCopy.ColumnMappings.Add("QueryAllComputerAddr", "QueryAllComputerAddr");
			bulkCopy.ColumnMappings.Add("AddAllComputers", "AddAllComputers");
			bulkCopy.ColumnMappings.Add("RegistryScan", "RegistryScan");
			bulkCopy.ColumnMappings.Add("PortScan", "PortScan");
			bulkCopy.ColumnMappings.Add("IsDiscoveryReadOnly", "IsDiscoveryReadOnly");
			bulkCopy.ColumnMappings.Add("Comment", "Comment");
			bulkCopy.ColumnMappings.Add("AutoImport", "AutoImport");
			bulkCopy.ColumnMappings.Add("ImportUNC", "ImportUNC");
			bulkCopy.ColumnMappings.Add("ImportDate", "ImportDate");
			bulkCopy.ColumnMappings.Add("ImportLinesRead", "ImportLinesRead");
			bulkCopy.ColumnMappings.Add("ImportErrorCode", "ImportErrorCode");
			bulkCopy.ColumnMappings.Add("ImportErrorString", "ImportErrorString");
			bulkCopy.ColumnMappings.Add("AssociationID", "AssociationID");
			bulkCopy.ColumnMappings.Add("SkipIcmpPing", "SkipIcmpPing");

			foreach(MethodSettings entity in entities)
			{
				// Only entities in the Added state are copied. Changed, unchanged and deleted
				// entities are skipped, and an empty list sends an empty table.
				if(entity.EntityState != EntityState.Added)
				{
					continue;
				}

				DataRow row = dataTable.NewRow();
				row["PrimKey"] = entity.PrimKey;
				row["MethodName"] = entity.MethodName;
				row["MethodType"] = entity.MethodType;
				row["TypeName"] = entity.TypeName;
				row["Retry"] = entity.Retry;
				row["Timeout"] = entity.Timeout;
				row["HopCount"] = entity.HopCount;
				row["PrintersAndComputers"] = entity.PrintersAndComputers;
				row["DetailedCompProp"] = entity.DetailedCompProp;
				row["RelyOnSnmpV1Only"] = entity.RelyOnSnmpV1Only;
				row["RelyOnIcmpOnly"] = entity.RelyOnIcmpOnly;
				row["QueryAllComputerAddr"] = entity.QueryAllComputerAddr;
				row["AddAllComputers"] = entity.AddAllComputers;
				row["RegistryScan"] = entity.RegistryScan;
				row["PortScan"] = entity.PortScan;
				row["IsDiscoveryReadOnly"] = entity.IsDiscoveryReadOnly;
				row["Comment"] = entity.Comment;
				row["AutoImport"] = entity.AutoImport;
				row["ImportUNC"] = entity.ImportUNC;
				// A missing ImportDate must become DBNull, because a DataRow does not accept a
				// null-valued nullable directly.
				row["ImportDate"] = entity.ImportDate.HasValue ? (object)entity.ImportDate : System.DBNull.Value;
				row["ImportLinesRead"] = entity.ImportLinesRead;
				row["ImportErrorCode"] = entity.ImportErrorCode;
				row["ImportErrorString"] = entity.ImportErrorString;
				row["AssociationID"] = entity.AssociationID;
				row["SkipIcmpPing"] = entity.SkipIcmpPing;

				dataTable.Rows.Add(row);
			}

			// All rows go in one call. If it throws, the loop below never runs and every entity
			// keeps its Added state.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}

			//	change entities state so that subsequent 
			//	calls to GetChanges will not return them.
			foreach(MethodSettings entity in entities)
			{
				if(entity.EntityState != EntityState.Added)
				{
					continue;
				}

				entity.AcceptChanges();
			}
		}
		#endregion
		#region Insert Methods
		
		/// <summary>
		/// Inserts a MethodSettings object into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">the <see cref="Discovery.Entities.MethodSettings"/> to insert.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="transactionManager"/> is null</exception>
		/// <exception cref="ArgumentException"><paramref name="transactionManager"/> is not open</exception>
		/// <remarks>After inserting into the datasource, the <see cref="Discovery.Entities.MethodSettings"/> object.
		/// will always be updated as it may have DataSource initiated property value.
		/// <br/>The <see cref="Discovery.Entities.Entity._isDirty"/> property is set to false.
		/// The original key is updated to reflect any newly assigned Key Propert(ies).
		///  <br/>The following DataSource initiated columns are ignored:
		/// See the Discovery.Bases.MethodSettingsProviderBaseCore.Insert() method for details.
		/// </remarks>
		public override bool Insert(TransactionManager transactionManager, MethodSettings entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettings_Insert", _useStoredProcedure);
			
			// PrimKey is an output parameter of 4 bytes, the size of an Int32. It is filled by the
			// insert procedure, and any PrimKey already on the entity is not sent.
			database.AddOutParameter(commandWrapper, "@PrimKey", DbType.Int32, 4);
			
			database.AddInParameter(commandWrapper, "@MethodName", DbType.String, entity.MethodName);
			database.AddInParameter(commandWrapper, "@MethodType", DbType.Int32, entity.MethodType);
			database.AddInParameter(commandWrapper, "@TypeName", DbType.AnsiString, entity.TypeName);
			database.AddInParameter(commandWrapper, "@Retry", DbType.Int32, entity.Retry);
			database.AddInParameter(commandWrapper, "@Timeout", DbType.Int32, entity.Timeout);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, entity.HopCount);
			database.AddInParameter(commandWrapper, "@PrintersAndComputers", DbType.Int32, entity.PrintersAndComputers);
			database.AddInParameter(commandWrapper, "@DetailedCompProp", DbType.Boolean, entity.DetailedCompProp);
			database.AddInParameter(commandWrapper, "@RelyOnSnmpV1Only", DbType.Boolean, entity.RelyOnSnmpV1Only);
			database.AddInParameter(commandWrapper, "@RelyOnIcmpOnly", DbType.Boolean, entity.RelyOnIcmpOnly);
			database.AddInParameter(commandWrapper, "@QueryAllComputerAddr", DbType.Boolean, entity.QueryAllComputerAddr);
			database.AddInParameter(commandWrapper, "@AddAllComputers", DbType.Boolean, entity.AddAllComputers);
			database.AddInParameter(commandWrapper, "@RegistryScan", DbType.Boolean, entity.RegistryScan);
			database.AddInParameter(commandWrapper, "@PortScan", DbType.Boolean, entity.PortScan);
			database.AddInParameter(commandWrapper, "@IsDiscoveryReadOnly", DbType.Boolean, entity.IsDiscoveryReadOnly);
			database.AddInParameter(commandWrapper, "@Comment", DbType.String, entity.Comment);
			database.AddInParameter(commandWrapper, "@AutoImport", DbType.Boolean, entity.AutoImport);
			database.AddInParameter(commandWrapper, "@ImportUNC", DbType.String, entity.ImportUNC);
			// A missing ImportDate is sent as DBNull rather than as a default date.
			database.AddInParameter(commandWrapper, "@ImportDate", DbType.DateTime, entity.ImportDate.HasValue ? (object)entity.ImportDate : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportLinesRead", DbType.Int32, entity.ImportLinesRead);
			database.AddInParameter(commandWrapper, "@ImportErrorCode", DbType.Int32, entity.ImportErrorCode);
			database.AddInParameter(commandWrapper, "@ImportErrorString", DbType.String, entity.ImportErrorString);
			database.AddInParameter(commandWrapper, "@AssociationID", DbType.String, entity.AssociationID);
			database.AddInParameter(commandWrapper, "@SkipIcmpPing", DbType.Boolean, entity.SkipIcmpPing);
			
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
			
			// The output value can only be read after execution. The cast throws if the procedure
			// leaves @PrimKey as DBNull.
			entity.PrimKey = (int) database.GetParameterValue(commandWrapper, "@PrimKey");
			// Accepting changes after the key is set clears the dirty state, so later change sets
			// do not send this entity again.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// A nonzero affected-row count gives true. A count of 0, or of -1 when the procedure
			// runs with NOCOUNT on, gives false and true respectively.
			return Convert.ToBoolean(results);
		}
#endregion
		#region Update Methods
		
		/// <summary>
		/// Updates an existing row in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Discovery.Entities.MethodSettings"/> object to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Updates an existing row in the datasource with the values in the passed in <see cref="Discovery.Entities.MethodSettings"/> object.
		/// Note that primary key(s) values CANNOT be updated and are ignored in the Update SQL statement.<br/>
		/// <br/>
		/// <br/>The following DataSource initiated columns are ignored:
		/// <br/>
		/// See the Discovery.Bases.MethodSettingsProviderBaseCore.Update() method for details.
		/// </remarks>
		/// <exception cref="ArgumentNullException"><paramref name="transactionManager"/> is null</exception>
		/// <exception cref="ArgumentException"><paramref name="transactionManager"/> is not open</exception>		
		public override bool Update(TransactionManager transactionManager, MethodSettings entity)
		{
		Database database = new SqlDatabase(_connectionString);
		DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettings_Update", _useStoredProcedure);
			// PrimKey selects the row to update. The remaining parameters overwrite every column,
			// including those the caller did not change.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@MethodName", DbType.String, entity.MethodName);
			database.AddInParameter(commandWrapper, "@MethodType", DbType.Int32, entity.MethodType);
			database.AddInParameter(commandWrapper, "@TypeName", DbType.AnsiString, entity.TypeName);
			database.AddInParameter(commandWrapper, "@Retry", DbType.Int32, entity.Retry);
			database.AddInParameter(commandWrapper, "@Timeout", DbType.Int32, entity.Timeout);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, entity.HopCount);
			database.AddInParameter(commandWrapper, "@PrintersAndComputers", DbType.Int32, entity.PrintersAndComputers);
			database.AddInParameter(commandWrapper, "@DetailedCompProp", DbType.Boolean, entity.DetailedCompProp);
			database.AddInParameter(commandWrapper, "@RelyOnSnmpV1Only", DbType.Boolean, entity.RelyOnSnmpV1Only);
			database.AddInParameter(commandWrapper, "@RelyOnIcmpOnly", DbType.Boolean, entity.RelyOnIcmpOnly);
			database.AddInParameter(commandWrapper, "@QueryAllComputerAddr", DbType.Boolean, entity.QueryAllComputerAddr);
			database.AddInParameter(commandWrapper, "@AddAllComputers", DbType.Boolean, entity.AddAllComputers);
			database.AddInParameter(commandWrapper, "@RegistryScan", DbType.Boolean, entity.RegistryScan);
			database.AddInParameter(commandWrapper, "@PortScan", DbType.Boolean, entity.PortScan);
			database.AddInParameter(commandWrapper, "@IsDiscoveryReadOnly", DbType.Boolean, entity.IsDiscoveryReadOnly);
			database.AddInParameter(commandWrapper, "@Comment", DbType.String, entity.Comment);
			database.AddInParameter(commandWrapper, "@AutoImport", DbType.Boolean, entity.AutoImport);
			database.AddInParameter(commandWrapper, "@ImportUNC", DbType.String, entity.ImportUNC);
			database.AddInParameter(commandWrapper, "@ImportDate", DbType.DateTime, entity.ImportDate.HasValue ? (object)entity.ImportDate : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportLinesRead", DbType.Int32, entity.ImportLinesRead);
			database.AddInParameter(commandWrapper, "@ImportErrorCode", DbType.Int32, entity.ImportErrorCode);
			database.AddInParameter(commandWrapper, "@ImportErrorString", DbType.String, entity.ImportErrorString);
			database.AddInParameter(commandWrapper, "@AssociationID", DbType.String, entity.AssociationID);
			database.AddInParameter(commandWrapper, "@SkipIcmpPing", DbType.Boolean, entity.SkipIcmpPing);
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

			// The tracked copy is released after the write, so a later load reads fresh values
			// from the database.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// The entity is marked clean even when no row was affected. Check the returned value
			// to detect that case.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
		
	}
}
