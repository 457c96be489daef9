using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// SqlClient implementation of <see cref="DiscoveryStatisticsProviderBase"/>.
	///</summary>
	public class SqlDiscoveryStatisticsProviderBase : DiscoveryStatisticsProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		///<summary>
		/// Initializes a new instance of the <see cref="SqlDiscoveryStatisticsProviderBase"/> class.
		///</summary>
		public SqlDiscoveryStatisticsProviderBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the <see cref="SqlDiscoveryStatisticsProviderBase"/> class.
		///</summary>
		/// <param name="connectionString">Connection String.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> use stored procedure.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public SqlDiscoveryStatisticsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		///<summary>
		/// Gets or sets the connection string.
		///</summary>
		/// <value>Connection String.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		///<summary>
		/// Gets or sets a value indicating whether to use stored procedure or not.
		///</summary>
		/// <value><c>true</c> if use stored procedure; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}	
		
		///<summary>
		/// Gets or sets the db provider key name.
		///</summary>
		/// <value>The db provider key name.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#region Delete Methods

		///	<summary>
		///	Deletes a row from the DataSource.
		///	</summary>
		///	<param name="transactionManager">Specifies the transactionManager to be used for delete operation.</param>
		///	<param name="primKey">Specifies the primary key of the record to delete.</param>
		///	<returns>Returns True/False specifying where the passed delete query has been executed successfully or not</returns>		
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			Database database = new SqlDatabase(this.ConnectionString);
					
			// Both branches of this choice give the same name, so UseStoredProcedure only affects
			// how GetCommandWrapper builds the command, not which name is used.
			string spName = (this.UseStoredProcedure)?"dbo.DiscoveryStatistics_Delete":"dbo.DiscoveryStatistics_Delete";
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete")); 
			int results = 0;	
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The deleted key is dropped from the entity tracker even when no row was affected, so
			// a cached instance is never handed out again for this key.
			if(DataRepository.Provider.EnableEntityTracking)
					EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryStatistics), new object[] { primKey }));
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete")); 
			// Zero affected rows means the key was not found, reported as false rather than an
			// exception.
			if(results == 0)
				return false;
			commandWrapper = null;
			
			// Any positive affected-row count converts to true.
			return Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods
		
		#region Find Methods
		/// <summary>
		///	Gets rows from the datasource based on the WHERE clause.
		/// PageSize should be greater than 0 to retrieve relevant records as paging is required
		///	</summary>
		///	<param name="transactionManager">Specifies the transactionManager to be used for the operation.</param>
		///	<param name="whereClause">Specifies the WHERE clause. </param>
		///	<param name="start">Specifies the index from which the records are to be retrieved starting from 0.</param>
		///	<param name="pageLength">Specifies the number of records to be retrieved.</param>
		/// <param name="count">out parameter used to store the total count of records that can be retrived using specified where clause.</param>
		/// <returns>Returns a TList of type <see cref="DiscoveryStatistics"/>"/></returns>
		public override TList<DiscoveryStatistics> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
				{
			// count is preset so the early return and a missing count result set both report -1.
			count = -1;
			// A semicolon anywhere in the clause makes this return an empty list without querying,
			// and count stays -1.
			if (whereClause.IndexOf(";")>(-1))
				{
				return new TList<DiscoveryStatistics>();
				}
			Database database = new SqlDatabase(this.ConnectionString);
			string spName = (this.UseStoredProcedure)?"dbo.DiscoveryStatistics_Find":"dbo.DiscoveryStatistics_Find";
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure);
			bool searchUsingOR = false;
			// Only a single space-padded " OR " counts; if any OR is present the stored procedure
			// is told to combine every supplied filter with OR instead of AND, so mixed AND/OR
			// clauses cannot be expressed.
			if(whereClause.IndexOf(" OR ")>0)
				{
				searchUsingOR = true;
				}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every filter parameter starts as DBNull so the procedure can treat an unset column
			// as no filter; the loop below only overwrites the ones named in the clause.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@StatisticsName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsRunning", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@StartDate", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@EndDate", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PercentComplete", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@StatusCode", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntAttempted", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntDevicesFound", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntNewDevices", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntDevicesChanged", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntPrintersFound", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntNewPrinters", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntPrinterChanged", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntNewComputers", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntComputersFound", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntBasicComputerFetches", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntDetailedComputerFetches", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntSubnetsFound", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntServersFound", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@AppRequestPrimKey", DbType.Int64, DBNull.Value);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntMacChanges", DbType.Int32, DBNull.Value);
			// The clause is split on " AND " and " OR " before lowercasing, so the connectives are
			// matched case-sensitively: "a=1 and b=2" stays one item and falls through to the
			// ArgumentException below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowercasing here also lowercases the values, so a StatisticsName filter such as
			// 'ScanA' is sent to the procedure as "scana".
			String[] whereItems = whereClause.ToLower().Split('|');
			char[]  splitArray = new char[] { '=' };
			char[] tsq = new char[]{'\''};
			foreach (string whereItem in whereItems)
				{
				// The trailing space or "=" in each prefix check keeps one column name from
				// matching a longer one that starts with it, for example "primkey" against
				// "primkeyx".
				if(whereItem.Trim().StartsWith("primkey ")|| whereItem.Trim().StartsWith("primkey="))
					{
					// The value is cut out by removing the column name, then a leading "=", then
					// surrounding quotes: "primkey = '5'" becomes "5". Replace removes every
					// occurrence of the name, so a value that itself contains the column name
					// loses that text too.
					database.SetParameterValue(commandWrapper, "@PrimKey", whereItem.Replace("primkey","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("methodpk ")|| whereItem.Trim().StartsWith("methodpk="))
					{
					database.SetParameterValue(commandWrapper, "@MethodPK", whereItem.Replace("methodpk","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("statisticsname ")|| whereItem.Trim().StartsWith("statisticsname="))
					{
					database.SetParameterValue(commandWrapper, "@StatisticsName", whereItem.Replace("statisticsname","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("isrunning ")|| whereItem.Trim().StartsWith("isrunning="))
					{
					database.SetParameterValue(commandWrapper, "@IsRunning", whereItem.Replace("isrunning","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("startdate ")|| whereItem.Trim().StartsWith("startdate="))
					{
					database.SetParameterValue(commandWrapper, "@StartDate", whereItem.Replace("startdate","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("enddate ")|| whereItem.Trim().StartsWith("enddate="))
					{
					database.SetParameterValue(commandWrapper, "@EndDate", whereItem.Replace("enddate","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("percentcomplete ")|| whereItem.Trim().StartsWith("percentcomplete="))
					{
					database.SetParameterValue(commandWrapper, "@PercentComplete", whereItem.Replace("percentcomplete","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("statuscode ")|| whereItem.Trim().StartsWith("statuscode="))
					{
					database.SetParameterValue(commandWrapper, "@StatusCode", whereItem.Replace("statuscode","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntattempted ")|| whereItem.Trim().StartsWith("cntattempted="))
					{
					// The name passed here differs in case from the one added above
					// ("@CntAttempted"); the lookup by name is expected to find the same
					// parameter, which the other cnt filters below rely on too.
					database.SetParameterValue(commandWrapper, "@cntAttempted", whereItem.Replace("cntattempted","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntdevicesfound ")|| whereItem.Trim().StartsWith("cntdevicesfound="))
					{
					database.SetParameterValue(commandWrapper, "@cntDevicesFound", whereItem.Replace("cntdevicesfound","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntnewdevices ")|| whereItem.Trim().StartsWith("cntnewdevices="))
					{
					database.SetParameterValue(commandWrapper, "@cntNewDevices", whereItem.Replace("cntnewdevices","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntdeviceschanged ")|| whereItem.Trim().StartsWith("cntdeviceschanged="))
					{
					database.SetParameterValue(commandWrapper, "@cntDevicesChanged", whereItem.Replace("cntdeviceschanged","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntprintersfound ")|| whereItem.Trim().StartsWith("cntprintersfound="))
					{
					database.SetParameterValue(commandWrapper, "@cntPrintersFound", whereItem.Replace("cntprintersfound","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntnewprinters ")|| whereItem.Trim().StartsWith("cntnewprinters="))
					{
					database.SetParameterValue(commandWrapper, "@cntNewPrinters", whereItem.Replace("cntnewprinters","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntprinterchanged ")|| whereItem.Trim().StartsWith("cntprinterchanged="))
					{
					database.SetParameterValue(commandWrapper, "@cntPrinterChanged", whereItem.Replace("cntprinterchanged","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntnewcomputers ")|| whereItem.Trim().StartsWith("cntnewcomputers="))
					{
					database.SetParameterValue(commandWrapper, "@cntNewComputers", whereItem.Replace("cntnewcomputers","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntcomputersfound ")|| whereItem.Trim().StartsWith("cntcomputersfound="))
					{
					database.SetParameterValue(commandWrapper, "@cntComputersFound", whereItem.Replace("cntcomputersfound","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntbasiccomputerfetches ")|| whereItem.Trim().StartsWith("cntbasiccomputerfetches="))
					{
					database.SetParameterValue(commandWrapper, "@cntBasicComputerFetches", whereItem.Replace("cntbasiccomputerfetches","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntdetailedcomputerfetches ")|| whereItem.Trim().StartsWith("cntdetailedcomputerfetches="))
					{
					database.SetParameterValue(commandWrapper, "@cntDetailedComputerFetches", whereItem.Replace("cntdetailedcomputerfetches","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntsubnetsfound ")|| whereItem.Trim().StartsWith("cntsubnetsfound="))
					{
					database.SetParameterValue(commandWrapper, "@cntSubnetsFound", whereItem.Replace("cntsubnetsfound","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntserversfound ")|| whereItem.Trim().StartsWith("cntserversfound="))
					{
					database.SetParameterValue(commandWrapper, "@cntServersFound", whereItem.Replace("cntserversfound","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("apprequestprimkey ")|| whereItem.Trim().StartsWith("apprequestprimkey="))
					{
					database.SetParameterValue(commandWrapper, "@AppRequestPrimKey", whereItem.Replace("apprequestprimkey","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("hopcount ")|| whereItem.Trim().StartsWith("hopcount="))
					{
					database.SetParameterValue(commandWrapper, "@HopCount", whereItem.Replace("hopcount","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				
				if(whereItem.Trim().StartsWith("cntmacchanges ")|| whereItem.Trim().StartsWith("cntmacchanges="))
					{
					database.SetParameterValue(commandWrapper, "@cntMacChanges", whereItem.Replace("cntmacchanges","").Trim().TrimStart(splitArray).Trim().Trim(tsq));
					continue;
					}				

				// Any item that matches none of the known columns, including operators other than
				// "=", aborts the whole search before the database is touched.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereItem);	
				}	
			IDataReader reader = null;
			TList<DiscoveryStatistics> tmpList = new TList<DiscoveryStatistics>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpList)); 
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is done client side by Fill over the full result set, so start and
				// pageLength skip and limit rows that were already read from the server.
				DiscoveryStatisticsProviderBase.Fill(reader, tmpList, start, pageLength);
				// The total row count is expected in a second result set; if the procedure returns
				// none, count stays -1.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpList)); 
			}
			finally
			{	
				if (reader != null) reader.Close();
				commandWrapper = null;
			}	
			return tmpList;
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the passed parameter filter and the orderby string collection.
		/// PageSize should be greater than 0 to retrieve relevant records as paging is required
		///	</summary>
		///	<param name="transactionManager">Specifies the transactionManager to be used for the operation.</param>
		/// <param name="parameters">ADO.NET parameters</param>
		/// <param name="orderBy">Specifies the order by string collection.</param>
		///	<param name="start">Specifies the index from which the records are to be retrieved starting from 0.</param>
		///	<param name="pageLength">Specifies the number of records to be retrieved.</param>
		/// <param name="count">out parameter used to store the total count of records that can be retrived using specified where clause.</param>
		/// <returns>Returns a TList of type <see cref="DiscoveryStatistics"/>"/></returns>
		public override TList<DiscoveryStatistics> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(this.ConnectionString);
		    // The dynamic command builder receives parameters, orderBy and the paging values, so
		    // here the server pages and Fill below takes every row it returns.
		    DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_Find_Dynamic", typeof(DiscoveryStatisticsColumn), parameters, orderBy, start, pageLength);
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					// Each filter parameter is added to the command only after it is built, so its
					// names must match the placeholders the builder wrote into the command text.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
			
			TList<DiscoveryStatistics> tmpList = new TList<DiscoveryStatistics>();
			IDataReader reader = null;
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpList)); 
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DiscoveryStatisticsProviderBase.Fill(reader, tmpList, 0, int.MaxValue);
				// Falls back to the number of rows actually returned when no total-count result
				// set follows.
				count = tmpList.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpList)); 
			}
			finally
			{	
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return tmpList;
		}
		#endregion Find Methods
		
		#region GetAll Methods
		
		///<summary>
		///	Gets All rows from the datasource.
		/// PageSize should be greater than 0 to retrieve relevant records as paging is required
		///</summary>
		/// <param name="transactionManager">Specifies the transactionManager to be used for the operation.</param>
		///	<param name="start">Specifies the index from which the records are to be retrieved starting from 0.</param>
		///	<param name="pageLength">Specifies the number of records to be retrieved.</param>
		/// <param name="count">out parameter used to store the total count of records that can be retrived using specified where clause.</param>
		/// <returns>Returns a TList of type <see cref="DiscoveryStatistics"/>"/></returns>
		public override TList<DiscoveryStatistics> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
			{
			Database database = new SqlDatabase(this.ConnectionString);
			string spName = (this.UseStoredProcedure)?"dbo.DiscoveryStatistics_Get_List":"dbo.DiscoveryStatistics_Get_List";
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure);
			IDataReader reader = null;
			
			TList<DiscoveryStatistics> tmpList = new TList<DiscoveryStatistics>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll",tmpList)); 
				if(transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}
					DiscoveryStatisticsProviderBase.Fill(reader, tmpList, start, pageLength);
				// Unlike GetPaged, this method reports -1 rather than the row count when no count
				// result set comes back.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll",tmpList)); 
				
			}
			finally
			{	
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return tmpList;
		}
		#endregion
		
		#region GetPaged Methods
        /// <summary>
        ///	Gets paged rows from the datasource.
        ///	</summary>
        ///	<param name="transactionManager">Specifies the transactionManager to be used for the operation.</param>
        /// <param name="whereClause">WHERE clause of the query to get paged records.</param>
        /// <param name="orderBy">ORDER BY clause of the query to get paged records.</param>
        ///	<param name="start">Specifies the index from which the records are to be retrieved starting from 0.</param>
        ///	<param name="pageLength">Specifies the number of records to be retrieved.</param>
        /// <param name="count">out parameter used to store the total count of records that can be retrived using specified where clause.</param>
        /// <returns>Returns a TList of type <see cref="DiscoveryStatistics"/>"/></returns>
        public override TList<DiscoveryStatistics> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
        {
            Database database = new SqlDatabase(this.ConnectionString);

            string spName = (this.UseStoredProcedure)?"dbo.DiscoveryStatistics_GetPaged":"dbo.DiscoveryStatistics_GetPaged";

            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure);
            // whereClause and orderBy go to the procedure as plain string values; how they are
            // applied is up to the procedure.
            database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
            database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
            database.AddInParameter(commandWrapper, "@PageIndex", System.Data.DbType.Int32, start);
            database.AddInParameter(commandWrapper, "@PageSize", System.Data.DbType.Int32, pageLength);
            IDataReader reader = null;
            TList<DiscoveryStatistics> tmpList = new TList<DiscoveryStatistics>();
            try
            {
                this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged",tmpList)); 
                if(transactionManager != null)
                    {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                    }
                else
                    {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                    }
                // The procedure returns only the requested page, so all returned rows are kept.
                DiscoveryStatisticsProviderBase.Fill(reader, tmpList, 0, int.MaxValue);
				count = tmpList.Count;
                if (reader.NextResult())
                {
                    if (reader.Read())
                    {
                        count = reader.GetInt32(0);
                    }
                }
                this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged",tmpList)); 
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {	
                if (reader != null) reader.Close();
                commandWrapper = null;
            }
            
            return tmpList;
        }
		#endregion
		
		#region GetByMethodPK methods
		///<summary>
		/// Gets records from the datasource with the matching index values.
		/// PageSize should be greater than 0 to retrieve relevant records as paging is required.
		///</summary>
		/// <param name="transactionManager">Specifies the transactionManager to be used for the operation.</param>
		///	<param name="start">Specifies the index from which the records are to be retrieved starting from 0.</param>
		///	<param name="pageLength">Specifies the number of records to be retrieved.</param>
		/// <param name="count">out parameter used to store the total count of records that can be retrived using specified where clause.</param>
		/// <returns>Returns a TList of type <see cref="DiscoveryStatistics"/></returns>
		public override TList<DiscoveryStatistics> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength, out int count)
			{
			Database database = new SqlDatabase(this.ConnectionString);
			string spName = (this.UseStoredProcedure)?"dbo.DiscoveryStatistics_GetByMethodPK":"dbo.DiscoveryStatistics_GetByMethodPK";
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure);
			database.AddInParameter(commandWrapper, "@MethodPK", System.Data.DbType.Int32, methodPK);
			IDataReader reader = null;
			TList<DiscoveryStatistics> tmpList = new TList<DiscoveryStatistics>();
			try
				{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMethodPK", tmpList)); 
				
				if(transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}
				// start and pageLength page the rows for this MethodPK on the client side.
				DiscoveryStatisticsProviderBase.Fill(reader, tmpList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMethodPK",tmpList)); 
				}
		    finally
			    {	
			    if (reader != null) reader.Close();
			    commandWrapper = null;
			    }
			return tmpList;
			}
		#endregion
		
		#region GetByPrimKey methods
		///<summary>
		/// Gets records from the datasource with the matching index values.
		/// PageSize should be greater than 0 to retrieve relevant records as paging is required.
		///</summary>
		/// <param name="transactionManager">Specifies the transactionManager to be used for the operation.</param>
		///	<param name="start">Specifies the index from which the records are to be retrieved starting from 0.</param>
		///	<param name="pageLength">Specifies the number of records to be retrieved.</param>
		/// <param name="count">out parameter used to store the total count of records that can be retrived using specified where clause.</param>
		/// <returns>Returns an instance of <see cref="DiscoveryStatistics"/></returns>
		public override DiscoveryStatistics GetByPrimKey(TransactionManager transactionManager, int primKey , int start , int pageLength, out int count)
			{
			Database database = new SqlDatabase(this.ConnectionString);
			string spName = (this.UseStoredProcedure)?"dbo.DiscoveryStatistics_GetByPrimKey":"dbo.DiscoveryStatistics_GetByPrimKey";
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, primKey);
			IDataReader reader = null;
			TList<DiscoveryStatistics> tmpList = new TList<DiscoveryStatistics>();
			try
				{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrimKey", tmpList)); 
				
				if(transactionManager != null)
					{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
				else
					{
					reader = Utility.ExecuteReader(database, commandWrapper);
					}
				// A primary key lookup is still run through Fill with start and pageLength, so a
				// start past 0 or a pageLength of 0 makes a present row come back as null.
				DiscoveryStatisticsProviderBase.Fill(reader, tmpList, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrimKey",tmpList)); 
				}
		    finally
			    {	
			    if (reader != null) reader.Close();
			    commandWrapper = null;
			    }
			// Zero rows means not found and returns null; more than one row for a primary key is
			// treated as a data error.
			if(tmpList.Count == 1)
			    {
			    return tmpList[0];
			    }
			else if(tmpList.Count == 0)
			    {
			    return null;
			    }
			else
			    {
				    // Thrown only after the reader is closed in the finally block above.
				    throw new DataException("Cannot find the unique instance of the class.");
			    }
			}
		#endregion
		
		#region BulkInsert method
		///<summary>
		/// Bulk Insert into DiscoveryStatistics Table in the DataSource.
		/// This function uses .NET 2.0 framework specific SqlBulkCopy class to do the bulk insert operation.
		///</summary>
		/// <param name="transactionManager">Specifies the transactionManager to be used for the operation.</param>
		/// <param name="entities">batch of entities for bulk insert into the DataSource</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveryStatistics> entities)
		{
			SqlBulkCopy bulkCopy = null;    
			// An open transaction manager makes the bulk copy join that connection and transaction
			// so it commits or rolls back with the caller's other work; otherwise it opens its own
			// connection.
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy,
				// which a bulk copy otherwise skips.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
		    	bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
	
			// Timeout in seconds; 360 gives the whole write six minutes before it is abandoned.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "DiscoveryStatistics";
	
			// The column names and nullability here must match the destination table, as the
			// mappings below are by name; nullable entity fields are the only columns allowing
			// DBNull.
			System.Data.DataTable dataTable = new System.Data.DataTable();
			//PrimKey
			dataTable.Columns.Add("PrimKey", typeof(System.Int32)).AllowDBNull = false;
			//MethodPK
			dataTable.Columns.Add("MethodPK", typeof(System.Int32)).AllowDBNull = false;
			//StatisticsName
			dataTable.Columns.Add("StatisticsName", typeof(System.String)).AllowDBNull = false;
			//IsRunning
			dataTable.Columns.Add("IsRunning", typeof(System.Boolean)).AllowDBNull = false;
			//StartDate
			dataTable.Columns.Add("StartDate", typeof(System.DateTime)).AllowDBNull = true;
			//EndDate
			dataTable.Columns.Add("EndDate", typeof(System.DateTime)).AllowDBNull = true;
			//PercentComplete
			dataTable.Columns.Add("PercentComplete", typeof(System.Int32)).AllowDBNull = false;
			//StatusCode
			dataTable.Columns.Add("StatusCode", typeof(System.Int32)).AllowDBNull = false;
			//cntAttempted
			dataTable.Columns.Add("cntAttempted", typeof(System.Int32)).AllowDBNull = false;
			//cntDevicesFound
			dataTable.Columns.Add("cntDevicesFound", typeof(System.Int32)).AllowDBNull = false;
			//cntNewDevices
			dataTable.Columns.Add("cntNewDevices", typeof(System.Int32)).AllowDBNull = false;
			//cntDevicesChanged
			dataTable.Columns.Add("cntDevicesChanged", typeof(System.Int32)).AllowDBNull = false;
			//cntPrintersFound
			dataTable.Columns.Add("cntPrintersFound", typeof(System.Int32)).AllowDBNull = false;
			//cntNewPrinters
			dataTable.Columns.Add("cntNewPrinters", typeof(System.Int32)).AllowDBNull = false;
			//cntPrinterChanged
			dataTable.Columns.Add("cntPrinterChanged", typeof(System.Int32)).AllowDBNull = false;
			//cntNewComputers
			dataTable.Columns.Add("cntNewComputers", typeof(System.Int32)).AllowDBNull = false;
			//cntComputersFound
			dataTable.Columns.Add("cntComputersFound", typeof(System.Int32)).AllowDBNull = false;
			//cntBasicComputerFetches
			dataTable.Columns.Add("cntBasicComputerFetches", typeof(System.Int32)).AllowDBNull = false;
			//cntDetailedComputerFetches
			dataTable.Columns.Add("cntDetailedComputerFetches", typeof(System.Int32)).AllowDBNull = false;
			//cntSubnetsFound
			dataTable.Columns.Add("cntSubnetsFound", typeof(System.Int32)).AllowDBNull = false;
			//cntServersFound
			dataTable.Columns.Add("cntServersFound", typeof(System.Int32)).AllowDBNull = false;
			//AppRequestPrimKey
			dataTable.Columns.Add("AppRequestPrimKey", typeof(System.Int64)).AllowDBNull = true;
			//HopCount
			dataTable.Columns.Add("HopCount", typeof(System.Int32)).AllowDBNull = true;
			//cntMacChanges
			dataTable.Columns.Add("cntMacChanges", typeof(System.Int32)).AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopy.ColumnMappings.Add("MethodPK", "MethodPK");
			bulkCopy.ColumnMappings.Add("StatisticsName", "StatisticsName");
			bulkCopy.ColumnMappings.Add("IsRunning", "IsRunning");
			bulkCopy.ColumnMappings.Add("StartDate", "StartDate");
			bulkCopy.ColumnMappings.Add("EndDate", "EndDate");
			bulkCopy.ColumnMappings.Add("PercentComplete", "PercentComplete");
			bulkCopy.ColumnMappings.Add("StatusCode", "StatusCode");
			bulkCopy.ColumnMappings.Add("cntAttempted", "cntAttempted");
			bulkCopy.ColumnMappings.Add("cntDevicesFound", "cntDevicesFound");
			bulkCopy.ColumnMappings.Add("cntNewDevices", "cntNewDevices");
			bulkCopy.ColumnMappings.Add("cntDevicesChanged", "cntDevicesChanged");
			bulkCopy.ColumnMappings.Add("cntPrintersFound", "cntPrintersFound");
			bulkCopy.ColumnMappings.Add("cntNewPrinters", "cntNewPrinters");
			bulkCopy.ColumnMappings.Add("cntPrinterChanged", "cntPrinterChanged");
			bulkCopy.ColumnMappings.Add("cntNewComputers", "cntNewComputers");
			bulkCopy.ColumnMappings.Add("cntComputersFound", "cntComputersFound");
			bulkCopy.ColumnMappings.Add("cntBasicComputerFetches", "cntBasicComputerFetches");
			bulkCopy.ColumnMappings.Add("cntDetailedComputerFetches", "cntDetailedComputerFetches");
			bulkCopy.ColumnMappings.Add("cntSubnetsFound", "cntSubnetsFound");
			bulkCopy.ColumnMappings.Add("cntServersFound", "cntServersFound");
			bulkCopy.ColumnMappings.Add("AppRequestPrimKey", "AppRequestPrimKey");
			bulkCopy.ColumnMappings.Add("HopCount", "HopCount");
			bulkCopy.ColumnMappings.Add("cntMacChanges", "cntMacChanges");
			
			// Only entities in the Added state are copied; unchanged, modified or deleted ones in
			// the same list are ignored.
			foreach(DiscoveryStatistics entity in entities)
			{
				if(entity.EntityState != EntityState.Added) continue;
				System.Data.DataRow dataRow = dataTable.NewRow();
			
					//PrimKey
					dataRow["PrimKey"] = entity.PrimKey;							
					//MethodPK
					dataRow["MethodPK"] = entity.MethodPK;							
					//StatisticsName
					dataRow["StatisticsName"] = entity.StatisticsName;							
					//IsRunning
					dataRow["IsRunning"] = entity.IsRunning;							
					//StartDate
					dataRow["StartDate"] = entity.StartDate.HasValue ? (object)entity.StartDate : System.DBNull.Value;							
					//EndDate
					dataRow["EndDate"] = entity.EndDate.HasValue ? (object)entity.EndDate : System.DBNull.Value;							
					//PercentComplete
					dataRow["PercentComplete"] = entity.PercentComplete;							
					//StatusCode
					dataRow["StatusCode"] = entity.StatusCode;							
					//cntAttempted
					dataRow["cntAttempted"] = entity.CntAttempted;							
					//cntDevicesFound
					dataRow["cntDevicesFound"] = entity.CntDevicesFound;							
					//cntNewDevices
					dataRow["cntNewDevices"] = entity.CntNewDevices;							
					//cntDevicesChanged
					dataRow["cntDevicesChanged"] = entity.CntDevicesChanged;							
					//cntPrintersFound
					dataRow["cntPrintersFound"] = entity.CntPrintersFound;							
					//cntNewPrinters
					dataRow["cntNewPrinters"] = entity.CntNewPrinters;							
					//cntPrinterChanged
					dataRow["cntPrinterChanged"] = entity.CntPrinterChanged;							
					//cntNewComputers
					dataRow["cntNewComputers"] = entity.CntNewComputers;							
					//cntComputersFound
					dataRow["cntComputersFound"] = entity.CntComputersFound;							
					//cntBasicComputerFetches
					dataRow["cntBasicComputerFetches"] = entity.CntBasicComputerFetches;							
					//cntDetailedComputerFetches
					dataRow["cntDetailedComputerFetches"] = entity.CntDetailedComputerFetches;							
					//cntSubnetsFound
					dataRow["cntSubnetsFound"] = entity.CntSubnetsFound;							
					//cntServersFound
					dataRow["cntServersFound"] = entity.CntServersFound;							
					//AppRequestPrimKey
					dataRow["AppRequestPrimKey"] = entity.AppRequestPrimKey.HasValue ? (object)entity.AppRequestPrimKey : System.DBNull.Value;							
					//HopCount
					dataRow["HopCount"] = entity.HopCount.HasValue ? (object)entity.HopCount : System.DBNull.Value;							
					//cntMacChanges
					dataRow["cntMacChanges"] = entity.CntMacChanges;							
				
				// Any PrimKey value is written as given; whether the server keeps it or assigns
				// its own depends on the table, and entities are not refreshed with
				// server-generated keys.
				dataTable.Rows.Add(dataRow);
			}					
			// All rows go in one write; if it throws, no entity below has AcceptChanges called, so
			// they stay Added and can be retried.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			// The same Added filter is reapplied so exactly the entities just written are marked
			// as saved.
			foreach(DiscoveryStatistics entity in entities)
			{
				if(entity.EntityState != EntityState.Added) continue;
				entity.AcceptChanges();
			}						
		}
		#endregion
			
		#region Insert Methods

		///	<summary>
		///	Inserts a <see cref="DiscoveryStatistics"/> object into the datasource using a stored procedure.
		///	</summary>
		///	<param name="transactionManager">Specifies the transactionManager to be used for the insert operation.</param>
		///	<param name="entity">Entity to insert.</param>
		///	<returns>Returns True if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, DiscoveryStatistics entity)
		{
			Database database = new SqlDatabase(this.ConnectionString);
			
			string spName = (this.UseStoredProcedure)?"dbo.DiscoveryStatistics_Insert":"dbo.DiscoveryStatistics_Insert";
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure);
			// PrimKey is an output parameter of size 4 bytes (an Int32) filled by the procedure
			// with the new row's key.
			database.AddOutParameter(commandWrapper, "@PrimKey", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
			database.AddInParameter(commandWrapper, "@StatisticsName", DbType.String, entity.StatisticsName);
			database.AddInParameter(commandWrapper, "@IsRunning", DbType.Boolean, entity.IsRunning);
			database.AddInParameter(commandWrapper, "@StartDate", DbType.DateTime, entity.StartDate.HasValue ? (object)entity.StartDate : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EndDate", DbType.DateTime, entity.EndDate.HasValue ? (object)entity.EndDate : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PercentComplete", DbType.Int32, entity.PercentComplete);
			database.AddInParameter(commandWrapper, "@StatusCode", DbType.Int32, entity.StatusCode);
			database.AddInParameter(commandWrapper, "@CntAttempted", DbType.Int32, entity.CntAttempted);
			database.AddInParameter(commandWrapper, "@CntDevicesFound", DbType.Int32, entity.CntDevicesFound);
			database.AddInParameter(commandWrapper, "@CntNewDevices", DbType.Int32, entity.CntNewDevices);
			database.AddInParameter(commandWrapper, "@CntDevicesChanged", DbType.Int32, entity.CntDevicesChanged);
			database.AddInParameter(commandWrapper, "@CntPrintersFound", DbType.Int32, entity.CntPrintersFound);
			database.AddInParameter(commandWrapper, "@CntNewPrinters", DbType.Int32, entity.CntNewPrinters);
			database.AddInParameter(commandWrapper, "@CntPrinterChanged", DbType.Int32, entity.CntPrinterChanged);
			database.AddInParameter(commandWrapper, "@CntNewComputers", DbType.Int32, entity.CntNewComputers);
			database.AddInParameter(commandWrapper, "@CntComputersFound", DbType.Int32, entity.CntComputersFound);
			database.AddInParameter(commandWrapper, "@CntBasicComputerFetches", DbType.Int32, entity.CntBasicComputerFetches);
			database.AddInParameter(commandWrapper, "@CntDetailedComputerFetches", DbType.Int32, entity.CntDetailedComputerFetches);
			database.AddInParameter(commandWrapper, "@CntSubnetsFound", DbType.Int32, entity.CntSubnetsFound);
			database.AddInParameter(commandWrapper, "@CntServersFound", DbType.Int32, entity.CntServersFound);
			database.AddInParameter(commandWrapper, "@AppRequestPrimKey", DbType.Int64, entity.AppRequestPrimKey.HasValue ? (object)entity.AppRequestPrimKey : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, entity.HopCount.HasValue ? (object)entity.HopCount : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntMacChanges", DbType.Int32, entity.CntMacChanges);
			int results = 0;
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
				
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The key is read back before AcceptChanges so the entity leaves the Added state
			// already carrying its database key. A DBNull output would fail this cast.
			entity.PrimKey = (int)database.GetParameterValue(commandWrapper, "@PrimKey");
			// Marking the entity unchanged after the write keeps a later save from inserting it
			// again.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// True when at least one row was reported affected; a procedure that suppresses row
			// counts would make this false even on success.
			return Convert.ToBoolean(results);
			}

		#endregion Insert Methods

		#region Update Methods
		
		///	<summary>
		///	Updates the data in the DataSource using a stored procedure. 
		///	</summary>
		///	<param name="transactionManager">Specifies the transactionManager to be used for update operation.</param>
		///	<param name="entity">Entity to update.</param>
		///	<returns>Returns True if operation is successful.</returns>	
		public override bool Update(TransactionManager transactionManager, DiscoveryStatistics entity)
		{
			Database database = new SqlDatabase(this.ConnectionString);
		
			string spName = (this.UseStoredProcedure)?"dbo.DiscoveryStatistics_Update":"dbo.DiscoveryStatistics_Update";
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, spName, this.UseStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
			database.AddInParameter(commandWrapper, "@StatisticsName", DbType.String, entity.StatisticsName);
			database.AddInParameter(commandWrapper, "@IsRunning", DbType.Boolean, entity.IsRunning);
			database.AddInParameter(commandWrapper, "@StartDate", DbType.DateTime, entity.StartDate.HasValue ? (object)entity.StartDate : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EndDate", DbType.DateTime, entity.EndDate.HasValue ? (object)entity.EndDate : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PercentComplete", DbType.Int32, entity.PercentComplete);
			database.AddInParameter(commandWrapper, "@StatusCode", DbType.Int32, entity.StatusCode);
			database.AddInParameter(commandWrapper, "@CntAttempted", DbType.Int32, entity.CntAttempted);
			database.AddInParameter(commandWrapper, "@CntDevicesFound", DbType.Int32, entity.CntDevicesFound);
			database.AddInParameter(commandWrapper, "@CntNewDevices", DbType.Int32, entity.CntNewDevices);
			database.AddInParameter(commandWrapper, "@CntDevicesChanged", DbType.Int32, entity.CntDevicesChanged);
			database.AddInParameter(commandWrapper, "@CntPrintersFound", DbType.Int32, entity.CntPrintersFound);
			database.AddInParameter(commandWrapper, "@CntNewPrinters", DbType.Int32, entity.CntNewPrinters);
			database.AddInParameter(commandWrapper, "@CntPrinterChanged", DbType.Int32, entity.CntPrinterChanged);
			database.AddInParameter(commandWrapper, "@CntNewComputers", DbType.Int32, entity.CntNewComputers);
			database.AddInParameter(commandWrapper, "@CntComputersFound", DbType.Int32, entity.CntComputersFound);
			database.AddInParameter(commandWrapper, "@CntBasicComputerFetches", DbType.Int32, entity.CntBasicComputerFetches);
			database.AddInParameter(commandWrapper, "@CntDetailedComputerFetches", DbType.Int32, entity.CntDetailedComputerFetches);
			database.AddInParameter(commandWrapper, "@CntSubnetsFound", DbType.Int32, entity.CntSubnetsFound);
			database.AddInParameter(commandWrapper, "@CntServersFound", DbType.Int32, entity.CntServersFound);
			database.AddInParameter(commandWrapper, "@AppRequestPrimKey", DbType.Int64, entity.AppRequestPrimKey.HasValue ? (object)entity.AppRequestPrimKey : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, entity.HopCount.HasValue ? (object)entity.HopCount : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CntMacChanges", DbType.Int32, entity.CntMacChanges);
			int results = 0;			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
				
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Tracking of the old instance is stopped after the write so a later lookup loads the
			// updated values instead of a stale cached one.
			if(DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			// AcceptChanges runs even when no row matched PrimKey, so a false return is the only
			// sign that nothing was updated.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
			}		
		#endregion Update Methods

	}
}
