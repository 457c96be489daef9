#region Using Directives

using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using System.Data.SqlServerCe;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	///This class is the base class for any <see cref="DiscoveryStatisticsProviderBase"/> implementation.
	///</summary>
	public class SqlDiscoveryStatisticsProviderBase : DiscoveryStatisticsProviderBase
	{
		#region Connection String

		private string _connectionString = null;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDiscoveryStatisticsProviderBase"/> class.
		/// </summary>
		public SqlDiscoveryStatisticsProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDiscoveryStatisticsProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Specifies wheter or not to use Stored Procedures instead of inline Sql.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlDiscoveryStatisticsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
	
		/// <summary>
		/// Gets or sets the database connection string.
		/// </summary>
		/// <value>The database connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to use stored prcoedures.
		/// </summary>
		/// <value><c>true</c> if using stored prcoedures; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name which is used 
		/// by the DataAccess.CreateDatabase method for instantiating the DbProviderFactory.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion Connection String
		
		
		#region Query Methods
		
		#region Delete Methods
		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		///<param name="primKey">Primary Key.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = new SqlCeCommand( "DiscoveryStatistics" );
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_DiscoveryStatistics";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);

			int results = 0;
			
			if(transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}

			using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if(rs.Read())
				{
					rs.Delete();
					results++;
				}
			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryStatistics), new object[] { primKey }));
			}
			if(results == 0)
			{
				return false;
			}
			return System.Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods
		
		#region Find Methods
		
		/// <summary>
		/// Find Rows using a <see cref="IDbCommand"/> object with a dynamic where clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Numbers of rows found.</param>
		/// <returns>A <see cref="DiscoveryStatistics"/> instance.</returns>
		/// <remarks>This method performs the realiable best way to query for a collection of Discovery Statistics. </remarks>
		public override TList<DiscoveryStatistics> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string WHERE_CLAUSE_CONTAINS_BANNED_SEMI_COLON_CHARACTER = ";";
			
			string operand = " AND ";
			count = -1;

			// This const string contains the default SqlClause without the Where Keyword
			const string SQL_CLAUSE = "SELECT * FROM [DiscoveryStatistics]";
			
			#region "illegal char check"
			if (whereClause.IndexOf(WHERE_CLAUSE_CONTAINS_BANNED_SEMI_COLON_CHARACTER) > -1)
			{
				return new TList<DiscoveryStatistics>();
			}				
			#endregion
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand(SQL_CLAUSE);
			
			// set the operand to OR
	  		if (whereClause.IndexOf(" OR ") > 0)
	  		{
				operand = " OR ";
	  		}
			
			// Re-Format the WhereClause to escape '=' char
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
						
			// Split the snippet into a string array
			string[] atoms = (whereClause.ToLower()).Split('|');
			
			const char equalChar = '=';
			const char ticChar = '\'';
			
			// Loop through the parameters and set the WHERE clause and parameter collection
			for(int i = 0; i < atoms.Length; i++) 
			{
				string atom = atoms[i];
				
				if (i == 0)
				{
					// sets the first Where clause operand
					commandWrapper.CommandText = commandWrapper.CommandText + " WHERE ";
				}
				else
				{
					commandWrapper.CommandText = commandWrapper.CommandText + operand;
				}
								
				if ((atom.Trim().StartsWith("primkey ")) || (atom.Trim().StartsWith("primkey=")))
				{
					// Sets the column to PrimKey, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "PrimKey = @PrimKey";
					object paramValue = atom.Replace("primkey", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("methodpk ")) || (atom.Trim().StartsWith("methodpk=")))
				{
					// Sets the column to MethodPK, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "MethodPK = @MethodPK";
					object paramValue = atom.Replace("methodpk", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("statisticsname ")) || (atom.Trim().StartsWith("statisticsname=")))
				{
					// Sets the column to StatisticsName, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "StatisticsName = @StatisticsName";
					object paramValue = atom.Replace("statisticsname", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@StatisticsName", DbType.String, paramValue);
				}					
				else if ((atom.Trim().StartsWith("isrunning ")) || (atom.Trim().StartsWith("isrunning=")))
				{
					// Sets the column to IsRunning, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "IsRunning = @IsRunning";
					object paramValue = atom.Replace("isrunning", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@IsRunning", DbType.Boolean, paramValue);
				}					
				else if ((atom.Trim().StartsWith("startdate ")) || (atom.Trim().StartsWith("startdate=")))
				{
					// Sets the column to StartDate, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "StartDate = @StartDate";
					object paramValue = atom.Replace("startdate", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@StartDate", DbType.DateTime, paramValue);
				}					
				else if ((atom.Trim().StartsWith("enddate ")) || (atom.Trim().StartsWith("enddate=")))
				{
					// Sets the column to EndDate, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "EndDate = @EndDate";
					object paramValue = atom.Replace("enddate", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@EndDate", DbType.DateTime, paramValue);
				}					
				else if ((atom.Trim().StartsWith("percentcomplete ")) || (atom.Trim().StartsWith("percentcomplete=")))
				{
					// Sets the column to PercentComplete, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "PercentComplete = @PercentComplete";
					object paramValue = atom.Replace("percentcomplete", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@PercentComplete", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("statuscode ")) || (atom.Trim().StartsWith("statuscode=")))
				{
					// Sets the column to StatusCode, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "StatusCode = @StatusCode";
					object paramValue = atom.Replace("statuscode", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@StatusCode", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntattempted ")) || (atom.Trim().StartsWith("cntattempted=")))
				{
					// Sets the column to cntAttempted, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntAttempted = @cntAttempted";
					object paramValue = atom.Replace("cntattempted", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntAttempted", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntdevicesfound ")) || (atom.Trim().StartsWith("cntdevicesfound=")))
				{
					// Sets the column to cntDevicesFound, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntDevicesFound = @cntDevicesFound";
					object paramValue = atom.Replace("cntdevicesfound", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntDevicesFound", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntnewdevices ")) || (atom.Trim().StartsWith("cntnewdevices=")))
				{
					// Sets the column to cntNewDevices, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntNewDevices = @cntNewDevices";
					object paramValue = atom.Replace("cntnewdevices", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntNewDevices", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntdeviceschanged ")) || (atom.Trim().StartsWith("cntdeviceschanged=")))
				{
					// Sets the column to cntDevicesChanged, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntDevicesChanged = @cntDevicesChanged";
					object paramValue = atom.Replace("cntdeviceschanged", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntDevicesChanged", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntprintersfound ")) || (atom.Trim().StartsWith("cntprintersfound=")))
				{
					// Sets the column to cntPrintersFound, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntPrintersFound = @cntPrintersFound";
					object paramValue = atom.Replace("cntprintersfound", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntPrintersFound", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntnewprinters ")) || (atom.Trim().StartsWith("cntnewprinters=")))
				{
					// Sets the column to cntNewPrinters, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntNewPrinters = @cntNewPrinters";
					object paramValue = atom.Replace("cntnewprinters", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntNewPrinters", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntprinterchanged ")) || (atom.Trim().StartsWith("cntprinterchanged=")))
				{
					// Sets the column to cntPrinterChanged, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntPrinterChanged = @cntPrinterChanged";
					object paramValue = atom.Replace("cntprinterchanged", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntPrinterChanged", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntnewcomputers ")) || (atom.Trim().StartsWith("cntnewcomputers=")))
				{
					// Sets the column to cntNewComputers, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntNewComputers = @cntNewComputers";
					object paramValue = atom.Replace("cntnewcomputers", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntNewComputers", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntcomputersfound ")) || (atom.Trim().StartsWith("cntcomputersfound=")))
				{
					// Sets the column to cntComputersFound, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntComputersFound = @cntComputersFound";
					object paramValue = atom.Replace("cntcomputersfound", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntComputersFound", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntbasiccomputerfetches ")) || (atom.Trim().StartsWith("cntbasiccomputerfetches=")))
				{
					// Sets the column to cntBasicComputerFetches, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntBasicComputerFetches = @cntBasicComputerFetches";
					object paramValue = atom.Replace("cntbasiccomputerfetches", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntBasicComputerFetches", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntdetailedcomputerfetches ")) || (atom.Trim().StartsWith("cntdetailedcomputerfetches=")))
				{
					// Sets the column to cntDetailedComputerFetches, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntDetailedComputerFetches = @cntDetailedComputerFetches";
					object paramValue = atom.Replace("cntdetailedcomputerfetches", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntDetailedComputerFetches", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntsubnetsfound ")) || (atom.Trim().StartsWith("cntsubnetsfound=")))
				{
					// Sets the column to cntSubnetsFound, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntSubnetsFound = @cntSubnetsFound";
					object paramValue = atom.Replace("cntsubnetsfound", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntSubnetsFound", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntserversfound ")) || (atom.Trim().StartsWith("cntserversfound=")))
				{
					// Sets the column to cntServersFound, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntServersFound = @cntServersFound";
					object paramValue = atom.Replace("cntserversfound", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntServersFound", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("apprequestprimkey ")) || (atom.Trim().StartsWith("apprequestprimkey=")))
				{
					// Sets the column to AppRequestPrimKey, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "AppRequestPrimKey = @AppRequestPrimKey";
					object paramValue = atom.Replace("apprequestprimkey", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@AppRequestPrimKey", DbType.Int64, paramValue);
				}					
				else if ((atom.Trim().StartsWith("hopcount ")) || (atom.Trim().StartsWith("hopcount=")))
				{
					// Sets the column to HopCount, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "HopCount = @HopCount";
					object paramValue = atom.Replace("hopcount", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, paramValue);
				}					
				else if ((atom.Trim().StartsWith("cntmacchanges ")) || (atom.Trim().StartsWith("cntmacchanges=")))
				{
					// Sets the column to cntMacChanges, and its paramater
					commandWrapper.CommandText = commandWrapper.CommandText + "cntMacChanges = @cntMacChanges";
					object paramValue = atom.Replace("cntmacchanges", string.Empty).Trim().TrimStart(equalChar).Trim().Trim(ticChar);
					database.AddInParameter(commandWrapper, "@cntMacChanges", DbType.Int32, paramValue);
				}					
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + atom);
				}
			}
			
			IDataReader reader = null;
	    	TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
			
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
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{count = reader.GetInt32(0);}
				}
			}
			finally
			{
				if(reader != null) reader.Close(); 
			}
			
			return rows;
		}
		

		/// <summary>
		/// Find Rows using a <see cref="IDbCommand"/> object with any number of <see cref="SqlFilterParameter"/> objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="parameters">
		/// 	An object that inherits from <see cref="SqlFilterParameterCollection"/>.<br/> 
		/// 	This built in collection can contain any number of SqlFilterParamters, which are explicityly defined in the collection.<br/>
		/// 	This enables C# type safe coding AND allows the values of the <see cref="SqlFilterParameterCollection"/> to be
		/// 	dynamically set at runtime.<br/><br/>
		/// 	<b><u>For Example:</u></b><br/><br/>
		/// 	Create classes that inherit from <see cref="SqlFilterParameterCollection"/>, and define explicit <see cref="SqlFilterParameter"/>
		///     definitions.<br/>
		/// 	<example>
		/// 	<code>
		/// // Inherits from <see cref="SqlFilterParameterCollection"/> class so it can be used
		/// // in the Find method.
		/// public class FocusClassColumnSqlFilter : SqlFilterParameterCollection
		/// {
		/// 	#region Constructors 
		/// 	/// &lt;summary&gt;
		/// 	/// Initalizes a new instance of the &lt;see cref="GizmodoFilter"/&gt; class.
		/// 	/// &lt;/summary&gt;
		/// 	public FocusClassColumnSqlFilter()
		/// 	: base()
		/// 	{
		/// 	}
		/// 
		/// 	/// &lt;summary&gt;
		/// 	/// Initalizes a new instance of the &lt;see cref="GizmodoFilter"/&gt; class.
		/// 	/// &lt;/summary&gt;
		/// 	public FocusClassColumnSqlFilter(int capacity) : base(capacity)
		/// 	{
		/// 	}
		/// 	#endregion
		/// 
		/// 	#region Explicit Filter Properties
		/// 	
		/// 	public SqlFilterParameter WhereActiveEqualsTrue
		/// 	{
		/// 		get { return base["Active"]["Equals"]["True"]; }
		/// 	}
		/// 
		/// 	// These are "special" SQL escapes that I can use to set the values of a SqlFilterParameter
		/// 	public SqlFilterParameter PaymentDate
		/// 	{
		/// 		get { return base["PaymentDate"]["GreaterThanOrEqual"]["{0}"]; }
		/// 	}
		/// 	public SqlFilterParameter PaymentDateBetweenAnd
		/// 	{
		/// 		get { return base["PaymentDate"]["Between"]["{0}", "<span class="code-string">{1}</span>"]; }
		/// 	}
		/// 
		/// 	#endregion
		/// }
		///  
		/// // Declare an instance of the "filter".  
		/// FocusClassColumnSqlFilter filter = new FocusClassColumnSqlFilter();
		/// // Set one of its properties in this case it has a dynamic property
		/// filter.PaymentDate.Value = DateTime.Now.ToString();
		///  // Call Find, passing the filter collection in as the parameters
		/// TList<FocusClass> focusClassList = DataRepository.FocusClassProvider.Find(filter.GetParameters());
		/// </code>
		/// </example>
		/// </para> 
		/// </param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataTable.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">ouput parameter for number of rows tha matched the search.</param>
		/// <returns>A <c>TList&lt;DiscoveryStatistics&gt;</c> instance.</returns>
		/// <remarks>This method performs the realiable best way to Get a collection of Discovery Statistics. </remarks>
		public override TList<DiscoveryStatistics> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [DiscoveryStatistics]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [DiscoveryStatistics]");
			
			if (parameters != null)
			{
				// build the WHERE clause dynamically
				for (int i = 0; i < parameters.Count; i++)
				{
					if (i == 0)
					{
						commandWrapper.CommandText = commandWrapper.CommandText + " WHERE " + parameters[i].Column  + " = " + parameters[i].Name;
						countCommand.CommandText = countCommand.CommandText + " WHERE " + parameters[i].Column  + " = " + parameters[i].Name;
					}
					else
					{
						commandWrapper.CommandText = commandWrapper.CommandText + " AND " + parameters[i].Column + " = " + parameters[i].Name;
						countCommand.CommandText = countCommand.CommandText + " AND " + parameters[i].Column + " = " + parameters[i].Name;
					}
					
					commandWrapper.Parameters.AddWithValue(parameters[i].Name, parameters[i].Value);
					countCommand.Parameters.AddWithValue(parameters[i].Name, parameters[i].Value);
				}
			}
			
			if (!string.IsNullOrEmpty(orderBy))
			{
				commandWrapper.CommandText = commandWrapper.CommandText + " ORDER BY " + orderBy;
			}
			
			TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
			IDataReader reader = null;
			
			try
			{				
				
				// Simply return all rows
				if(transactionManager != null)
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
				if(reader != null) reader.Close();
			}
			
			return rows;
		}		
	
		#endregion
		
		#region Get By Index Methods
		
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="primKey">Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">Outputs the number of rows that match the query.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override DiscoveryStatistics GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand( "DiscoveryStatistics" ))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_DiscoveryStatistics";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);

				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{	
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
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
		
		#region GetPaged Methods
		
		/// <summary>
		/// Gets a page of data from the table.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataTable.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="start">Starting index.</param>
		/// <param name="count">Gets the number of rows returned.</param>		
		///<returns>Returns a <see cref="TList&lt;DiscoveryStatistics&gt;"/> instance.</returns>
		public override TList<DiscoveryStatistics> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
			
			string SQL_SELECT = "SELECT * FROM [DiscoveryStatistics]";
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand(SQL_SELECT))
			{
				// build the WHERE clause dynamically
				if (!string.IsNullOrEmpty(whereClause))
				{
					commandWrapper.CommandText = commandWrapper.CommandText + " WHERE " + whereClause;
				}
				
				if (!string.IsNullOrEmpty(orderBy))
				{
					commandWrapper.CommandText = commandWrapper.CommandText + " ORDER BY " + orderBy;
				}
				
				// Return a page of data
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{	
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				
				count = rows.Count;
			}

			return rows;
		}
		
		#endregion GetPaged
		
		#region GetByMethodPK
		
		/// <summary>
		///	Gets rows from the datasource based on the <c>MethodPK</c> foreign key.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represons the current transaction. Can be null.</param>
		/// <returns>Returns a typed collection of <c>DiscoveryStatistics</c> objects.</returns>
		public override TList<DiscoveryStatistics> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_GetByMethodPK", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, methodPK);
			IDataReader reader = null;
	    	TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
			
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
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);					}
				}
			}
			finally
			{
				if(reader != null) reader.Close();
			}
			
			return rows;
		}
		
		#endregion
	
		#region Get All Methods

		/// <summary>
		///	Gets all rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows.</param>
		/// <param name="transactionManager">A TransactionManager Object that represons the current transaction. Can be null.</param>
		/// <returns>Returns a Typed Collection of DiscoveryStatistics objects.</returns>
		public override TList<DiscoveryStatistics> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryStatistics_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<DiscoveryStatistics> rows = new TList<DiscoveryStatistics>();
			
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
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);					}
				}
			}
			finally
			{
				if(reader != null) reader.Close();
			}
			
			return rows;
		}
		
		#endregion

		#endregion
			
		#region BulkInsert Methods

		
	    /// <summary>
	    /// Bulk inserts a collection of entities into the DataSource.
	    /// </summary>
	    /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	    /// <param name="entities">Collection of <see cref="DiscoveryStatistics"/> instances to insert.</param>
	    /// <remarks>SQL Server Compact Edition does not support this operation.</remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveryStatistics> entities)
		{			
			throw new NotSupportedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		
		#endregion BulkInsert Methods
		
		#region Data Access Methods
		

		/// <summary>
		/// Inserts a <see cref="DiscoveryStatistics"/> entity, persisting its data to the DataSource
		///	using a <see cref="TransactionManager"/> object.
		/// </summary>
		/// <remarks>After inserting the entity the database generated primary key(s), if any, are updated into the entity.</remarks>
		/// <param name="entity">The <see cref="DiscoveryStatistics"/> entity to insert.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, DiscoveryStatistics entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
			using (SqlCeCommand commandWrapper = new SqlCeCommand( "DiscoveryStatistics" ))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_DiscoveryStatistics";
				
				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					SqlCeUpdatableRecord record = rs.CreateRecord();
					record.SetValue(rs.GetOrdinal("MethodPK"), entity.MethodPK);
					record.SetValue(rs.GetOrdinal("StatisticsName"), entity.StatisticsName);
					record.SetValue(rs.GetOrdinal("IsRunning"), entity.IsRunning);
					record.SetValue(rs.GetOrdinal("StartDate"), entity.StartDate);
					record.SetValue(rs.GetOrdinal("EndDate"), entity.EndDate);
					record.SetValue(rs.GetOrdinal("PercentComplete"), entity.PercentComplete);
					record.SetValue(rs.GetOrdinal("StatusCode"), entity.StatusCode);
					record.SetValue(rs.GetOrdinal("cntAttempted"), entity.CntAttempted);
					record.SetValue(rs.GetOrdinal("cntDevicesFound"), entity.CntDevicesFound);
					record.SetValue(rs.GetOrdinal("cntNewDevices"), entity.CntNewDevices);
					record.SetValue(rs.GetOrdinal("cntDevicesChanged"), entity.CntDevicesChanged);
					record.SetValue(rs.GetOrdinal("cntPrintersFound"), entity.CntPrintersFound);
					record.SetValue(rs.GetOrdinal("cntNewPrinters"), entity.CntNewPrinters);
					record.SetValue(rs.GetOrdinal("cntPrinterChanged"), entity.CntPrinterChanged);
					record.SetValue(rs.GetOrdinal("cntNewComputers"), entity.CntNewComputers);
					record.SetValue(rs.GetOrdinal("cntComputersFound"), entity.CntComputersFound);
					record.SetValue(rs.GetOrdinal("cntBasicComputerFetches"), entity.CntBasicComputerFetches);
					record.SetValue(rs.GetOrdinal("cntDetailedComputerFetches"), entity.CntDetailedComputerFetches);
					record.SetValue(rs.GetOrdinal("cntSubnetsFound"), entity.CntSubnetsFound);
					record.SetValue(rs.GetOrdinal("cntServersFound"), entity.CntServersFound);
					record.SetValue(rs.GetOrdinal("AppRequestPrimKey"), entity.AppRequestPrimKey);
					record.SetValue(rs.GetOrdinal("HopCount"), entity.HopCount);
					record.SetValue(rs.GetOrdinal("cntMacChanges"), entity.CntMacChanges);
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					entity.PrimKey = (System.Int32)rs.GetValue(rs.GetOrdinal("PrimKey"));															
					results++;
				}
			}
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}
		
		/// <summary>
		/// Updates the values of the specified <see cref="DiscoveryStatistics"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="DiscoveryStatistics"/> instance.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>	
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, DiscoveryStatistics entity)
		{			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;

			using (SqlCeCommand commandWrapper = new SqlCeCommand( "DiscoveryStatistics" ))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_DiscoveryStatistics";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.PrimKey }, null);
				
				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if(rs.Read())
					{
						rs.SetValue(rs.GetOrdinal("MethodPK"), entity.MethodPK);
						rs.SetValue(rs.GetOrdinal("StatisticsName"), entity.StatisticsName);
						rs.SetValue(rs.GetOrdinal("IsRunning"), entity.IsRunning);
						rs.SetValue(rs.GetOrdinal("StartDate"), entity.StartDate);
						rs.SetValue(rs.GetOrdinal("EndDate"), entity.EndDate);
						rs.SetValue(rs.GetOrdinal("PercentComplete"), entity.PercentComplete);
						rs.SetValue(rs.GetOrdinal("StatusCode"), entity.StatusCode);
						rs.SetValue(rs.GetOrdinal("cntAttempted"), entity.CntAttempted);
						rs.SetValue(rs.GetOrdinal("cntDevicesFound"), entity.CntDevicesFound);
						rs.SetValue(rs.GetOrdinal("cntNewDevices"), entity.CntNewDevices);
						rs.SetValue(rs.GetOrdinal("cntDevicesChanged"), entity.CntDevicesChanged);
						rs.SetValue(rs.GetOrdinal("cntPrintersFound"), entity.CntPrintersFound);
						rs.SetValue(rs.GetOrdinal("cntNewPrinters"), entity.CntNewPrinters);
						rs.SetValue(rs.GetOrdinal("cntPrinterChanged"), entity.CntPrinterChanged);
						rs.SetValue(rs.GetOrdinal("cntNewComputers"), entity.CntNewComputers);
						rs.SetValue(rs.GetOrdinal("cntComputersFound"), entity.CntComputersFound);
						rs.SetValue(rs.GetOrdinal("cntBasicComputerFetches"), entity.CntBasicComputerFetches);
						rs.SetValue(rs.GetOrdinal("cntDetailedComputerFetches"), entity.CntDetailedComputerFetches);
						rs.SetValue(rs.GetOrdinal("cntSubnetsFound"), entity.CntSubnetsFound);
						rs.SetValue(rs.GetOrdinal("cntServersFound"), entity.CntServersFound);
						rs.SetValue(rs.GetOrdinal("AppRequestPrimKey"), entity.AppRequestPrimKey);
						rs.SetValue(rs.GetOrdinal("HopCount"), entity.HopCount);
						rs.SetValue(rs.GetOrdinal("cntMacChanges"), entity.CntMacChanges);
						rs.Update();
						results++;
					}
				}
			}

			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
				
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}
		

		#endregion
	}//End Class
} // End Namespace
