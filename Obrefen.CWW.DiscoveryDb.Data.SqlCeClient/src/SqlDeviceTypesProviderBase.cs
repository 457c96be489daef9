#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// SqlCeClient implementation of DeviceTypesProviderBase.
	///</summary>
	public class SqlDeviceTypesProviderBase : DeviceTypesProviderBase
	{
		#region Declarations

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#endregion

		#region Constructurs

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDeviceTypesProviderBase"/> class.
		/// </summary>
		public SqlDeviceTypesProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDeviceTypesProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlDeviceTypesProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Sets or gets the SqlConnection objects connection string.
		/// </summary>
		/// <value></value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Use stored procedures to manipulate the underlying data.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [use stored procedure]; otherwise, <c>false</c>.
		/// </value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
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
		/// <param name="dt_DevType">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>	
		public override bool Delete(TransactionManager transactionManager, System.Int32 dt_DevType)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			SqlCeCommand commandWrapper = new SqlCeCommand("DeviceTypes");
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_DeviceTypes";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { dt_DevType }, null);
			System.Int32 results = 0;
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}

			using (SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{
				if (reader.Read())
				{
					reader.Delete();
					results++;
				}
			}

			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DeviceTypes), new object[] { dt_DevType }));
			}

			if (results == 0)
			{
				return false;
			}

			return System.Convert.ToBoolean(results);
		}
		#endregion Delete Methods
	
		#region Find Methods

		/// <summary>
		/// Gets rows from the DataSource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="string"/> instance that contains the WHERE clause or null.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
		/// <returns>Returns a typed collection of DeviceTypes objects.</returns>
		public override TList<DeviceTypes> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string and = " AND ";

			count = -1;
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<DeviceTypes>();
			}

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [DeviceTypes]");

			if (whereClause.IndexOf(" OR ") > 0)
			{
				and = " OR ";
			}

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");

			string[] whereClauses = whereClause.ToLower().Split(new char[] {
				'|'
			});
			char[] seArgs = new char[] { '=' };
			char[] stArgs = new char[] { '\'' };

			for (int x = 0; x < whereClauses.Length; x++)
			{
				string wiString = whereClauses[x];

				if (x == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += and;
				}

				if (wiString.Trim().StartsWith("dt_devtype ") || 
					wiString.Trim().StartsWith("dt_devtype="))
				{
					commandWrapper.CommandText += "dt_DevType = @dt_DevType";
					object o = wiString.Replace("dt_devtype", string.Empty).Trim().TrimStart(seArgs).Trim().Trim(stArgs);
					database.AddInParameter(commandWrapper, "@dt_DevType", DbType.Int32, o);
				}
				else if (wiString.Trim().StartsWith("dt_devtypestr ") || 
					wiString.Trim().StartsWith("dt_devtypestr="))
				{
					commandWrapper.CommandText += "dt_DevTypeStr = @dt_DevTypeStr";
					object o = wiString.Replace("dt_devtypestr", string.Empty).Trim().TrimStart(seArgs).Trim().Trim(stArgs);
					database.AddInParameter(commandWrapper, "@dt_DevTypeStr", DbType.AnsiString, o);
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + wiString);
				}
			}
			IDataReader reader = null;

			TList<DeviceTypes> rows = new TList<DeviceTypes>();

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

				DeviceTypesProviderBaseCore.Fill(reader, rows, start, pageLength);
				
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
        /// Gets rows from the datasource based on the SqlFilterParameterCollection provided.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> instance that contains the parameters.</param>
		/// <param name="orderBy">A <see cref="string"/> instance that contains the ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
        /// <returns>Returns a typed collection of DeviceTypes objects.</returns>
		public override TList<DeviceTypes> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength,out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [DeviceTypes]");

			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter p = parameters[i];
					if (i == 0)
					{
						commandWrapper.CommandText += " WHERE " + p.Column + " = " + p.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + p.Column + " = " + p.Name;
					}
					commandWrapper.Parameters.AddWithValue(p.Name, p.Value);
				}
			}

			if (!string.IsNullOrEmpty(orderBy))
			{
				commandWrapper.CommandText += " ORDER BY " + orderBy;
			}

            TList<DeviceTypes> rows = new TList<DeviceTypes>();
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

				DeviceTypesProviderBaseCore.Fill(reader, rows, 0, int.MaxValue); 
				count = rows.Count;
				rows = GetPage(rows, start, pageLength);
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
		#endregion
		
		#region Get By Index Methods
		
		/// <summary>
		/// Gets rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
		/// <returns>A <see cref="TList{DeviceTypes}"/> instance.</returns>
		public override TList<DeviceTypes> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Get_List", _useStoredProcedure);
			IDataReader reader = null;

			TList<DeviceTypes> rows = new TList<DeviceTypes>();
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

				DeviceTypesProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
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
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="string"/> instance that contains the WHERE clause or null.</param>
		/// <param name="orderBy">A <see cref="string"/> instance that contains the ORDER BY clause or null.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
		/// <returns>A <see cref="TList{DeviceTypes}"/> instance.</returns>
		public override TList<DeviceTypes> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
			{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<DeviceTypes> rows = new TList<DeviceTypes>();

			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [DeviceTypes]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					commandWrapper.CommandText += " WHERE " + whereClause;
				}
				if (!string.IsNullOrEmpty(orderBy))
				{
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				}
				
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						DeviceTypesProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						DeviceTypesProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
					}
				}
				count = rows.Count;
				rows = GetPage(rows, start, pageLength);
			} // end using (SqlCeCommand commandWrapper ...

			return rows;
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="dt_DevType">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override DeviceTypes GetByDt_DevType(TransactionManager transactionManager, System.Int32 dt_DevType, int start, int pageLength, out int count)
		{
			TList<DeviceTypes> tmp = new TList<DeviceTypes>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			using (SqlCeCommand commandWrapper = new SqlCeCommand("DeviceTypes"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_DeviceTypes";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { dt_DevType }, null);
				
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						DeviceTypesProviderBaseCore.Fill(reader, tmp, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						DeviceTypesProviderBaseCore.Fill(reader, tmp, start, pageLength);
					}
				}
				count = tmp.Count;
			} // end using (SqlCeCommand commandWrapper ...

			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class."); 
			}
		}
		
		#endregion Get By Index Functions
			
		#region DeepLoad Methods

		#endregion
		
		#region BulkLoad Methods

		///<summary>
		/// SQL Server Compact Edition does not support Bulk Copy operations.
		///</summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<DeviceTypes> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion BulkLoad
		
		#region Insert Methods
		
		#region InsertUsingUpdatableRecord
		/// <summary>
		/// Inserts a DeviceTypes record using SqlCeUpdatableRecord.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="entity">DeviceTypes entity.</param> 
		/// <returns>Returns a bool indicating if the operation succeeded.</returns>
		public override bool Insert(TransactionManager transactionManager, DeviceTypes entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			System.Int32 results = 0;

			using (SqlCeCommand commandWrapper = new SqlCeCommand("DeviceTypes"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_DeviceTypes";

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				using (SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					SqlCeUpdatableRecord myRow = reader.CreateRecord();
					myRow.SetValue(reader.GetOrdinal("dt_DevType"), entity.Dt_DevType);
					myRow.SetValue(reader.GetOrdinal("dt_DevTypeStr"), entity.Dt_DevTypeStr);
					reader.Insert(myRow);
					results++;
				}
			}

			entity.OriginalDt_DevType = entity.Dt_DevType;
			entity.AcceptChanges();

			return System.Convert.ToBoolean(results);
		}
		#endregion
		
		#endregion Insert Methods
		
		#region Update Methods
	
		#region UpdateUsingUpdatableRecord
		/// <summary>
		/// Updates a record in the DeviceTypes table using SqlCeUpdatableRecord.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="entity">DeviceTypes Entity</param>
		/// <returns>Returns a bool indicating if the operation succeeded.</returns>
		public override bool Update(TransactionManager transactionManager, DeviceTypes entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			System.Int32 results = 0;

			using (SqlCeCommand commandWrapper = new SqlCeCommand("DeviceTypes"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_DeviceTypes";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.OriginalDt_DevType }, null);

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				using (SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					if (reader.Read())
					{
						reader.SetValue(reader.GetOrdinal("dt_DevType"), entity.Dt_DevType);
						reader.SetValue(reader.GetOrdinal("dt_DevTypeStr"), entity.Dt_DevTypeStr);
						reader.Update();
						results++;
					}
				}
			}

			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			entity.OriginalDt_DevType = entity.Dt_DevType;
			entity.AcceptChanges();

			return System.Convert.ToBoolean(results);
		}
		#endregion
		#endregion Update Methods

		private static TList<DeviceTypes> GetPage(TList<DeviceTypes> all, int start, int pageLength)
		{
			TList<DeviceTypes> page = new TList<DeviceTypes>();
			for (int i = start; i < all.Count && i - start < pageLength; i++)
			{
				page.Add(all[i]);
			}
			return page;
		}
	} // end class
} // end namespace
