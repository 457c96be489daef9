using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	///This class is the Sql Compact Provider
	///</summary>
	public class SqlPrtAlertGroupProviderBase : PrtAlertGroupProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName;
		
		/// <summary>
		/// Constructs a new instance of the <see cref="SqlPrtAlertGroupProviderBase"/> class.
		/// </summary>		
		public SqlPrtAlertGroupProviderBase()
		{
		}
		/// <summary>
		/// Constructs a new instance of the <see cref="SqlPrtAlertGroupProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlPrtAlertGroupProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		/// <summary>
		/// Gets or sets the value indicating whether to use stored procedures or not.
		/// </summary>
		/// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name which is used to connect to database.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}

		#region GetByPrtAlertGroup methods

		///<summary>
		/// Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="prtAlertGroup">Description</param>
		///<returns>An instance of <see cref="PrtAlertGroup"/> class.</returns>
		public override PrtAlertGroup GetByPrtAlertGroup(TransactionManager transactionManager, int prtAlertGroup, int start, int pageLength, out int count)
		{
			TList<PrtAlertGroup> _list = new TList<PrtAlertGroup>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using(SqlCeCommand commandWrapper = new SqlCeCommand( @"PrtAlertGroup"))		
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_PrtAlertGroup";
						
				// There is no Sql Server Compact SP available
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] {prtAlertGroup}, null);
				
				if (transactionManager != null)
				{
					using(IDataReader dataReader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{				
						PrtAlertGroupProviderBaseCore.Fill(dataReader, _list, start, pageLength);
					}
				}
				else
				{
					using(IDataReader dataReader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						PrtAlertGroupProviderBaseCore.Fill(dataReader, _list, start, pageLength);
					}
				}
				
				count = _list.Count;
			}
			
			if (_list.Count == 1)
			{
				return _list[0];
			}
			else if (_list.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion GetByPrtAlertGroup methods

		#region BulkInsert method
		/// <summary>
		/// Insert a collection of rows as a batch into the underlying database table.
		/// For more information on performing bulk copies, see SQL Server Books Online.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A list of entities to insert as a batch operation.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<PrtAlertGroup> entities)
		{
			throw new System.NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion BulkInsert method

		#region Find methods

		///<summary>
		/// Returns all rows from the DataSource that match the criteria 'WHERE _expression'.
		///</summary>
		///<param name="whereClause">A string representing the search criteria for a filtered data set. (This string is internally prepended with "WHERE").</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows matching the where clause instead of the number of records returned.</param> 
		///<returns>An instance of the <see cref="PrtAlertGroup"/> class.</returns>
		public override TList<PrtAlertGroup> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string temp = whereClause;
			int idx = temp.IndexOf(";");
			if (idx > -1)
			{
				// possible security issue: WHERE OrderID=12; Select * from users
				// not a complete fix, but want to limit use of ';' char
				count = -1;
				return new TList<PrtAlertGroup>();
			}

			string and = " AND ";
			count = -1;
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand((("SELECT * FROM [PrtAlertGroup]")));
			System.Text.RegularExpressions.MatchCollection joiners = System.Text.RegularExpressions.Regex.Matches(whereClause, " AND | OR ");
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			string[] whereSplit = whereClause.ToLower().Split('|');
      char[] charsToTrim = { '=' };
      char[] charsToTrimQuote = { '\'' };    
			
			
			for (int i = 0; i < whereSplit.Length; i++)
			{
				string paramName = whereSplit[i];
				if(i == 0)
				{
					commandWrapper.CommandText +=  " WHERE ";
				}
				else
				{
					and = joiners[i - 1].Value;
					commandWrapper.CommandText +=  and;
				}
			
				if (paramName.Trim().StartsWith("prtalertgroup ") || paramName.Trim().StartsWith("prtalertgroup="))
				{	
					commandWrapper.CommandText +=  "prtAlertGroup = @prtAlertGroup";

          object prtAlertGroup = paramName.Replace("prtalertgroup", String.Empty).Trim().TrimStart(charsToTrim).Trim().Trim(charsToTrimQuote);
					database.AddInParameter(commandWrapper, "@prtAlertGroup", System.Data.DbType.Int32, prtAlertGroup);
			
				}
				else if (paramName.Trim().StartsWith("prtalertgrouptype ") || paramName.Trim().StartsWith("prtalertgrouptype="))
				{	
					commandWrapper.CommandText +=  "prtAlertGroupType = @prtAlertGroupType";

          object prtAlertGroupType = paramName.Replace("prtalertgrouptype", String.Empty).Trim().TrimStart(charsToTrim).Trim().Trim(charsToTrimQuote);
					database.AddInParameter(commandWrapper, "@prtAlertGroupType", System.Data.DbType.AnsiString, prtAlertGroupType);
			
				}
				else if (paramName.Trim().StartsWith("prtalertgroupdesc ") || paramName.Trim().StartsWith("prtalertgroupdesc="))
				{	
					commandWrapper.CommandText +=  "prtAlertGroupDesc = @prtAlertGroupDesc";

          object prtAlertGroupDesc = paramName.Replace("prtalertgroupdesc", String.Empty).Trim().TrimStart(charsToTrim).Trim().Trim(charsToTrimQuote);
					database.AddInParameter(commandWrapper, "@prtAlertGroupDesc", System.Data.DbType.AnsiString, prtAlertGroupDesc);
			
				}
				else
				{
					throw new ArgumentException(@"Unable to use this part of the where clause in this version of Find: " + paramName);
				}
			}
			IDataReader reader = null;
			TList<PrtAlertGroup> tmp = new TList<PrtAlertGroup>(); 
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
					PrtAlertGroupProviderBaseCore.Fill(reader, tmp, start, pageLength);

		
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
				if(reader != null)reader.Close();
			}
			
			return tmp;
		}
		
		///<summary>
		/// Returns all rows from the DataSource that match the criteria of the Parameter(s).
		///</summary>
		///<param name="parameters">A collection of Parameter objects that defines the data set to retrieve.</param>
		///<param name="orderBy">A string representing the Order By for a filtered data set. (This string is internally prepended with "ORDER BY").</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows matching the where clause instead of the number of records returned.</param> 
		///<returns>An instance of the <see cref="PrtAlertGroup"/> class.</returns>
		public override TList<PrtAlertGroup> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [PrtAlertGroup]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [PrtAlertGroup]");
			
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter parameter = parameters[i];
					if (i == 0)
					{
						commandWrapper.CommandText += String.Concat(" WHERE ", parameter.Column, " = ", parameter.Name);
						countCommand.CommandText += String.Concat(" WHERE ", parameter.Column, " = ", parameter.Name);
					}
	
					else
					{
						commandWrapper.CommandText += String.Concat(" ", "AND", " ", parameter.Column, " = " + parameter.Name);
						countCommand.CommandText += String.Concat(" ", "AND", " ", parameter.Column, " = " + parameter.Name);
					}
							
					commandWrapper.Parameters.AddWithValue(parameter.Name, parameter.Value);
					countCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}				
			}
			
			
			if (!String.IsNullOrEmpty(orderBy))
			{
				commandWrapper.CommandText += String.Concat(" ORDER BY ", Utility.ParseSortExpression(typeof(PrtAlertGroupColumn), orderBy));
			}
			
			TList<PrtAlertGroup> tmp = new TList<PrtAlertGroup>(); 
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
				
				PrtAlertGroupProviderBaseCore.Fill(reader, tmp, start, pageLength);
		
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if(reader != null)reader.Close();
			}
			
			return tmp;
		}
				
		#endregion Find methods

		#region GetPaged methods
		///<summary>
		/// Gets a page of rows from the DataSource.
		///</summary>
		///<param name="whereClause">The query where clause used to filter the data set.</param>
		///<param name="orderBy">A string representing the order by for a filtered data set. (This string is internally prepended with "ORDER BY").</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows matching the query .</param>
		///<returns>A page of <see cref="PrtAlertGroup"/> class.</returns>
		public override TList<PrtAlertGroup> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<PrtAlertGroup> list = new TList<PrtAlertGroup>();
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [PrtAlertGroup]"))
			{			
				if (!String.IsNullOrEmpty(whereClause))
				{
					commandWrapper.CommandText = String.Concat(commandWrapper.CommandText, " WHERE ", whereClause);
				}
				if (!String.IsNullOrEmpty(orderBy))
				{
					commandWrapper.CommandText = String.Concat(commandWrapper.CommandText, " ORDER BY ", orderBy);
				}
	
				if (transactionManager != null)
				{
					using (SqlCeDataReader dataReader = (Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader))
					{
						PrtAlertGroupProviderBaseCore.Fill(dataReader, list, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader dataReader = (Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader))
					{
						PrtAlertGroupProviderBaseCore.Fill(dataReader, list, start, pageLength);
					}
				}
				
				count = list.Count;
			}

			return list;
		}
		#endregion GetPaged methods
				
		#region GetAll methods

		///<summary>
		///Gets All rows from the DataSource.
		///</summary>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows for the query.</param>
		///<returns>A list of <see cref="PrtAlertGroup"/> Entities</returns>
		public override TList<PrtAlertGroup> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrtAlertGroup_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<PrtAlertGroup> _list = new TList<PrtAlertGroup>();
			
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
					PrtAlertGroupProviderBaseCore.Fill(reader, _list, start, pageLength);

				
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
				if(reader != null)reader.Close();
			}
			
			return _list;
		}
		#endregion GetAll methods
		
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="prtAlertGroup">Description</param>
		///<remarks>Deletes based on primary key(s).</remarks>  
		public override bool Delete(TransactionManager transactionManager, int prtAlertGroup)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);	
			int results = 0;
			using(SqlCeCommand commandWrapper = new SqlCeCommand( @"PrtAlertGroup"))		
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_PrtAlertGroup";
						
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] {prtAlertGroup}, null);

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{			
					if (rs.Read())
					{
						rs.Delete();
						results++;
					}
				}

				// Stop Tracking this Entity
				if(DataRepository.Provider.EnableEntityTracking )
				{
					EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PrtAlertGroup), prtAlertGroup));
				}
		
				if (results == 0)
				{
					// No records deleted
					return false;
				}
				else
					return Convert.ToBoolean(results);
			}			
		}
		#endregion Delete Methods
			
		#region Insert Methods

		///<summary>
		///Inserts a <see cref="PrtAlertGroup"/> object into the database.
		///</summary>
		///<param name="entity"> The <see cref="PrtAlertGroup"/> object to insert into the database.</param>
		///<returns>Indicator whether the data was sucessfully inserted or not.</returns>
		public override bool Insert(TransactionManager transactionManager, PrtAlertGroup entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			using(SqlCeCommand commandWrapper = new SqlCeCommand( @"PrtAlertGroup"))		
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_PrtAlertGroup";
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{			
					// create a new record for insert
					SqlCeUpdatableRecord record = rs.CreateRecord();
				
					record.SetValue(rs.GetOrdinal(@"prtAlertGroup"), entity.PrtAlertGroup);						
					record.SetValue(rs.GetOrdinal(@"prtAlertGroupType"), entity.PrtAlertGroupType);						
					record.SetValue(rs.GetOrdinal(@"prtAlertGroupDesc"), entity.PrtAlertGroupDesc);
					rs.Insert(record);
					results++;
				}
			}
			
			entity.OriginalPrtAlertGroup = entity.PrtAlertGroup;
			entity.AcceptChanges();

			return Convert.ToBoolean(results);
		}
		
		#endregion Insert Methods
		
		#region Update Methods		
		
		///<summary>
		///Updates an existing <see cref="PrtAlertGroup"/> object into the database.
		///</summary>
		///<param name="entity"> The <see cref="PrtAlertGroup"/> object to update in the database.</param>
		///<returns>Indicator whether the data was sucessfully updated or not.</returns>
		public override bool Update(TransactionManager transactionManager, PrtAlertGroup entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;			
			using(SqlCeCommand commandWrapper = new SqlCeCommand( @"PrtAlertGroup"))		
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_PrtAlertGroup";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] {entity.OriginalPrtAlertGroup}, null);

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{		
					if (rs.Read())
					{  
						rs.SetValue(rs.GetOrdinal(@"prtAlertGroup"), entity.PrtAlertGroup);

						rs.SetValue(rs.GetOrdinal(@"prtAlertGroupType"), entity.PrtAlertGroupType);				
						rs.SetValue(rs.GetOrdinal(@"prtAlertGroupDesc"), entity.PrtAlertGroupDesc);
						rs.Update();
						results++;
					}
				}
					
				if (DataRepository.Provider.EnableEntityTracking)
				{
					EntityManager.StopTracking(entity.EntityTrackingKey);
				}
						
				entity.OriginalPrtAlertGroup = entity.PrtAlertGroup;
				entity.AcceptChanges();
						
				return Convert.ToBoolean(results);
			} 
		}
		#endregion Update Methods
		
	} // end class
	
} // end namespace
