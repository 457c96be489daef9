#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System.Data.SqlServerCe;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	/// This class is the SQL Server CE .NET 3.5 implementation of the <see cref="CommunityStringsProviderBase"/> class 
	/// that is used to access the database. 
	///</summary>
	public class SqlCommunityStringsProviderBase : CommunityStringsProviderBase
	{	
		#region Private Members
		private string _connectionString;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="SqlCommunityStringsProviderBase"/> class.
		/// </summary>
		public SqlCommunityStringsProviderBase() : base() {}
		
		/// <summary>
		/// Creates a new <see cref="SqlCommunityStringsProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString">Connection string to your database. REQUIRED for this data provider!</param>
		/// <param name="useStoredProcedure">Specifies whether to use stored procedures or inline dynamic queries.</param>
		/// <param name="providerInvariantName">Provider invariant name.</param>
		public SqlCommunityStringsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		///<summary>
		/// If specified the provider will use the specified value as the connection string as
		/// opposed to the value from the config file or the one specified on the Provider.		
		/// </summary>
		public string ConnectionString
		{ 
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		///<summary>
		/// Specifies whether to use stored procedures or inline dynamic queries for all data access.
		/// Default value is false (use inline dynamic queries).		
		/// </summary>
		public bool UseStoredProcedure
		{ 
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		///<summary>
		/// Invariant name of the database provider.
		/// </summary>
		public string ProviderInvariantName
		{ 
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		#endregion
		
		#region Delete Methods
		///<summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = new SqlCeCommand("CommunityStrings");
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_CommunityStrings";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
						
			int results = 0;
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
				using (SqlCeResultSet rs = database.ExecuteResultSet(commandWrapper, transactionManager.TransactionObject, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if (rs.Read())
					{
						rs.Delete();
						results++;
					}
				}
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
				using (SqlCeResultSet rs = database.ExecuteResultSet(commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if (rs.Read())
					{
						rs.Delete();
						results++;
					}
				}
			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings), primKey));
			}
			if(results == 0) 
			{
				return false;
			}
			return Convert.ToBoolean(results);
		}
		#endregion 
		
		#region Find Methods
		
		///<summary>
		/// Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Note: Do not include the WHERE keyword in your query).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings objects.</returns>		
		public override TList<CommunityStrings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string operand = " AND ";
			count = -1;
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<CommunityStrings>();
			}
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			string SQL = "SELECT * FROM [CommunityStrings]";
			DbCommand commandWrapper = database.GetSqlStringCommand(SQL);
			
			if (whereClause.IndexOf(" OR ") > 0)
				operand = " OR ";
				
			whereClause = whereClause.Replace(" AND ", "|")
									.Replace(" OR ", "|");
			
			string[] parts = whereClause.ToLower().Split('|');
			char[] operands = new char[] {'='};
			char[] quotes = new char[] {'\''};
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i];
	
				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += operand;
				}
				
				if (part.Trim().StartsWith("primkey ") ||
					part.Trim().StartsWith("primkey="))
				{
					commandWrapper.CommandText += "PrimKey = @PrimKey";
					object val = part.Replace("primkey", string.Empty).Trim().TrimStart(operands).Trim().Trim(quotes);
					database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, val);
					continue;
				}	
				if (part.Trim().StartsWith("commstringtype ") ||
					part.Trim().StartsWith("commstringtype="))
				{
					commandWrapper.CommandText += "CommStringType = @CommStringType";
					object val = part.Replace("commstringtype", string.Empty).Trim().TrimStart(operands).Trim().Trim(quotes);
					database.AddInParameter(commandWrapper, "@CommStringType", DbType.Int32, val);
					continue;
				}	
				if (part.Trim().StartsWith("commstring ") ||
					part.Trim().StartsWith("commstring="))
				{
					commandWrapper.CommandText += "CommString = @CommString";
					object val = part.Replace("commstring", string.Empty).Trim().TrimStart(operands).Trim().Trim(quotes);
					database.AddInParameter(commandWrapper, "@CommString", DbType.String, val);
					continue;
				}	
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
			}
	
			IDataReader reader = null;
			TList<CommunityStrings> rows = new TList<CommunityStrings>();
	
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
	
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		///<summary>
		/// Returns rows matching the given filter parameters from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource (Note: Do not include the ORDER BY keyword in your query).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings objects.</returns>
		public override TList<CommunityStrings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [CommunityStrings]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [CommunityStrings]");
			
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter parameter = parameters[i];
					if (i == 0)
					{
						commandWrapper.CommandText = string.Concat(commandWrapper.CommandText, " WHERE ", parameter.Column, " = ", parameter.Name);
						countCommand.CommandText = string.Concat(countCommand.CommandText, " WHERE ", parameter.Column, " = ", parameter.Name);
					}
					else
					{
						commandWrapper.CommandText = string.Concat(commandWrapper.CommandText, " AND ", parameter.Column, " = ", parameter.Name);
						countCommand.CommandText = string.Concat(countCommand.CommandText, " AND ", parameter.Column, " = ", parameter.Name);
					}
					commandWrapper.Parameters.AddWithValue(parameter.Name, parameter.Value);
					countCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}
			}
			
			TList<CommunityStrings> rows = new TList<CommunityStrings>();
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
				
				Fill(reader, rows, start, pageLength);
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		#endregion
		
		#region FindAll Methods
		///<summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings objects.</returns>
		public override TList<CommunityStrings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.CommunityStrings_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<CommunityStrings> rows = new TList<CommunityStrings>();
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
				count = -1;
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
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
		
		///<summary>
		/// Returns a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Note: Do not include the WHERE keyword in your query).</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource (Note: Do not include the ORDER BY keyword in your query).</param>
		/// <param name="start">The index of the first record to be retrieved.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings objects.</returns>
		public override TList<CommunityStrings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			count = -1;
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<CommunityStrings> rows = new TList<CommunityStrings>();

			string SQL = "SELECT * FROM [CommunityStrings]";

			using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand(SQL))
			{

			if(!string.IsNullOrEmpty(whereClause))
				commandWrapper.CommandText += " WHERE " + whereClause;

			if(!string.IsNullOrEmpty(orderBy))
				commandWrapper.CommandText += " ORDER BY " + orderBy;

			if (transactionManager != null)
			{
				using (System.Data.SqlServerCe.SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as System.Data.SqlServerCe.SqlCeDataReader)
				{
					Fill(reader, rows, start, pageLength);
				}
			}
			else
			{
				using (System.Data.SqlServerCe.SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as System.Data.SqlServerCe.SqlCeDataReader)
				{
					Fill(reader, rows, start, pageLength);
				}
			}
			count = rows.Count;

			}			
			return rows;
		}
		#endregion
		
		#region Get By Index Methods
		///<summary>
		/// Gets rows from the datasource based on the PK_CommunityStrings index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="Entities.CommunityStrings"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			TList<CommunityStrings> rows = new TList<CommunityStrings>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("CommunityStrings"))
			{

			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_CommunityStrings";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);

			if (transactionManager != null)
			{
				using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
				{
					Fill(reader, rows, start, pageLength);
				}
			}
			else
			{
				using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
				{
					Fill(reader, rows, start, pageLength);
				}
			}
			count = rows.Count;
			}
			if (rows.Count == 1)
				return rows[0];

			if (rows.Count == 0)
				return null;

			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion
		
		#region BulkInsert Methods
		///<summary>
		/// Not supported by SQL Server CE .NET 3.5.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities"><see cref="Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings"/> collection to be persisted.</param>
		/// <remarks>
		/// Not supported by SQL Server.
		/// </remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<CommunityStrings> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion
		
		#region Insert Methods
		///<summary>
		/// Inserts a new row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings instance.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		/// <remarks>After inserting the entity reads back the generated primary key.</remarks>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;

			using(SqlCeCommand commandWrapper = new SqlCeCommand("CommunityStrings"))
			{			
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_CommunityStrings";
			
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				SqlCeUpdatableRecord record = rs.CreateRecord();
				record.SetValue(rs.GetOrdinal("CommStringType"), entity.CommStringType);
				record.SetValue(rs.GetOrdinal("CommString"), entity.CommString);
				
				rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
				entity.PrimKey = (System.Int32)rs.GetValue(rs.GetOrdinal("PrimKey"));

				results++;
			}
			}
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}	
		#endregion
		
		#region Update Methods
		///<summary>
		/// Updates a row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings instance.</param>
		/// <remarks>Update based on primary key(s).></remarks>
		/// <returns>Returns true if operation succeeded.</returns>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;

			using(SqlCeCommand commandWrapper = new SqlCeCommand("CommunityStrings"))
			{
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_CommunityStrings";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.PrimKey }, null);

			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if (rs.Read())
				{
					rs.SetValue(rs.GetOrdinal("CommStringType"), entity.CommStringType);
					rs.SetValue(rs.GetOrdinal("CommString"), entity.CommString);
					rs.Update();
					results++;
				}
			}
			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
	} // end class
} // end namespace
