using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the base class for any <see cref="ProtocolTypeEnumProviderBase"/> implementation that 
	/// works against a <see cref="SqlCeDatabase"/>.
	/// </summary>
	public class SqlProtocolTypeEnumProviderBase : ProtocolTypeEnumProviderBase
	{
	
	#region Constructors
		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="SqlProtocolTypeEnumProviderBase"/> class.
		/// </summary>
		public SqlProtocolTypeEnumProviderBase()
		{
		}


		/// <summary>
		/// 	Initializes a new instance of the <see cref="SqlProtocolTypeEnumProviderBase"/> class.
		/// </summary>
		public SqlProtocolTypeEnumProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
	
		/// <summary>
		///		Connection string. Pass through to SqlCeClient.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		///		Use Stored Procedures. Pass through to SqlCeClient.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		///		Provider Invariant Name for SqlCeDatabase. Pass through to SqlCeClient.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		///		Deletes a row from the ProtocolTypeEnum table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. Can be null if not transactions are involved.</param> 
		/// <param name="protocolTypeEnumID">The primary key value of the row to delete.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int protocolTypeEnumID)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand cmd = new SqlCeCommand("ProtocolTypeEnum");
			cmd.CommandType = CommandType.TableDirect;
			cmd.IndexName = "PK_ProtocolTypeEnum";
			cmd.SetRange(DbRangeOptions.Match, new object[] {protocolTypeEnumID}, null);

			int results = 0;

			if (transactionManager != null)
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			else
				database = new SqlCeDatabase(_connectionString);

			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if (rs.Read())
				{
					rs.Delete();
					results ++;
				}
			}

			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ProtocolTypeEnum), new object[] {protocolTypeEnumID}));
			}

			if (results == 0)
				return false;

			return (System.Convert.ToBoolean(results));
		}

		#endregion Delete Methods

	#region Find Methods

		/// <summary>
		///		Retrieves a list of entities based on the given WHERE clause. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. Can be null if not transactions are involved.</param> 
		/// <param name="whereClause">An SQL WHERE clause.</param>
        /// <param name="start">Paging start record.</param>
        /// <param name="pageLength">Page length or count.</param>
        /// <param name="count">Returns total record count.</param>
		/// <returns>Returns a typed collection of <c>ProtocolTypeEnum</c> objects.</returns>
        public override TList<ProtocolTypeEnum> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
            string join = " AND ";
			count = -1;

		    if (whereClause.IndexOf(";") > -1)
				return new TList<ProtocolTypeEnum>();

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand dbCmd = database.GetSqlStringCommand("SELECT * FROM [ProtocolTypeEnum]");

			// if the WHERE clause contains an "OR" we separate it out
			if(whereClause.IndexOf(" OR ") > 0)
				join = " OR ";

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] arrayItems = whereClause.ToLower().Split('|');
			char[] equalSign =  new char[] {'='};
            char[] inArray = new char[] { '\'' };
            
            for(int i = 0 ; i < arrayItems.Length; i++)
			{
				string queryString = arrayItems[i];
				if( i == 0 ) // first one, so we need WHERE
					dbCmd.CommandText += " WHERE "; // space is important here.
				else
					dbCmd.CommandText += join; // space is important here. We also support AND for consistency.

				// TABLE COLUMN Name -> ProtocolTypeEnumID
				if(queryString.Trim().StartsWith("protocoltypeenumid ") || queryString.Trim().StartsWith("protocoltypeenumid="))
				{
					dbCmd.CommandText += "ProtocolTypeEnumID = @ProtocolTypeEnumID";
					object value = queryString.Replace("protocoltypeenumid", String.Empty).Trim().TrimStart(equalSign).Trim().Trim(inArray);
					database.AddInParameter(dbCmd, "@ProtocolTypeEnumID", DbType.Int32, value);
					continue;
				}
				// TABLE COLUMN Name -> Name
				if(queryString.Trim().StartsWith("name ") || queryString.Trim().StartsWith("name="))
				{
					dbCmd.CommandText += "Name = @Name";
					object value = queryString.Replace("name", String.Empty).Trim().TrimStart(equalSign).Trim().Trim(inArray);
					database.AddInParameter(dbCmd, "@Name", DbType.AnsiString, value);
					continue;
				}
				
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + queryString);				
			}
			IDataReader reader = null;
			
			TList<ProtocolTypeEnum> rows = new TList<ProtocolTypeEnum>();
			
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, dbCmd);
				else
					reader = Utility.ExecuteReader((Database)database, dbCmd);

			    ProtocolTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);

                if (reader.NextResult() && reader.Read())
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
		///	Lets you specify a <see cref="SqlFilterParameter"/> collection for the parameterized query.
		///	</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="parameters">A <see cref="SqlFilterParameter"/> objects that make up the Where Clause.</param>
		/// <param name="orderBy">A string representing the ORDER BY SQL clause.</param>
        /// <param name="start">Paging start record.</param>
        /// <param name="pageLength">Page length or count.</param>
        /// <param name="count">Returns total record count.</param>
		/// <returns>Returns a typed collection of <c>ProtocolTypeEnum</c> objects.</returns>
        public override TList<ProtocolTypeEnum> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand cmd = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [ProtocolTypeEnum]");

			// Add parameters collection to the cmd object
            if (parameters != null)
                for (int i = 0; i < parameters.Count; i++)
                {
                    SqlFilterParameter param = parameters[i];

                    if (i == 0) //firstone
                        cmd.CommandText += " WHERE " + param.Column + " = " + param.Name;
                    else
                        cmd.CommandText += " AND " + param.Column + " = " + param.Name;

                    cmd.Parameters.AddWithValue(param.Name, param.Value);
                }

            if (!string.IsNullOrEmpty(orderBy))
                cmd.CommandText += " ORDER BY " + Utility.ParseSortExpression(typeof(ProtocolTypeEnumColumn), orderBy);

			TList<ProtocolTypeEnum> rows = new TList<ProtocolTypeEnum>();
			IDataReader reader = null;
			
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, cmd);
				else
					reader = Utility.ExecuteReader((Database)database, cmd);

                ProtocolTypeEnumProviderBaseCore.Fill(reader, rows, 0, Int32.MaxValue);
                count = rows.Count;

                if (reader.NextResult() && reader.Read())
                    count = reader.GetInt32(0);
            }
			finally
			{
				if (reader != null)
                    reader.Close();
			}

			return rows;
		}

		

		#endregion Find Methods
		
		#region Get By Index Functions
		
		#region GetAll
        /// <summary>
		///	Retrieves all rows from the database table
		///	and enumerates them as <see cref="ProtocolTypeEnum"/> entities.
		///	</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. Can be null if not transactions are involved.</param> 
        /// <param name="start">Paging start record.</param>
        /// <param name="pageLength">Page length or count.</param>
        /// <param name="count">Returns total record count.</param>
		/// <returns>Returns a typed collection of <see cref="ProtocolTypeEnum"/> objects.</returns>
        public override TList<ProtocolTypeEnum> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProtocolTypeEnum_Get_List", _useStoredProcedure);

            IDataReader reader = null;
			TList<ProtocolTypeEnum> rows = new TList<ProtocolTypeEnum>();

			try
			{
                //Get Data
                if (transactionManager != null)
                    reader = Utility.ExecuteReader(transactionManager, cmd);
                else
                    reader = Utility.ExecuteReader((Database)database, cmd);

                ProtocolTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);

                //Get Row Count
                count = -1;
                if (reader.NextResult() && reader.Read())
                    count = reader.GetInt32(0);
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
		
		///<summary>
		///	Retrieves a page of rows from the database table.
		///	</summary>
		/// <param name="transactionManager">Transaction manager object.</param>
		/// <param name="whereClause">The SQL WHERE string to query on.</param>
		/// <param name="orderBy">The SQL ORDER BY to sort the results on.</param>
		/// <param name="start">The page start row.</param>
		/// <param name="pageLength">The max size of rows to return.</param>
		/// <param name="count">Returns total count if possible.</param>
		/// <returns>A TList of the class objects queried for.</returns>
        public override TList<ProtocolTypeEnum> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<ProtocolTypeEnum> rows = new TList<ProtocolTypeEnum>();

            using (SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [ProtocolTypeEnum]"))
            {
                if( !string.IsNullOrEmpty( whereClause) )
                    cmd.CommandText += " WHERE " + whereClause;

                if (!string.IsNullOrEmpty(orderBy))
                    cmd.CommandText += " ORDER BY " + orderBy;

                if (transactionManager != null)
                    using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
                        ProtocolTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
                else
                    using (SqlCeDataReader reader = Utility.ExecuteReader((Database)database, cmd) as SqlCeDataReader)
                        ProtocolTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
                count = rows.Count;
            }
			return rows;
		}
		
		#endregion

		#region GetByProtocolTypeEnumID
		
		/// <summary>
		///	Retrieves rows off the table from the Primary Keys.
		/// </summary>
		/// <remarks>Selects rows from the database by it's PK values.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. Can be null if not transactions are involved.</param> 
		/// <param name="protocolTypeEnumID"></param>
        /// <param name="start">Paging start record.</param>
        /// <param name="pageLength">Page length or count.</param>
        /// <param name="count">Returns total record count if possible.</param>
		/// <returns>Returns a <see cref="ProtocolTypeEnum"/> object.</returns>
        public override ProtocolTypeEnum GetByProtocolTypeEnumID(TransactionManager transactionManager, int protocolTypeEnumID, int start, int pageLength, out int count)
		{
            TList<ProtocolTypeEnum> rows = new TList<ProtocolTypeEnum>();
			SqlCeDataReader dataReader = null;
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

            using (SqlCeCommand cmd = new SqlCeCommand("ProtocolTypeEnum"))
            {
                cmd.CommandType = CommandType.TableDirect;
                cmd.IndexName = "PK_ProtocolTypeEnum";

                cmd.SetRange(DbRangeOptions.Match, new object[] {protocolTypeEnumID}, null);


                if (transactionManager != null)
                    using (dataReader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
                        ProtocolTypeEnumProviderBaseCore.Fill(dataReader, rows, start, pageLength);
                else
                    using (dataReader = Utility.ExecuteReader((Database)database, cmd) as SqlCeDataReader)
                        ProtocolTypeEnumProviderBaseCore.Fill(dataReader, rows, start, pageLength);
                count = rows.Count;
            }

			if (rows.Count == 1)
                return rows[0];
			
			if (rows.Count == 0)
				return null;

			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion
		
		#endregion

		#region Insert Methods

        /// <summary>
        ///		Bulk insert all items. This is usually faster than performing multiple inserts.
        ///		NOTE: SQL Server Compact Edition does not support bulk copy operations.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object. Can be null if not transactions are involved.</param> 
		/// <param name="entities">A <see cref="ProtocolTypeEnum"/> object.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ProtocolTypeEnum> entities)
		{
            throw (new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations."));
		}
		
		
		/// <summary>
		///		Insert a row in the ProtocolTypeEnum table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. Can be null if not transactions are involved.</param> 
		/// <param name="entity">ProtocolTypeEnum object.</param>
		/// <remarks>
		/// 	After inserting the row, the ProtocolTypeEnum object is updated with the generated key.
		/// </remarks>
		public override bool Insert(TransactionManager transactionManager, ProtocolTypeEnum entity)
		{
			int results = 0;
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
		
			using (SqlCeCommand cmd = new SqlCeCommand("ProtocolTypeEnum"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_ProtocolTypeEnum";

                if (transactionManager != null)
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                else
                    database = new SqlCeDatabase(_connectionString);

				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					SqlCeUpdatableRecord record = rs.CreateRecord();
					record.SetValue(rs.GetOrdinal(@"Name"), entity.Name);
			
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
			
					entity.ProtocolTypeEnumID = (int)rs.GetValue(rs.GetOrdinal(@"ProtocolTypeEnumID"));
					results ++;
				}
			}		
			
			// EntityManager.StopTracking() is not necessary, if the entity is New.
			// simply accepting changes should be enough.
			entity.AcceptChanges();						
			return (System.Convert.ToBoolean(results));
		}

		#endregion Insert Methods
		

		#region Update Methods
	
		/// <summary>
		///		Update a record in the ProtocolTypeEnum table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object. Can be null if not transactions are involved.</param> 
		/// <param name="entity">ProtocolTypeEnum object.</param>
		public override bool Update(TransactionManager transactionManager, ProtocolTypeEnum entity)
		{
			int results = 0;
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
		
			using (SqlCeCommand cmd = new SqlCeCommand("ProtocolTypeEnum"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_ProtocolTypeEnum";

				cmd.SetRange(DbRangeOptions.Match, new object[] {entity.ProtocolTypeEnumID}, null);

                if (transactionManager != null)
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                else
                    database = new SqlCeDatabase(_connectionString);

				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if (rs.Read())
					{
						rs.SetValue(rs.GetOrdinal(@"Name"), entity.Name);
						rs.Update();
						results ++;
					}
				}
			}		
			
			// Make sure we clean up EntityManager
			if( DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();
			return (System.Convert.ToBoolean(results));
		}
		
		#endregion Update Methods
		

		
	}
}
