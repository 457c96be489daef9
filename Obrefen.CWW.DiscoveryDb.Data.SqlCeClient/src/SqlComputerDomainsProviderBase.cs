#region Using Statements 

using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.SqlCeClient;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	///This class is the DataAccessObject Base provider for SqlComputerDomainsProviderBase.
	///</summary>
	public class SqlComputerDomainsProviderBase : ComputerDomainsProviderBase
	{
		#region Private Fields
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		#endregion
		
		#region Constructors
				
		/// <summary>
		///  Initializes a new instance of the <see cref="SqlComputerDomainsProviderBase"/> class.
		/// </summary>
		public SqlComputerDomainsProviderBase()
		{
		}
		
		/// <summary>
		///  Initializes a new instance of the <see cref="SqlComputerDomainsProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public SqlComputerDomainsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
			
		/// <summary>
		///  Gets or sets the connection string used to connect to the ComputerDomainsProviderBase.
		/// </summary>
		public string ConnectionString
		{
			get
			{
				return _connectionString;
			}
			set {_connectionString = value;}
		}
		
		/// <summary>
		///  Gets or sets whether stored procedures are used.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		///  Gets or sets the provider invariant name.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}		
		#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 do_DomRowID)
		{		
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			///<remarks>
			///Prepares a SqlCeCommand and returns it.
			///Not a call to the dbo.ComputerDomains_Delete stored procedure because the probability of a 
			///stored procedure being invalidated is higher in a disconnected environment. 
			///</remarks>
			SqlCeCommand cmd = new SqlCeCommand("ComputerDomains");
			cmd.CommandType = System.Data.CommandType.TableDirect;
			
			cmd.IndexName = "IX_ComputerDomains";

			cmd.SetRange(DbRangeOptions.Match, new object[]{do_DomRowID}, null);
			
			int results = 0;
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if (rs.Read() == true)
				{
					rs.Delete();
					results ++;
				}
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerDomains), do_DomRowID));
			}
			
			if( results == 0) { return false; }
			return Convert.ToBoolean(results);
		}
	
		#endregion
		
		#region Find Methods
		
		/// <summary>
		///	Accessor for composite key(s) for ComputerDomains based on the given whereClause. See <see cref="WhereClause"/> for a description of a KeyFilter. 
		/// </summary>
		/// <remarks>Operators must be capitalized (OR, AND). Do not include the WHERE in your query. Columns are not allowed.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A SQL-92 compliant WHERE clause. Example of a valid query would be <c>do_DomRowID = @do_DomRowID OR do_DomName = @do_DomName ORDER BY do_DomRowID DESC</c></param>
		/// <param name="start">A <see cref="System.Int64"/> that represent the first row in the result set.</param>
		/// <param name="pageLength">A <see cref="System.Int64"/> that represent the maximum rows to retrieve. This is used to support paging.</param>
		/// <param name="count">A 
		/// <see cref="System.Int32"/>
		/// out paramater for getting the number of records returned.</param>
		/// <returns>A <see cref="TList"/> of <see cref="ComputerDomains"/> class.</returns>
		public override TList<ComputerDomains> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			String operand = " AND ";
			
			count = -1;
			
			///<summary>
			///Should be ideally using 'sp_executesql', but this stored procedure is not exposed to user. 
			///</summary>
			if (whereClause.IndexOf(";") > -1) {
				return new TList<ComputerDomains>();
			}
			
			Database database = new SqlCeDatabase(_connectionString);
            DbCommand dbCommand = database.GetSqlStringCommand("SELECT * FROM [ComputerDomains]");
			
			///<summary>
			///Deep down the rabbit hole. Supports only atomic clauses.
			///</summary>
			if (whereClause.IndexOf(" OR ") > 0)
			{
				operand = " OR ";
			}
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			string[] keys = whereClause.ToLower().Split('|');
			char[] operators = new char[1]{'='}; 
			char[] quotes = new char[1]{'\''};
			
			///<summary>
			///This ugly looking piece of code generates the SQL query depending on the clause passed.
			///Since every type needs to be individually cast into the DbCommand.Parameters.Add function,
			///this was written to increse speed. Type conversions (Convert.ChangeType() or X.Parse()), although work around 
			///generic methods, are slow and should not be used if there is an alternative.   
			///</summary>
			for (int i = 0; i < keys.Length; i++)
			{
                string atom = keys[i];

                if (i == 0)
                {
                    dbCommand.CommandText += " WHERE ";
                }
                else
                {
                    dbCommand.CommandText += operand;
                }

                if (atom.Trim().StartsWith("do_domrowid ") || atom.Trim().StartsWith("do_domrowid="))
                {
                    dbCommand.CommandText += "do_DomRowID = @do_DomRowID";
                    object Do_DomRowID = atom.Replace("do_domrowid", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_DomRowID", DbType.Int32, Do_DomRowID);
                }
                else if (atom.Trim().StartsWith("do_domname ") || atom.Trim().StartsWith("do_domname="))
                {
                    dbCommand.CommandText += "do_DomName = @do_DomName";
                    object Do_DomName = atom.Replace("do_domname", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_DomName", DbType.String, Do_DomName);
                }
                else if (atom.Trim().StartsWith("do_fqdnsdomname ") || atom.Trim().StartsWith("do_fqdnsdomname="))
                {
                    dbCommand.CommandText += "do_FQDNSDomName = @do_FQDNSDomName";
                    object Do_FQDNSDomName = atom.Replace("do_fqdnsdomname", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_FQDNSDomName", DbType.String, Do_FQDNSDomName);
                }
                else if (atom.Trim().StartsWith("do_manageddom ") || atom.Trim().StartsWith("do_manageddom="))
                {
                    dbCommand.CommandText += "do_ManagedDom = @do_ManagedDom";
                    object Do_ManagedDom = atom.Replace("do_manageddom", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_ManagedDom", DbType.Boolean, Do_ManagedDom);
                }
                else if (atom.Trim().StartsWith("do_newmanageddom ") || atom.Trim().StartsWith("do_newmanageddom="))
                {
                    dbCommand.CommandText += "do_NewManagedDom = @do_NewManagedDom";
                    object Do_NewManagedDom = atom.Replace("do_newmanageddom", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_NewManagedDom", DbType.Boolean, Do_NewManagedDom);
                }
                else if (atom.Trim().StartsWith("do_truenetworkdom ") || atom.Trim().StartsWith("do_truenetworkdom="))
                {
                    dbCommand.CommandText += "do_TrueNetworkDom = @do_TrueNetworkDom";
                    object Do_TrueNetworkDom = atom.Replace("do_truenetworkdom", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_TrueNetworkDom", DbType.Boolean, Do_TrueNetworkDom);
                }
                else if (atom.Trim().StartsWith("do_domstatuscode ") || atom.Trim().StartsWith("do_domstatuscode="))
                {
                    dbCommand.CommandText += "do_DomStatusCode = @do_DomStatusCode";
                    object Do_DomStatusCode = atom.Replace("do_domstatuscode", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_DomStatusCode", DbType.Int32, Do_DomStatusCode);
                }
                else if (atom.Trim().StartsWith("do_lastattemptcomm ") || atom.Trim().StartsWith("do_lastattemptcomm="))
                {
                    dbCommand.CommandText += "do_LastAttemptComm = @do_LastAttemptComm";
                    object Do_LastAttemptComm = atom.Replace("do_lastattemptcomm", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_LastAttemptComm", DbType.DateTime, Do_LastAttemptComm);
                }
                else if (atom.Trim().StartsWith("do_lastcomm ") || atom.Trim().StartsWith("do_lastcomm="))
                {
                    dbCommand.CommandText += "do_LastComm = @do_LastComm";
                    object Do_LastComm = atom.Replace("do_lastcomm", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_LastComm", DbType.DateTime, Do_LastComm);
                }
                else if (atom.Trim().StartsWith("do_activedirectory ") || atom.Trim().StartsWith("do_activedirectory="))
                {
                    dbCommand.CommandText += "do_ActiveDirectory = @do_ActiveDirectory";
                    object Do_ActiveDirectory = atom.Replace("do_activedirectory", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_ActiveDirectory", DbType.Boolean, Do_ActiveDirectory);
                }
                else if (atom.Trim().StartsWith("do_trusted ") || atom.Trim().StartsWith("do_trusted="))
                {
                    dbCommand.CommandText += "do_Trusted = @do_Trusted";
                    object Do_Trusted = atom.Replace("do_trusted", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_Trusted", DbType.Boolean, Do_Trusted);
                }
                else if (atom.Trim().StartsWith("do_trusting ") || atom.Trim().StartsWith("do_trusting="))
                {
                    dbCommand.CommandText += "do_Trusting = @do_Trusting";
                    object Do_Trusting = atom.Replace("do_trusting", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_Trusting", DbType.Boolean, Do_Trusting);
                }
                else if (atom.Trim().StartsWith("do_newcompdiscovered ") || atom.Trim().StartsWith("do_newcompdiscovered="))
                {
                    dbCommand.CommandText += "do_NewCompDiscovered = @do_NewCompDiscovered";
                    object Do_NewCompDiscovered = atom.Replace("do_newcompdiscovered", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_NewCompDiscovered", DbType.Int32, Do_NewCompDiscovered);
                }
                else if (atom.Trim().StartsWith("do_compchangeddom ") || atom.Trim().StartsWith("do_compchangeddom="))
                {
                    dbCommand.CommandText += "do_CompChangedDom = @do_CompChangedDom";
                    object Do_CompChangedDom = atom.Replace("do_compchangeddom", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_CompChangedDom", DbType.Int32, Do_CompChangedDom);
                }
                else if (atom.Trim().StartsWith("do_compremfromdom ") || atom.Trim().StartsWith("do_compremfromdom="))
                {
                    dbCommand.CommandText += "do_CompRemFromDom = @do_CompRemFromDom";
                    object Do_CompRemFromDom = atom.Replace("do_compremfromdom", string.Empty).Trim().TrimStart(operators).Trim().Trim(quotes);
                    database.AddInParameter(dbCommand, "@do_CompRemFromDom", DbType.Int32, Do_CompRemFromDom);
                }
                else
                {
                    throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + atom);
                }
            }
			
			IDataReader reader = null;
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				if (reader.NextResult()) //attempt to get count
				{
					if (reader.Read())
					{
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
		
		/// <summary>
		///	Accessor for composite key(s) for ComputerDomains based on the given whereClause. See <see cref="WhereClause"/> for a description of a KeyFilter. 
		/// </summary>
		/// <remarks>Operators must be capitalized (OR, AND). Do not include the WHERE in your query. Columns are not allowed.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object with the parameters needed for the SqlCommand.</param>
		/// <param name="orderBy">A SqlServer orderBy clause to append to the query.</param>
		/// <param name="start">A <see cref="System.Int32"/> that represent the first row in the result set.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> that represent the maximum rows to retrieve. This is used to support paging.</param>
		/// <param name="count">A 
		/// <see cref="System.Int32"/>
		/// out paramater for getting the number of records returned.</param>
		/// <returns>A <see cref="TList"/> of <see cref="ComputerDomains"/> class.</returns>
		public override TList<ComputerDomains> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy,int start, int pageLength, out int count)
		{
			Database database = new SqlCeDatabase(_connectionString);
            SqlCeCommand dbCommand = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [ComputerDomains]");
            
            if (parameters != null)
			{
				String operand = " = ";			
				foreach (SqlFilterParameter parameter in parameters)
				{
					if (parameters.IndexOf(parameter) == 0)
					{
						dbCommand.CommandText += " WHERE " + parameter.Column + operand + parameter.Name;
					}
					else
					{
						dbCommand.CommandText += " AND " + parameter.Column + operand + parameter.Name;
					}
					dbCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}
			}
			
			if (!string.IsNullOrEmpty(orderBy))
			{
				dbCommand.CommandText += " ORDER BY " + orderBy;
			}
			
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			IDataReader reader = null;
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = rows.Count;
				
				if (reader.NextResult()) //attempt to get count
				{
					if (reader.Read())
					{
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
		
		#region GetAll Methods
		
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows</param>
		/// <returns>Returns a typed collection of ComputerDomains objects.</returns>
		public override TList<ComputerDomains> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlCeDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				
				if (reader.NextResult()) //attempt to get count
				{
					if (reader.Read())
					{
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
		
		#region GetPaged Methods
		
		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows read.</param>
		/// <returns>Returns a typed collection of ComputerDomains objects.</returns>
		public override TList<ComputerDomains> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlCeDatabase(_connectionString);
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			
			using(SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [ComputerDomains]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					cmd.CommandText += " WHERE " + whereClause;
				}
				
				if (!string.IsNullOrEmpty(orderBy))
				{
					cmd.CommandText += " ORDER BY " + orderBy;
				}
				
				IDataReader reader = null;
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader;
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader;
				}
				
				using (reader)
				{
					ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				}
				
				count = rows.Count;
			}
			
			return rows;
		}
		
		#endregion
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DoDomStatusCode column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomStatusCode"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows</param>
		/// <returns>Returns a typed collection of ComputerDomains objects.</returns>
		public override TList<ComputerDomains> GetByDo_DomStatusCode(TransactionManager transactionManager, System.Int32 do_DomStatusCode, int start, int pageLength, out int count)
		{
			Database database = new SqlCeDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomains_GetByDo_DomStatusCode", _useStoredProcedure);
			database.AddInParameter(dbCommand, "@Do_DomStatusCode", DbType.Int32, do_DomStatusCode);
			IDataReader reader = null;
			
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
						
				ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				
				if (reader.NextResult()) //attempt to get count
				{
					if (reader.Read())
					{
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
		///	Gets a row from the ComputerDomains class using a Type 3 Index (unique column).
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID">List of <c>Int32</c>.</param>
		/// <param name="do_DomName">List of <c>String</c>.</param>
		/// <param name="start">A <see cref="System.Int32"/> that represent the first row in the result set.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> that represent the maximum rows to retrieve. This is used to support paging.</param>
		/// <returns>
		///		Returns an instance of <see cref="ComputerDomains"/> if found, otherwise null.
		/// </returns>
		public override ComputerDomains GetByDo_DomRowIDDo_DomName(TransactionManager transactionManager, System.Int32 do_DomRowID, System.String do_DomName, int start, int pageLength, out int count)
		{
                        
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			IDataReader reader = null;
			
			Database database = new SqlCeDatabase(_connectionString);

			///<remarks>
			///Prepares a SqlCeCommand and returns it. 
			///Not a call to a stored procedure because the probability of a resultset being disposed is higher
			///in a disconnected environment.
			///Only the index name needs to be changed for each type of index that's being used.
			///</remarks>			
			using(SqlCeCommand cmd = new SqlCeCommand("ComputerDomains"))
			{
				cmd.CommandType = System.Data.CommandType.TableDirect;
				
				cmd.IndexName = "IX_ComputerDomains";

				cmd.SetRange(DbRangeOptions.Match, new object[]{do_DomRowID, do_DomName}, null);
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader;
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader;
				}
				
				using (reader)
				{
					ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				}
				
				count = rows.Count;
			}
			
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
		
		/// <summary>
		///	Gets a row from the ComputerDomains class using a Type 3 Index (unique column).
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomName">List of <c>String</c>.</param>
		/// <param name="start">A <see cref="System.Int32"/> that represent the first row in the result set.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> that represent the maximum rows to retrieve. This is used to support paging.</param>
		/// <returns>
		///		Returns an instance of <see cref="ComputerDomains"/> if found, otherwise null.
		/// </returns>
		public override ComputerDomains GetByDo_DomName(TransactionManager transactionManager, System.String do_DomName, int start, int pageLength, out int count)
		{
                        
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			IDataReader reader = null;
			
			Database database = new SqlCeDatabase(_connectionString);

			///<remarks>
			///Prepares a SqlCeCommand and returns it. 
			///Not a call to a stored procedure because the probability of a resultset being disposed is higher
			///in a disconnected environment.
			///Only the index name needs to be changed for each type of index that's being used.
			///</remarks>			
			using(SqlCeCommand cmd = new SqlCeCommand("ComputerDomains"))
			{
				cmd.CommandType = System.Data.CommandType.TableDirect;
				
				cmd.IndexName = "IX_ComputerDomains_UniqueDomName";

				cmd.SetRange(DbRangeOptions.Match, new object[]{do_DomName}, null);
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader;
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader;
				}
				
				using (reader)
				{
					ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				}
				
				count = rows.Count;
			}
			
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
		
		/// <summary>
		///	Gets a row from the ComputerDomains class using the Primary Key. Also called Index 1.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID">List of <c>Int32</c>.</param>
		/// <param name="start">A <see cref="System.Int32"/> that represent the first row in the result set.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> that represent the maximum rows to retrieve. This is used to support paging.</param>
		/// <returns>
		///		Returns an instance of <see cref="ComputerDomains"/> if found, otherwise null.
		/// </returns>
		public override ComputerDomains GetByDo_DomRowID(TransactionManager transactionManager, System.Int32 do_DomRowID, int start, int pageLength, out int count)
		{
                        
			TList<ComputerDomains> rows = new TList<ComputerDomains>();
			IDataReader reader = null;
			
			Database database = new SqlCeDatabase(_connectionString);

			///<remarks>
			///Prepares a SqlCeCommand and returns it. 
			///Not a call to a stored procedure because the probability of a resultset being disposed is higher
			///in a disconnected environment.
			///Only the index name needs to be changed for each type of index that's being used.
			///</remarks>			
			using(SqlCeCommand cmd = new SqlCeCommand("ComputerDomains"))
			{
				cmd.CommandType = System.Data.CommandType.TableDirect;
				
				cmd.IndexName = "PK_ComputerDomains";

				cmd.SetRange(DbRangeOptions.Match, new object[]{do_DomRowID}, null);
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader;
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader;
				}
				
				using (reader)
				{
					ComputerDomainsProviderBaseCore.Fill(reader, rows, start, pageLength);
				}
				
				count = rows.Count;
			}
			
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
		
        #region BulkInsert

		/// <summary>
		/// Inserts multiple rows of a <see cref="TList{T}"/> of type <c>ComputerDomains</c> in one operation.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for whose transaction to be used. If null then the transaction scope is used.</param>
		/// <param name="entities">A <see cref="TList{T}"/> of type <c>ComputerDomains</c> of items to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ComputerDomains> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		
		#endregion
			
		#region Insert Methods
		
		/// <summary>
		/// Saves a row to the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="ComputerDomains"/> object to insert.</param>
		/// <remarks>After Inserting, <c>entity</c> is updated to support Get Affected Behavior. The primary keys
		/// that are Identity or Seed column must be updated.</remarks>
		/// <returns>Returns true if operation is successful.</returns>.
		public override bool Insert(TransactionManager transactionManager, ComputerDomains entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int r = 0;
			
			using (SqlCeCommand cmd = new SqlCeCommand("ComputerDomains"))
			{
				cmd.CommandType = System.Data.CommandType.TableDirect;
				
				cmd.IndexName = "IX_ComputerDomains";

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					SqlCeUpdatableRecord record = rs.CreateRecord();
					
					record.SetValue(rs.GetOrdinal("do_DomName"), entity.Do_DomName);
					record.SetValue(rs.GetOrdinal("do_FQDNSDomName"), entity.Do_FQDNSDomName);
					record.SetValue(rs.GetOrdinal("do_ManagedDom"), entity.Do_ManagedDom);
					record.SetValue(rs.GetOrdinal("do_NewManagedDom"), entity.Do_NewManagedDom);
					record.SetValue(rs.GetOrdinal("do_TrueNetworkDom"), entity.Do_TrueNetworkDom);
					record.SetValue(rs.GetOrdinal("do_DomStatusCode"), entity.Do_DomStatusCode);
					record.SetValue(rs.GetOrdinal("do_LastAttemptComm"), entity.Do_LastAttemptComm);
					record.SetValue(rs.GetOrdinal("do_LastComm"), entity.Do_LastComm);
					record.SetValue(rs.GetOrdinal("do_ActiveDirectory"), entity.Do_ActiveDirectory);
					record.SetValue(rs.GetOrdinal("do_Trusted"), entity.Do_Trusted);
					record.SetValue(rs.GetOrdinal("do_Trusting"), entity.Do_Trusting);
					record.SetValue(rs.GetOrdinal("do_NewCompDiscovered"), entity.Do_NewCompDiscovered);
					record.SetValue(rs.GetOrdinal("do_CompChangedDom"), entity.Do_CompChangedDom);
					record.SetValue(rs.GetOrdinal("do_CompRemFromDom"), entity.Do_CompRemFromDom);
					
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					// Retrive the auto generated column(s)
					entity.Do_DomRowID = (Int32)rs.GetValue(rs.GetOrdinal("do_DomRowID"));
					
					r++;
				}
			}

			entity.AcceptChanges();
						
			return Convert.ToBoolean(r);
		}
		#endregion
		
		#region Update Methods
		
		///<summary>
		///Updates a row in the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="ComputerDomains"/> object to update.</param>		
		///<remarks>
		///After updating, any instance(s) of <see cref="ComputerDomains"/> will reflect the new state<br/>
		///according to whether the property values actually changed from their original values or<br/>
		///whether any database triggers caused changes to one or more property values. Other than<br/>
		///generated primary key values, no other properties are typically changed.
		///</remarks>
		///<returns>Returns true if operation is successful.</returns>.
		public override bool Update(TransactionManager transactionManager, ComputerDomains entity)
		{
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			int results = 0;		
			
			using (SqlCeCommand cmd = new SqlCeCommand("ComputerDomains"))
			{
				cmd.CommandType = System.Data.CommandType.TableDirect;
				
				cmd.IndexName = "IX_ComputerDomains";

				cmd.SetRange(DbRangeOptions.Match, new object[]{entity.Do_DomRowID}, null);
				
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if (rs.Read() == true)
					{
						rs.SetValue(rs.GetOrdinal("do_DomName"), entity.Do_DomName);
						rs.SetValue(rs.GetOrdinal("do_FQDNSDomName"), entity.Do_FQDNSDomName);
						rs.SetValue(rs.GetOrdinal("do_ManagedDom"), entity.Do_ManagedDom);
						rs.SetValue(rs.GetOrdinal("do_NewManagedDom"), entity.Do_NewManagedDom);
						rs.SetValue(rs.GetOrdinal("do_TrueNetworkDom"), entity.Do_TrueNetworkDom);
						rs.SetValue(rs.GetOrdinal("do_DomStatusCode"), entity.Do_DomStatusCode);
						rs.SetValue(rs.GetOrdinal("do_LastAttemptComm"), entity.Do_LastAttemptComm);
						rs.SetValue(rs.GetOrdinal("do_LastComm"), entity.Do_LastComm);
						rs.SetValue(rs.GetOrdinal("do_ActiveDirectory"), entity.Do_ActiveDirectory);
						rs.SetValue(rs.GetOrdinal("do_Trusted"), entity.Do_Trusted);
						rs.SetValue(rs.GetOrdinal("do_Trusting"), entity.Do_Trusting);
						rs.SetValue(rs.GetOrdinal("do_NewCompDiscovered"), entity.Do_NewCompDiscovered);
						rs.SetValue(rs.GetOrdinal("do_CompChangedDom"), entity.Do_CompChangedDom);
						rs.SetValue(rs.GetOrdinal("do_CompRemFromDom"), entity.Do_CompRemFromDom);
						
						rs.Update();
						results ++;
					}
				}
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}		
		
		#endregion

	}
}
