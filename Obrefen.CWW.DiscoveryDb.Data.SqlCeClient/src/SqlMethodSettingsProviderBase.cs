#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Text.RegularExpressions;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// SqlCe implementation of MethodSettings.
	///</summary>
	public class SqlMethodSettingsProviderBase : MethodSettingsProviderBase
	{
		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
		
		#region Constructors
		///<summary>
		/// Initializes a new instance of the <see cref="SqlMethodSettingsProviderBase"/> class.
		///</summary>
		public SqlMethodSettingsProviderBase()
		{
		} //end constructor
		
		///<summary>
		///	Initializes a new instance of the <see cref="SqlMethodSettingsProviderBase"/> class.
		///</summary>
		///<param name="connectionString">Connection Name</param> 
		///<param name="useStoredProcedure">Specify if we want to access the database by direct queries or by stored procedures</param>  
		///<param name="providerInvariantName">Provider Invariant Name</param>
		public SqlMethodSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		} //end constructor
		#endregion

		#region Properties
		/// <summary>
		/// Connection Name
		/// </summary>
		public string ConnectionString
		{
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}
		
		/// <summary>
		/// Use Stored Procedure
		/// </summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Provider Invariant Name
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion

		#region Delete Methods

		#region Delete - PK - MethodSettings

		/// <summary> 
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on the primary key(s).</remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded, false if otherwise</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			SqlCeCommand command = new SqlCeCommand("MethodSettings");
			command.CommandType = CommandType.TableDirect;
			command.IndexName = "PK_MethodSettings";
			command.SetRange(DbRangeOptions.Match, new object[] {primKey}, null);
			int results = 0;
#region Generated
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable, new SqlCeParameter [] {}))
			{
				if (rs.Read())
				{
					rs.Delete();
					results++; 
				}
			}
