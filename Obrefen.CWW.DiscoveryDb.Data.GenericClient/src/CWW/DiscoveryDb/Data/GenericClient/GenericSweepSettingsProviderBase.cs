/*
 * Reads and writes rows of the SweepSettings table through whatever ADO.NET provider the invariant
 * name selects. Every data method builds a fresh GenericDatabase from the stored connection string
 * and provider factory, gets its command from DbCommandProvider, binds parameters, and runs it
 * through Utility, either inside the caller's TransactionManager or directly on the database. Read
 * methods hand the reader to the inherited Fill to build a TList, then take a total count from an
 * optional second result set. Insert, Update and GetPaged open and commit their own transaction
 * when the caller passes none, rolling back and rethrowing on failure. BulkInsert alone bypasses
 * the factory and writes through SqlBulkCopy.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// A Generic based ADO.NET provider to access the data in the SweepSettings table.
	///</summary>
	public class GenericSweepSettingsProviderBase : SweepSettingsProviderBase
	{
		#region Private Variables
		/// <summary>
		/// Shared by every method; the parameterless constructor leaves this and the other fields
		/// at their defaults, so ConnectionString and ProviderInvariantName must be set before any
		/// data method runs.
		/// </summary>
		private string _connectionString = null;		
		private bool _useStoredProcedure=false;		
		private string _providerInvariantName = null;
		/// <summary>
		/// Derived from _providerInvariantName and never set on its own; the constructor and the
		/// ProviderInvariantName setter both rebuild it so the two stay in step.
		/// </summary>
		private System.Data.Common.DbProviderFactory _providerFactory = null;
		#endregion Private Variables
		
		#region Constructors
		///<summary>
		/// Initializes a new instance of the <see cref="GenericSweepSettingsProviderBase"/> class.
		///</summary>
		public GenericSweepSettingsProviderBase()
		{
		}	
		
		///<summary>
		/// Initializes a new instance of the <see cref="GenericSweepSettingsProviderBase"/> class.
		/// Use the supplied <see cref="System.Data.Common.DbProviderFactory.CreateConnection"/>, <see cref="System.Data.Common.DbConnection.ConnectionString"/>,
		/// <see cref="System.Data.Common.DbProviderFactory.CreateCommand"/> to set up the connections to the database. The <see cref="useStoredProcedure"/>
		/// determines if the commands will be text based SQL commands or stored procedure calls.
		///</summary>
		///<param name="connectionString">The database connection string.</param>
		///<param name="useStoredProcedure">Determines if the commands use stored procedure or textual SQL commands.</param>
		///<param name="providerInvariantName">Namespace for the DbProviderFactory </param>
		public GenericSweepSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure=useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// GetFactory is called at once, so an invariant name that is not registered fails here
			// rather than at the first query.
			_providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);
		}
		
		#endregion Constructors
		
		#region Properties
		///<summary>
		/// Gets or sets the database connection string.
		///</summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		///<summary>
		/// Determines if the commands use stored procedure or textual SQL commands.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		///<summary>
		///  Gets or sets the _providerinvariantname. 
		///</summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			// Setting the name also replaces the factory, so later calls build GenericDatabase
			// instances for the new provider; the connection string is not changed and must suit
			// it.
			set {_providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value);}
		}
	
		#endregion Properties

		#region Methods
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="primKey">Prim Key. </param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager,  int primKey)
		{
			// A new GenericDatabase is built per call from the current fields, so changes to
			// ConnectionString or ProviderInvariantName take effect on the next call.
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			
			// _useStoredProcedure is passed through so DbCommandProvider can produce either a
			// procedure call or a text command for the same logical operation.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SweepSettings_Delete", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			int results = 0;
			
			// With a TransactionManager the delete joins the caller's transaction; without one it
			// runs on its own through the database object with no local transaction.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);																				
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper); 																				
			}
			
            // The entity is dropped from the tracking cache by a key rebuilt from the primary key,
            // so a cached copy of the deleted row is not handed out later; this runs whether or
            // not a row was affected.
            if (DataRepository.Provider.EnableEntityTracking)
            	EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(SweepSettings), primKey));


			// Any nonzero result, including a negative one, converts to true; for example one
			// deleted row gives 1 and returns true, while 0 returns false.
			if (results == 0)
    			return false;
    		return Convert.ToBoolean(results);
		}
		
		
		///<summary>
		///	Used to retrieve an object of type <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> class.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">A <see cref="String"/> instance that contains the WHERE SQL clause.</param>
		///<param name="start">The starting index of the objects to return.</param>
		///<param name="pageLength">The max number of objects to return.</param>
		///<param name="count">OUT Parameter count Returns the number of rows in the DataSource.</param>
		///<returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList"/> class.</returns>
		/// <remarks>The code for the data access class was generated off the _searchProc attribute (Find). Per the spec returns
		/// a TList. Created 4/1/2008 6:01 AM</remarks>
		public override TList<SweepSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{	
			// Set before any early return, so the caller sees -1 when no count result set is read,
			// including the rejected-semicolon case.
			count = -1;
			//make sure a ';' isn't in the whereClause
			if (whereClause.IndexOf(";") > -1)
			{
				// A whereClause containing ';' returns an empty list without touching the
				// database; a null whereClause throws at the IndexOf call instead.
				return new TList<SweepSettings>();
			}
			
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SweepSettings_Find", _useStoredProcedure, _providerInvariantName);			
			
			//check if OR is in the whereClause, if so set it to OR search
			bool searchOR = false;
			// The test runs on the original casing, so only an upper-case " OR " switches the
			// procedure to OR matching; a match at index 0 is not counted because a clause cannot
			// start with the separator.
			if(whereClause.IndexOf(" OR ") > 0)
			{
				searchOR = true;
			}
			
			// All filter parameters are added first as DBNull and only those named in the clause
			// get values below, so the procedure receives one fixed parameter set and unnamed
			// columns stay null.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchOR);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, DBNull.Value); 
			database.AddInParameter(commandWrapper, "@SwpRanIPStartInt", DbType.Binary, DBNull.Value); 
			database.AddInParameter(commandWrapper, "@SwpRanIPStart", DbType.AnsiString, DBNull.Value); 
			database.AddInParameter(commandWrapper, "@SwpRanIPEnd", DbType.AnsiString, DBNull.Value); 
			database.AddInParameter(commandWrapper, "@SwpRanIPMask", DbType.AnsiString, DBNull.Value); 
			database.AddInParameter(commandWrapper, "@SwpDnsName", DbType.String, DBNull.Value); 
			database.AddInParameter(commandWrapper, "@SwpComment", DbType.String, DBNull.Value); 
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, DBNull.Value); 
			
			//Clean up parts of whereclause not required (AND/OR keywords) by converting to a value denoting end of block
			//following with separating these blocks.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Both Replace calls run before ToLower, so only upper-case AND and OR split clauses;
			// the lowering then lets the column tests below match any casing and also lowers the
			// values. For example "PrimKey = 5 AND SwpDnsName = 'Host'" becomes the parts "primkey
			// = 5" and "swpdnsname = 'host'".
			string[] whereParts = whereClause.ToLower().Split('|');
			
			char[] operators = {'='};
			// These two arrays drive the trimming below: the leading '=' is cut from the operator
			// side and surrounding single quotes from the value.
			char[] operands = {'\''}; //used to trim '[Thing] to [Thing]'
			
			//Evaluate all supplied clauses
			//NOTE: Only supplied clause parts will occur this is neccessary considering _SearchOr flag functionality.
			foreach(string part in whereParts)
			{							
							
				// Each test accepts the column name followed by a space or '=', so "primkey=5" and
				// "primkey = 5" both match. Tracing " = 5": Replace leaves " = 5", Trim gives "=
				// 5", TrimStart('=') gives " 5", Trim gives "5", and the quote trim leaves "5".
				if(part.Trim().StartsWith("primkey ") || part.Trim().StartsWith("primkey="))
				{					
					database.SetParameterValue(commandWrapper, "@PrimKey", part.Replace("primkey", "").Trim().TrimStart(operators).Trim().Trim(operands));	      		       		
				}  
				else if(part.Trim().StartsWith("swpranipstartint ") || part.Trim().StartsWith("swpranipstartint="))
				{					
					// The trailing space or '=' in each test keeps names that share a prefix
					// apart, so "swpranipstartint=..." never matches the swpranipstart test below
					// and the order of these branches does not change the result.
					database.SetParameterValue(commandWrapper, "@SwpRanIPStartInt", part.Replace("swpranipstartint", "").Trim().TrimStart(operators).Trim().Trim(operands));	      		       		
				}  
				else if(part.Trim().StartsWith("swpranipstart ") || part.Trim().StartsWith("swpranipstart="))
				{					
					database.SetParameterValue(commandWrapper, "@SwpRanIPStart", part.Replace("swpranipstart", "").Trim().TrimStart(operators).Trim().Trim(operands));	      		       		
				}  
				else if(part.Trim().StartsWith("swpranipend ") || part.Trim().StartsWith("swpranipend="))
				{					
					database.SetParameterValue(commandWrapper, "@SwpRanIPEnd", part.Replace("swpranipend", "").Trim().TrimStart(operators).Trim().Trim(operands));	      		       		
				}  
				else if(part.Trim().StartsWith("swpranipmask ") || part.Trim().StartsWith("swpranipmask="))
				{					
					database.SetParameterValue(commandWrapper, "@SwpRanIPMask", part.Replace("swpranipmask", "").Trim().TrimStart(operators).Trim().Trim(operands));	      		       		
				}  
				else if(part.Trim().StartsWith("swpdnsname ") || part.Trim().StartsWith("swpdnsname="))
				{					
					database.SetParameterValue(commandWrapper, "@SwpDnsName", part.Replace("swpdnsname", "").Trim().TrimStart(operators).Trim().Trim(operands));	      		       		
				}  
				else if(part.Trim().StartsWith("swpcomment ") || part.Trim().StartsWith("swpcomment="))
				{					
					database.SetParameterValue(commandWrapper, "@SwpComment", part.Replace("swpcomment", "").Trim().TrimStart(operators).Trim().Trim(operands));	      		       		
				}  
				else if(part.Trim().StartsWith("ipv6prefix ") || part.Trim().StartsWith("ipv6prefix="))
				{					
					database.SetParameterValue(commandWrapper, "@IPv6Prefix", part.Replace("ipv6prefix", "").Trim().TrimStart(operators).Trim().Trim(operands));	      		       		
				}  
				else
				{
					// Any part naming no known column, and any operator other than '=', aborts the
					// whole search with an ArgumentException before the command runs.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part); 
				}
				
			}

			// The reader is declared outside the try so the finally block can close it even when
			// execution or Fill throws.
			IDataReader reader=null;
			TList<SweepSettings> tmp =  new TList<SweepSettings>();
					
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
				
				// start and pageLength are passed to Fill, so paging here happens while the rows
				// are read, not in the query itself.
				Fill(reader, tmp, start, pageLength);	
				// The total count comes only from a second result set holding one integer; without
				// one, count keeps the -1 set at the top.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return tmp;
		}	

        ///<summary>
        ///   Accepts SqlFilterParameterCollection object as WHERE clause Parameter.        
        ///</summary>
        ///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        ///<param name="parameters">SqlFilterParameterCollection</param>
        ///<param name="orderBy">A <see cref="System.String"/> instance that contains the ORDER BY SQL clause.</param>
        ///<param name="start">An <see cref="System.Int32"/> instance that contains the lower bound of the rows to fetch.</param>       
        ///<param name="pageLength">An <see cref="System.Int32"/> instance that contains the number of rows to fetch.</param>
        ///<param name="count">An <see cref="System.Int32"/> instance that contains the total number of rows satisfying the criteria(out parameter).</param>
        ///<returns>Returns an instance of the <see cref="TList"/> class.</returns>
        /// <remarks>The code for the data access class was generated off the SearchUsingSP attribute (Find by a SearchProc (SearchUsingSP)). Per the spec returns
        /// a TList. Created 4/1/2008 6:01 AM</remarks>
        public override TList<SweepSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			// Unlike the other reads, this command builder receives the filter type, parameters,
			// ordering and paging window, so the row window is fixed when the command text is
			// built.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SweepSettings_Find_Dynamic", typeof(SweepSettingsColumn), parameters, orderBy, start, pageLength, _providerInvariantName);			
			
			// A null collection adds no parameters; each supplied filter is bound under its own
			// name, type and value, so names must match those the builder placed in the command.
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			TList<SweepSettings> tmp =  new TList<SweepSettings>(); 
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
				
				// Fill takes every returned row here because the paging window was already applied
				// by the command builder above.
				Fill(reader, tmp, 0, int.MaxValue);
				// count first falls back to the number of rows read, so it is never left unset
				// even when no count result set follows.
				count = tmp.Count;
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return tmp;
		}


		///<summary>
		///	Used to retrieve an object of type <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> class.		
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="start">An <see cref="System.Int32"/> instance that contains the lower bound of the rows to fetch.</param>       
        ///<param name="pageLength">An <see cref="System.Int32"/> instance that contains the number of rows to fetch.</param>
		///<param name="count">An <see cref="System.Int32"/> instance that contains the total number of rows satisfying the criteria(out parameter).</param>
		///<returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public override TList<SweepSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			// The list procedure takes no parameters; filtering is nothing and paging is left to
			// Fill below.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SweepSettings_Get_List", _useStoredProcedure, _providerInvariantName);			
			
			IDataReader reader =	null;
			
			TList<SweepSettings> tmp =  new TList<SweepSettings>();	
				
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
				// -1 signals that the procedure returned no second result set with a total.
				count = -1; 
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
						
			return tmp;
		}

		///<summary>
		///	Used to retrieve an object of type <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> class.		
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE SQL clause.</param>
		///<param name="orderBy">A <see cref="System.String"/> instance that contains the ORDER BY SQL clause.</param>		
		///<param name="start">An <see cref="System.Int32"/> instance that contains the lower bound of the rows to fetch.</param>       
        ///<param name="pageLength">An <see cref="System.Int32"/> instance that contains the number of rows to fetch.</param>
		///<param name="count">An <see cref="System.Int32"/> instance that contains the total number of rows satisfying the criteria(out parameter).</param>
		///<returns>Returns an instance of the <see cref="TList"/> class.</returns>
		/// <remarks>The code for the data access class was generated off the Paged (On SQL) attribute (GetPaged). Per the spec returns
		/// a TList. Created 4/1/2008 6:01 AM</remarks>
		public override TList<SweepSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			// whereClause and orderBy go both to the command builder and, just below, into
			// parameters, so the same strings reach either a text command or a stored procedure.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SweepSettings_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause); 
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is bound as a page index, not a row offset, and Fill below reads every
			// returned row, so the procedure alone decides which page comes back.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start); 
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			// execute the stored procedure
			IDataReader reader = null;
			// Without a caller transaction one is opened here so the page query and the count
			// query below run in the same transaction and see the same data.
			bool localTransaction = false;
			if(transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				localTransaction = true;
			}
			
			TList<SweepSettings> tmp =  new TList<SweepSettings>();
			try
			{	
				// This path always runs through the TransactionManager, which is why one is
				// created above when the caller passes none.
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				Fill(reader, tmp, 0, int.MaxValue);
				
			}
			catch (Exception)
			{
				// The reader is closed before the rollback so the connection has no open reader
				// while the transaction is undone.
				if (reader != null) reader.Close();
				if (localTransaction == true && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// get the total count
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "dbo.SweepSettings_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			// The count command gets the same whereClause and orderBy as the page query so the
			// total matches the filtered set.
			database.AddInParameter(commandWrapper2, "@WhereClause", DbType.String, whereClause); 
			database.AddInParameter(commandWrapper2, "@OrderBy", DbType.String, orderBy);
			try
			{
			object scalarValue = Utility.ExecuteScalar(transactionManager, commandWrapper2);
			// A null scalar converts to 0, so count is 0 rather than an exception when the count
			// query returns no value.
			count = Convert.ToInt32(scalarValue);

			// The transaction is committed only when this method opened it; a caller-supplied
			// transaction stays open for the caller to finish.
			if (localTransaction == true)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (localTransaction == true && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			return tmp;
		}

		///<summary>
		///	Used to retrieve an object of type <c>Obrefen.CWW.DiscoveryDb.Entities.SweepSettings</c> class.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="swpRanIPStart">Swp Ran I P Start. </param>
		///<param name="swpRanIPEnd">Swp Ran I P End. </param>
		///<param name="swpRanIPMask">Swp Ran I P Mask. </param>
		///<param name="swpDnsName">Swp Dns Name. </param>
		///<param name="start">An <see cref="System.Int32"/> instance that contains the lower bound of the rows to fetch.</param>       
        ///<param name="pageLength">An <see cref="System.Int32"/> instance that contains the number of rows to fetch.</param>
		///<param name="count">An <see cref="System.Int32"/> instance that contains the total number of rows satisfying the criteria(out parameter).</param>
		///<returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> class.</returns>
		public override SweepSettings GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(TransactionManager transactionManager, string swpRanIPStart, string swpRanIPEnd, string swpRanIPMask, string swpDnsName, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			// The four columns together form a unique lookup; the same paging and count pattern as
			// GetAll follows.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SweepSettings_GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@SwpRanIPStart", DbType.AnsiString, swpRanIPStart); 
			database.AddInParameter(commandWrapper, "@SwpRanIPEnd", DbType.AnsiString, swpRanIPEnd); 
			database.AddInParameter(commandWrapper, "@SwpRanIPMask", DbType.AnsiString, swpRanIPMask); 
			database.AddInParameter(commandWrapper, "@SwpDnsName", DbType.String, swpDnsName); 
			
			IDataReader reader = null;
	
			TList<SweepSettings> tmp =  new TList<SweepSettings>();			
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
				// Because Fill applies start and pageLength, a window that skips the matching row
				// makes this method return null even when the row exists.
				Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			// Exactly one row returns the entity, no rows return null, and more than one throws
			// DataException because the lookup is expected to be unique.
			if(tmp.Count == 1)
				return tmp[0];
			if(tmp.Count == 0)
				return null;
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		///<summary>
		///	Used to retrieve an object of type <c>Obrefen.CWW.DiscoveryDb.Entities.SweepSettings</c> class.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="primKey">Prim Key. </param>
		///<param name="start">An <see cref="System.Int32"/> instance that contains the lower bound of the rows to fetch.</param>       
        ///<param name="pageLength">An <see cref="System.Int32"/> instance that contains the number of rows to fetch.</param>
		///<param name="count">An <see cref="System.Int32"/> instance that contains the total number of rows satisfying the criteria(out parameter).</param>
		///<returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> class.</returns>
		public override SweepSettings GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			// Only @PrimKey is bound; the result is then narrowed to a single entity the same way
			// as the unique-index lookup.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SweepSettings_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey); 
			
			IDataReader reader =	null;
	
			TList<SweepSettings> tmp =  new TList<SweepSettings>();			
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
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			// Zero rows return null so callers can test for absence; two or more raise
			// DataException rather than picking one.
			if(tmp.Count == 1)
				return tmp[0];
			if(tmp.Count == 0)
				return null;
			throw new DataException("Cannot find the unique instance of the class.");
		}

		///<summary>
		///	Performs a bulk insert in the DataSource using the specified transactionManager for the list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> objec.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entities">List of <c>Obrefen.CWW.DiscoveryDb.Entities.SweepSettings</c> object to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<SweepSettings> entities)
		{
			// Bulk copy goes straight to SqlBulkCopy, so this method works only against SQL Server
			// whatever provider the factory was built for.
			SqlBulkCopy bulkCopy = null;
			
			// An open caller transaction is joined by taking its underlying connection and
			// transaction; otherwise SqlBulkCopy opens its own connection from the connection
			// string and runs outside any transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				
				bulkCopy = new SqlBulkCopy
				(
					connection,
					SqlBulkCopyOptions.CheckConstraints,
					transaction	
				);
			}
			else
			{
				bulkCopy = new SqlBulkCopy
				(
					this._connectionString,
					SqlBulkCopyOptions.CheckConstraints	
				);
			}
			
			// The timeout is in seconds, giving a large batch up to six minutes before the copy is
			// abandoned.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "SweepSettings";
			DataTable dataTable = new DataTable();
			// Every column refuses DBNull, so an entity with a null field makes the row add fail
			// before anything is sent to the server.
			dataTable.Columns.Add("PrimKey",typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("SwpRanIPStartInt",typeof(byte[])).AllowDBNull = false;
			dataTable.Columns.Add("SwpRanIPStart",typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("SwpRanIPEnd",typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("SwpRanIPMask",typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("SwpDnsName",typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("SwpComment",typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("IPv6Prefix",typeof(System.Int32)).AllowDBNull = false;
				
			// Explicit name-to-name mappings keep the copy independent of the column order in the
			// destination table.
			bulkCopy.ColumnMappings.Add("PrimKey","PrimKey");
			bulkCopy.ColumnMappings.Add("SwpRanIPStartInt","SwpRanIPStartInt");
			bulkCopy.ColumnMappings.Add("SwpRanIPStart","SwpRanIPStart");
			bulkCopy.ColumnMappings.Add("SwpRanIPEnd","SwpRanIPEnd");
			bulkCopy.ColumnMappings.Add("SwpRanIPMask","SwpRanIPMask");
			bulkCopy.ColumnMappings.Add("SwpDnsName","SwpDnsName");
			bulkCopy.ColumnMappings.Add("SwpComment","SwpComment");
			bulkCopy.ColumnMappings.Add("IPv6Prefix","IPv6Prefix");
					
			foreach(SweepSettings entity in entities)
			{
				// Only entities in the Added state are copied; changed, deleted and unchanged
				// entities in the list are skipped.
				if(entity.EntityState == EntityState.Added)
				{				
					DataRow row = dataTable.NewRow();
					
					row["PrimKey"] = entity.PrimKey;
					row["SwpRanIPStartInt"] = entity.SwpRanIPStartInt;
					row["SwpRanIPStart"] = entity.SwpRanIPStart;
					row["SwpRanIPEnd"] = entity.SwpRanIPEnd;
					row["SwpRanIPMask"] = entity.SwpRanIPMask;
					row["SwpDnsName"] = entity.SwpDnsName;
					row["SwpComment"] = entity.SwpComment;
					row["IPv6Prefix"] = entity.IPv6Prefix;
					dataTable.Rows.Add(row);
				}
			}
			
			try
			{
				// Close runs in the finally block even when WriteToServer throws, and the
				// exception then skips the AcceptChanges loop below, leaving the entities marked
				// Added.
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}

			// Reached only after a successful write, so only the copied Added entities are marked
			// accepted.
			foreach(SweepSettings entity in entities)
			{
				if(entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}	
		}
		
		///<summary>
		///	Inserts a <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> object.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">A <c>Obrefen.CWW.DiscoveryDb.Entities.SweepSettings</c> object.</param>
		///<returns>Returns true if operation is successful.</returns>
		///<remarks> A Transaction is not required, but a Transaction can be passed in order to require this to execute within the context of a Transaction.  If you do not pass in a Transaction, a transaction will be instantiated locally.</remarks>
		public override bool Insert(TransactionManager transactionManager, SweepSettings entity)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			// PrimKey is not bound on insert; the database assigns it and it is read back below.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SweepSettings_Insert", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@SwpRanIPStartInt", DbType.Binary, entity.SwpRanIPStartInt); 
			database.AddInParameter(commandWrapper, "@SwpRanIPStart", DbType.AnsiString, entity.SwpRanIPStart); 
			database.AddInParameter(commandWrapper, "@SwpRanIPEnd", DbType.AnsiString, entity.SwpRanIPEnd); 
			database.AddInParameter(commandWrapper, "@SwpRanIPMask", DbType.AnsiString, entity.SwpRanIPMask); 
			database.AddInParameter(commandWrapper, "@SwpDnsName", DbType.String, entity.SwpDnsName); 
			database.AddInParameter(commandWrapper, "@SwpComment", DbType.String, entity.SwpComment); 
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix); 
			
			int results = 0;
			
			bool localTransaction = false;
			// A local transaction wraps the insert and the key read-back so both run on the same
			// connection and either commit or roll back together.
			if(transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{

			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);																				
			}

			// This second command runs in the same transaction right after the insert so the key
			// it returns belongs to the row just written.
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "dbo.SweepSettingsLast_Insert", _useStoredProcedure, _providerInvariantName);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper2);
			if (reader.HasRows)
			{
				reader.Read();
				// The PrimKey column of the first returned row is cast straight to Int32 and
				// written onto the entity; with no rows the entity keeps its old key.
				entity.PrimKey = (System.Int32)reader["PrimKey"];
			}
			reader.Close();
			// Only a transaction opened here is committed; a caller's transaction is left open so
			// the insert can still be rolled back with the caller's other work.
			if (localTransaction == true)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				// On any failure the reader is closed, a locally opened transaction is rolled
				// back, and the original exception is rethrown unchanged.
				if (reader != null) reader.Close();
				if (localTransaction == true && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			// The entity is marked unchanged only after the insert and key read-back have
			// succeeded, since a failure rethrows before this line.
			entity.AcceptChanges();


			// true when the insert reported any nonzero row count, false when it reported 0.
			return Convert.ToBoolean(results);
		}
		
		///<summary>
		///	Updates an existing <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> object.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">A <c>Obrefen.CWW.DiscoveryDb.Entities.SweepSettings</c> object.</param>
		///<returns>Returns true if operation is successful.</returns>
		///<remarks> A Transaction is not required, but a Transaction can be passed in order to require this to execute within the context of a Transaction.  If you do not pass in a Transaction, a transaction will be instantiated locally.</remarks>
		public override bool Update(TransactionManager transactionManager, SweepSettings entity)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.SweepSettings_Update", _useStoredProcedure, _providerInvariantName);
			
			// PrimKey identifies the row to change, while every other column is written from the
			// entity, so all fields must hold their intended values, not just the edited ones.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey); 
			database.AddInParameter(commandWrapper, "@SwpRanIPStartInt", DbType.Binary, entity.SwpRanIPStartInt); 
			database.AddInParameter(commandWrapper, "@SwpRanIPStart", DbType.AnsiString, entity.SwpRanIPStart); 
			database.AddInParameter(commandWrapper, "@SwpRanIPEnd", DbType.AnsiString, entity.SwpRanIPEnd); 
			database.AddInParameter(commandWrapper, "@SwpRanIPMask", DbType.AnsiString, entity.SwpRanIPMask); 
			database.AddInParameter(commandWrapper, "@SwpDnsName", DbType.String, entity.SwpDnsName); 
			database.AddInParameter(commandWrapper, "@SwpComment", DbType.String, entity.SwpComment); 
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix); 
			
			int results = 0;
			
			bool localTransaction = false;
			// The same local-transaction rule as Insert applies: one is created, committed and
			// rolled back here only when the caller passes none.
			if(transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);																				
			}
			
			// The entity leaves the tracking cache under its own tracking key so a stale cached
			// copy is not handed out after the update.
			if(DataRepository.Provider.EnableEntityTracking)
        		EntityManager.StopTracking(entity.EntityTrackingKey);

			// read back the updated row from the database
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "SweepSettings_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			// The read-back runs inside the same transaction, so it sees the uncommitted update.
			database.AddInParameter(commandWrapper2, "@PrimKey", DbType.Int32, entity.PrimKey); 
			
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper2);
			if (reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();
			
			// Commit happens after the read-back so both commands belong to one unit of work when
			// the transaction is local.
			if (localTransaction == true)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (localTransaction == true && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			// Reached only when no exception was thrown, so a failed update leaves the entity's
			// change state as it was.
			entity.AcceptChanges();

			// Any nonzero row count from the update returns true; 0, meaning no row matched
			// PrimKey, returns false.
			return Convert.ToBoolean(results);
		}
		#endregion Methods
	}
}
