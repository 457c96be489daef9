using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{		
	public class SqlXcmDevDetailTableProviderBase : XcmDevDetailTableProviderBase
	{		
		/// <summary>
		///  초기화
		/// </summary>
		public SqlXcmDevDetailTableProviderBase()
		{
			
		}
		
		/// <summary>
		/// 연결 문자열
		/// </summary>
        private string _connectionString;

		/// <summary>
		/// 저장 프로시저의 사용 여부
		/// </summary>
		private bool _useStoredProcedure;

		/// <summary>
		/// 제공자 불변의 이름
		/// </summary>
		private string _providerInvariantName;

		/// <summary>
		/// 초기화
		/// </summary>
		public SqlXcmDevDetailTableProviderBase(String connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}

		/// <summary>
		/// 저장 프로시저 사용 여
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure ; }
			set {_useStoredProcedure = value; }
		}
		
		/// <summary>
		/// 불변의 이름을 제공하는 자
		/// </summary>
		/// <remarks>
		/// 인스턴스에 대해 사용할 시스템의 ProviderInvariantName을 취득하여 설정합니다.
		/// </remarks>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#region Delete Methods

		/// <summary>
		///   XcmDevDetailTable_xcmDevDetail_Id_Index_Index를 사용하여 INDEX에서 데이터베이스에서 삭제합니다. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="xcmDevDetail_Id"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int xcmDevDetail_Id)
		{
			SqlCeDatabase database = new SqlCeDatabase(this._connectionString);

            System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("XcmDevDetailTable");
            cmd.CommandType = CommandType.TableDirect;
            // Set the index to be used.
            cmd.IndexName = "PK_XcmDevDetailTable";
            cmd.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new Object[] { xcmDevDetail_Id }, null);

            int results = 0;

            if (transactionManager != null)
            {
                database = new SqlCeDatabase(transactionManager.ConnectionString);
                using (System.Data.SqlServerCe.SqlCeResultSet rs = database.ExecuteResultSet(cmd, transactionManager.TransactionObject, System.Data.SqlServerCe.ResultSetOptions.Scrollable | System.Data.SqlServerCe.ResultSetOptions.Updatable))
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
                database = new SqlCeDatabase(this._connectionString);
                using (System.Data.SqlServerCe.SqlCeResultSet rs = database.ExecuteResultSet(cmd, System.Data.SqlServerCe.ResultSetOptions.Scrollable | System.Data.SqlServerCe.ResultSetOptions.Updatable))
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
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(XcmDevDetailTable), xcmDevDetail_Id));
			}
            
			if (results == 0)
				return false;

			return Convert.ToBoolean(results);
		} //end method	
		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// <c>Find</c>	 행을 반환하는 동적 SQL 문을 사용합니다. 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> 인스턴스</param>
		/// <param name="whereClause">SQL WHERE 조건문</param>
		/// <param name="start">The row number ("1" means top row)</param>
		/// <param name="pageLength">Number of rows</param>
		/// <returns>XcmDevDetailTable 인스턴스 TList.</returns>
		public override TList<XcmDevDetailTable> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
            // 동적 SQL 문을 구축 
            String sql = "SELECT * FROM [XcmDevDetailTable]";
            String andOperator = " AND ";
            count = -1;

            // 세미콜론이 포함된 조건문은 주입 방지를 위해 빈 목록을 반환
            if (whereClause.IndexOf(";") > -1)
            {
                return new TList<XcmDevDetailTable>();
            }

            SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			DbCommand dbCommand = database.GetSqlStringCommand(sql);

            if (whereClause.IndexOf(" OR ") > 0)
                andOperator = " OR ";
            
            whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");

            String[] filter = whereClause.ToLower().Split('|');
            char[] operatorChars = new char[] { '=' };
            char[] charsToTrim = new char[] { '\'' };

            for (int i = 0; i < filter.Length; i++)
            {
                String subString = filter[i];
                if (i == 0)
                    dbCommand.CommandText += " WHERE ";
                else
                    dbCommand.CommandText += andOperator;

                

            if (subString.Trim().StartsWith("xcmdevdetail_id ") || subString.Trim().StartsWith("xcmdevdetail_id="))
            {
                dbCommand.CommandText += "xcmDevDetail_Id = @xcmDevDetail_Id";
                object theValue = subString.Replace("xcmdevdetail_id", String.Empty).Trim().TrimStart(operatorChars).Trim().Trim(charsToTrim);
                database.AddInParameter(dbCommand, "@xcmDevDetail_Id", DbType.Int32, theValue);
            }
            else
            if (subString.Trim().StartsWith("discoverydatafk ") || subString.Trim().StartsWith("discoverydatafk="))
            {
                dbCommand.CommandText += "DiscoveryDataFK = @DiscoveryDataFK";
                object theValue = subString.Replace("discoverydatafk", String.Empty).Trim().TrimStart(operatorChars).Trim().Trim(charsToTrim);
                database.AddInParameter(dbCommand, "@DiscoveryDataFK", DbType.Int32, theValue);
            }
            else
            if (subString.Trim().StartsWith("xcmdevdetail_desc ") || subString.Trim().StartsWith("xcmdevdetail_desc="))
            {
                dbCommand.CommandText += "xcmDevDetail_Desc = @xcmDevDetail_Desc";
                object theValue = subString.Replace("xcmdevdetail_desc", String.Empty).Trim().TrimStart(operatorChars).Trim().Trim(charsToTrim);
                database.AddInParameter(dbCommand, "@xcmDevDetail_Desc", DbType.String, theValue);
            }
            else
            if (subString.Trim().StartsWith("xcmdevdetail_max ") || subString.Trim().StartsWith("xcmdevdetail_max="))
            {
                dbCommand.CommandText += "xcmDevDetail_Max = @xcmDevDetail_Max";
                object theValue = subString.Replace("xcmdevdetail_max", String.Empty).Trim().TrimStart(operatorChars).Trim().Trim(charsToTrim);
                database.AddInParameter(dbCommand, "@xcmDevDetail_Max", DbType.Int64, theValue);
            }
            else
            if (subString.Trim().StartsWith("xcmdevdetail_cur ") || subString.Trim().StartsWith("xcmdevdetail_cur="))
            {
                dbCommand.CommandText += "xcmDevDetail_Cur = @xcmDevDetail_Cur";
                object theValue = subString.Replace("xcmdevdetail_cur", String.Empty).Trim().TrimStart(operatorChars).Trim().Trim(charsToTrim);
                database.AddInParameter(dbCommand, "@xcmDevDetail_Cur", DbType.Int64, theValue);
            }
            else
            if (subString.Trim().StartsWith("xcmdevdetail_eol ") || subString.Trim().StartsWith("xcmdevdetail_eol="))
            {
                dbCommand.CommandText += "xcmDevDetail_Eol = @xcmDevDetail_Eol";
                object theValue = subString.Replace("xcmdevdetail_eol", String.Empty).Trim().TrimStart(operatorChars).Trim().Trim(charsToTrim);
                database.AddInParameter(dbCommand, "@xcmDevDetail_Eol", DbType.Int64, theValue);
            }
            else
            if (subString.Trim().StartsWith("xcmdevdetail_polltime ") || subString.Trim().StartsWith("xcmdevdetail_polltime="))
            {
                dbCommand.CommandText += "xcmDevDetail_PollTime = @xcmDevDetail_PollTime";
                object theValue = subString.Replace("xcmdevdetail_polltime", String.Empty).Trim().TrimStart(operatorChars).Trim().Trim(charsToTrim);
                database.AddInParameter(dbCommand, "@xcmDevDetail_PollTime", DbType.DateTime, theValue);
            }
            else
            if (subString.Trim().StartsWith("xcmdevdetail_unit ") || subString.Trim().StartsWith("xcmdevdetail_unit="))
            {
                dbCommand.CommandText += "xcmDevDetail_Unit = @xcmDevDetail_Unit";
                object theValue = subString.Replace("xcmdevdetail_unit", String.Empty).Trim().TrimStart(operatorChars).Trim().Trim(charsToTrim);
                database.AddInParameter(dbCommand, "@xcmDevDetail_Unit", DbType.Int32, theValue);
            }
            else
                throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + subString);

            }	
            
            IDataReader reader = null;
			TList<XcmDevDetailTable> rows = new TList<XcmDevDetailTable>();
			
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
                
                if (reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }
                
			}
			finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
			 }
			
			return rows;
		}
		
		/// <summary>
		///		from the database using a dynamic SQL statement.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> instance</param>
		/// <param name="parameters"><see cref="SqlFilterParameterCollection"/> instance containing the filters.</param>
		/// <param name="orderBy">Column (field) name of the order by expression.</param>
		/// <param name="start">The row number ("1" means top row)</param>
		/// <param name="pageLength">Number of rows</param>
		/// <param name="count">out, Number of all items.</param>
		/// <returns>XcmDevDetailTable 인스턴스 TList.</returns>
		public override TList<XcmDevDetailTable> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// 동적 SQL 문을 구축 
            String sql = "SELECT * FROM [XcmDevDetailTable]";
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);

            SqlCeCommand cmd = (SqlCeCommand)database.GetSqlStringCommand(sql);
            SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [XcmDevDetailTable]");

            #region Parameter Generation
                   
			if (parameters != null)
            {
                int i = 0;

                foreach (SqlFilterParameter param in parameters)
                {
                    if (i == 0)
                    {
                        cmd.CommandText += " WHERE " + param.Column + " = " + param.Name;
                        countCommand.CommandText += " WHERE " + param.Column + " = " + param.Name;
                    }
                    else
                    {
                        cmd.CommandText += " AND " + param.Column + " = " + param.Name;
                        countCommand.CommandText += " AND " + param.Column + " = " + param.Name;
                    }

                    i++;
                    cmd.Parameters.AddWithValue(param.Name, param.Value);
                    countCommand.Parameters.AddWithValue(param.Name, param.Value);
                }//end foreach
            }//end if

            if (!String.IsNullOrEmpty(orderBy))
            {
                cmd.CommandText += " ORDER BY " + Utility.ParseSortExpression(typeof(XcmDevDetailTableColumn), orderBy);
            }

            #endregion 
		
            TList<XcmDevDetailTable> rows = new TList<XcmDevDetailTable>();
			IDataReader reader = null;

            try
            {
                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, cmd);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, cmd);
                }
                
                Fill(reader, rows, start, pageLength);
                count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

			return rows;
		}
		
		#endregion

		#region Get Methods

		/// <summary>
		/// 데이터베이스에서 모든 행을 가져옵니다.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> 인스턴스</param>
		/// <param name="start">The row number ("1" means top row)</param>
		/// <param name="pageLength">Number of rows</param>
		/// <param name="count">out, Number of all items.</param>
		/// <returns>XcmDevDetailTable 인스턴스 TList.</returns>
		public override TList<XcmDevDetailTable> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Get_List", _useStoredProcedure);

            IDataReader reader = null;
            TList<XcmDevDetailTable> rows = new TList<XcmDevDetailTable>();

            try
            {
                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, cmd);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, cmd);
                }

                Fill(reader, rows, start, pageLength);
                count = -1;

                if (reader.NextResult() && reader.Read())
                    count = reader.GetInt32(0);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

			return rows;
		}

		/// <summary>
		/// WHERE 조건문으로 데이터베이스에서 행을 가져옵니다.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> 인스턴스</param>
		/// <param name="whereClause">SQL WHERE 조건문</param>
		/// <param name="orderBy">Column (field) name of the order by expression.</param>
		/// <param name="start">The row number ("1" means top row)</param>
		/// <param name="pageLength">Number of rows</param>
		/// <param name="count">out, Number of all items.</param>
		/// <returns>XcmDevDetailTable 인스턴스 TList.</returns>
		public override TList<XcmDevDetailTable> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            TList<XcmDevDetailTable> rows = new TList<XcmDevDetailTable>();

            using (SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [XcmDevDetailTable]"))
            {
                if (!String.IsNullOrEmpty(whereClause))
                {
                    cmd.CommandText += " WHERE " + whereClause;
                }

                if (!String.IsNullOrEmpty(orderBy))
                {
                    cmd.CommandText += " ORDER BY " + orderBy;
                }

                if (transactionManager != null)
                {
                    using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
                    {
                        Fill(reader, rows, start, pageLength);
                    }
                }
                else
                {
                    using (SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
                    {
                        Fill(reader, rows, start, pageLength);
                    }
                }

                count = rows.Count;
            }

			return rows;
		}

		#endregion

		#region Get By Foreign Key Functions
	
		/// <summary>
		/// XcmDevDetailTable_DiscoveryData_Key1_Index_Index를 사용하여 DiscoveryDataFK 인덱스에서 데이터베이스에서 선택합니다. 
		/// </summary>
		/// <remarks>이 메서드는 GetByDiscoveryDataFK라는 저장 프로시저를 참조합니다.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> 인스턴스</param>
		/// <param name="discoveryDataFK">XcmDevDetail_DiscoveryData_Key1 인덱스</param>
		/// <param name="start">The row number ("1" means top row)</param>
		/// <param name="pageLength">Number of rows</param>
		/// <param name="count">out, Number of all items.</param>
		/// <returns>XcmDevDetailTable 인스턴스의 TList.</returns>
		public override TList<XcmDevDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, int discoveryDataFK, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);            
            DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_GetByDiscoveryDataFK", _useStoredProcedure);
            database.AddInParameter(cmd, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);
			
            IDataReader reader = null;
            TList<XcmDevDetailTable> rows = new TList<XcmDevDetailTable>();

            try{
                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, cmd);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, cmd);
                }

                Fill(reader, rows, start, pageLength);
                    count = -1;
                
                if (reader.NextResult() && reader.Read())
                    count = reader.GetInt32(0);
		}
		finally
		{
            if (reader != null)
            {
                reader.Close();
                }
		    }

			return rows;
		}
		#endregion

		#region GetByXcmDevDetail_Id
		
		/// <summary>
		/// XcmDevDetailTable_xcmDevDetail_Id_Index_Index를 사용하여 xcmDevDetail_Id index_ 인덱스에서 데이터베이스에서 선택합니다. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> 인스턴스</param>
		/// <param name="xcmDevDetail_Id">XcmDevDetailTable_XcmDevDetail_key index.</param>
		/// <param name="start">The row number ("1" means top row)</param>
		/// <param name="pageLength">Number of rows</param>
		/// <param name="count">out, Number of all items.</param>
		/// <returns>XcmDevDetailTable 인스턴스.</returns>
		public override XcmDevDetailTable GetByXcmDevDetail_Id(TransactionManager transactionManager, int xcmDevDetail_Id, int start, int pageLength, out int count)
		{
            TList<XcmDevDetailTable> _tmpList = new TList<XcmDevDetailTable>();

            SqlCeDatabase database = new SqlCeDatabase(_connectionString);

            using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("XcmDevDetailTable"))
            {
                cmd.CommandType = CommandType.TableDirect;
                // Set the index to be used.
                cmd.IndexName = "PK_XcmDevDetailTable";
                cmd.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new Object[] { xcmDevDetail_Id }, null);

                if (transactionManager != null)
                {
                    using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
                    {
                        Fill(reader, _tmpList, start, pageLength);
                    }
                }
                else
                {
                    using (SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
                    {
                        Fill(reader, _tmpList, start, pageLength);
                    }
                }

                count = _tmpList.Count;
            }

                    
            if (_tmpList.Count == 1)
            {
                return _tmpList[0];
                    }
            else if (_tmpList.Count == 0)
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
		/// 데이터베이스에 엔티티 목록을 삽입합니다.
		/// </summary>
		/// <remarks>SQL Server Compact Edition은 대량 복사 작업을 지원하지 않습니다.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entities">XcmDevDetailTable 인스턴스 TList.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<XcmDevDetailTable> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion

		#region Insert Methods
		
		/// <summary>
		///	XcmDevDetailTable_PK_XcmDevDetailTable 키 인덱스를 사용하여 테이블에 행을 삽입합니다. 
		/// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> 인스턴스</param>
        /// <param name="entity">XcmDevDetailTable 인스턴스</param>
		public override bool Insert(TransactionManager transactionManager, XcmDevDetailTable entity)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            int results = 0;

            using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("XcmDevDetailTable"))
            {
                cmd.CommandType = CommandType.TableDirect;
                cmd.IndexName = "PK_XcmDevDetailTable";

                if (transactionManager != null)
                {
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                }
                else
                {
                    database = new SqlCeDatabase(this._connectionString);
                }

                using (System.Data.SqlServerCe.SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, System.Data.SqlServerCe.ResultSetOptions.Scrollable | System.Data.SqlServerCe.ResultSetOptions.Updatable))
                {
                    System.Data.SqlServerCe.SqlCeUpdatableRecord record = rs.CreateRecord();
                    record.SetValue(rs.GetOrdinal("DiscoveryDataFK"), entity.DiscoveryDataFK);
                    record.SetValue(rs.GetOrdinal("xcmDevDetail_Desc"), entity.XcmDevDetail_Desc);
                    record.SetValue(rs.GetOrdinal("xcmDevDetail_Max"), (Int64)entity.XcmDevDetail_Max);
                    record.SetValue(rs.GetOrdinal("xcmDevDetail_Cur"), (Int64)entity.XcmDevDetail_Cur);
                    record.SetValue(rs.GetOrdinal("xcmDevDetail_Eol"), (Int64)entity.XcmDevDetail_Eol);
                    record.SetValue(rs.GetOrdinal("xcmDevDetail_PollTime"), (DateTime)entity.XcmDevDetail_PollTime);
                    record.SetValue(rs.GetOrdinal("xcmDevDetail_Unit"), (Int32)entity.XcmDevDetail_Unit);
                    rs.Insert(record, System.Data.SqlServerCe.DbInsertOptions.PositionOnInsertedRow);
                    entity.XcmDevDetail_Id = (Int32)rs.GetValue(rs.GetOrdinal("xcmDevDetail_Id"));
                    results ++;
                }
            }

			entity.AcceptChanges();

			return Convert.ToBoolean(results);
		} //end method	
		

		#endregion Insert Methods

		#region Update Methods
		
		/// <summary>
		///	XcmDevDetailTable_PK_XcmDevDetailTable 키 인덱스를 사용하여 XcmDevDetailTable에 일련의 데이터를 업데이트합니다. 
		/// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> 인스턴스</param>
        /// <param name="entity">XcmDevDetailTable 인스턴스</param>
		public override bool Update(TransactionManager transactionManager, XcmDevDetailTable entity)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            int results = 0;

            using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("XcmDevDetailTable"))
            {
                cmd.CommandType = CommandType.TableDirect;
                // Set the index to be used.
                cmd.IndexName = "PK_XcmDevDetailTable";

                cmd.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new Object[] { entity.XcmDevDetail_Id }, null);

                if (transactionManager != null)
                {
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                }
                else
                {
                    database = new SqlCeDatabase(this._connectionString);
                }

                using (System.Data.SqlServerCe.SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, System.Data.SqlServerCe.ResultSetOptions.Scrollable | System.Data.SqlServerCe.ResultSetOptions.Updatable))
                {
                    if (rs.Read())
                    {
                        rs.SetValue(rs.GetOrdinal("DiscoveryDataFK"), entity.DiscoveryDataFK);
                        rs.SetValue(rs.GetOrdinal("xcmDevDetail_Desc"), entity.XcmDevDetail_Desc);
                        rs.SetValue(rs.GetOrdinal("xcmDevDetail_Max"), (Int64)entity.XcmDevDetail_Max);
                        rs.SetValue(rs.GetOrdinal("xcmDevDetail_Cur"), (Int64)entity.XcmDevDetail_Cur);
                        rs.SetValue(rs.GetOrdinal("xcmDevDetail_Eol"), (Int64)entity.XcmDevDetail_Eol);
                        rs.SetValue(rs.GetOrdinal("xcmDevDetail_PollTime"), (DateTime)entity.XcmDevDetail_PollTime);
                        rs.SetValue(rs.GetOrdinal("xcmDevDetail_Unit"), (Int32)entity.XcmDevDetail_Unit);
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
		} //end method		
		
		#endregion Update Methods
	} // end class
} // end namespace
