using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Timers;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	///This class is the base class for any <see cref="DiscoveryStatisticsProviderBase"/> implementation.
	///</summary>
	public class GenericDiscoveryStatisticsProviderBase : DiscoveryStatisticsProviderBase
	{
		#region Declartions

		private string _connectionString; 		
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private System.Data.Common.DbProviderFactory _providerFactory;
			
		#endregion
	
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="GenericDiscoveryStatisticsProviderBase"/> class.
		/// </summary>		  
		public GenericDiscoveryStatisticsProviderBase() { }

		/// <summary>
		///  Initializes a new instance of the <see cref="GenericDiscoveryStatisticsProviderBase"/> class.
		/// </summary>
		public GenericDiscoveryStatisticsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;			
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			this._providerFactory = System.Data.Common.DbProviderFactories.GetFactory(this._providerInvariantName);
		}
		#endregion
	
		#region Properties

		/// <summary>
		/// Gets or sets the ConnectionString property.
		/// </summary>		
		public string ConnectionString
		{
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure property.
		/// </summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName property.
		/// </summary>
		public string ProviderInvariantName
		{
			get{ return _providerInvariantName; }
			set{ _providerInvariantName = value; this._providerFactory = System.Data.Common.DbProviderFactories.GetFactory(value); }
		}
		
		#endregion

		#region Delete Methods
	
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			// Each call builds its own Database from the stored connection string and factory, so
			// later changes to ConnectionString apply to the next call.
			Database database = new GenericDatabase(_connectionString, _providerFactory);			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			int results = 0;
			
			// With a transaction manager the delete runs on its connection and transaction;
			// otherwise it runs on its own connection outside any transaction.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			#region Stop Entity Tracking

			// The tracked entity for this key is dropped even when no row was deleted, so a later
			// load reads it fresh from the database.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryStatistics), new object[] { primKey }));
			}
			#endregion
	
			// Any non-zero affected-row count converts to true, so deleting one row returns true
			// and a key that matched nothing returns false.
			if (results == 0) { return false; }
			return Convert.ToBoolean(results);				
		}				
			
		#endregion

		#region Find Methods

		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE Clause. When passing values you should use @ instead of :</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Total rows to return.</param>
		/// <param name="count">Out. Total number of records for this query.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryStatistics"/> objects.</returns>
		public override TList<DiscoveryStatistics> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The count stays -1 when the clause is rejected or the command returns no second
			// result set with a total.
			count = -1;
			
			// A where clause containing a semicolon returns an empty list without touching the
			// database. The clause must not be null, since IndexOf is called on it directly.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<DiscoveryStatistics>();
			}
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);				
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_Find", _useStoredProcedure, _providerInvariantName);	
			
			// Only an upper-case " OR " at a position after the first character switches the search
			// to OR mode; "or" in lower case leaves it in AND mode.
			bool useWhere = false;
			
			//if we are using OR, then all the parameters default to NULL
			if (whereClause.IndexOf(" OR ") > 0)
			{
				useWhere = true;
			}

			// Every filter parameter starts as NULL, and only the columns named in the clause get
			// a value below.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, useWhere);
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

			// Terms are split on upper-case AND and OR before lowercasing, so lower-case "and" or
			// "or" does not separate terms. For example "PrimKey = 5 AND IsRunning = 1" becomes
			// "PrimKey = 5|IsRunning = 1", giving the terms "primkey = 5" and "isrunning = 1".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// The whole clause is lowercased before parsing, so column names match
			// case-insensitively and string values such as StatisticsName reach the parameter in
			// lower case.
			string[] keyvaluecollection = whereClause.ToLower().Split(new char[]{'|'});
			
			// Values may be wrapped in single quotes, and these are stripped before the value is
			// assigned.
			char[] singlequote = new char[]{'\''};
			char[] equal = new char[]{'='};
			
			foreach (string keyvaluepair in keyvaluecollection)
			{
								
				// A term matches only when the column name is followed directly by a space or "=",
				// so a longer name that starts with the same letters does not match this branch.
				if (keyvaluepair.Trim().StartsWith("primkey ") || keyvaluepair.Trim().StartsWith("primkey="))
				{
					// The value is taken by removing the column name and trimming spaces, a
					// leading "=" and quotes. For example " primkey = '5'" becomes " = '5'", then
					// "= '5'", then " '5'", then "'5'", and finally "5".
					database.SetParameterValue(commandWrapper, "@PrimKey", keyvaluepair.Replace("primkey", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("methodpk ") || keyvaluepair.Trim().StartsWith("methodpk="))
				{
					database.SetParameterValue(commandWrapper, "@MethodPK", keyvaluepair.Replace("methodpk", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("statisticsname ") || keyvaluepair.Trim().StartsWith("statisticsname="))
				{
					database.SetParameterValue(commandWrapper, "@StatisticsName", keyvaluepair.Replace("statisticsname", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("isrunning ") || keyvaluepair.Trim().StartsWith("isrunning="))
				{
					database.SetParameterValue(commandWrapper, "@IsRunning", keyvaluepair.Replace("isrunning", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("startdate ") || keyvaluepair.Trim().StartsWith("startdate="))
				{
					database.SetParameterValue(commandWrapper, "@StartDate", keyvaluepair.Replace("startdate", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("enddate ") || keyvaluepair.Trim().StartsWith("enddate="))
				{
					database.SetParameterValue(commandWrapper, "@EndDate", keyvaluepair.Replace("enddate", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("percentcomplete ") || keyvaluepair.Trim().StartsWith("percentcomplete="))
				{
					database.SetParameterValue(commandWrapper, "@PercentComplete", keyvaluepair.Replace("percentcomplete", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("statuscode ") || keyvaluepair.Trim().StartsWith("statuscode="))
				{
					database.SetParameterValue(commandWrapper, "@StatusCode", keyvaluepair.Replace("statuscode", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntattempted ") || keyvaluepair.Trim().StartsWith("cntattempted="))
				{
					database.SetParameterValue(commandWrapper, "@cntAttempted", keyvaluepair.Replace("cntattempted", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntdevicesfound ") || keyvaluepair.Trim().StartsWith("cntdevicesfound="))
				{
					database.SetParameterValue(commandWrapper, "@cntDevicesFound", keyvaluepair.Replace("cntdevicesfound", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntnewdevices ") || keyvaluepair.Trim().StartsWith("cntnewdevices="))
				{
					database.SetParameterValue(commandWrapper, "@cntNewDevices", keyvaluepair.Replace("cntnewdevices", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntdeviceschanged ") || keyvaluepair.Trim().StartsWith("cntdeviceschanged="))
				{
					database.SetParameterValue(commandWrapper, "@cntDevicesChanged", keyvaluepair.Replace("cntdeviceschanged", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntprintersfound ") || keyvaluepair.Trim().StartsWith("cntprintersfound="))
				{
					database.SetParameterValue(commandWrapper, "@cntPrintersFound", keyvaluepair.Replace("cntprintersfound", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntnewprinters ") || keyvaluepair.Trim().StartsWith("cntnewprinters="))
				{
					database.SetParameterValue(commandWrapper, "@cntNewPrinters", keyvaluepair.Replace("cntnewprinters", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntprinterchanged ") || keyvaluepair.Trim().StartsWith("cntprinterchanged="))
				{
					database.SetParameterValue(commandWrapper, "@cntPrinterChanged", keyvaluepair.Replace("cntprinterchanged", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntnewcomputers ") || keyvaluepair.Trim().StartsWith("cntnewcomputers="))
				{
					database.SetParameterValue(commandWrapper, "@cntNewComputers", keyvaluepair.Replace("cntnewcomputers", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntcomputersfound ") || keyvaluepair.Trim().StartsWith("cntcomputersfound="))
				{
					database.SetParameterValue(commandWrapper, "@cntComputersFound", keyvaluepair.Replace("cntcomputersfound", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntbasiccomputerfetches ") || keyvaluepair.Trim().StartsWith("cntbasiccomputerfetches="))
				{
					database.SetParameterValue(commandWrapper, "@cntBasicComputerFetches", keyvaluepair.Replace("cntbasiccomputerfetches", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntdetailedcomputerfetches ") || keyvaluepair.Trim().StartsWith("cntdetailedcomputerfetches="))
				{
					database.SetParameterValue(commandWrapper, "@cntDetailedComputerFetches", keyvaluepair.Replace("cntdetailedcomputerfetches", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntsubnetsfound ") || keyvaluepair.Trim().StartsWith("cntsubnetsfound="))
				{
					database.SetParameterValue(commandWrapper, "@cntSubnetsFound", keyvaluepair.Replace("cntsubnetsfound", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntserversfound ") || keyvaluepair.Trim().StartsWith("cntserversfound="))
				{
					database.SetParameterValue(commandWrapper, "@cntServersFound", keyvaluepair.Replace("cntserversfound", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("apprequestprimkey ") || keyvaluepair.Trim().StartsWith("apprequestprimkey="))
				{
					database.SetParameterValue(commandWrapper, "@AppRequestPrimKey", keyvaluepair.Replace("apprequestprimkey", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("hopcount ") || keyvaluepair.Trim().StartsWith("hopcount="))
				{
					database.SetParameterValue(commandWrapper, "@HopCount", keyvaluepair.Replace("hopcount", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				if (keyvaluepair.Trim().StartsWith("cntmacchanges ") || keyvaluepair.Trim().StartsWith("cntmacchanges="))
				{
					database.SetParameterValue(commandWrapper, "@cntMacChanges", keyvaluepair.Replace("cntmacchanges", "").Trim().TrimStart(equal).Trim().Trim(singlequote));
				}
				else
				{
					// Every term must name one of the columns above; any other term, including an
					// empty one, makes the whole search fail with this exception.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + keyvaluepair);
				}
			}
	
			IDataReader reader = null;
			TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
			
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
				
				// Fill skips the first start rows and keeps at most pageLength rows of the first
				// result set.
				Fill(reader, rows, start, pageLength);
				
				#region get total count
				// The total count is read from a second result set when the command returns one.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}	
								
				#endregion
			}
			finally
			{
				// The reader is closed even when Fill or the count read throws, which releases the
				// connection it holds.
				if (reader != null) reader.Close();
			}					
			return rows;
		
		}	
		
		/// <summary>
		/// Filters are bound as typed parameters, and the command for ordering and paging is built
		/// from the column enum, orderBy, start and pageLength.
		/// </summary>
		public override TList<DiscoveryStatistics> Find(TransactionManager transactionManager,SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)	
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_Find_Dynamic",  typeof(DiscoveryStatisticsColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			
			if (parameters != null)
			{
				foreach (SqlFilterParameter filter in parameters)
				{
					// Each filter is added under its own name, so the filter names must match the
					// placeholders in the generated command text.
					database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.Value);
				}
			}
									
			TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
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
				
				// All returned rows are kept because the generated command already applies the
				// page.
				Fill(reader, rows, 0, int.MaxValue);
				// When the command returns no total, the count defaults to the number of rows on
				// this page.
				count = rows.Count;
				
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
		#endregion
		
		#region GetAll Methods
	
		/// <summary>
		/// Gets All rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of records in t for this query.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryStatistics"/> objects.</returns>
		public override TList<DiscoveryStatistics> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_Get_List", _useStoredProcedure, _providerInvariantName);			
			IDataReader reader = null;
			
			TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
		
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
				
				#region get total count
				
				// The count is set only inside the try block, so it is assigned only when the
				// reader was opened successfully.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}	
								
				#endregion
				
			}
			finally 
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}
				
		/// <summary>
		/// Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE Clause. When passing values you should use @ instead of :</param>
		/// <param name="orderBy">The ORDER BY Clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. Total number of records for this query.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryStatistics"/> objects.</returns>
		public override TList<DiscoveryStatistics> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);			
			// The where and order-by text is passed to the command as string parameters, and the
			// paging happens on the database side through @PageIndex and @PageSize.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
		
			bool mustCloseConnection = false;
			
			// Without a caller transaction, one is opened here so that the page query and the
			// count query share one connection and transaction.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				mustCloseConnection = true;
			}
			
			TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
		
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
								
				// All rows are kept because the procedure has already returned only the requested
				// page.
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally 
			{
				if (reader != null) reader.Close();
			}
			
			#region get total count
			
			// The count comes from a separate command that uses the same where clause, so it
			// covers every matching row rather than just this page.
			commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			
			object _count;
			try
			{
				_count = Utility.ExecuteScalar(transactionManager, commandWrapper);
			}
			catch (Exception)
			{
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			count = Convert.ToInt32(_count);
			
			// The transaction is committed only when this method opened it; a caller-supplied
			// transaction is left open for the caller to commit.
			if (mustCloseConnection)
			{
				transactionManager.Commit();
			}
			
			#endregion
			
			return rows;
		}
		
		#endregion
		
		#region GetByMethodPK

		/// <summary>
		/// Gets rows from the DataSource based on the MethodPK foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="methodPK">Foreign key value.</param>
		/// <param name="start">Start index collection.</param>
		/// <param name="count">Out. Total number of records for this query.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryStatistics"/> objects.</returns>		
		public override TList<DiscoveryStatistics> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_GetByMethodPK", _useStoredProcedure, _providerInvariantName);			
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, methodPK);
			
			IDataReader reader = null;
			TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
		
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
				
				// The key is a foreign key, so several rows can come back; start and pageLength
				// page through them.
				Fill(reader, rows, start, pageLength);
				
				#region get total count
				
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}	
								
				#endregion
				
			}
			finally
			{
				if (reader != null) reader.Close();
			}								
			return rows;		
		}
		
		#endregion

		#region GetByPrimKey
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <param name="start">Start index collection.</param>
		/// <param name="count">Out. Total number of records for this query.</param>
		/// <returns>Returns an instance of straong type <see cref="DiscoveryStatistics"/> class.</returns>
		public override DiscoveryStatistics GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_GetByPrimKey", _useStoredProcedure, _providerInvariantName);			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);

			IDataReader reader = null;
			TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
		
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
				
				#region get total count
				
				// The count is -1 unless the command returns a second result set with a total.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}	
								
				#endregion
				
			}
			finally
			{
				if (reader != null) reader.Close();
			}			
			
			// One row returns the entity, no row returns null, and more than one row throws,
			// because a primary key must identify a single row.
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

		#region Bulk Insert
		
		/// <summary>
		/// Bulk Insert using SqlBulkCopy
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object.</param>
		/// <param name="entities">A <see cref="TList&lt;DiscoveryStatistics&gt;"/> object.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveryStatistics> entities)
		{
			SqlBulkCopy bulkCopy;
			// Bulk copy joins the caller's transaction only when it is open, and it needs that
			// transaction to be SqlClient, because it casts the connection and transaction to
			// SqlConnection and SqlTransaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;
				
				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran); 
			}
			else
			{			
				// Without an open transaction the copy runs on its own connection, built from the
				// connection string, outside any transaction.
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
				
			// The timeout is set in seconds, so the copy may run for up to six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "DiscoveryStatistics";
			
			// The column names must match both the mappings below and the destination table.
			// AllowDBNull mirrors the nullable entity properties: StartDate, EndDate,
			// AppRequestPrimKey and HopCount.
			DataTable table = new DataTable();			
			table.Columns.Add("PrimKey", typeof(System.Int32));
			table.Columns["PrimKey"].AllowDBNull = false;
			table.Columns.Add("MethodPK", typeof(System.Int32));
			table.Columns["MethodPK"].AllowDBNull = false;
			table.Columns.Add("StatisticsName", typeof(System.String));
			table.Columns["StatisticsName"].AllowDBNull = false;
			table.Columns.Add("IsRunning", typeof(System.Boolean));
			table.Columns["IsRunning"].AllowDBNull = false;
			table.Columns.Add("StartDate", typeof(System.DateTime));
			table.Columns["StartDate"].AllowDBNull = true;
			table.Columns.Add("EndDate", typeof(System.DateTime));
			table.Columns["EndDate"].AllowDBNull = true;
			table.Columns.Add("PercentComplete", typeof(System.Int32));
			table.Columns["PercentComplete"].AllowDBNull = false;
			table.Columns.Add("StatusCode", typeof(System.Int32));
			table.Columns["StatusCode"].AllowDBNull = false;
			table.Columns.Add("cntAttempted", typeof(System.Int32));
			table.Columns["cntAttempted"].AllowDBNull = false;
			table.Columns.Add("cntDevicesFound", typeof(System.Int32));
			table.Columns["cntDevicesFound"].AllowDBNull = false;
			table.Columns.Add("cntNewDevices", typeof(System.Int32));
			table.Columns["cntNewDevices"].AllowDBNull = false;
			table.Columns.Add("cntDevicesChanged", typeof(System.Int32));
			table.Columns["cntDevicesChanged"].AllowDBNull = false;
			table.Columns.Add("cntPrintersFound", typeof(System.Int32));
			table.Columns["cntPrintersFound"].AllowDBNull = false;
			table.Columns.Add("cntNewPrinters", typeof(System.Int32));
			table.Columns["cntNewPrinters"].AllowDBNull = false;
			table.Columns.Add("cntPrinterChanged", typeof(System.Int32));
			table.Columns["cntPrinterChanged"].AllowDBNull = false;
			table.Columns.Add("cntNewComputers", typeof(System.Int32));
			table.Columns["cntNewComputers"].AllowDBNull = false;
			table.Columns.Add("cntComputersFound", typeof(System.Int32));
			table.Columns["cntComputersFound"].AllowDBNull = false;
			table.Columns.Add("cntBasicComputerFetches", typeof(System.Int32));
			table.Columns["cntBasicComputerFetches"].AllowDBNull = false;
			table.Columns.Add("cntDetailedComputerFetches", typeof(System.Int32));
			table.Columns["cntDetailedComputerFetches"].AllowDBNull = false;
			table.Columns.Add("cntSubnetsFound", typeof(System.Int32));
			table.Columns["cntSubnetsFound"].AllowDBNull = false;
			table.Columns.Add("cntServersFound", typeof(System.Int32));
			table.Columns["cntServersFound"].AllowDBNull = false;
			table.Columns.Add("AppRequestPrimKey", typeof(System.Int64));
			table.Columns["AppRequestPrimKey"].AllowDBNull = true;
			table.Columns.Add("HopCount", typeof(System.Int32));
			table.Columns["HopCount"].AllowDBNull = true;
			table.Columns.Add("cntMacChanges", typeof(System.Int32));
			table.Columns["cntMacChanges"].AllowDBNull = false;
			
			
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
			foreach (DiscoveryStatistics entity in entities)
			{			
				// Only entities in the Added state are copied; Unchanged, Modified and Deleted
				// entities are ignored here.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				DataRow row = table.NewRow();
				
				// PrimKey is copied from the entity, so the key values written are whatever the
				// entities hold before the copy.
				row["PrimKey"] = entity.PrimKey;
				row["MethodPK"] = entity.MethodPK;
				row["StatisticsName"] = entity.StatisticsName;
				row["IsRunning"] = entity.IsRunning;
				
				//StartDate is nullable.
				row["StartDate"] = entity.StartDate.HasValue ? (object)entity.StartDate : DBNull.Value;
				
				//EndDate is nullable.
				row["EndDate"] = entity.EndDate.HasValue ? (object)entity.EndDate : DBNull.Value;
				
				row["PercentComplete"] = entity.PercentComplete;
				row["StatusCode"] = entity.StatusCode;
				row["cntAttempted"] = entity.CntAttempted;
				row["cntDevicesFound"] = entity.CntDevicesFound;
				row["cntNewDevices"] = entity.CntNewDevices;
				row["cntDevicesChanged"] = entity.CntDevicesChanged;
				row["cntPrintersFound"] = entity.CntPrintersFound;
				row["cntNewPrinters"] = entity.CntNewPrinters;
				row["cntPrinterChanged"] = entity.CntPrinterChanged;
				row["cntNewComputers"] = entity.CntNewComputers;
				row["cntComputersFound"] = entity.CntComputersFound;
				row["cntBasicComputerFetches"] = entity.CntBasicComputerFetches;
				row["cntDetailedComputerFetches"] = entity.CntDetailedComputerFetches;
				row["cntSubnetsFound"] = entity.CntSubnetsFound;
				row["cntServersFound"] = entity.CntServersFound;
				
				//AppRequestPrimKey is nullable.
				row["AppRequestPrimKey"] = entity.AppRequestPrimKey.HasValue ? (object)entity.AppRequestPrimKey : DBNull.Value;
				
				//HopCount is nullable.
				row["HopCount"] = entity.HopCount.HasValue ? (object)entity.HopCount : DBNull.Value;
				
				row["cntMacChanges"] = entity.CntMacChanges;
				
				
				table.Rows.Add(row);
			}
			
			// All rows are sent in a single write; if the write throws, the entity states below
			// are never changed.
			try
			{
				bulkCopy.WriteToServer(table);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			#region Set EntityState and End Edit if success
			// Only the entities that were copied are accepted, using the same Added test as the
			// loop above, so that both loops cover the same set.
			foreach (DiscoveryStatistics entity in entities)
			{			
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				entity.AcceptChanges();			
			}
			#endregion				
		}
		#endregion

		#region Insert Methods
		
		/// <summary>
		/// Inserts a <see cref="DiscoveryStatistics"/> object into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="DiscoveryStatistics"/> object to be inserted.</param>
		/// <returns>Returns true on success.</returns>
		public override bool Insert(TransactionManager transactionManager, DiscoveryStatistics entity)
		{	
			Database database = new GenericDatabase(_connectionString, _providerFactory);			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_Insert", _useStoredProcedure, _providerInvariantName);	
			
			// PrimKey is not passed; the key is read back after the insert.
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
			
			bool mustCloseConnection = false;
			
			// A transaction is opened when none is given, so that the insert and the key read-back
			// run on the same connection.
			if (transactionManager == null)
			{
				mustCloseConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			
			
		
			// The new key comes from a second command in the same transaction. When that command
			// returns no row, entity.PrimKey keeps its previous value.
			DbCommand commandDiscoveryStatisticsLastInsert = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryStatisticsLast_Insert", _useStoredProcedure, _providerInvariantName);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandDiscoveryStatisticsLastInsert);

			if(reader.HasRows)
			{
				reader.Read();
				// The cast requires the PrimKey column to come back as a 32-bit integer.
				entity.PrimKey = (System.Int32)reader["PrimKey"];
			}
			reader.Close();

			// The commit happens only for a transaction opened here, and only after both the
			// insert and the key read succeed.
			if (mustCloseConnection)
			{
				transactionManager.Commit();
			}   	
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}


			// AcceptChanges runs after the commit, so the entity is marked unchanged only once its
			// row is stored.
			entity.AcceptChanges();
			
			// The result is true when the insert reports one or more affected rows.
			return Convert.ToBoolean(results);				
		}
	
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Updates the specified entity.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="DiscoveryStatistics"/> object to be updated.</param>
		/// <returns>Returns true on success.</returns>
		/// <remarks>Update based on primary key(s).</remarks>
		public override bool Update(TransactionManager transactionManager, DiscoveryStatistics entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_Update", _useStoredProcedure, _providerInvariantName);	
			
			// The row to update is selected by PrimKey, so the entity must already carry its
			// database key.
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
			
			bool mustCloseConnection = false;
			
			if (transactionManager == null)
			{
				mustCloseConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
					
			// The tracked copy is dropped after the update so that later lookups do not return
			// stale values.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			#region Get row just updated

			// The row is read again inside the same transaction, but its values are not copied
			// back into the entity.
			DbCommand commandDiscoveryStatisticsGetByPrimKey = DbCommandProvider.GetCommandWrapper(database, "DiscoveryStatistics_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandDiscoveryStatisticsGetByPrimKey, "@PrimKey", DbType.Int32, entity.PrimKey);

			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandDiscoveryStatisticsGetByPrimKey);
			if(reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();
			#endregion
			
			// A caller-supplied transaction is left uncommitted; only a transaction opened here is
			// committed.
			if (mustCloseConnection)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}


			entity.AcceptChanges();
			
			// A zero affected-row count, for example when the key no longer exists, returns false,
			// but the entity is still accepted above.
			return Convert.ToBoolean(results);				
		}		
				
		#endregion
	}
}