#endregion
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(MethodSettings), primKey));
			}
			if ( results == 0 )
			{
				return false;
			}
			return Convert.ToBoolean(results);
		} // end method #endregion
		#endregion
		
		#endregion Delete Methods

		#region Find Methods

		#region Find - WhereClause

		/// <summary>
		///	Finds rows in the DataSource that match the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">A <see cref="string"/> instance that specifies the WHERE clause to filter records (Specify the parameters without using the 'WHERE' keyword). Example "MethodName = 'snmp' AND Retry = '3'".</param>
		/// <param name="start">Indicates the first row to include in the results.  <b>Null</b> will return results starting from the first row.</param>
		/// <param name="pageLength"> Number of rows in the page OR Number of rows to include in the results. <b>Null</b> will return all rows.</param> 
		/// <param name="count"> The number of records in this instance</param>
		/// <returns>Returns a typed collection of Entities.MethodSettings objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <exception cref="ArgumentException">Invalid Syntax.</exception>
		public override TList<MethodSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			if(whereClause.IndexOf(";")>-1)
				return new TList<MethodSettings>();
			
			// Parse [MethodSettings] Filters
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand command = database.GetSqlStringCommand("SELECT * FROM [MethodSettings]");
			
			MatchCollection ops = Regex.Matches(whereClause, " AND | OR ");
			
			//always work lower-case
			whereClause = whereClause.Replace(" AND ", "|");
			whereClause = whereClause.Replace(" OR ", "|");

			string[] colval = whereClause.ToLower().Split('|');
			char[] equalSign = {'='};
			char[] singleQuote = {'\''};

			for (int i = 0; i < colval.Length; i++)
			{
				string s = colval[i];

				// First condition doesn't need an op
				if(i == 0)
					command.CommandText = command.CommandText + " WHERE ";
				else
					command.CommandText = command.CommandText + ops[i - 1].Value; 

				if (s.Trim().StartsWith("primkey ") || s.Trim().StartsWith("primkey="))
				{
					command.CommandText = command.CommandText + "PrimKey = @PrimKey";
					object val = s.Replace("primkey", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@PrimKey", DbType.Int32, val);
				}
				else if (s.Trim().StartsWith("methodname ") || s.Trim().StartsWith("methodname="))
				{
					command.CommandText = command.CommandText + "MethodName = @MethodName";
					object val = s.Replace("methodname", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@MethodName", DbType.String, val);
				}
				else if (s.Trim().StartsWith("methodtype ") || s.Trim().StartsWith("methodtype="))
				{
					command.CommandText = command.CommandText + "MethodType = @MethodType";
					object val = s.Replace("methodtype", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@MethodType", DbType.Int32, val);
				}
				else if (s.Trim().StartsWith("typename ") || s.Trim().StartsWith("typename="))
				{
					command.CommandText = command.CommandText + "TypeName = @TypeName";
					object val = s.Replace("typename", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@TypeName", DbType.AnsiString, val);
				}
				else if (s.Trim().StartsWith("retry ") || s.Trim().StartsWith("retry="))
				{
					command.CommandText = command.CommandText + "Retry = @Retry";
					object val = s.Replace("retry", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@Retry", DbType.Int32, val);
				}
				else if (s.Trim().StartsWith("timeout ") || s.Trim().StartsWith("timeout="))
				{
					command.CommandText = command.CommandText + "Timeout = @Timeout";
					object val = s.Replace("timeout", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@Timeout", DbType.Int32, val);
				}
				else if (s.Trim().StartsWith("hopcount ") || s.Trim().StartsWith("hopcount="))
				{
					command.CommandText = command.CommandText + "HopCount = @HopCount";
					object val = s.Replace("hopcount", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@HopCount", DbType.Int32, val);
				}
				else if (s.Trim().StartsWith("printersandcomputers ") || s.Trim().StartsWith("printersandcomputers="))
				{
					command.CommandText = command.CommandText + "PrintersAndComputers = @PrintersAndComputers";
					object val = s.Replace("printersandcomputers", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@PrintersAndComputers", DbType.Int32, val);
				}
				else if (s.Trim().StartsWith("detailedcompprop ") || s.Trim().StartsWith("detailedcompprop="))
				{
					command.CommandText = command.CommandText + "DetailedCompProp = @DetailedCompProp";
					object val = s.Replace("detailedcompprop", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@DetailedCompProp", DbType.Boolean, val);
				}
				else if (s.Trim().StartsWith("relyonsnmpv1only ") || s.Trim().StartsWith("relyonsnmpv1only="))
				{
					command.CommandText = command.CommandText + "RelyOnSnmpV1Only = @RelyOnSnmpV1Only";
					object val = s.Replace("relyonsnmpv1only", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@RelyOnSnmpV1Only", DbType.Boolean, val);
				}
				else if (s.Trim().StartsWith("relyonicmponly ") || s.Trim().StartsWith("relyonicmponly="))
				{
					command.CommandText = command.CommandText + "RelyOnIcmpOnly = @RelyOnIcmpOnly";
					object val = s.Replace("relyonicmponly", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@RelyOnIcmpOnly", DbType.Boolean, val);
				}
				else if (s.Trim().StartsWith("queryallcomputeraddr ") || s.Trim().StartsWith("queryallcomputeraddr="))
				{
					command.CommandText = command.CommandText + "QueryAllComputerAddr = @QueryAllComputerAddr";
					object val = s.Replace("queryallcomputeraddr", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@QueryAllComputerAddr", DbType.Boolean, val);
				}
				else if (s.Trim().StartsWith("addallcomputers ") || s.Trim().StartsWith("addallcomputers="))
				{
					command.CommandText = command.CommandText + "AddAllComputers = @AddAllComputers";
					object val = s.Replace("addallcomputers", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@AddAllComputers", DbType.Boolean, val);
				}
				else if (s.Trim().StartsWith("registryscan ") || s.Trim().StartsWith("registryscan="))
				{
					command.CommandText = command.CommandText + "RegistryScan = @RegistryScan";
					object val = s.Replace("registryscan", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@RegistryScan", DbType.Boolean, val);
				}
				else if (s.Trim().StartsWith("portscan ") || s.Trim().StartsWith("portscan="))
				{
					command.CommandText = command.CommandText + "PortScan = @PortScan";
					object val = s.Replace("portscan", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@PortScan", DbType.Boolean, val);
				}
				else if (s.Trim().StartsWith("isdiscoveryreadonly ") || s.Trim().StartsWith("isdiscoveryreadonly="))
				{
					command.CommandText = command.CommandText + "IsDiscoveryReadOnly = @IsDiscoveryReadOnly";
					object val = s.Replace("isdiscoveryreadonly", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@IsDiscoveryReadOnly", DbType.Boolean, val);
				}
				else if (s.Trim().StartsWith("comment ") || s.Trim().StartsWith("comment="))
				{
					command.CommandText = command.CommandText + "Comment = @Comment";
					object val = s.Replace("comment", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@Comment", DbType.String, val);
				}
				else if (s.Trim().StartsWith("autoimport ") || s.Trim().StartsWith("autoimport="))
				{
					command.CommandText = command.CommandText + "AutoImport = @AutoImport";
					object val = s.Replace("autoimport", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@AutoImport", DbType.Boolean, val);
				}
				else if (s.Trim().StartsWith("importunc ") || s.Trim().StartsWith("importunc="))
				{
					command.CommandText = command.CommandText + "ImportUNC = @ImportUNC";
					object val = s.Replace("importunc", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@ImportUNC", DbType.String, val);
				}
				else if (s.Trim().StartsWith("importdate ") || s.Trim().StartsWith("importdate="))
				{
					command.CommandText = command.CommandText + "ImportDate = @ImportDate";
					object val = s.Replace("importdate", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@ImportDate", DbType.DateTime, val);
				}
				else if (s.Trim().StartsWith("importlinesread ") || s.Trim().StartsWith("importlinesread="))
				{
					command.CommandText = command.CommandText + "ImportLinesRead = @ImportLinesRead";
					object val = s.Replace("importlinesread", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@ImportLinesRead", DbType.Int32, val);
				}
				else if (s.Trim().StartsWith("importerrorcode ") || s.Trim().StartsWith("importerrorcode="))
				{
					command.CommandText = command.CommandText + "ImportErrorCode = @ImportErrorCode";
					object val = s.Replace("importerrorcode", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@ImportErrorCode", DbType.Int32, val);
				}
				else if (s.Trim().StartsWith("importerrorstring ") || s.Trim().StartsWith("importerrorstring="))
				{
					command.CommandText = command.CommandText + "ImportErrorString = @ImportErrorString";
					object val = s.Replace("importerrorstring", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@ImportErrorString", DbType.String, val);
				}
				else if (s.Trim().StartsWith("associationid ") || s.Trim().StartsWith("associationid="))
				{
					command.CommandText = command.CommandText + "AssociationID = @AssociationID";
					object val = s.Replace("associationid", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@AssociationID", DbType.String, val);
				}
				else if (s.Trim().StartsWith("skipicmpping ") || s.Trim().StartsWith("skipicmpping="))
				{
					command.CommandText = command.CommandText + "SkipIcmpPing = @SkipIcmpPing";
					object val = s.Replace("skipicmpping", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter (command, "@SkipIcmpPing", DbType.Boolean, val);
				}
				else 
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}
			
			IDataReader reader = null;
			TList<MethodSettings> rows = new TList<MethodSettings>();

			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, command);
				}
				else
				{
					reader = Utility.ExecuteReader(database, command);
				}
				
				MethodSettingsProviderBase.Fill(reader, rows, start, pageLength);    
				if(reader.NextResult())
				{
					if(reader.Read()) count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
				
			return rows;
		} //end method
		#endregion

		#region Find - Parameterized
		/// <summary>
		/// 	Finds records in the DataSource that match the Parameter Filters where the parameter values might contain the wildcard character (*).
		/// </summary>
		/// <remarks>Note: The only predicate used is Equals and all the predicates are concatenated by the "AND" operator. Operators not currently supported: 'OR', 'LIKE', '>'. </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the underlying transaction of the connection.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object that represents the collection of filter/search parameters.</param>
		/// <param name="orderBy">Orders the returned results by the order specified. For Example: "FirstName ASC" will return the results ordered by FirstName in Ascending order.</param>
		/// <param name="start">The row number to start at.</param>
		/// <param name="pageLength">The number of rows a query should return.</param>
		/// <param name="count">The number of records in this instance</param>
		/// <returns>A strongly typed list of <see cref="MethodSettings"/> objects.</returns>
		public override TList<MethodSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand command = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [MethodSettings]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [MethodSettings]");
			
			if (parameters != null)
			{
				SqlFilterParameter param;
				for (int i = 0; i < parameters.Count; i++)
				{
					param = parameters[i];
					if( i == 0)
						command.CommandText += " WHERE " + param.Column + " = " + param.Name;
					else
						command.CommandText += " AND " + param.Column + " = " + param.Name;
					command.Parameters.AddWithValue(param.Name, param.Value);
					countCommand.CommandText += (i == 0 ? " WHERE " : " AND ") + param.Column + " = " + param.Name;
					countCommand.Parameters.AddWithValue(param.Name, param.Value);
				}
			}
			
			TList<MethodSettings> rows = new TList<MethodSettings>();
			IDataReader reader = null;

			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, command);
				}
				else
				{
					reader = Utility.ExecuteReader(database, command);
				}
				MethodSettingsProviderBase.Fill(reader, rows, start, pageLength);  
				
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return rows;
		}
		#endregion

		#endregion

		#region Get By Index Methods

		#region GetByPrimKey

		/// <summary> 
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Indicates the first row to include in the results.  <b>Null</b> will return results starting from the first row.</param>
		/// <param name="pageLength"> Number of rows in the page OR Number of rows to include in the results. <b>Null</b> will return all rows.</param> 
		/// <param name="count"> The number of records in this instance</param>
		/// <returns>A <see cref="MethodSettings"/> object that uniquely identifes the system method. If <c>null</c>, then no rows match the specified criteria.</returns>
		/// <exception cref="System.Data.DataException">The results returned more than one instance</exception>
		public override MethodSettings GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			TList<MethodSettings> rows = new TList<MethodSettings>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand command = new SqlCeCommand("MethodSettings"))
			{
				command.CommandType = CommandType.TableDirect;
				command.IndexName = "PK_MethodSettings";
				command.SetRange(DbRangeOptions.Match, new object[] {primKey}, null);

				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
					{
						MethodSettingsProviderBase.Fill(reader, rows, start, pageLength);  
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, command) as SqlCeDataReader)
					{
						MethodSettingsProviderBase.Fill(reader, rows, start, pageLength);  
					}
				}
				
				count = rows.Count;
			}
			
			if (rows.Count == 1) //found 
			{
				return rows[0];
			}
			else if (rows.Count == 0) // not found
			{
				return null;
			}
			else //rows.Count > 1
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		} //end method 
		#endregion

		#region GetByMethodNameMethodType

		/// <summary> 
		/// 	Gets rows from the datasource based on the IX_MethodSettings index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="methodName">. Method Name.</param>
		/// <param name="methodType">. Method Type.</param>
		/// <param name="start">Indicates the first row to include in the results.  <b>Null</b> will return results starting from the first row.</param>
		/// <param name="pageLength"> Number of rows in the page OR Number of rows to include in the results. <b>Null</b> will return all rows.</param> 
		/// <param name="count"> The number of records in this instance</param>
		/// <returns>A <see cref="MethodSettings"/> object that uniquely identifes the system method. If <c>null</c>, then no rows match the specified criteria.</returns>
		/// <exception cref="System.Data.DataException">The results returned more than one instance</exception>
		public override MethodSettings GetByMethodNameMethodType(TransactionManager transactionManager, string methodName, int methodType, int start, int pageLength, out int count)
		{
			TList<MethodSettings> rows = new TList<MethodSettings>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand command = new SqlCeCommand("MethodSettings"))
			{
				command.CommandType = CommandType.TableDirect;
				command.IndexName = "IX_MethodSettings";
				command.SetRange(DbRangeOptions.Match, new object[] {methodName, methodType}, null);
				
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
					{
						MethodSettingsProviderBase.Fill(reader, rows, start, pageLength);  
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, command) as SqlCeDataReader)
					{
						MethodSettingsProviderBase.Fill(reader, rows, start, pageLength);  
					}
				}
				
				count = rows.Count;
			}
			
			if (rows.Count == 1) //found 
			{
				return rows[0];
			}
			else if (rows.Count == 0) // not found
			{
				return null;
			}
			else //rows.Count > 1
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		} //end method 
		#endregion

		#region GetAll

		///<summary>
		/// 	Returns all rows from the DataSource.
		///</summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="start">Indicates the first row to include in the results.  <b>Null</b> will return results starting from the first row.</param>
		/// <param name="pageLength"> Number of rows in the page OR Number of rows to include in the results. <b>Null</b> will return all rows.</param> 
		/// <param name="count"> The number of records in this instance</param>
		/// <returns>Returns a typed collection of <c>MethodSettings</c> objects.</returns>
		public override TList<MethodSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MethodSettings_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			
			TList<MethodSettings> rows = new TList<MethodSettings>();
			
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
				
				MethodSettingsProviderBase.Fill(reader, rows, start, pageLength);  
	
				count = -1;
				if(reader.NextResult())
				{
					if(reader.Read()) count = reader.GetInt32(0);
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
		
		#region Get_Paged
		///<summary>
		/// 	Gets paged rows from the DataSource.
		///</summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="whereClause">A <see cref="string"/> instance that specifies where clause</param>
		/// <param name="orderBy">A <see cref="string"/> instance that specifies ordering parameters. Example: "FirstName ASC, LastName DESC"</param>
		/// <param name="start">Indicates the first row to include in the results.  <b>Null</b> will return results starting from the first row.</param>
		/// <param name="pageLength"> Number of rows in the page OR Number of rows to include in the results. <b>Null</b> will return all rows.</param> 
		/// <param name="count"> The number of records in this instance</param>
		/// <returns>Returns a typed collection of <c>MethodSettings</c> objects.</returns>
		public override TList<MethodSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			// Create Instance of the Entity
			TList<MethodSettings> rows = new TList<MethodSettings>();
			
			using (SqlCeCommand command = new SqlCeCommand("SELECT * FROM [MethodSettings]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					command.CommandText = command.CommandText + " WHERE " + whereClause;
				}
				
				if (!string.IsNullOrEmpty(orderBy))
				{
					command.CommandText = command.CommandText + " ORDER BY " + orderBy;
				}
				
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
					{
						MethodSettingsProviderBase.Fill(reader, rows, start, pageLength);
					}                    
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, command) as SqlCeDataReader)
					{
						MethodSettingsProviderBase.Fill(reader, rows, start, pageLength);
					}                    
				}

				count = rows.Count;
			}
			
			return rows;
		}
		#endregion
		
		#endregion

		#region Insert Methods

		#region Composite Key Collection
		/// <summary>
		///	Bulk inserts a <see cref="TList{MethodSettings}"/> instance.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the underlying transaction of the connection.</param>
		///<param name="entities">
		/// 	<see cref="TList{MethodSettings}"/> instance.
		/// </param>
		public override void BulkInsert(TransactionManager transactionManager, TList<MethodSettings> entities)
		{
			// not supported...
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion
		
		#region Insert

		///<summary>
		///	Inserts a <see cref="MethodSettings"/> instance into the database.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the underlying transaction of the connection.</param>
		///<param name="entity">
		/// 	<see cref="MethodSettings"/> instance.
		/// </param>
		public override bool Insert(TransactionManager transactionManager, MethodSettings entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			
			using (SqlCeCommand command = new SqlCeCommand("MethodSettings"))
			{
				command.CommandType = CommandType.TableDirect;
				command.IndexName = "PK_MethodSettings";
#region Generated
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable, new SqlCeParameter [] { }))
				{
					SqlCeUpdatableRecord record = rs.CreateRecord();
					record.SetValue(rs.GetOrdinal("MethodName"), entity.MethodName);
					record.SetValue(rs.GetOrdinal("MethodType"), entity.MethodType);
					record.SetValue(rs.GetOrdinal("TypeName"), entity.TypeName);
					record.SetValue(rs.GetOrdinal("Retry"), entity.Retry);
					record.SetValue(rs.GetOrdinal("Timeout"), entity.Timeout);
					record.SetValue(rs.GetOrdinal("HopCount"), entity.HopCount);
					record.SetValue(rs.GetOrdinal("PrintersAndComputers"), entity.PrintersAndComputers);
					record.SetValue(rs.GetOrdinal("DetailedCompProp"), entity.DetailedCompProp);
					record.SetValue(rs.GetOrdinal("RelyOnSnmpV1Only"), entity.RelyOnSnmpV1Only);
					record.SetValue(rs.GetOrdinal("RelyOnIcmpOnly"), entity.RelyOnIcmpOnly);
					record.SetValue(rs.GetOrdinal("QueryAllComputerAddr"), entity.QueryAllComputerAddr);
					record.SetValue(rs.GetOrdinal("AddAllComputers"), entity.AddAllComputers);
					record.SetValue(rs.GetOrdinal("RegistryScan"), entity.RegistryScan);
					record.SetValue(rs.GetOrdinal("PortScan"), entity.PortScan);
					record.SetValue(rs.GetOrdinal("IsDiscoveryReadOnly"), entity.IsDiscoveryReadOnly);
					record.SetValue(rs.GetOrdinal("Comment"), entity.Comment);
					record.SetValue(rs.GetOrdinal("AutoImport"), entity.AutoImport);
					record.SetValue(rs.GetOrdinal("ImportUNC"), entity.ImportUNC);
					record.SetValue(rs.GetOrdinal("ImportDate"), entity.ImportDate);
					record.SetValue(rs.GetOrdinal("ImportLinesRead"), entity.ImportLinesRead);
					record.SetValue(rs.GetOrdinal("ImportErrorCode"), entity.ImportErrorCode);
					record.SetValue(rs.GetOrdinal("ImportErrorString"), entity.ImportErrorString);
					record.SetValue(rs.GetOrdinal("AssociationID"), entity.AssociationID);
					record.SetValue(rs.GetOrdinal("SkipIcmpPing"), entity.SkipIcmpPing);
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);  // Must PositionOnInsertedRow to obtain Identity column
					entity.PrimKey = (int) rs.GetValue(rs.GetOrdinal("PrimKey"));
					results++;
				} 
#endregion
			}
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#endregion

		#region Update Methods

		#region Update

		///<summary>
		///	Updates an existing row in the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the underlying transaction of the connection.</param>
		///<param name="entity">
		/// 	<see cref="MethodSettings"/> instance.
		/// </param>
		public override bool Update(TransactionManager transactionManager, MethodSettings entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			
			using (SqlCeCommand command = new SqlCeCommand("MethodSettings"))
			{
				command.CommandType = CommandType.TableDirect;
				command.IndexName = "PK_MethodSettings";
				command.SetRange(DbRangeOptions.Match, new object[] {entity.PrimKey}, null);
#region Generated
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable, new SqlCeParameter [] { }))
				{
					if (rs.Read()) 
					{
						rs.SetValue(rs.GetOrdinal("MethodName"), entity.MethodName);
						rs.SetValue(rs.GetOrdinal("MethodType"), entity.MethodType);
						rs.SetValue(rs.GetOrdinal("TypeName"), entity.TypeName);
						rs.SetValue(rs.GetOrdinal("Retry"), entity.Retry);
						rs.SetValue(rs.GetOrdinal("Timeout"), entity.Timeout);
						rs.SetValue(rs.GetOrdinal("HopCount"), entity.HopCount);
						rs.SetValue(rs.GetOrdinal("PrintersAndComputers"), entity.PrintersAndComputers);
						rs.SetValue(rs.GetOrdinal("DetailedCompProp"), entity.DetailedCompProp);
						rs.SetValue(rs.GetOrdinal("RelyOnSnmpV1Only"), entity.RelyOnSnmpV1Only);
						rs.SetValue(rs.GetOrdinal("RelyOnIcmpOnly"), entity.RelyOnIcmpOnly);
						rs.SetValue(rs.GetOrdinal("QueryAllComputerAddr"), entity.QueryAllComputerAddr);
						rs.SetValue(rs.GetOrdinal("AddAllComputers"), entity.AddAllComputers);
						rs.SetValue(rs.GetOrdinal("RegistryScan"), entity.RegistryScan);
						rs.SetValue(rs.GetOrdinal("PortScan"), entity.PortScan);
						rs.SetValue(rs.GetOrdinal("IsDiscoveryReadOnly"), entity.IsDiscoveryReadOnly);
						rs.SetValue(rs.GetOrdinal("Comment"), entity.Comment);
						rs.SetValue(rs.GetOrdinal("AutoImport"), entity.AutoImport);
						rs.SetValue(rs.GetOrdinal("ImportUNC"), entity.ImportUNC);
						rs.SetValue(rs.GetOrdinal("ImportDate"), entity.ImportDate);
						rs.SetValue(rs.GetOrdinal("ImportLinesRead"), entity.ImportLinesRead);
						rs.SetValue(rs.GetOrdinal("ImportErrorCode"), entity.ImportErrorCode);
						rs.SetValue(rs.GetOrdinal("ImportErrorString"), entity.ImportErrorString);
						rs.SetValue(rs.GetOrdinal("AssociationID"), entity.AssociationID);
						rs.SetValue(rs.GetOrdinal("SkipIcmpPing"), entity.SkipIcmpPing);
						rs.Update();
						results++;
					}
				} 
#endregion
			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#endregion

	} // end class
	
} // end namespace
