#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;

using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	///The data access class for the <see cref="XcmSvcMonServiceTable"/> object.
	///</summary>
	public class SqlXcmSvcMonServiceTableProviderBase : XcmSvcMonServiceTableProviderBase
	{
        #region Private Fields
		private string _connectionString;
        private bool _useStoredProcedure;
        private string _providerInvariantName;
		#endregion

        #region Constructors and destructors
		///<summary>
		///Initializes a new instance of the <see cref="SqlXcmSvcMonServiceTableProviderBase"/> class.
		///</summary>
		public SqlXcmSvcMonServiceTableProviderBase()
		{
		}

		///<summary>
		///Initializes a new instance of the <see cref="SqlXcmSvcMonServiceTableProviderBase"/> class.
		///</summary>
		///<param name="connectionString">The connection string.</param>
		///<param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		///<param name="providerInvariantName">Name of the provider invariant.</param>
        public SqlXcmSvcMonServiceTableProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
            _useStoredProcedure = useStoredProcedure;
            _providerInvariantName = providerInvariantName;
		}
			
		#endregion

		#region Properties

		///<summary>
		///Gets or sets the connection string.
		///</summary>
		///<value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}


		///<summary>
		///Gets or sets a value indicating whether to use the stored procedures or dynamic SQL.
		///</summary>
		///<value><c>true</c> if using the stored procedures; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
		    get { return _useStoredProcedure; }
		    set { _useStoredProcedure = value; }
		}

		///<summary>
		///Gets or sets the name of the provider invariant.
		///</summary>
		///<value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
		    get { return _providerInvariantName; }
		    set { _providerInvariantName = value; }
		}
		#endregion

		
		#region Delete
			
		///<summary>
		///Deletes a row from the DataSource.
		///</summary>
		///<remarks>Deletes based on primary key(s).</remarks>
		///<param name="primKey">Primary Key.</param> 
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

		    // The TableDirect rowset returns an updateable rowset on an existing base table. The TableDirect rowset opens an
            // intermediate object that causes SQL Server Compact Edition to return all rows and all columns in a base
            // table to the calling application. A user's query against the returned rowset can be performed locally by the
            // calling application on the returned rowset. The query can also be performed by using a call to the OpenRowset
            // method of the SqlCeResultSet, which retrieves only rows and columns that meet the filter and projection
            // criteria you specify.
            using (SqlCeCommand command = new SqlCeCommand("XcmSvcMonServiceTable"))
            {
                command.CommandType = CommandType.TableDirect;

                command.IndexName = "PK_xcmSvcMonServiceTable";
                command.SetRange(DbRangeOptions.Match, new object[] {primKey}, null);

                int results = 0;

                if (transactionManager != null)
                {
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                }
                else
                {
                    database = new SqlCeDatabase(_connectionString);
                }

                using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    if (rs.Read())
                    {
                        rs.Delete();
                        ++results;
                    }
                }

                if (DataRepository.Provider.EnableEntityTracking)
                {
                    EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(XcmSvcMonServiceTable), primKey));
                }

                if (results == 0)
                {
                    return false;
                }
                return Convert.ToBoolean(results);
            }
		}
		#endregion
		
        #region Find By Methods

        #region Find
		///<summary>
		///Returns rows meeting the whereclause condition from the DataSource.
		///</summary>
		///<param name="whereClause">Specifies the condition for the rows returned by a query (Similar to 'where' parameter).</param>
		///<remarks>Operators must be capitalized (OR, AND)</remarks>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.
		///<br>Use '<c>-1</c>' to return all rows between start and end.</br>
		///<br>Default value is '<c>-1</c>'.</br>
		///<param name="count">out. Number of total items in the datasource meeting whereclause condition.</param>
		///</param>
		///<returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		/// <exception cref="ArgumentException">Unknown parameter</exception>
		public override TList<XcmSvcMonServiceTable> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
            string cspos = " AND ";
            count = -1;

            if (whereClause.IndexOf(";") > -1)
            {
                // for security reasons, we don't allow the ';' character, which could indicate that the application is
                // trying to execute SQL scripts
                return new TList<XcmSvcMonServiceTable>();
            }

            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            DbCommand dbCommand = database.GetSqlStringCommand("SELECT * FROM [XcmSvcMonServiceTable]");

            whereClause = whereClause.Replace(" AND ", "|&").Replace(" OR ", "|^");

            string[] clauseSections = whereClause.ToLower().Split('|');

            char[] idChars = new char[] {'='};
            char[] stChars = new char[] {'\''};

            if (clauseSections != null && clauseSections.Length > 0)
            {
                for (int i = 0; i < clauseSections.Length; i++)
                {
                    string section = clauseSections[i];

                    if (i == 0)
                    {
                        dbCommand.CommandText += " WHERE ";
                    }
                    else
                    {
                        cspos = section.StartsWith("^") ? " OR " : " AND ";
                        section = section.Substring(1);
                        dbCommand.CommandText += cspos;
                    }

                    if (section.Trim().StartsWith("primkey ") || section.Trim().StartsWith("primkey="))
                    {
                        dbCommand.CommandText += "PrimKey = @PrimKey";
                        object val = section.Replace("primkey", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@PrimKey", DbType.Int32, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("discoverydatafk ") || section.Trim().StartsWith("discoverydatafk="))
                    {
                        dbCommand.CommandText += "DiscoveryDataFK = @DiscoveryDataFK";
                        object val = section.Replace("discoverydatafk", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@DiscoveryDataFK", DbType.Int32, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("xcmsvcmonserviceindex ") || section.Trim().StartsWith("xcmsvcmonserviceindex="))
                    {
                        dbCommand.CommandText += "XcmSvcMonServiceIndex = @XcmSvcMonServiceIndex";
                        object val = section.Replace("xcmsvcmonserviceindex", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@XcmSvcMonServiceIndex", DbType.Int32, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("xcmsvcmonservicerowstatus ") || section.Trim().StartsWith("xcmsvcmonservicerowstatus="))
                    {
                        dbCommand.CommandText += "XcmSvcMonServiceRowStatus = @XcmSvcMonServiceRowStatus";
                        object val = section.Replace("xcmsvcmonservicerowstatus", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@XcmSvcMonServiceRowStatus", DbType.Int32, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("xcmsvcmonservicename ") || section.Trim().StartsWith("xcmsvcmonservicename="))
                    {
                        dbCommand.CommandText += "XcmSvcMonServiceName = @XcmSvcMonServiceName";
                        object val = section.Replace("xcmsvcmonservicename", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@XcmSvcMonServiceName", DbType.String, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("xcmsvcmonservicecurrentstate ") || section.Trim().StartsWith("xcmsvcmonservicecurrentstate="))
                    {
                        dbCommand.CommandText += "XcmSvcMonServiceCurrentState = @XcmSvcMonServiceCurrentState";
                        object val = section.Replace("xcmsvcmonservicecurrentstate", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@XcmSvcMonServiceCurrentState", DbType.Int32, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("xcmsvcmonservicepreviousstate ") || section.Trim().StartsWith("xcmsvcmonservicepreviousstate="))
                    {
                        dbCommand.CommandText += "XcmSvcMonServicePreviousState = @XcmSvcMonServicePreviousState";
                        object val = section.Replace("xcmsvcmonservicepreviousstate", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@XcmSvcMonServicePreviousState", DbType.Int32, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("xcmsvcmonserviceconditions ") || section.Trim().StartsWith("xcmsvcmonserviceconditions="))
                    {
                        dbCommand.CommandText += "XcmSvcMonServiceConditions = @XcmSvcMonServiceConditions";
                        object val = section.Replace("xcmsvcmonserviceconditions", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@XcmSvcMonServiceConditions", DbType.Int32, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("xcmsvcmonserviceavailability ") || section.Trim().StartsWith("xcmsvcmonserviceavailability="))
                    {
                        dbCommand.CommandText += "XcmSvcMonServiceAvailability = @XcmSvcMonServiceAvailability";
                        object val = section.Replace("xcmsvcmonserviceavailability", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@XcmSvcMonServiceAvailability", DbType.Int32, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("xcmsvcmonservicetype ") || section.Trim().StartsWith("xcmsvcmonservicetype="))
                    {
                        dbCommand.CommandText += "XcmSvcMonServiceType = @XcmSvcMonServiceType";
                        object val = section.Replace("xcmsvcmonservicetype", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@XcmSvcMonServiceType", DbType.Int32, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("xcmsvcmonservicestatedetail ") || section.Trim().StartsWith("xcmsvcmonservicestatedetail="))
                    {
                        dbCommand.CommandText += "XcmSvcMonServiceStateDetail = @XcmSvcMonServiceStateDetail";
                        object val = section.Replace("xcmsvcmonservicestatedetail", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@XcmSvcMonServiceStateDetail", DbType.Int64, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("servicestatus ") || section.Trim().StartsWith("servicestatus="))
                    {
                        dbCommand.CommandText += "ServiceStatus = @ServiceStatus";
                        object val = section.Replace("servicestatus", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@ServiceStatus", DbType.Int32, val);
                        continue;
                    }

                    if (section.Trim().StartsWith("retrievaldate ") || section.Trim().StartsWith("retrievaldate="))
                    {
                        dbCommand.CommandText += "RetrievalDate = @RetrievalDate";
                        object val = section.Replace("retrievaldate", string.Empty).Trim().TrimStart(idChars).Trim().Trim(stChars);
                        database.AddInParameter(dbCommand, "@RetrievalDate", DbType.DateTime, val);
                        continue;
                    }
                    throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + section);
                }
            }

            IDataReader reader = null;
            TList<XcmSvcMonServiceTable> rows = new TList<XcmSvcMonServiceTable>();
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
                    reader.Close();
            }

            return rows;
		}
		#endregion

        #region Find - DynamicSql
        /// <summary>
        ///   Returns a collection of <see cref="XcmSvcMonServiceTable"/> class.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="parameters">A <see cref="SqlFilterParameterCollection"/>.</param>
        /// <param name="orderBy">The <see cref="SortParameterCollection">filter</see> to be used.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return. 
        ///   Use -1 to specify that the rest of the rows should be returned.
        ///   Use 0 to specify that no rows should be returned..</param>
        /// <param name="count">CRUD: Update. Number of total items in the datasource meeting whereclause condition.</param>
        /// <returns>Returns a typed collection of XcmSvcMonServiceTable instances.</returns>
        public override TList<XcmSvcMonServiceTable> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
            string sql =    "SELECT * FROM [XcmSvcMonServiceTable]"  ;
            DbCommand dbCommand = null;
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            dbCommand = (SqlCeCommand)database.GetSqlStringCommand(sql);
            SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [XcmSvcMonServiceTable]");

            if (parameters != null)
            {
                int i;
                int total = parameters.Count;
                for (i=0; i < total; ++i)
                {
		            SqlFilterParameter filter = parameters[i];
		            if (i==0)
		            {
		                dbCommand.CommandText += " WHERE " + filter.Column + " = " + filter.Name;
		                countCommand.CommandText += " WHERE " + filter.Column + " = " + filter.Name;
		            }
		            else
		            {
		                dbCommand.CommandText += " AND " + filter.Column + " = " + filter.Name;
		                countCommand.CommandText += " AND " + filter.Column + " = " + filter.Name;
		            }
		            ((SqlCeCommand)dbCommand).Parameters.AddWithValue(filter.Name, filter.Value);
		            countCommand.Parameters.AddWithValue(filter.Name, filter.Value);
                }
            }

            TList<XcmSvcMonServiceTable> rows = new TList<XcmSvcMonServiceTable>();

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

                Fill(reader, rows, start, pageLength);
                count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            // Return results
            return rows;
        }
        #endregion

		#region GetAll

		///<summary>
		///Gets All rows from the DataSource.
		///</summary>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.
		///<br>Use '<c>-1</c>' to return all rows between start and end.</br>
		///<br>Default value is '<c>-1</c>'.</br>
		///<param name="count">out. Number of total items in selection</param>
		///</param>
		///<returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
        ///<remarks>Recommend call method with out totalCount</remarks>
		public override TList<XcmSvcMonServiceTable> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Get_List", _useStoredProcedure);

            IDataReader reader = null;
            TList<XcmSvcMonServiceTable> rows = new TList<XcmSvcMonServiceTable>();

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

            // Return results
			return rows;
		}
		
		#endregion
		
		#region GetPaged

		///<summary>
		///Gets rows from the datasource based on the WHERE clause condition.
		///</summary>
		///<param name="whereClause">Specifies the condition for the rows returned by a query (Similar to 'where' parameter).</param>
		///<param name="orderBy">Specifies the sort criteria for the rows in the result set. Example: 'Lname ASC, Fname DESC'.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.
		///<br>Use '<c>-1</c>' to return all rows between start and end.</br>
		///<br>Default value is '<c>-1</c>'.</br>
		///<param name="count">out. Number of total items in selection</param>
		///</param>
		///<returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		///<remarks>The <c>GetPaged</c> method enables you to retrieve a subset of records based on a 'where' clause.
        ///</remarks>
		public override TList<XcmSvcMonServiceTable> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count) 
		{
		    SqlCeDatabase database = new SqlCeDatabase(_connectionString);
		    TList<XcmSvcMonServiceTable> rows = new TList<XcmSvcMonServiceTable>();
            using (SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [XcmSvcMonServiceTable]"))
            {
                if (!string.IsNullOrEmpty(whereClause))
                    cmd.CommandText += " WHERE " + whereClause;

                if (!string.IsNullOrEmpty(orderBy))
                    cmd.CommandText += " ORDER BY " + orderBy;

                if (transactionManager != null)
                {
                    using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
                    {
                        Fill(rdr, rows, start, pageLength);
                    }
                }
                else
                {
                    using (SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
                    {
                        Fill(rdr, rows, start, pageLength);
                    }
                }
                count = rows.Count;
            }

            return rows;
		}
		
		#endregion

		#region GetByDiscoveryDataFK
		
        /// <summary>
        ///		Gets rows from the DataSource based on the FK_xcmSvcMonServiceTable_DiscoveryData_1 foreign key.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK">To search for Null, use Utility.Int32Null.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.
		///<br>Use '<c>-1</c>' to return all rows between start and end.</br>
		///<br>Default value is '<c>-1</c>'.</br>
		///<param name="count">out. Number of total items in selection</param>
		///</param>
        /// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
        ///<remarks>Recommend call method with out totalCount</remarks>
		public override TList<XcmSvcMonServiceTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_GetByDiscoveryDataFK", _useStoredProcedure);
            database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);

            IDataReader reader = null;
            TList<XcmSvcMonServiceTable> rows = new TList<XcmSvcMonServiceTable>();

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

            // Return results
			return rows;
		}
		
		#endregion

		#region GetByXcmSvcMonServiceIndexDiscoveryDataFK
		
        /// <summary>
        ///		Gets rows from the unique index <c>IX_XcmSvcMonServiceTable</c>.
        ///		Requires that criteria be passed in for all key columns.     
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmSvcMonServiceIndex">To search for Null, use Utility.Int32Null.</param>
		/// <param name="discoveryDataFK">To search for Null, use Utility.Int32Null.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.
		///<br>Use '<c>-1</c>' to return all rows between start and end.</br>
		///<br>Default value is '<c>-1</c>'.</br>
		///<param name="count">out. Number of total items in selection</param>
		///</param>
        /// <returns>See <see cref="XcmSvcMonServiceTable"/>.</returns>
        /// <exception cref="System.Data.DataException">Thrown if not one <see cref="XcmSvcMonServiceTable"/> instance returned.</exception>
		public override XcmSvcMonServiceTable GetByXcmSvcMonServiceIndexDiscoveryDataFK(TransactionManager transactionManager, System.Int32 xcmSvcMonServiceIndex, System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
		    TList<XcmSvcMonServiceTable> rows = new TList<XcmSvcMonServiceTable>();
		    SqlCeDatabase database = new SqlCeDatabase(_connectionString);

            // The TableDirect rowset returns an updateable rowset on an existing base table. The TableDirect rowset opens an
            // intermediate object that causes SQL Server Compact Edition to return all rows and all columns in a base
            // table to the calling application. A user's query against the returned rowset can be performed locally by the
            // calling application on the returned rowset. The query can also be performed by using a call to the OpenRowset
            // method of the SqlCeResultSet, which retrieves only rows and columns that meet the filter and projection
            // criteria you specify.
            using (SqlCeCommand command = new SqlCeCommand("XcmSvcMonServiceTable"))
            {
                command.CommandType = CommandType.TableDirect;

                command.IndexName = "IX_XcmSvcMonServiceTable";
                command.SetRange(DbRangeOptions.Match, new object[] {xcmSvcMonServiceIndex, discoveryDataFK}, null);

                if (transactionManager != null)
                {
                    using (SqlCeDataReader rs = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
                    {
                        Fill(rs, rows, start, pageLength);
                    }
                }
                else
                {
                    using (SqlCeDataReader rs = Utility.ExecuteReader(database, command) as SqlCeDataReader)
                    {
                        Fill(rs, rows, start, pageLength);
                    }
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
		
		#region GetByPrimKey
		
        /// <summary>
        ///		Gets rows from the unique index <c>PK_xcmSvcMonServiceTable</c>.
        ///		Requires that criteria be passed in for all key columns.     
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">To search for Null, use Utility.Int32Null.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.
		///<br>Use '<c>-1</c>' to return all rows between start and end.</br>
		///<br>Default value is '<c>-1</c>'.</br>
		///<param name="count">out. Number of total items in selection</param>
		///</param>
        /// <returns>See <see cref="XcmSvcMonServiceTable"/>.</returns>
        /// <exception cref="System.Data.DataException">Thrown if not one <see cref="XcmSvcMonServiceTable"/> instance returned.</exception>
		public override XcmSvcMonServiceTable GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
		    TList<XcmSvcMonServiceTable> rows = new TList<XcmSvcMonServiceTable>();
		    SqlCeDatabase database = new SqlCeDatabase(_connectionString);

            // The TableDirect rowset returns an updateable rowset on an existing base table. The TableDirect rowset opens an
            // intermediate object that causes SQL Server Compact Edition to return all rows and all columns in a base
            // table to the calling application. A user's query against the returned rowset can be performed locally by the
            // calling application on the returned rowset. The query can also be performed by using a call to the OpenRowset
            // method of the SqlCeResultSet, which retrieves only rows and columns that meet the filter and projection
            // criteria you specify.
            using (SqlCeCommand command = new SqlCeCommand("XcmSvcMonServiceTable"))
            {
                command.CommandType = CommandType.TableDirect;

                command.IndexName = "PK_xcmSvcMonServiceTable";
                command.SetRange(DbRangeOptions.Match, new object[] {primKey}, null);

                if (transactionManager != null)
                {
                    using (SqlCeDataReader rs = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
                    {
                        Fill(rs, rows, start, pageLength);
                    }
                }
                else
                {
                    using (SqlCeDataReader rs = Utility.ExecuteReader(database, command) as SqlCeDataReader)
                    {
                        Fill(rs, rows, start, pageLength);
                    }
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
        #endregion

        #region Custom Methods

        /// <summary>
        /// Bulk Inserts the specified entities.
        /// </summary>
        /// <param name="transactionManager">The transaction manager.</param>
        /// <param name="entities">The entities.</param>
		/// <remarks>
		/// Bulk insert method is not supported by SQL Server Compact Edition.
		/// </remarks>
        public override void BulkInsert(TransactionManager transactionManager, TList<XcmSvcMonServiceTable> entities)
		{
            throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
        }

        #region Insert Methods
		
		///<summary>
		///Inserts a <see cref="XcmSvcMonServiceTable"/> object.
		///</summary>
		///<param name="entity"><see cref="XcmSvcMonServiceTable"/>object to insert.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, XcmSvcMonServiceTable entity)
		{
		    int results = 0;
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);

            // The TableDirect rowset returns an updateable rowset on an existing base table. The TableDirect rowset opens an
            // intermediate object that causes SQL Server Compact Edition to return all rows and all columns in a base
            // table to the calling application. A user's query against the returned rowset can be performed locally by the
            // calling application on the returned rowset. The query can also be performed by using a call to the OpenRowset
            // method of the SqlCeResultSet, which retrieves only rows and columns that meet the filter and projection
            // criteria you specify.
            using (SqlCeCommand command = new SqlCeCommand("XcmSvcMonServiceTable"))
            {
                command.CommandType = CommandType.TableDirect;

                command.IndexName = "PK_xcmSvcMonServiceTable";

                if (transactionManager != null)
                {
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                }
                else
                {
                    database = new SqlCeDatabase(_connectionString);
                }

                using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    SqlCeUpdatableRecord record = rs.CreateRecord();
                    record.SetValue(rs.GetOrdinal("DiscoveryDataFK"), entity.DiscoveryDataFK);
                    record.SetValue(rs.GetOrdinal("XcmSvcMonServiceIndex"), entity.XcmSvcMonServiceIndex);
                    record.SetValue(rs.GetOrdinal("XcmSvcMonServiceRowStatus"), entity.XcmSvcMonServiceRowStatus);
                    record.SetValue(rs.GetOrdinal("XcmSvcMonServiceName"), entity.XcmSvcMonServiceName);
                    record.SetValue(rs.GetOrdinal("XcmSvcMonServiceCurrentState"), entity.XcmSvcMonServiceCurrentState);
                    record.SetValue(rs.GetOrdinal("XcmSvcMonServicePreviousState"), entity.XcmSvcMonServicePreviousState);
                    record.SetValue(rs.GetOrdinal("XcmSvcMonServiceConditions"), entity.XcmSvcMonServiceConditions);
                    record.SetValue(rs.GetOrdinal("XcmSvcMonServiceAvailability"), entity.XcmSvcMonServiceAvailability);
                    record.SetValue(rs.GetOrdinal("XcmSvcMonServiceType"), entity.XcmSvcMonServiceType);
                    record.SetValue(rs.GetOrdinal("XcmSvcMonServiceStateDetail"), entity.XcmSvcMonServiceStateDetail);
                    record.SetValue(rs.GetOrdinal("ServiceStatus"), entity.ServiceStatus);
                    record.SetValue(rs.GetOrdinal("RetrievalDate"), entity.RetrievalDate);
                    rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);

                    entity.PrimKey = (int) rs.GetValue(rs.GetOrdinal("PrimKey"));
                    ++results;
                }
            }

            entity.AcceptChanges();
            return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
		
		///<summary>
		///Updates the specified <see cref="XcmSvcMonServiceTable"/> object.
		///</summary>
		///<param name="entity"><see cref="XcmSvcMonServiceTable"/> object to update.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, XcmSvcMonServiceTable entity)
		{
            int results = 0;
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
       
            // The TableDirect rowset returns an updateable rowset on an existing base table. The TableDirect rowset opens an
            // intermediate object that causes SQL Server Compact Edition to return all rows and all columns in a base
            // table to the calling application. A user's query against the returned rowset can be performed locally by the
            // calling application on the returned rowset. The query can also be performed by using a call to the OpenRowset
            // method of the SqlCeResultSet, which retrieves only rows and columns that meet the filter and projection
            // criteria you specify.
            using (SqlCeCommand command = new SqlCeCommand("XcmSvcMonServiceTable"))
            {
                command.CommandType = CommandType.TableDirect;

                command.IndexName = "PK_xcmSvcMonServiceTable";
                command.SetRange(DbRangeOptions.Match, new object[] {entity.PrimKey}, null);

                if (transactionManager != null)
                {
                    database = new SqlCeDatabase(transactionManager.ConnectionString);
                }
                else
                {
                    database = new SqlCeDatabase(_connectionString);
                }

                using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    if (rs.Read())
                    {
                        rs.SetValue(rs.GetOrdinal("DiscoveryDataFK"), entity.DiscoveryDataFK);
                        rs.SetValue(rs.GetOrdinal("XcmSvcMonServiceIndex"), entity.XcmSvcMonServiceIndex);
                        rs.SetValue(rs.GetOrdinal("XcmSvcMonServiceRowStatus"), entity.XcmSvcMonServiceRowStatus);
                        rs.SetValue(rs.GetOrdinal("XcmSvcMonServiceName"), entity.XcmSvcMonServiceName);
                        rs.SetValue(rs.GetOrdinal("XcmSvcMonServiceCurrentState"), entity.XcmSvcMonServiceCurrentState);
                        rs.SetValue(rs.GetOrdinal("XcmSvcMonServicePreviousState"), entity.XcmSvcMonServicePreviousState);
                        rs.SetValue(rs.GetOrdinal("XcmSvcMonServiceConditions"), entity.XcmSvcMonServiceConditions);
                        rs.SetValue(rs.GetOrdinal("XcmSvcMonServiceAvailability"), entity.XcmSvcMonServiceAvailability);
                        rs.SetValue(rs.GetOrdinal("XcmSvcMonServiceType"), entity.XcmSvcMonServiceType);
                        rs.SetValue(rs.GetOrdinal("XcmSvcMonServiceStateDetail"), entity.XcmSvcMonServiceStateDetail);
                        rs.SetValue(rs.GetOrdinal("ServiceStatus"), entity.ServiceStatus);
                        rs.SetValue(rs.GetOrdinal("RetrievalDate"), entity.RetrievalDate);
                        rs.Update();
                        ++results;
                    }
                }

                if (DataRepository.Provider.EnableEntityTracking)
                    EntityManager.StopTracking(entity.EntityTrackingKey);

                entity.AcceptChanges();
                return Convert.ToBoolean(results);
            }
		}
		
    	#endregion
		
        #endregion
	}
}
