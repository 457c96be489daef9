#region Using Directives

using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using System.Transactions;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient {
    public class SqlModelProviderBase : ModelProviderBase {
        #region Declarations


        #region Private Members

        private string _connectionString;
        #endregion Private Members

        private bool _useStoredProcedure;
        private string _providerInvariantName;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SqlModelProviderBase"/> class.
        /// </summary>
		public SqlModelProviderBase():base(){}
        /// <summary>
        /// Initializes a new instance of the <see cref="SqlModelProviderBase"/> class.
        /// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public SqlModelProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName):base(){
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
        #region Properties
        #region Public Properties

        /// <summary>
        /// Gets or sets the connection string.
        /// </summary>
        /// <value></value>
        public string ConnectionString
        {
            get {return _connectionString; }
            set {_connectionString = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [use stored procedure].
        /// </summary>
        /// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>
        public bool UseStoredProcedure
        {
            get {return _useStoredProcedure; }
            set {_useStoredProcedure = value; }
        }
        /// <summary>
        /// Gets or sets the name of the provider invariant.
        /// </summary>
        /// <value></value>
        public string ProviderInvariantName
        {
            get {return _providerInvariantName; }
            set {_providerInvariantName = value; }
        }
        #endregion
		#endregion
        #region Custom Methods
        #region GetByModelCapabilityDataXferIDFromModelCapabilityXref
        /// <summary>
        /// Gets Model rows from the datasource that are related through the ModelCapabilityXref table.
        /// </summary>
        /// <param name="transactionManager">TransactionManager object.</param>
        /// <param name="modelCapabilityDataXferID"></param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns an instance of the <see cref="TList&lt;Model&gt;"/> class.</returns> <remarks></remarks>
        public override TList<Model> GetByModelCapabilityDataXferIDFromModelCapabilityXref(TransactionManager transactionManager, System.Int32 modelCapabilityDataXferID, int start, int pageLength, out int count)
        {
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Model_GetByModelCapabilityDataXferIDFromModelCapabilityXref", _useStoredProcedure);
            database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, modelCapabilityDataXferID);
            IDataReader reader = null;
            TList<Model> tmp = new TList<Model>();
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
                Fill(reader, tmp, start, pageLength);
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
                if (!(reader == null))
                {
                    reader.Close();
                }
            } // end try
            return tmp;
        }
        #endregion

        #region Delete Methods

        /// <summary>
        /// Deletes a row from the DataSource based on primary key.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="modelID">. Primary Key.</param>
        /// <remarks>Deletes based on primary key(s).</remarks>
        /// <returns>Returns true if operation is successful.</returns>
        public override bool Delete(TransactionManager transactionManager, int modelID)
        {
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);

            SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("Model");
            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.IndexName = "Model_ModelID_PK";
            cmd.SetRange(DbRangeOptions.Match, new object[] {modelID}, null);
            int results = 0;
            if (transactionManager != null)
            {
                database = new SqlCeDatabase(transactionManager.ConnectionString);
            }
            else
            {
                database = new SqlCeDatabase(_connectionString);
            }
            using (SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
            {
                if (resultSet.Read())
                {
                    resultSet.Delete();
                    results++;
                }
            }

            if (DataRepository.Provider.EnableEntityTracking)
            {
                EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof (Model), modelID));
            }

            if (results == 0)
            {
                return false;
            }

            return System.Convert.ToBoolean(results);
        }
        #endregion
        #region Find Methods

        /// <summary>
        /// Gets rows from the datasource based on a WHERE clause.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Out. Number of total items.</param>
        /// <param name="whereClause">A <see cref="string"/> instance that contains the WHERE clause.</param>
        /// <returns>Returns an instance of the <see cref="TList&lt;Model&gt;"/> class.</returns>
        /// <remarks></remarks> <exception cref="ArgumentException">Thrown when a part of the where clause
        /// refers to an unsupported column</exception>
        public override TList<Model> Find(TransactionManager transactionManager,  string whereClause, int start, int pageLength, out int count)
        {
            string delimiter = " AND ";
            count = -1;

            if (whereClause.IndexOf(";") > -1)
            {
                return new TList<Model>();
            }

            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [Model]");


            if (whereClause.IndexOf(" OR ") > 0)
            {
                delimiter = " OR ";
            }
            whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
            string[] items = whereClause.ToLower().Split('|');
            char[] eq = {'='};
            char[] str = {'\''};
            for (int i = 0; i < items.Length; i++)
            {
                var item = items[i];
                if (i == 0)
                {
                    commandWrapper.CommandText += " WHERE ";
                }
                else
                {
                    commandWrapper.CommandText += delimiter;
                }

                if (item.Trim().StartsWith("modelid ") || item.Trim().StartsWith("modelid="))
                {
                    commandWrapper.CommandText += "ModelID = @ModelID";
                    object val = item.Replace("modelid", string.Empty).Trim().TrimStart(eq).Trim().Trim(str);
                    database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, val);
                    continue;
                }
                if (item.Trim().StartsWith("sysobjectid ") || item.Trim().StartsWith("sysobjectid="))
                {
                    commandWrapper.CommandText += "SysObjectID = @SysObjectID";
                    object val = item.Replace("sysobjectid", string.Empty).Trim().TrimStart(eq).Trim().Trim(str);
                    database.AddInParameter(commandWrapper, "@SysObjectID", DbType.String, val);
                    continue;
                }
                if (item.Trim().StartsWith("description ") || item.Trim().StartsWith("description="))
                {
                    commandWrapper.CommandText += "Description = @Description";
                    object val = item.Replace("description", string.Empty).Trim().TrimStart(eq).Trim().Trim(str);
                    database.AddInParameter(commandWrapper, "@Description", DbType.String, val);
                    continue;
                }

                throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
            }

            IDataReader reader = null;
            TList<Model> tmp = new TList<Model>();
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

                Fill(reader, tmp, start, pageLength);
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
                if (!(reader == null))
                {
                    reader.Close();
                }
            } // end try

            return tmp;
        }

        /// <summary>
        /// Gets rows from the datasource based on a WHERE clause.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> instance that contains the parameters for non stored procedure call.</param>
        /// <param name="orderBy">An <see cref="string"/> containing the ORDER BY clause.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of total items.</param>
        /// <returns>Returns an instance of the <see cref="TList&lt;Model&gt;"/> class.</returns>
        public override TList<Model> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [Model]");
            if (parameters != null)
            {
                foreach (SqlFilterParameter parameter in parameters)
                {
                    if (parameter == parameters[0])
                    {
                        commandWrapper.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
                    }
                    else
                    {
                        commandWrapper.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
                    }
                    commandWrapper.Parameters.AddWithValue(parameter.Name, parameter.Value);
                }
            }

            TList<Model> tmp = new TList<Model>();
            IDataReader reader = null;
            try
            {
                if (transactionManager !=null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }

                TList<Model> all = new TList<Model>();
                Fill(reader, all, 0, int.MaxValue);
                count = all.Count;
                for (int i = start; i < all.Count && i - start < pageLength; i++)
                {
                    tmp.Add(all[i]);
                }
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
                if (!(reader == null))
                {
                    reader.Close();
                }
            } // end try

            return tmp;
        }
        #endregion
        #region Get Methods

        /// <summary>
        /// 	<para>Gets All rows from the DataSource.</para>
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="start"> Row number at which to start reading.</param>
        /// <param name="pageLength"> Number of rows to return.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of Model objects.</returns>
        public override TList<Model> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
        {
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Model_Get_List", _useStoredProcedure);
            IDataReader reader = null;
            TList<Model> tmp = new TList<Model>();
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
                Fill(reader, tmp, start, pageLength);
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
                if (!(reader == null))
                {
                    reader.Close();
                }
            } // end try

            return tmp;
        }
        #endregion
        #region GetPaged Methods

		/// <summary>
		/// Gets paged rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="whereClause">A <see cref="T:System.String"/> instance that contains the WHERE clause (Do not include the "WHERE").</param>
		/// <param name="orderBy">A <see cref="T:System.String"/> instance that contains the ORDER BY clause (Do not include the "ORDER BY").</param>
		/// <param name="start">The row number at which to start reading. The first row is "0".</param> 
		/// <param name="pageLength">The number of rows to return.</param> 
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="TList&lt;Model&gt;"/> class.</returns>

		public override TList<Model> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<Model> tmp = new TList<Model>();
			TList<Model> all = new TList<Model>();
			using(SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [Model]")){
				if(!string.IsNullOrEmpty(whereClause)){
					commandWrapper.CommandText += " WHERE " + whereClause;
				}
				if(!string.IsNullOrEmpty(orderBy)){
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				}
				if (transactionManager !=null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, all, 0, int.MaxValue);
					}
				}
				else
				{
                    using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, all, 0, int.MaxValue);
					}
				}
				
				count = all.Count;
				for (int i = start; i < all.Count && i - start < pageLength; i++)
				{
					tmp.Add(all[i]);
				}
			}
			return tmp;
		}
		
		#endregion
		
		#region GetByModelID
		/// <summary>
		/// 	<para> Gets rows from the datasource through an index on the columns ModelID. </para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID">ModelID Primary Key. Values must match</param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength"> Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Model"/> class, or null if none is found.</returns>
		/// <remarks>This Method does not uses <c>SELECT TOP</c> clause in SQL</remarks>
		public override Model GetByModelID(TransactionManager transactionManager, System.Int32 modelID, int start, int pageLength, out int count)
		{		TList<Model> tmp = new TList<Model>();	
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            using (SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("Model"))
            {
                commandWrapper.CommandType = System.Data.CommandType.TableDirect;
                commandWrapper.IndexName = "Model_ModelID_PK";
                commandWrapper.SetRange(DbRangeOptions.Match, new object[] {modelID}, null);
                if (transactionManager != null)
                {
                    using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
                    {
                        Fill(reader, tmp, start, pageLength);
                    }
                }
                else
                {
                    using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
                    {
                        Fill(reader, tmp, start, pageLength);
                    }
                }

                count = tmp.Count;
            }
            if (tmp.Count == 1)
            {
                return tmp[0];
            }
            if (tmp.Count == 0)
            {
                return null;
            }
            throw new System.Data.DataException("Cannot find the unique instance of the class.");
		}
		#endregion

		#region GetBySysObjectID
		/// <summary>
		/// 	<para> Gets rows from the datasource through an index on the columns SysObjectID. </para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sysObjectID">SysObjectID Index. Values must match</param>
		/// <param name="start"> Row number at which to start reading.</param>
		/// <param name="pageLength"> Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Model"/> class, or null if none is found.</returns>
		/// <remarks>This Method does not uses <c>SELECT TOP</c> clause in SQL</remarks>
		public override Model GetBySysObjectID(TransactionManager transactionManager, System.String sysObjectID, int start, int pageLength, out int count)
		{		TList<Model> tmp = new TList<Model>();
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            using (SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("Model"))
            {
                commandWrapper.CommandType = System.Data.CommandType.TableDirect;
                commandWrapper.IndexName = "Model_SysObjectID_UNQ";
                commandWrapper.SetRange(DbRangeOptions.Match, new object[] {sysObjectID}, null);
                if (transactionManager != null)
                {
                    using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
                    {
                        Fill(reader, tmp, start, pageLength);
                    }
                }
                else
                {
                    using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
                    {
                        Fill(reader, tmp, start, pageLength);
                    }
                }

                count = tmp.Count;
            }
            if (tmp.Count == 1)
            {
                return tmp[0];
            }

            if (tmp.Count == 0)
            {
                return null;
            }

            throw new System.Data.DataException("Cannot find the unique instance of the class.");
		}
		#endregion
		
		#region BulkInsert
		/// <summary>
		/// BulkInsert is not supported on SQL Server Compact Edition.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<Model> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion

  

		#region Insert Methods

        /// <summary>
        /// 	<para>Inserts a Model object into the datasource using a SqlCeResultSet</para>
        /// </summary>
        /// <remarks>After inserting into the datasource, the ModelID of the Model object
		/// is updated with the value generated by the DataSource.</remarks>
	    /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="entity">Model object.</param>
		/// <returns>Returns a System.Boolean indicating success or failure.</returns>
		public override bool Insert(TransactionManager transactionManager, Model entity)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            int results = 0;

            using (SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("Model"))
            {
                commandWrapper.CommandType = System.Data.CommandType.TableDirect;
                commandWrapper.IndexName = "Model_ModelID_PK";
                if (transactionManager != null)
                {
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                }
                else
                {
                    database = new SqlCeDatabase(_connectionString);
                }

                using (SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    SqlCeUpdatableRecord record = resultSet.CreateRecord();
                    record.SetValue(resultSet.GetOrdinal("SysObjectID"), entity.SysObjectID);
                    record.SetValue(resultSet.GetOrdinal("Description"), entity.Description);
                    resultSet.Insert(record, DbInsertOptions.PositionOnInsertedRow);
                    entity.ModelID = (int)resultSet.GetValue(resultSet.GetOrdinal("ModelID"));
                    results = results + 1;
                }
            }


			entity.AcceptChanges();
            return System.Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		
        /// <summary>
        /// Updates the specified entity.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="entity">The entity.</param>
        /// <returns></returns>
		public override bool Update(TransactionManager transactionManager, Model entity)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            int results = 0;

            using (SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("Model"))
            {
                commandWrapper.CommandType = System.Data.CommandType.TableDirect;
                commandWrapper.IndexName = "Model_ModelID_PK";
                commandWrapper.SetRange(DbRangeOptions.Match, new object[] {entity.ModelID}, null);
                if (transactionManager != null)
                {
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                }
                else
                {
                    database = new SqlCeDatabase(_connectionString);
                }

                using (SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    if (resultSet.Read())
                    {
                        resultSet.SetValue(resultSet.GetOrdinal("SysObjectID"), entity.SysObjectID);
                        resultSet.SetValue(resultSet.GetOrdinal("Description"), entity.Description);
                        resultSet.Update();
                        results = results + 1;
                    }
                }
            }

            if (DataRepository.Provider.EnableEntityTracking)
            {
                EntityManager.StopTracking(entity.EntityTrackingKey);
            }

            entity.AcceptChanges();
            return System.Convert.ToBoolean(results);
		}
		#endregion
        #endregion Custom Methods
    }
}
