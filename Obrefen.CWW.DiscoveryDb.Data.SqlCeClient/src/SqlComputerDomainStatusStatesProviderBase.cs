#region Using Directives
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	/// This class is the sql SQL Server Compact Edition implementation of the <see cref="ComputerDomainStatusStatesProviderBase"/> class.
	///</summary>
	public class SqlComputerDomainStatusStatesProviderBase : ComputerDomainStatusStatesProviderBase
	{
		#region Private Members
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the <see cref="SqlComputerDomainStatusStatesProviderBase"/> class.
		/// </summary>
		public SqlComputerDomainStatusStatesProviderBase()
        { }
            
		/// <summary>
		///  Initializes a new instance of the <see cref="SqlComputerDomainStatusStatesProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlComputerDomainStatusStatesProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
        {
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
            _providerInvariantName = providerInvariantName;
        }
        #endregion

		#region Properties
		
		/// <summary>
		/// Gets or sets the ConnectionString property.
		/// </summary>
		/// <value>The name of the connection.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets a value indicating wheter to use stored procedures or not.
		/// </summary>
		public bool UseStoredProcedure
		{
			get	{ return _useStoredProcedure; }
			set	{ _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		
		#endregion

		#region Delete Methods
		
		/// <summary>	
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Note: SqlCe doesn't provide auto-generated procs with its update functionality.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ds_DomStatusCode">. Primary Key.</param>
		/// <returns>Returns true if operation is successfull.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 ds_DomStatusCode)
		{	
			SqlCeDatabase database;
            SqlCeCommand command = new SqlCeCommand("ComputerDomainStatusStates");
			command.CommandType = CommandType.TableDirect;
            command.IndexName = "PK_DomainStatusStates";
            command.SetRange(DbRangeOptions.Match, new object[] { ds_DomStatusCode }, null);

            int results = 0;
			
            if (transactionManager != null)
                database = new SqlCeDatabase(transactionManager.ConnectionString);
            else
                database = new SqlCeDatabase(this.ConnectionString);
				
            using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
            {
                if (rs.Read())
                {
                    rs.Delete();
                    results++;
                }
            }	
			
			
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerDomainStatusStates), ds_DomStatusCode));
			}
			
			if (results ==0)
			{
				return false;				
			}
			else
			{
				return Convert.ToBoolean(results);
			}
			
		} //Delete
		
		
		#endregion

		#region Find Methods
		
		/// <summary> 
		/// Find rows by the passed in <paramref name="whereClause"/> parameter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The where clause of the SQL statement that is executed to retrieve records.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList"/> of type <see cref="ComputerDomainStatusStates"/> objects.</returns>
		/// <remarks>Operators must be capitalized. (OR, AND)</remarks>
		public override TList<ComputerDomainStatusStates> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string SPACE = " AND ";
			count = -1;
			
			if (whereClause.IndexOf(";") > -1)
				return new TList<ComputerDomainStatusStates>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			string SQL = "SELECT * FROM [ComputerDomainStatusStates]";
			DbCommand commandWrapper = database.GetSqlStringCommand(SQL);
			
			if (whereClause.IndexOf (" OR ") > 0)
				SPACE = " OR ";
			
			whereClause=whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] whereItem = whereClause.ToLower().Split(new char[] {'|'});
			
			char[] equalSign = {'='};
			char[] singleQuote = {'\''};
			
			for (int i = 0; i < whereItem.Length; i++)
			{
				string item = whereItem[i];
				
				
				//We know our query should append from the first element
				if(i==0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += SPACE;
				}
				
				if (item.Trim().StartsWith("ds_domstatuscode ") || item.Trim().StartsWith("ds_domstatuscode="))
				{
							commandWrapper.CommandText += "ds_DomStatusCode = @ds_DomStatusCode";
							
					object param = item.Replace("ds_domstatuscode", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@ds_DomStatusCode", DbType.Int32, param);
				}
				else if (item.Trim().StartsWith("ds_domstatusstr ") || item.Trim().StartsWith("ds_domstatusstr="))
				{
							commandWrapper.CommandText += "ds_DomStatusStr = @ds_DomStatusStr";
							
					object param = item.Replace("ds_domstatusstr", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@ds_DomStatusStr", DbType.AnsiString, param);
				}
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
			}

			IDataReader reader = null;
			TList<ComputerDomainStatusStates> rows = new TList<ComputerDomainStatusStates>();
			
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
				
				ComputerDomainStatusStatesProviderBaseCore.Fill(reader, rows, start, pageLength);
                if (reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }
			}
			finally
			{
                if( reader != null ) reader.Close();
			}
			return rows;
		} //Find
		
		/// <summary> 
		/// Gets rows from the DataSource based on the filter and order parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">The parameters for the query to be executed by the method.</param>
		/// <param name="orderBy">Order by clause to limit the query to be executed.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList"/> of type <see cref="ComputerDomainStatusStates"/> objects.</returns>
		/// <remarks>This method should be used with parameterized query.</remarks>
		public override TList<ComputerDomainStatusStates> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand sqlParameterCommand = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [ComputerDomainStatusStates]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [ComputerDomainStatusStates]");
			
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter parameter = parameters[i];
					
					if (i == 0)
					{
						sqlParameterCommand.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
						countCommand.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
					}
					else
					{
						sqlParameterCommand.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
						countCommand.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
					}
					
					sqlParameterCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
					countCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}
			}
			
			TList<ComputerDomainStatusStates> rows = new TList<ComputerDomainStatusStates>();
			IDataReader reader = null;
			
			try
			{
				if (transactionManager != null)
                {
					reader = Utility.ExecuteReader(transactionManager, sqlParameterCommand);
                }
				else
                {
                    reader = Utility.ExecuteReader(database, sqlParameterCommand);
                }

				ComputerDomainStatusStatesProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			return rows;
		} //Find

		#endregion
		
		#region Get By Index Methods
		
		/// <summary> 
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <returns>A <see cref="TList"/> of type <see cref="ComputerDomainStatusStates"/> class.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The number of rows in the DataSource.</param>
		public override TList<ComputerDomainStatusStates> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)	
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<ComputerDomainStatusStates> rows = new TList<ComputerDomainStatusStates>();
			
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
					
				ComputerDomainStatusStatesProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
                if (reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }
			}
			finally
			{ 
				if (reader!= null)
                {
                    reader.Close();
                }
			}
			
			return rows;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="orderBy">The ORDER BY clause.</param>
		/// <param name="count">Out. The number of rows in the DataSource.</param>
		public override TList<ComputerDomainStatusStates> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<ComputerDomainStatusStates> rows = new TList<ComputerDomainStatusStates>();

			using (SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [ComputerDomainStatusStates]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					cmd.CommandText += " WHERE " + whereClause;
				}

				if (!string.IsNullOrEmpty(orderBy))
				{
					cmd.CommandText += " ORDER BY " + orderBy;
				}

				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						ComputerDomainStatusStatesProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						ComputerDomainStatusStatesProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				
				using (SqlCeCommand countCmd = new SqlCeCommand("SELECT COUNT(*) FROM [ComputerDomainStatusStates]"))
				{
					if (!string.IsNullOrEmpty(whereClause))
					{
						countCmd.CommandText += " WHERE " + whereClause;
					}
					count = SqlCeUtility.ExecuteCount(transactionManager, database, countCmd);
				}
			}

			return rows;
		}

		
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ds_DomStatusCode">. Primary Key.</param>
		/// <param name="start">Row number to start at.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="ComputerDomainStatusStates"/> class.</returns>
		public override ComputerDomainStatusStates GetByDs_DomStatusCode(TransactionManager transactionManager, System.Int32 ds_DomStatusCode, int start, int pageLength, out int count)
		{
			
			TList<ComputerDomainStatusStates>rows = new TList<ComputerDomainStatusStates>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			using (SqlCeCommand command = new SqlCeCommand("ComputerDomainStatusStates"))
			{
				command.CommandType = CommandType.TableDirect;
				command.IndexName = "PK_DomainStatusStates";
				command.SetRange(DbRangeOptions.Match, new object[] { ds_DomStatusCode }, null);
			
				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
					{
					    ComputerDomainStatusStatesProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, command) as SqlCeDataReader)
					{
					    ComputerDomainStatusStatesProviderBaseCore.Fill(rdr, rows, start, pageLength);
				    }
				}
			
				count = rows.Count;
			}
			
			if (rows.Count > 1) 
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
			else if (rows.Count == 0) 
			{
			    return null;
			}
			else
			{
			    return rows[0];			
			}
			
		}
		
		
		#endregion	
		
		#region Insert Methods
		
		/// <summary>
		/// Performs a full or partial "bulk-loading" of records to the TABLE.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">TList of <see cref="ComputerDomainStatusStates"/> records to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ComputerDomainStatusStates> entities)
		{
            throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
        }

		/// <summary>
		/// Inserts a <see cref="ComputerDomainStatusStates"/> object in the database using a table-direct result set.
		/// </summary>
		/// <remarks>SqlCe doesn't provide auto-generated procs with its update functionality.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The entity to insert.</param>
		/// <returns>Returns True if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, ComputerDomainStatusStates entity)
		{
			SqlCeDatabase database = null;
			int results = 0;

            using (SqlCeCommand command = new SqlCeCommand("ComputerDomainStatusStates"))
			{
                command.CommandType = CommandType.TableDirect;
                command.IndexName = "PK_DomainStatusStates";

				if (transactionManager != null)
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				else
					database = new SqlCeDatabase(this.ConnectionString);
			
                using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    SqlCeUpdatableRecord record = rs.CreateRecord();
                    record.SetValue(rs.GetOrdinal("ds_DomStatusCode"), entity.Ds_DomStatusCode);
                    record.SetValue(rs.GetOrdinal("ds_DomStatusStr"), entity.Ds_DomStatusStr);
                    rs.Insert(record);
                    results++;
                }
			}

			entity.OriginalDs_DomStatusCode = entity.Ds_DomStatusCode;
			entity.AcceptChanges();

			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Updates the specified entity.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="ComputerDomainStatusStates"/> object to update.</param>
		/// <returns>Returns True if operation is successful.</returns>
		/// <remarks>SqlCe doesn't provide auto-generated procs with its update functionality.</remarks>
		public override bool Update(TransactionManager transactionManager, ComputerDomainStatusStates entity)
		{
			SqlCeDatabase database = null;
			int results = 0;

            using (SqlCeCommand command = new SqlCeCommand("ComputerDomainStatusStates"))
			{
                command.CommandType = CommandType.TableDirect;
                command.IndexName = "PK_DomainStatusStates";
                command.SetRange(DbRangeOptions.Match, new object[] { entity.OriginalDs_DomStatusCode }, null);

				if (transactionManager != null)
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				else
					database = new SqlCeDatabase(this.ConnectionString);
			
                using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    if (rs.Read())
                    {
                        rs.SetValue(rs.GetOrdinal("ds_DomStatusCode"), entity.Ds_DomStatusCode);
                        rs.SetValue(rs.GetOrdinal("ds_DomStatusStr"), entity.Ds_DomStatusStr);
                        rs.Update();
                        results++;
                    }
                }
			}
				
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.OriginalDs_DomStatusCode = entity.Ds_DomStatusCode;
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
