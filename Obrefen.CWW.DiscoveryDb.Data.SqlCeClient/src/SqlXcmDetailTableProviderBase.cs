using System;
using System.Data;
using System.Data.SqlTypes;

using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using SqlCeTypes = System.Data.SqlServerCe;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the base class for any <see cref="XcmDetailTableProviderBase"/> implementation
	/// that works against SQL Server Compact Edition.
	/// </summary>
	public class SqlXcmDetailTableProviderBase : XcmDetailTableProviderBase
	{	
		#region Declarations
		string _connectionString;
		bool _useStoredProcedure = false;
		string _providerInvariantName;
		#endregion
		
		#region Constructors
		/// <summary>
		/// 	Initializes a new instance of the <see cref="SqlXcmDetailTableProviderBase"/> class.
		/// </summary>
		public SqlXcmDetailTableProviderBase(){}
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="SqlXcmDetailTableProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if <c>true</c>, use stored procedure.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public SqlXcmDetailTableProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// 	Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			set {  _connectionString = value; }
			get { return _connectionString; }
		}																				public bool UseStoredProcedure
		{
			set {  _useStoredProcedure = value; }
			get { return _useStoredProcedure; }
		}																				public string ProviderInvariantName
		{
			set {  _providerInvariantName = value; }
			get { return _providerInvariantName; }
		}
		#endregion		
				
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDetail_Id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int xcmDetail_Id)
		{
				
			#region PROVIDER SQL CE

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			SqlCeTypes.SqlCeCommand commandWrapper = new SqlCeTypes.SqlCeCommand("XcmDetailTable");
			commandWrapper.CommandType = System.Data.CommandType.TableDirect;
			commandWrapper.IndexName = "PK_XcmDetailTable";
			commandWrapper.SetRange(SqlCeTypes.DbRangeOptions.Match, new object[] {xcmDetail_Id}, null);
			
			int results = 0;
			
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			
			using(SqlCeTypes.SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper,
															  SqlCeTypes.ResultSetOptions.Updatable | SqlCeTypes.ResultSetOptions.Scrollable,
															  new SqlCeTypes.SqlCeParameter[0]))
			{
				if (reader.Read())
				{
					
					reader.Delete();
					results ++;
				}
			}
			
			#endregion
		
			if(DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(XcmDetailTable), xcmDetail_Id));

			if(results == 0) return false;
			return Convert.ToBoolean(results);
		}
		#endregion
				
		#region Find Methods
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to apply on the query. This value should not begin with the <c>WHERE</c> keyword, or be otherwise delimited, since it is incorporated into a larger <c>WHERE</c>-clause in the underlying query. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter) The total number of records that match the where clause criteria.</param>
		/// <returns>A <see cref="TList{XcmDetailTable}"/> class object.</returns>
		public override TList<XcmDetailTable> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{				
			#region PROVIDER SQL CE
			
			string sqlWhereClause = " AND ";
			count = -1;
			
			// A where clause containing multiple statements is not supported.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<XcmDetailTable>();
			}
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand dbCommand = database.GetSqlStringCommand("SELECT * FROM [XcmDetailTable]");
			
					
			if (whereClause.IndexOf(" OR ") > 0)
				sqlWhereClause = " OR ";
			
			whereClause = whereClause.Replace(" AND ","|").Replace(" OR ","|");
			string[] param = whereClause.ToLower().Split('|');
			char[] split = new char[]{'='};
			char[] trimChars = new char[]{'\''};
			
			// iterate over all parameters passed to the method
			for(int i = 0; i < param.Length; i++)
			{  
				string s = param[i];

				if (i == 0)
					dbCommand.CommandText = dbCommand.CommandText + " WHERE ";
				else
					dbCommand.CommandText = dbCommand.CommandText + sqlWhereClause;

				// xcmDetail_Id
				if (s.Trim().StartsWith("xcmdetail_id ") || s.Trim().StartsWith("xcmdetail_id="))
				{
					dbCommand.CommandText = dbCommand.CommandText + "xcmDetail_Id = @xcmDetail_Id";
					object xcmDetail_Id = s.Replace("xcmdetail_id", string.Empty).Trim().TrimStart(split).Trim().Trim(trimChars);
					database.AddInParameter(dbCommand, "@xcmDetail_Id", DbType.Int32, xcmDetail_Id);	
				}	// DiscoveryDataFK
				else if (s.Trim().StartsWith("discoverydatafk ") || s.Trim().StartsWith("discoverydatafk="))
				{
					dbCommand.CommandText = dbCommand.CommandText + "DiscoveryDataFK = @DiscoveryDataFK";
					object discoveryDataFK = s.Replace("discoverydatafk", string.Empty).Trim().TrimStart(split).Trim().Trim(trimChars);
					database.AddInParameter(dbCommand, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);	
				}	// xcmDetail_Desc
				else if (s.Trim().StartsWith("xcmdetail_desc ") || s.Trim().StartsWith("xcmdetail_desc="))
				{
					dbCommand.CommandText = dbCommand.CommandText + "xcmDetail_Desc = @xcmDetail_Desc";
					object xcmDetail_Desc = s.Replace("xcmdetail_desc", string.Empty).Trim().TrimStart(split).Trim().Trim(trimChars);
					database.AddInParameter(dbCommand, "@xcmDetail_Desc", DbType.String, xcmDetail_Desc);	
				}	// xcmDetail_Max
				else if (s.Trim().StartsWith("xcmdetail_max ") || s.Trim().StartsWith("xcmdetail_max="))
				{
					dbCommand.CommandText = dbCommand.CommandText + "xcmDetail_Max = @xcmDetail_Max";
					object xcmDetail_Max = s.Replace("xcmdetail_max", string.Empty).Trim().TrimStart(split).Trim().Trim(trimChars);
					database.AddInParameter(dbCommand, "@xcmDetail_Max", DbType.Int64, xcmDetail_Max);	
				}	// xcmDetail_Cur
				else if (s.Trim().StartsWith("xcmdetail_cur ") || s.Trim().StartsWith("xcmdetail_cur="))
				{
					dbCommand.CommandText = dbCommand.CommandText + "xcmDetail_Cur = @xcmDetail_Cur";
					object xcmDetail_Cur = s.Replace("xcmdetail_cur", string.Empty).Trim().TrimStart(split).Trim().Trim(trimChars);
					database.AddInParameter(dbCommand, "@xcmDetail_Cur", DbType.Int64, xcmDetail_Cur);	
				}	// xcmDetail_Eol
				else if (s.Trim().StartsWith("xcmdetail_eol ") || s.Trim().StartsWith("xcmdetail_eol="))
				{
					dbCommand.CommandText = dbCommand.CommandText + "xcmDetail_Eol = @xcmDetail_Eol";
					object xcmDetail_Eol = s.Replace("xcmdetail_eol", string.Empty).Trim().TrimStart(split).Trim().Trim(trimChars);
					database.AddInParameter(dbCommand, "@xcmDetail_Eol", DbType.Int64, xcmDetail_Eol);	
				}	// xcmDetail_PollTime
				else if (s.Trim().StartsWith("xcmdetail_polltime ") || s.Trim().StartsWith("xcmdetail_polltime="))
				{
					dbCommand.CommandText = dbCommand.CommandText + "xcmDetail_PollTime = @xcmDetail_PollTime";
					object xcmDetail_PollTime = s.Replace("xcmdetail_polltime", string.Empty).Trim().TrimStart(split).Trim().Trim(trimChars);
					database.AddInParameter(dbCommand, "@xcmDetail_PollTime", DbType.DateTime, xcmDetail_PollTime);	
				}	// xcmDetail_Unit
				else if (s.Trim().StartsWith("xcmdetail_unit ") || s.Trim().StartsWith("xcmdetail_unit="))
				{
					dbCommand.CommandText = dbCommand.CommandText + "xcmDetail_Unit = @xcmDetail_Unit";
					object xcmDetail_Unit = s.Replace("xcmdetail_unit", string.Empty).Trim().TrimStart(split).Trim().Trim(trimChars);
					database.AddInParameter(dbCommand, "@xcmDetail_Unit", DbType.Int32, xcmDetail_Unit);	
				}	else					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}			IDataReader reader = null;
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
			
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
								
				Fill(reader, rows, start, pageLength);
															
				// SQL Server Compact Edition does not return the Total Records
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			return rows;
							
			#endregion					
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object that contains parameters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="count">The total number of records that match the where clause criteria.</param>
		/// <returns>A <see cref="TList{XcmDetailTable}"/> class object.</returns>
		public override TList<XcmDetailTable> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			#region PROVIDER SQL CE
																	
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeTypes.SqlCeCommand commandWrapper = (SqlCeTypes.SqlCeCommand)  database.GetSqlStringCommand("SELECT * FROM [XcmDetailTable]");
			
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter parameter = parameters[i];

					if (i == 0)
						commandWrapper.CommandText = commandWrapper.CommandText + " WHERE " + parameter.Column + " = " + parameter.Name;
					else
						commandWrapper.CommandText = commandWrapper.CommandText + " AND " + parameter.Column + " = " + parameter.Name;

					commandWrapper.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}
			}
			
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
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
				
				
				// pageLength and start are UNUSED here,
				// because we do not get to use the paging ability in SQL CE.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
								
				// SQL Server Compact Edition does not return the Total Records
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
																							
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			return rows;
						
			#endregion					
		}
			
		#endregion
		
		#region GetAll Methods
		
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter) The total number of records.</param>
		/// <returns>A <see cref="TList{XcmDetailTable}"/> class object.</returns>
		public override TList<XcmDetailTable> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			#region PROVIDER SQL CE
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
			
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
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			return rows;
			#endregion
		}
		
		#endregion
		
		#region Paged Methods
		
		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='John Doe' AND Id='1', Name='John Doe' OR Id='1').</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter) The number of rows returned.</param>
		/// <returns>A <see cref="TList{XcmDetailTable}"/> class object.</returns>
		public override TList<XcmDetailTable> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			#region PROVIDER SQL CE
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
			
			using(SqlCeTypes.SqlCeCommand commandWrapper = new SqlCeTypes.SqlCeCommand("SELECT * FROM [XcmDetailTable]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					commandWrapper.CommandText = commandWrapper.CommandText + " WHERE " + whereClause;
				}
				
				if (!string.IsNullOrEmpty(orderBy))
				{
					commandWrapper.CommandText = commandWrapper.CommandText + " ORDER BY " + orderBy;
				}
				
				if (transactionManager != null)
				{
					using(SqlCeTypes.SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeTypes.SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeTypes.SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeTypes.SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				
				count = rows.Count;
			}
			
			return rows;
			#endregion
		}
		
		#endregion
		
		#region Get By Foreign Key Functions
		
			
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter)The total number of records that match the where clause criteria.</param>
		/// <returns></returns>
		public override TList<XcmDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, int discoveryDataFK, int start, int pageLength, out int count)
		{
			#region PROVIDER SQL CE
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_GetByDiscoveryDataFK", _useStoredProcedure);		
						
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);
			
			IDataReader reader = null;
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
						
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
							
				// SQL Server Compact Edition does not return the Total Records
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				else
				{
					count = -1;
				}
				
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
											
			return rows;
			#endregion					
		}
		
		#endregion
			
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_XcmDetailTable index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDetail_Id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter)The total number of records that match the where clause criteria.</param>
		/// <returns>Returns an instance of the <see cref="XcmDetailTable"/> class.</returns>
		public override XcmDetailTable GetByXcmDetail_Id(TransactionManager transactionManager, int xcmDetail_Id, int start, int pageLength, out int count)
		{
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();

				#region PROVIDER SQL CE
				
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			using(SqlCeTypes.SqlCeCommand commandWrapper = new SqlCeTypes.SqlCeCommand("XcmDetailTable"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_XcmDetailTable";
				commandWrapper.SetRange(SqlCeTypes.DbRangeOptions.Match, new object[] {xcmDetail_Id}, null);
				
				if (transactionManager != null)
				{
					using(SqlCeTypes.SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeTypes.SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeTypes.SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeTypes.SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				
				count = rows.Count;
			}
			
			#endregion								
			if(rows.Count == 1) return rows[0];
		 	else if(rows.Count == 0) return null;
			else throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion
		
		#region Custom Methods
							
		/// <summary>
		/// 	SQL Server Compact Edition does not support Bulk Copy operations.
		/// </summary>
		/// <exception cref="System.NotImplementedException">
		/// This method always throws this exception.
		/// </exception>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A list of <see cref="XcmDetailTable"/> class object.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<XcmDetailTable> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

		#endregion

		#region Insert methods
				
		/// <summary>
		/// 	Inserts a <see cref="XcmDetailTable"/> object into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="XcmDetailTable"/> object.</param>
		/// <returns>A boolean true value indicating success or failure.</returns>
		public override bool Insert(TransactionManager transactionManager, XcmDetailTable entity)
		{
			#region PROVIDER SQL CE

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
												
			using(SqlCeTypes.SqlCeCommand commandWrapper = new SqlCeTypes.SqlCeCommand("XcmDetailTable"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_XcmDetailTable";


				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				SqlCeTypes.SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper,
										     SqlCeTypes.ResultSetOptions.Updatable | SqlCeTypes.ResultSetOptions.Scrollable,
										     new SqlCeTypes.SqlCeParameter[0]);

				using(resultSet)
				{
					SqlCeTypes.SqlCeUpdatableRecord record = resultSet.CreateRecord();										
																			
					record.SetValue(resultSet.GetOrdinal("DiscoveryDataFK"), entity.DiscoveryDataFK);

					record.SetValue(resultSet.GetOrdinal("xcmDetail_Desc"), entity.XcmDetail_Desc);

					record.SetValue(resultSet.GetOrdinal("xcmDetail_Max"), entity.XcmDetail_Max);

					record.SetValue(resultSet.GetOrdinal("xcmDetail_Cur"), entity.XcmDetail_Cur);

					record.SetValue(resultSet.GetOrdinal("xcmDetail_Eol"), entity.XcmDetail_Eol);

					record.SetValue(resultSet.GetOrdinal("xcmDetail_PollTime"), entity.XcmDetail_PollTime);

					record.SetValue(resultSet.GetOrdinal("xcmDetail_Unit"), entity.XcmDetail_Unit);

					resultSet.Insert(record, SqlCeTypes.DbInsertOptions.PositionOnInsertedRow);

					entity.XcmDetail_Id = (int)resultSet.GetValue(resultSet.GetOrdinal("xcmDetail_Id"));
					results ++;
				}
			}
			

			#endregion

			entity.AcceptChanges();			
			return Convert.ToBoolean(results);
		}
		#endregion
	
		#region Update Methods

		/// <summary>
		/// 	Updates an existing row in the DataSource based on the passed-in <see cref="XcmDetailTable"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="XcmDetailTable"/> object to be updated.</param>
		/// <returns>Success or failure.</returns>
		public override bool Update(TransactionManager transactionManager, XcmDetailTable entity)
		{
			#region PROVIDER SQL CE

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
	
			using(SqlCeTypes.SqlCeCommand commandWrapper = new SqlCeTypes.SqlCeCommand("XcmDetailTable"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_XcmDetailTable";			
				commandWrapper.SetRange(SqlCeTypes.DbRangeOptions.Match, new object[] {entity.XcmDetail_Id}, null);
				
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}			
				
				SqlCeTypes.SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper,
										     SqlCeTypes.ResultSetOptions.Updatable | SqlCeTypes.ResultSetOptions.Scrollable,
										     new SqlCeTypes.SqlCeParameter[0]);

				using(resultSet)
				{
					if (resultSet.Read())
					{
						

						resultSet.SetValue(resultSet.GetOrdinal("DiscoveryDataFK"), entity.DiscoveryDataFK);

						resultSet.SetValue(resultSet.GetOrdinal("xcmDetail_Desc"), entity.XcmDetail_Desc);

						resultSet.SetValue(resultSet.GetOrdinal("xcmDetail_Max"), entity.XcmDetail_Max);

						resultSet.SetValue(resultSet.GetOrdinal("xcmDetail_Cur"), entity.XcmDetail_Cur);

						resultSet.SetValue(resultSet.GetOrdinal("xcmDetail_Eol"), entity.XcmDetail_Eol);

						resultSet.SetValue(resultSet.GetOrdinal("xcmDetail_PollTime"), entity.XcmDetail_PollTime);

						resultSet.SetValue(resultSet.GetOrdinal("xcmDetail_Unit"), entity.XcmDetail_Unit);

						resultSet.Update();
						results ++;			
					}
				}
			}

			#endregion
			
			if(DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);

			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		
		#endregion 
	}
}
