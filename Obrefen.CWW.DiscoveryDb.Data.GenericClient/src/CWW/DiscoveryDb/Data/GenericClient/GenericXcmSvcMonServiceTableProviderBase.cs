/*
 * Reads and writes rows of the XcmSvcMonServiceTable table through an Enterprise Library
 * GenericDatabase, which is built from a connection string and an ADO.NET provider factory chosen
 * by invariant name. Every data method builds a fresh database object and a command through
 * DbCommandProvider, binds parameters, and runs the command on the caller's TransactionManager if
 * one is given, or directly on the database if not. Reader methods pass rows to the inherited Fill
 * and, where a second result set follows, take the total row count from it. GetPaged, Insert and
 * Update open and commit their own transaction when none is passed, so their follow-up commands
 * share it. BulkInsert instead streams added entities through SqlBulkCopy.
 */
#region Using directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the generic ADO.NET Enterprise Library provider for the XcmSvcMonServiceTableProvider class.
	///</summary>	
	public class GenericXcmSvcMonServiceTableProviderBase : XcmSvcMonServiceTableProviderBase
	{
	
		#region Private Members
		/// <summary>
		/// Connection string used for every GenericDatabase, for every locally created
		/// TransactionManager and for a standalone SqlBulkCopy.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed to DbCommandProvider.GetCommandWrapper by every method here except the
		/// filter-collection Find and BulkInsert, which never read it.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Invariant name that selects the ADO.NET provider. It is also passed to command creation
		/// and to locally created TransactionManager instances.
		/// </summary>
		private string _providerInvariantName;
		/// <summary>
		/// Factory resolved from _providerInvariantName; the parameterless constructor leaves it
		/// null until ProviderInvariantName is assigned.
		/// </summary>
		private DbProviderFactory _providerFactory;
		#endregion
		
		#region Constructors
		///<summary>
		/// Initializes a new instance of the GenericXcmSvcMonServiceTableProviderBase class.
		///</summary>
		public GenericXcmSvcMonServiceTableProviderBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the GenericXcmSvcMonServiceTableProviderBase class.
		///</summary>
		public GenericXcmSvcMonServiceTableProviderBase
		(
			string connectionString,
			bool useStoredProcedure,
			string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// Resolving the factory here means an unregistered invariant name makes
			// DbProviderFactories.GetFactory throw at construction rather than at the first query.
			this._providerFactory = DbProviderFactories.GetFactory(this._providerInvariantName);
		}
		#endregion
		
		#region Properties
			
		///<summary>
		/// Gets or sets the ConnectionString for the generic ADO.NET provider.
		///</summary>
		public string ConnectionString
		{
			get {return this._connectionString; }
			// Only databases and transactions created after the change see the new value, since
			// each method reads the field when it runs.
			set {this._connectionString = value; }
		}
		
		///<summary>
		/// Gets or sets the UseStoredProcedure for the generic ADO.NET provider.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return this._useStoredProcedure; }
			set {this._useStoredProcedure = value; }
		}
		
		///<summary>
		/// Gets or sets the ProviderInvariantName used to select the provider object for the generic ADO.NET provider.
		///</summary>
		public string ProviderInvariantName
		{
			get {return this._providerInvariantName; }
			// The setter re-resolves the factory at once, so after assignment the name and the
			// factory always describe the same provider.
			set {this._providerInvariantName = value; this._providerFactory = DbProviderFactories.GetFactory(value); }
		}
		#endregion
		
		#region Methods
		/// <summary>	
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>This method always deletes 1 record max based on the PK.</remarks>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			// A new GenericDatabase is built on every call, so property changes made between calls
			// take effect on the next one.
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Delete", this._useStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);

			int results = 0;

			// Without a TransactionManager the delete runs on its own through the database object
			// and joins no wider unit of work.
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is dropped after the delete runs, whether or not a row was affected, so any
			// cached entity under this primary key is not served again.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(XcmSvcMonServiceTable), primKey));
			}

			// Zero affected rows means no row had that key; any nonzero count, normally 1,
			// converts to true below.
			if (results == 0)
			{
				return false;
			}
			
			return Convert.ToBoolean(results);
		} 
		
		/// <summary>	
		/// Find rows in the DataSource. This method is intended for use by the DataRepository class.
		///	Use methods off the DataRepository instead.
		/// </summary>
		/// <param name="whereClause">A SQL select clause specifying the conditions for which rows are to be returned.</param>
		/// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		/// <remarks><para>All searches using this method go against the database. Results are not tracked in the <see cref="Entities.EntityManager"/>.</para></remarks>
		public override TList<XcmSvcMonServiceTable> Find
		(
			TransactionManager transactionManager,
			string whereClause,
			int start,
			int pageLength, 
			out int count) 
		{
			// -1 marks an unknown total; it stays -1 when the method returns early or when the
			// procedure sends no second result set.
			count = -1;
			// A clause containing a semicolon is not parsed at all: an empty list comes back and
			// count stays -1. A null whereClause throws NullReferenceException at this call.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<XcmSvcMonServiceTable>();
			}

			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Find", this._useStoredProcedure, this._providerInvariantName);
			
			bool searchUsingOR = false;
			
			// Only an uppercase " OR " with spaces on both sides counts, and because the test is >
			// 0, a match at index 0 is ignored. Both connectives are later replaced by the same
			// separator, so this flag is all the procedure learns about them, and a clause mixing
			// AND and OR is sent with the flag set.
			if (whereClause.IndexOf(" OR ") > 0)
			searchUsingOR = true;

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);			
			// Every column parameter starts as DBNull, so a column not named in the clause is sent
			// as null; the loop below overwrites only those it recognises.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceIndex", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceRowStatus", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceCurrentState", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServicePreviousState", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceConditions", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceAvailability", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceType", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceStateDetail", DbType.Int64, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceStatus", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@RetrievalDate", DbType.DateTime, DBNull.Value);
			
			// The split happens before lowercasing, so only uppercase AND and OR surrounded by
			// spaces separate conditions; a lowercase " and " leaves its two conditions in one
			// part.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowercasing the whole part also lowercases the values, so a name compared here
			// always reaches the procedure in lowercase.
			string[] words = whereClause.ToLower().Split('|');
			char[] delimiters = new char[]{'='};
			
			foreach (string word in words)
			{
				// Requiring a space or '=' after the column name keeps one column name from
				// matching as the prefix of a longer one. Worked trace: "PrimKey = '42'" is
				// lowercased to "primkey = '42'"; removing the name leaves " = '42'"; trimming and
				// dropping the leading '=' leaves "'42'"; stripping the quotes gives "42", which
				// becomes the @PrimKey value.
				if (word.Trim().StartsWith("primkey ") || word.Trim().StartsWith("primkey="))
				{
					database.SetParameterValue(commandWrapper, "@PrimKey", word.Replace("primkey", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("discoverydatafk ") || word.Trim().StartsWith("discoverydatafk="))
				{
					database.SetParameterValue(commandWrapper, "@DiscoveryDataFK", word.Replace("discoverydatafk", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("xcmsvcmonserviceindex ") || word.Trim().StartsWith("xcmsvcmonserviceindex="))
				{
					database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceIndex", word.Replace("xcmsvcmonserviceindex", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("xcmsvcmonservicerowstatus ") || word.Trim().StartsWith("xcmsvcmonservicerowstatus="))
				{
					database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceRowStatus", word.Replace("xcmsvcmonservicerowstatus", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("xcmsvcmonservicename ") || word.Trim().StartsWith("xcmsvcmonservicename="))
				{
					// The name column is the only string parameter; the other branches also set
					// the stripped text, but on parameters declared as Int32, Int64 or DateTime.
					database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceName", word.Replace("xcmsvcmonservicename", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("xcmsvcmonservicecurrentstate ") || word.Trim().StartsWith("xcmsvcmonservicecurrentstate="))
				{
					database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceCurrentState", word.Replace("xcmsvcmonservicecurrentstate", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("xcmsvcmonservicepreviousstate ") || word.Trim().StartsWith("xcmsvcmonservicepreviousstate="))
				{
					database.SetParameterValue(commandWrapper, "@XcmSvcMonServicePreviousState", word.Replace("xcmsvcmonservicepreviousstate", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("xcmsvcmonserviceconditions ") || word.Trim().StartsWith("xcmsvcmonserviceconditions="))
				{
					database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceConditions", word.Replace("xcmsvcmonserviceconditions", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("xcmsvcmonserviceavailability ") || word.Trim().StartsWith("xcmsvcmonserviceavailability="))
				{
					database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceAvailability", word.Replace("xcmsvcmonserviceavailability", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("xcmsvcmonservicetype ") || word.Trim().StartsWith("xcmsvcmonservicetype="))
				{
					database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceType", word.Replace("xcmsvcmonservicetype", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("xcmsvcmonservicestatedetail ") || word.Trim().StartsWith("xcmsvcmonservicestatedetail="))
				{
					database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceStateDetail", word.Replace("xcmsvcmonservicestatedetail", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("servicestatus ") || word.Trim().StartsWith("servicestatus="))
				{
					database.SetParameterValue(commandWrapper, "@ServiceStatus", word.Replace("servicestatus", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else if (word.Trim().StartsWith("retrievaldate ") || word.Trim().StartsWith("retrievaldate="))
				{
					database.SetParameterValue(commandWrapper, "@RetrievalDate", word.Replace("retrievaldate", "").Trim().TrimStart(delimiters).Trim().Trim(new char[]{'\''}));
				}
				else
				{
					// Any part that names no known column aborts the whole search. An empty
					// whereClause splits into one empty part and also ends here.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + word);
				}

			}
			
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
				// start and pageLength go to Fill; the procedure itself receives no paging values.
				Fill(reader, rows, start, pageLength);

				// retrieve overall count
				if (reader.NextResult() && reader.Read())
				{
					// The total comes from the first column of the first row of the second result
					// set; without that set, count stays -1.
					count = reader.GetInt32(0);
				}			
			}
			finally
			{
				// The reader is closed even when Fill or the count read throws, and the exception
				// still propagates.
				if (reader != null)
					reader.Close();
			}
			return rows;	
		}
		
		/// <summary>	
		/// Find rows in the DataSource. This method is intended for use by the DataRepository class.
		///	Use methods off the DataRepository instead.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter">SqlFilterParameter</see> objects.</param>
		/// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		/// <remarks><para>All searches using this method go against the database. Results are not tracked in the <see cref="Entities.EntityManager"/>.</para></remarks>
		public override TList<XcmSvcMonServiceTable> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);			
			// Paging values go to the command builder here, which is why Fill below gets 0 and
			// int.MaxValue and keeps every row returned.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Find_Dynamic", typeof(XcmSvcMonServiceTableColumn), parameters, orderBy, start, pageLength, this._providerInvariantName);
		
			// A null collection adds no parameters, and the command runs with whatever
			// DbCommandProvider built.
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					// Each filter is added as an input parameter carrying its own name, DbType and
					// value.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
		
			// get results
			TList<XcmSvcMonServiceTable> rows = new TList<XcmSvcMonServiceTable>();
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

				Fill(reader, rows, 0, int.MaxValue);

				// count defaults to the number of rows read, so callers get a total even when no
				// count result set follows; a second result set replaces it.
				count = rows.Count;

				// retrieve overall count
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
		
		/// <summary>	
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		/// <remarks>This method always selects a all records from the database - taking into account the passed in parameters.</remarks>
		public override TList<XcmSvcMonServiceTable> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Get_List", this._useStoredProcedure, this._providerInvariantName);
			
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

				// start and pageLength are applied by Fill, since this command carries no
				// parameters at all.
				Fill(reader, rows, start, pageLength);

				// -1 marks an unknown total and is kept when the procedure returns only one result
				// set.
				count = -1;

				// retrieve overall count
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
		
		/// <summary>
		/// 	Get rows from the datasource based on the passed where clause.
		/// </summary>
		/// <param name="whereClause">The WHERE section of a TransactSQL expression</param>
		/// <param name="orderBy">Order by clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. Total recs in the resultset. </param>
		/// <returns>Typed collection.</returns>
		public override TList<XcmSvcMonServiceTable> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			// The where and order clauses go both to the command builder and into parameters.
			// start is sent as @PageIndex and pageLength as @PageSize, so Fill keeps every row the
			// procedure returns.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_GetPaged", this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			bool isLocalTransaction = false;
			
			// Without a caller's transaction, a local one is opened so that the page query and the
			// count query below run inside the same transaction.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
				isLocalTransaction = true;
			}

			// execute a query that returns multiple result sets
			TList<XcmSvcMonServiceTable> rows = new TList<XcmSvcMonServiceTable>();

			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper); 
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch (Exception)
			{
				// On failure, a locally opened transaction is rolled back before the exception is
				// rethrown; a caller's transaction is left to the caller.
				if (reader != null) reader.Close();
				if (isLocalTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
	
			// The count command gets the same where and order clauses but no paging parameters,
			// and its single scalar becomes count.
			DbCommand countCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_GetPagedCount", this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			database.AddInParameter(countCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(countCommandWrapper, "@OrderBy", DbType.String, orderBy);
			try
			{
			object scalarResult = Utility.ExecuteScalar(transactionManager, countCommandWrapper);
			// Convert.ToInt32 turns a null scalar into 0, while a DBNull scalar throws
			// InvalidCastException and leads to the rollback below.
			count = Convert.ToInt32(scalarResult);

			// Commit happens only after both queries succeed, and only for a transaction opened by
			// this method.
			if (isLocalTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (isLocalTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			return rows;
		}
		/// <summary>	
		/// Gets rows from the datasource based on the DiscoveryDataFK index.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		public override TList<XcmSvcMonServiceTable> GetByDiscoveryDataFK(TransactionManager transactionManager, int discoveryDataFK, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_GetByDiscoveryDataFK", this._useStoredProcedure, this._providerInvariantName);
			
			// The foreign key is the only filter; several rows may match, and all of them go
			// through Fill with the caller's start and pageLength.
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
				// -1 marks an unknown total, replaced when the procedure sends a second result set
				// with the count.
				count = -1;
				// retrieve overall count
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
		
		/// <summary>	
		/// Gets a row from the DataSource based on the XcmSvcMonServiceIndex and DiscoveryDataFK index.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. Total recs in the resultset.</param>
		/// <returns>Returns an instance of the XcmSvcMonServiceTable class.</returns>
		public override XcmSvcMonServiceTable GetByXcmSvcMonServiceIndexDiscoveryDataFK(TransactionManager transactionManager, int xcmSvcMonServiceIndex, int discoveryDataFK, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_GetByXcmSvcMonServiceIndexDiscoveryDataFK", this._useStoredProcedure, this._providerInvariantName);
			
			// Both parts of the composite key are bound, and the code below expects the pair to
			// identify at most one row.
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceIndex", DbType.Int32, xcmSvcMonServiceIndex);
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
				// retrieve overall count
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
			// One row returns that entity, no rows return null, and more than one throws
			// DataException, so callers must handle null as "not found".
			if (rows.Count == 1) // only one row was found
			{
				return rows[0];
			}
			else if(rows.Count == 0) // no rows were found
			{
				return null;
			} // end if
			else // more than one row was found
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		} 
		
		/// <summary>	
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the XcmSvcMonServiceTable class.</returns>
		public override XcmSvcMonServiceTable GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_GetByPrimKey", this._useStoredProcedure, this._providerInvariantName);
			
			// The primary key is the only filter. The result handling below turns the list into a
			// single entity, null, or a DataException when duplicates come back.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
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
				// retrieve overall count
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
			if (rows.Count == 1) // only one row was found
			{
				return rows[0];
			}
			else if(rows.Count == 0) // no rows were found
			{
				return null;
			} // end if
			else // more than one row was found
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		} 
		
			
		///<summary>
		/// Bulk inserts a list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> objects.
		///</summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<XcmSvcMonServiceTable> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// Only an open transaction's connection and transaction are reused. A non-null but
			// closed TransactionManager falls through to a standalone connection, so the copy then
			// runs outside that transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				
				SqlConnection sqlConn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTranx = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server check constraints on the copied rows, which a
				// bulk copy otherwise skips.
				bulkCopy = new SqlBulkCopy(sqlConn, SqlBulkCopyOptions.CheckConstraints, sqlTranx);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds and covers the whole copy operation.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "XcmSvcMonServiceTable";
			

			// The in-memory table lists every destination column. Only XcmSvcMonServiceStateDetail
			// and RetrievalDate accept nulls, matching the two nullable entity properties written
			// below.
			DataTable table = new DataTable();
			table.Columns.Add("PrimKey", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("DiscoveryDataFK", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("XcmSvcMonServiceIndex", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("XcmSvcMonServiceRowStatus", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("XcmSvcMonServiceName", typeof(System.String)).AllowDBNull = false;
			table.Columns.Add("XcmSvcMonServiceCurrentState", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("XcmSvcMonServicePreviousState", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("XcmSvcMonServiceConditions", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("XcmSvcMonServiceAvailability", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("XcmSvcMonServiceType", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("XcmSvcMonServiceStateDetail", typeof(System.Int64)).AllowDBNull = true;
			table.Columns.Add("ServiceStatus", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("RetrievalDate", typeof(System.DateTime)).AllowDBNull = true;
			
			// Create Column Mapping
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			// Source and destination columns are paired by identical names, so the DataTable's
			// column order does not need to match the server table.
			bulkCopy.ColumnMappings.Add("DiscoveryDataFK", "DiscoveryDataFK");
			bulkCopy.ColumnMappings.Add("XcmSvcMonServiceIndex", "XcmSvcMonServiceIndex");
			bulkCopy.ColumnMappings.Add("XcmSvcMonServiceRowStatus", "XcmSvcMonServiceRowStatus");
			bulkCopy.ColumnMappings.Add("XcmSvcMonServiceName", "XcmSvcMonServiceName");
			bulkCopy.ColumnMappings.Add("XcmSvcMonServiceCurrentState", "XcmSvcMonServiceCurrentState");
			bulkCopy.ColumnMappings.Add("XcmSvcMonServicePreviousState", "XcmSvcMonServicePreviousState");
			bulkCopy.ColumnMappings.Add("XcmSvcMonServiceConditions", "XcmSvcMonServiceConditions");
			bulkCopy.ColumnMappings.Add("XcmSvcMonServiceAvailability", "XcmSvcMonServiceAvailability");
			bulkCopy.ColumnMappings.Add("XcmSvcMonServiceType", "XcmSvcMonServiceType");
			bulkCopy.ColumnMappings.Add("XcmSvcMonServiceStateDetail", "XcmSvcMonServiceStateDetail");
			bulkCopy.ColumnMappings.Add("ServiceStatus", "ServiceStatus");
			bulkCopy.ColumnMappings.Add("RetrievalDate", "RetrievalDate");
			
			
			// Only entities in the Added state are copied; in a mixed list, modified or unchanged
			// entities are skipped silently.
			foreach (XcmSvcMonServiceTable entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = table.NewRow();
					// PrimKey is copied from the entity, unlike Insert, which never sends it and
					// reads it back afterwards.
					row["PrimKey"] = entity.PrimKey;
					row["DiscoveryDataFK"] = entity.DiscoveryDataFK;
					row["XcmSvcMonServiceIndex"] = entity.XcmSvcMonServiceIndex;
					row["XcmSvcMonServiceRowStatus"] = entity.XcmSvcMonServiceRowStatus;
					row["XcmSvcMonServiceName"] = entity.XcmSvcMonServiceName;
					row["XcmSvcMonServiceCurrentState"] = entity.XcmSvcMonServiceCurrentState;
					row["XcmSvcMonServicePreviousState"] = entity.XcmSvcMonServicePreviousState;
					row["XcmSvcMonServiceConditions"] = entity.XcmSvcMonServiceConditions;
					row["XcmSvcMonServiceAvailability"] = entity.XcmSvcMonServiceAvailability;
					row["XcmSvcMonServiceType"] = entity.XcmSvcMonServiceType;
					// A nullable property without a value becomes DBNull, so the nullable column
					// receives a database null rather than a boxed empty value.
					row["XcmSvcMonServiceStateDetail"] = entity.XcmSvcMonServiceStateDetail.HasValue ? (object)entity.XcmSvcMonServiceStateDetail : System.DBNull.Value;
					row["ServiceStatus"] = entity.ServiceStatus;
					row["RetrievalDate"] = entity.RetrievalDate.HasValue ? (object)entity.RetrievalDate : System.DBNull.Value;
					
					table.Rows.Add(row);
				}
			}
			try
			{
				// All collected rows are sent in one call, and Close runs whether or not the write
				// fails.
				bulkCopy.WriteToServer(table);
			}
			finally
			{
				bulkCopy.Close();
			}
			// Entities are marked unchanged only after a successful write; if WriteToServer
			// throws, this loop never runs and they stay Added.
			foreach (XcmSvcMonServiceTable entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		
		///<summary>
		/// Inserts a <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> object.
		///</summary>
		public override bool Insert(TransactionManager transactionManager, XcmSvcMonServiceTable entity)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Insert", this._useStoredProcedure, this._providerInvariantName);
			
			// PrimKey is not sent; its value comes from the identity query after the insert.
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceIndex", DbType.Int32, entity.XcmSvcMonServiceIndex);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceRowStatus", DbType.Int32, entity.XcmSvcMonServiceRowStatus);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceName", DbType.String, entity.XcmSvcMonServiceName);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceCurrentState", DbType.Int32, entity.XcmSvcMonServiceCurrentState);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServicePreviousState", DbType.Int32, entity.XcmSvcMonServicePreviousState);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceConditions", DbType.Int32, entity.XcmSvcMonServiceConditions);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceAvailability", DbType.Int32, entity.XcmSvcMonServiceAvailability);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceType", DbType.Int32, entity.XcmSvcMonServiceType);
			// The optional state detail and retrieval date become DBNull when empty; every other
			// column is taken directly from the entity.
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceStateDetail", DbType.Int64, entity.XcmSvcMonServiceStateDetail.HasValue ? (object)entity.XcmSvcMonServiceStateDetail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceStatus", DbType.Int32, entity.ServiceStatus);
			database.AddInParameter(commandWrapper, "@RetrievalDate", DbType.DateTime, entity.RetrievalDate.HasValue ? (object)entity.RetrievalDate : System.DBNull.Value);
			
			bool isLocalTransaction = false;
			// A local transaction keeps the insert and the identity lookup on one connection, so
			// the lookup sees the uncommitted new row.
			if(transactionManager == null)
			{
				isLocalTransaction = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			int results = 0;
			DbDataReader reader = null;
			try
			{

			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			#region Get Identity column Value
			// The follow-up procedure must return a first row with a PrimKey column; if it returns
			// no rows, the entity's PrimKey keeps its previous value.
			DbCommand identityCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTableLast_Insert", this._useStoredProcedure, this._providerInvariantName);
			reader = (DbDataReader) Utility.ExecuteReader(transactionManager, identityCommandWrapper);
			if(reader.HasRows)
			{
				reader.Read();
				// The cast unboxes, so a PrimKey column of any type other than int throws
				// InvalidCastException and triggers the rollback below.
				entity.PrimKey = (int) reader["PrimKey"];
			}
			
			reader.Close();
			
			#endregion

			// Commit happens only for a transaction opened here; a caller's transaction stays open
			// and uncommitted for the caller.
			if(isLocalTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (isLocalTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// AcceptChanges runs only when everything above succeeded, so a failed insert leaves
			// the entity's change state as it was. PrimKey may already hold the new value if only
			// the commit failed.
			entity.AcceptChanges();
			// Any nonzero affected-row count gives true, and zero gives false.
			return Convert.ToBoolean(results);
		}
		
		///<summary>
		/// Updates a <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> object.
		///</summary>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, XcmSvcMonServiceTable entity)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Update", this._useStoredProcedure, this._providerInvariantName);
			
			// The primary key selects the row to change; every other column is written from the
			// entity, with empty optional values sent as DBNull.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceIndex", DbType.Int32, entity.XcmSvcMonServiceIndex);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceRowStatus", DbType.Int32, entity.XcmSvcMonServiceRowStatus);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceName", DbType.String, entity.XcmSvcMonServiceName);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceCurrentState", DbType.Int32, entity.XcmSvcMonServiceCurrentState);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServicePreviousState", DbType.Int32, entity.XcmSvcMonServicePreviousState);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceConditions", DbType.Int32, entity.XcmSvcMonServiceConditions);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceAvailability", DbType.Int32, entity.XcmSvcMonServiceAvailability);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceType", DbType.Int32, entity.XcmSvcMonServiceType);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceStateDetail", DbType.Int64, entity.XcmSvcMonServiceStateDetail.HasValue ? (object)entity.XcmSvcMonServiceStateDetail : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceStatus", DbType.Int32, entity.ServiceStatus);
			database.AddInParameter(commandWrapper, "@RetrievalDate", DbType.DateTime, entity.RetrievalDate.HasValue ? (object)entity.RetrievalDate : System.DBNull.Value);
			
			int results = 0;
			
			bool isLocalTransaction = false;
			// As in Insert, a local transaction is opened so that the update and the refresh query
			// below share one transaction.
			if(transactionManager == null)
			{
				isLocalTransaction = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// Tracking is dropped inside the try and before the commit, so the cached entity is
			// already gone even if the refresh or the commit then fails.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				// Removes the cached entity, this will force any future access to the entity to go to the database
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			#region Refresh State

			// The row is read back by primary key inside the same transaction, before the commit;
			// the reader is closed after moving to its first row.
			DbCommand refreshCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "XcmSvcMonServiceTable_GetByPrimKey", this._useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(refreshCommandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			reader = (DbDataReader) Utility.ExecuteReader(transactionManager, refreshCommandWrapper);
			if(reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();
			
			#endregion

			// commit
			if(isLocalTransaction)
			{
				// Commit happens only for a transaction opened here; with a caller's transaction,
				// the update becomes durable only when the caller commits.
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (isLocalTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// As in Insert, the entity is marked unchanged only after every step succeeded, and an
			// exception leaves its change state untouched.
			entity.AcceptChanges();
			// true when at least one row was affected, false when no row had the entity's primary
			// key.
			return Convert.ToBoolean(results);
		}
		
		#endregion
	}
}
