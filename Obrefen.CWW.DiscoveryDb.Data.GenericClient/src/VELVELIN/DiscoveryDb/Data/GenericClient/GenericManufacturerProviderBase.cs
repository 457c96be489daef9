/*
 * Reads and writes rows of the manufacturer table through the Enterprise Library generic Database,
 * building every command with DbCommandProvider from the stored connection string, provider
 * factory and stored-procedure flag. Each call builds a fresh GenericDatabase from the current
 * field values, so changing the properties affects only later calls. Reads either use the caller's
 * TransactionManager or run on their own, then pass the first result set to Fill and take the
 * total count from an optional second result set. GetPaged, Insert and Update always run inside a
 * transaction, creating, committing and rolling back their own when the caller passes none.
 * BulkInsert goes around the command layer and streams Added entities to SQL Server with
 * SqlBulkCopy.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{	
	///<summary>
	/// This class is the 'Data Access Logic Component' for the DiscoveryDb ManufacturerProviderBase. 
	/// It exposes all methods found in the corresponding store procedure 'manufacturer' as well as some additional
	/// convenience methods.
	///</summary>
	public class GenericManufacturerProviderBase : ManufacturerProviderBase
	{
	
		#region Declarations
		/// <summary>
		/// Used to build each GenericDatabase and each locally created TransactionManager, and by
		/// BulkInsert's SqlBulkCopy when there is no open transaction.
		/// </summary>
		string _connectionString = null;
		bool _useStoredProcedure;
		string _providerInvariantName = null;
		/// <summary>
		/// Derived from the invariant name. The constructor and the ProviderInvariantName setter
		/// keep it matched to that name. The parameterless constructor leaves it null until the
		/// property is set.
		/// </summary>
		DbProviderFactory _providerFactory = null;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Leaves every field at its default, so ProviderInvariantName and ConnectionString must
		/// both be set before any data method is called.
		/// </summary>
		public GenericManufacturerProviderBase() {}
		
		public GenericManufacturerProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved once here rather than per call.
			// DbProviderFactories.GetFactory throws for a name that is not registered, so
			// construction fails at this point.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		///<summary>
		///	Gets or sets the value of ConnectionString.
		///</summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			// Only the string changes here; the factory stays as it is. Since every method reads
			// the field afresh, the new value applies from the next call on.
			set { _connectionString = value; }
		}
	
		///<summary>
		///	Set to true to have stored procedure calls attached to Delete, DeleteSet, Find, GetByXXX, GetAll, Insert and Update methods.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			// Passed to DbCommandProvider for every command except the dynamic Find, whose command
			// is built from the filter collection instead.
			set { _useStoredProcedure = value; }
		}
	
		///<summary>
		///	Gets or sets the value of ProviderInvariantName.
		///</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			// Resolving the factory inside the setter means a later call never pairs the new name
			// with the factory of an old one.
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}
	
		
		#region Delete Methods
		
		///<summary>
		///	Deletes a row from the 'manufacturer' table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="m_manufacturerID">Primary key.</param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 m_manufacturerID)
		{				
			// Deletes one row by primary key and returns whether the provider reported any
			// affected rows. Entity tracking for that key is ended in every case.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.manufacturer_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@M_manufacturerID", System.Data.DbType.Int32, m_manufacturerID);
			
			int results = 0;
			// With a caller's transaction, the delete commits or rolls back together with the
			// caller's other work. Without one, it runs on its own against the database.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The tracked entity is released whether or not a row was actually deleted. Its key is
			// built from the Manufacturer type and the id, so it matches the key used when that
			// entity was tracked.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Manufacturer), m_manufacturerID));
			}

			// Zero affected rows means no row had this id, and the method returns false.
			if ( results == 0 )
			{
				return false;
			}
			
			// Any nonzero count converts to true, including a negative count that some providers
			// report. For example, 1 gives true and -1 also gives true.
			return Convert.ToBoolean(results);
		}
		#endregion 
		
		
		#region Find Methods
		
		/// <summary cref="Obrefen.CWW.DiscoveryDb.Data.Bases.ManufacturerProviderBase.Find"/>	
		public override TList<Manufacturer> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The count stays -1 unless a second result set supplies the total. A clause
			// containing ';' returns an empty list without any query being run.
			count = -1;
			// whereClause must not be null, because calling IndexOf on null throws
			// NullReferenceException before anything else happens.
			if(whereClause.IndexOf(";") > -1) {
				return new TList<Manufacturer>();//security check
			}
		
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand dbCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.manufacturer_Find", _useStoredProcedure, _providerInvariantName);
			// The flag is taken from the clause as given, before lowercasing. The match is
			// case-sensitive, so only an uppercase OR sets it, just as only uppercase AND and OR
			// split the conditions below.
			bool bSearchUsingOR = false;
			// The same whitespace-bounded OR that splits the filter conditions below.
			if(Regex.IsMatch(whereClause, @"\s+OR\s+")) {
				bSearchUsingOR = true;
			}
			database.AddInParameter(dbCommandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, bSearchUsingOR);
					// Every filter parameter starts as DBNull. The parsing loop overwrites only
					// the columns named in the clause, so columns that are not mentioned stay
					// unset.
					database.AddInParameter(dbCommandWrapper, "@M_manufacturerID", System.Data.DbType.Int32, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_manufacturerName", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref1Name", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref1URL", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref1Desc", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref2Name", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref2URL", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref2Desc", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref3Name", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref3URL", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref3Desc", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref4Name", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref4URL", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref4Desc", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref5Name", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref5URL", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_ref5Desc", System.Data.DbType.String, DBNull.Value);
					database.AddInParameter(dbCommandWrapper, "@M_siteURL", System.Data.DbType.String, DBNull.Value);
							
			// parse the filter conditions
			whereClause = Regex.Replace(whereClause, @"\s+(AND|OR)\s+", "|");
			// The connectors are first replaced by '|' and the whole clause is then lowercased, so
			// the values lose their case as well. For example, "M_manufacturerName = 'Acme' AND
			// M_siteURL='x'" becomes "m_manufacturername = 'acme'" and "m_siteurl='x'".
			string[] args = whereClause.ToLower().Split('|');
			char[] splitter = {'='};
			// Each piece must start with a known column name followed by a space or '='. The name
			// is removed, then spaces, a leading '=' and surrounding quotes are trimmed. For
			// example, "m_manufacturername = 'acme'" gives " = 'acme'", then "= 'acme'", then
			// "'acme'", then acme. With any other operator, such as "like", the operator text
			// stays in the value.
			foreach(string arg in args){
				if( arg.Trim().StartsWith("m_manufacturerid ") || arg.Trim().StartsWith("m_manufacturerid=") ) {database.SetParameterValue(dbCommandWrapper, "@m_manufacturerID", arg.Replace("m_manufacturerid","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_manufacturername ") || arg.Trim().StartsWith("m_manufacturername=") ) {database.SetParameterValue(dbCommandWrapper, "@m_manufacturerName", arg.Replace("m_manufacturername","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref1name ") || arg.Trim().StartsWith("m_ref1name=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref1Name", arg.Replace("m_ref1name","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref1url ") || arg.Trim().StartsWith("m_ref1url=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref1URL", arg.Replace("m_ref1url","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref1desc ") || arg.Trim().StartsWith("m_ref1desc=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref1Desc", arg.Replace("m_ref1desc","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref2name ") || arg.Trim().StartsWith("m_ref2name=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref2Name", arg.Replace("m_ref2name","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref2url ") || arg.Trim().StartsWith("m_ref2url=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref2URL", arg.Replace("m_ref2url","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref2desc ") || arg.Trim().StartsWith("m_ref2desc=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref2Desc", arg.Replace("m_ref2desc","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref3name ") || arg.Trim().StartsWith("m_ref3name=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref3Name", arg.Replace("m_ref3name","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref3url ") || arg.Trim().StartsWith("m_ref3url=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref3URL", arg.Replace("m_ref3url","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref3desc ") || arg.Trim().StartsWith("m_ref3desc=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref3Desc", arg.Replace("m_ref3desc","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref4name ") || arg.Trim().StartsWith("m_ref4name=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref4Name", arg.Replace("m_ref4name","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref4url ") || arg.Trim().StartsWith("m_ref4url=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref4URL", arg.Replace("m_ref4url","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref4desc ") || arg.Trim().StartsWith("m_ref4desc=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref4Desc", arg.Replace("m_ref4desc","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref5name ") || arg.Trim().StartsWith("m_ref5name=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref5Name", arg.Replace("m_ref5name","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref5url ") || arg.Trim().StartsWith("m_ref5url=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref5URL", arg.Replace("m_ref5url","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_ref5desc ") || arg.Trim().StartsWith("m_ref5desc=") ) {database.SetParameterValue(dbCommandWrapper, "@m_ref5Desc", arg.Replace("m_ref5desc","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else if( arg.Trim().StartsWith("m_siteurl ") || arg.Trim().StartsWith("m_siteurl=") ) {database.SetParameterValue(dbCommandWrapper, "@m_siteURL", arg.Replace("m_siteurl","").Trim().TrimStart(splitter).Trim().Trim(new Char[]{'\''}));}
				else{
					// This is reached for any unknown column and for an empty clause, which splits
					// into one empty piece. It is thrown before the command runs, so no query is
					// executed.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + arg);
				}
			}
			
			// get paged	
			IDataReader reader = null;
			// The first result set holds the rows, and Fill receives start and pageLength for
			// them. A second result set, when present, holds the total count in its first column.
			TList<Manufacturer> rows = new TList<Manufacturer>();		
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommandWrapper);
				}
				else
				{	
					reader = Utility.ExecuteReader(database, dbCommandWrapper);
				} 
				Fill(reader, rows, start, pageLength);				
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				// The reader is closed on both the success path and the failure path, which
				// releases the connection or the transaction's command.
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		
		/// <summary cref="Obrefen.CWW.DiscoveryDb.Data.Bases.ManufacturerProviderBase.Find"/>
		public override TList<Manufacturer> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Paging, ordering and filtering are all handed to the command builder. The reader is
			// therefore filled from 0 with no limit, taking every row it returns.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand dbCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.manufacturer_Find_Dynamic", typeof(ManufacturerColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
						
			// A null collection is allowed: the command then runs with no filter parameters.
			if(parameters != null)
				foreach(SqlFilterParameter parameter in parameters)
					database.AddInParameter(dbCommandWrapper, parameter.Name, parameter.DbType, parameter.Value);
							
			TList<Manufacturer> rows = new TList<Manufacturer>();			
			IDataReader reader = null;
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommandWrapper);
				}
				else
				{	
					reader = Utility.ExecuteReader(database, dbCommandWrapper);
				}
				
				Fill(reader, rows, 0, int.MaxValue);
				// The count defaults to the number of rows returned and is replaced by the
				// server's total when a second result set exists. For example, 10 rows returned
				// with a total of 250 gives a count of 250.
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
		
		#region Get By Index Methods
		
		///<summary cref="Obrefen.CWW.DiscoveryDb.Data.Bases.ManufacturerProviderBase.GetAll"/>
		public override TList<Manufacturer> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Returns all rows with no filter, leaving the paging of the result to Fill. The count
			// stays -1 when no second result set is returned.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.manufacturer_Get_List", _useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;
			TList<Manufacturer> rows = new TList<Manufacturer>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommandWrapper);
				}
				else
				{	
					reader = Utility.ExecuteReader(database, dbCommandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);				
				// The count is assigned only after Fill succeeds. If the query or Fill throws, the
				// exception propagates and no count is produced.
				count = -1;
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
		
		///<summary cref="Obrefen.CWW.DiscoveryDb.Data.Bases.ManufacturerProviderBase.GetPaged"/>
		public override TList<Manufacturer> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// The where and order strings reach the command builder and are also sent as
			// parameters. start becomes @PageIndex and pageLength becomes @PageSize, so the server
			// does the paging and Fill takes every row returned.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.manufacturer_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(dbCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(dbCommandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			// The page query and the count query share one transaction so that both see the same
			// data. A transaction is created here only when the caller gave none, and only that
			// one is committed at the end.
			bool hadToCreateTransaction = false;
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);	
				transactionManager.BeginTransaction();
				hadToCreateTransaction = true;
			}
			
		
			TList<Manufacturer> rows = new TList<Manufacturer>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, dbCommandWrapper);
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{
				// On failure the reader is closed, and only a transaction this method created is
				// rolled back. A caller's transaction is left for the caller to finish.
				if (reader != null) reader.Close();
				if (hadToCreateTransaction) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// get total count	
			dbCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.manufacturer_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			// The count query uses the same where and order strings as the page query, so the
			// total matches the page filter, and it runs in the same transaction.
			database.AddInParameter(dbCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommandWrapper, "@OrderBy", DbType.String, orderBy);
			
			object _count;
			try
			{
				_count = Utility.ExecuteScalar(transactionManager, dbCommandWrapper);
			}
			catch(Exception)
			{
				if (hadToCreateTransaction) transactionManager.Rollback();
				throw;
			}
			// A null scalar converts to 0 here.
			count = Convert.ToInt32(_count);
			// The commit happens only after both queries succeed and only for this method's own
			// transaction.
			if (hadToCreateTransaction) transactionManager.Commit();
			return rows;
		}
		
		///<summary>
		///	Gets rows from the datasource based on the primary key values (m_manufacturerID) passed in. This method uses the SqlParameter.Value property to pass parameter values instead of SqlParameter.SqlValue; this allows the caller to pass in DateTime.MinValue, empty strings, numeric values of 0, guid empty and so forth.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="m_manufacturerID">Primary key.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to read.</param>
		///<param name="count">out parameter to get total records for query.</param>
		///<returns>A TManufacturer or null.</returns>
		public override Manufacturer GetByM_manufacturerID(TransactionManager transactionManager, System.Int32 m_manufacturerID, int start, int pageLength, out int count)
		{
			// Looks up the row by primary key, reading the first result set with start and
			// pageLength and an optional total from the second result set.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.manufacturer_GetByM_manufacturerID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(dbCommandWrapper, "@M_manufacturerID", System.Data.DbType.Int32, m_manufacturerID);
			
			IDataReader reader = null;
			TList<Manufacturer> rows = new TList<Manufacturer>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommandWrapper);
				}
				else
				{	
					reader = Utility.ExecuteReader(database, dbCommandWrapper);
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
				if (reader != null) reader.Close();
			}
			
			// The check is made on the rows Fill placed in the list. One row is returned as the
			// entity, none gives null, and more than one throws DataException.
			if ( rows.Count == 1 )
			{
				return rows[0];
			}
			else if ( rows.Count == 0 )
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
		/// <summary cref="Obrefen.CWW.DiscoveryDb.Data.Bases.ManufacturerProviderBase.BulkInsert"/> 
		public override void BulkInsert(TransactionManager transactionManager, TList<Manufacturer> entities)
		{	
			// Copies new entities to the manufacturer table in one SqlBulkCopy pass with
			// constraint checking, then marks them accepted.
			SqlBulkCopy SBC = null;		
			// With an open transaction, the copy joins that transaction's connection and
			// transaction, so it commits or rolls back with them. Otherwise SqlBulkCopy opens its
			// own connection from the connection string.
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				SBC = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				SBC = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, so the copy may run for up to six minutes.
			SBC.BulkCopyTimeout = 360;
			SBC.DestinationTableName = "manufacturer";
			
			// The DataTable columns are named exactly like the table columns. Their order matters,
			// because the AllowDBNull settings below refer to them by index.
			DataTable table = new DataTable();		    
			table.Columns.Add("m_manufacturerID", typeof(System.Int32));
			table.Columns.Add("m_manufacturerName", typeof(System.String));
			table.Columns.Add("m_ref1Name", typeof(System.String));
			table.Columns.Add("m_ref1URL", typeof(System.String));
			table.Columns.Add("m_ref1Desc", typeof(System.String));
			table.Columns.Add("m_ref2Name", typeof(System.String));
			table.Columns.Add("m_ref2URL", typeof(System.String));
			table.Columns.Add("m_ref2Desc", typeof(System.String));
			table.Columns.Add("m_ref3Name", typeof(System.String));
			table.Columns.Add("m_ref3URL", typeof(System.String));
			table.Columns.Add("m_ref3Desc", typeof(System.String));
			table.Columns.Add("m_ref4Name", typeof(System.String));
			table.Columns.Add("m_ref4URL", typeof(System.String));
			table.Columns.Add("m_ref4Desc", typeof(System.String));
			table.Columns.Add("m_ref5Name", typeof(System.String));
			table.Columns.Add("m_ref5URL", typeof(System.String));
			table.Columns.Add("m_ref5Desc", typeof(System.String));
			table.Columns.Add("m_siteURL", typeof(System.String));
			
			// Index 0 is the id and index 1 is the name, and both must hold a value. Every other
			// column accepts DBNull.
			table.Columns[0].AllowDBNull = false;
			table.Columns[1].AllowDBNull = false;
			table.Columns[2].AllowDBNull = true;
			table.Columns[3].AllowDBNull = true;
			table.Columns[4].AllowDBNull = true;
			table.Columns[5].AllowDBNull = true;
			table.Columns[6].AllowDBNull = true;
			table.Columns[7].AllowDBNull = true;
			table.Columns[8].AllowDBNull = true;
			table.Columns[9].AllowDBNull = true;
			table.Columns[10].AllowDBNull = true;
			table.Columns[11].AllowDBNull = true;
			table.Columns[12].AllowDBNull = true;
			table.Columns[13].AllowDBNull = true;
			table.Columns[14].AllowDBNull = true;
			table.Columns[15].AllowDBNull = true;
			table.Columns[16].AllowDBNull = true;
			table.Columns[17].AllowDBNull = true;
		

            // Each source column is mapped to the destination column of the same name, so the copy
            // does not depend on the column order in the table.
            SBC.ColumnMappings.Add("m_manufacturerID", "m_manufacturerID");
            SBC.ColumnMappings.Add("m_manufacturerName", "m_manufacturerName");
            SBC.ColumnMappings.Add("m_ref1Name", "m_ref1Name");
            SBC.ColumnMappings.Add("m_ref1URL", "m_ref1URL");
            SBC.ColumnMappings.Add("m_ref1Desc", "m_ref1Desc");
            SBC.ColumnMappings.Add("m_ref2Name", "m_ref2Name");
            SBC.ColumnMappings.Add("m_ref2URL", "m_ref2URL");
            SBC.ColumnMappings.Add("m_ref2Desc", "m_ref2Desc");
            SBC.ColumnMappings.Add("m_ref3Name", "m_ref3Name");
            SBC.ColumnMappings.Add("m_ref3URL", "m_ref3URL");
            SBC.ColumnMappings.Add("m_ref3Desc", "m_ref3Desc");
            SBC.ColumnMappings.Add("m_ref4Name", "m_ref4Name");
            SBC.ColumnMappings.Add("m_ref4URL", "m_ref4URL");
            SBC.ColumnMappings.Add("m_ref4Desc", "m_ref4Desc");
            SBC.ColumnMappings.Add("m_ref5Name", "m_ref5Name");
            SBC.ColumnMappings.Add("m_ref5URL", "m_ref5URL");
            SBC.ColumnMappings.Add("m_ref5Desc", "m_ref5Desc");
            SBC.ColumnMappings.Add("m_siteURL", "m_siteURL");
            

            foreach (Manufacturer entity in entities)
            {
		        // Only entities in the Added state are copied. Entities in any other state are
		        // skipped and left untouched.
		        if (entity.EntityState == EntityState.Added)
		        {
			        DataRow row = table.NewRow();
				
			row["m_manufacturerID"] = entity.M_manufacturerID;
			row["m_manufacturerName"] = entity.M_manufacturerName;
			row["m_ref1Name"] = entity.M_ref1Name;
			row["m_ref1URL"] = entity.M_ref1URL;
			row["m_ref1Desc"] = entity.M_ref1Desc;
			row["m_ref2Name"] = entity.M_ref2Name;
			row["m_ref2URL"] = entity.M_ref2URL;
			row["m_ref2Desc"] = entity.M_ref2Desc;
			row["m_ref3Name"] = entity.M_ref3Name;
			row["m_ref3URL"] = entity.M_ref3URL;
			row["m_ref3Desc"] = entity.M_ref3Desc;
			row["m_ref4Name"] = entity.M_ref4Name;
			row["m_ref4URL"] = entity.M_ref4URL;
			row["m_ref4Desc"] = entity.M_ref4Desc;
			row["m_ref5Name"] = entity.M_ref5Name;
			row["m_ref5URL"] = entity.M_ref5URL;
			row["m_ref5Desc"] = entity.M_ref5Desc;
			row["m_siteURL"] = entity.M_siteURL;
			

			        table.Rows.Add(row);
		        }
	        }
			
	        try
	        {
		        // The whole table is sent in a single write.
		        SBC.WriteToServer(table);
	        }
	        finally
	        {
		        // The copier is closed even when the write fails. The exception then propagates,
		        // the accept loop below never runs, and the entities stay Added.
		        SBC.Close();
	        }
	        
	        // Accept the changes
	        foreach (Manufacturer entity in entities)
	        {
		        // Only the entities that were copied are accepted, so entities that were skipped
		        // keep their state.
		        if (entity.EntityState == EntityState.Added)
		        {
			        entity.AcceptChanges();
		        }
	        }
		}
		#endregion
		
			
		#region Insert Methods

		///<summary>
		///	Inserts a record into the 'manufacturer' table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">TManufacturer object.</param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, Manufacturer entity)
		{
			// Inserts one row with the key supplied by the caller and returns whether any rows
			// were reported as affected.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.manufacturer_Insert", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(dbCommandWrapper, "@M_manufacturerID", System.Data.DbType.Int32, entity.M_manufacturerID);
			database.AddInParameter(dbCommandWrapper, "@M_manufacturerName", System.Data.DbType.String, entity.M_manufacturerName);
			database.AddInParameter(dbCommandWrapper, "@M_ref1Name", System.Data.DbType.String, entity.M_ref1Name);
			database.AddInParameter(dbCommandWrapper, "@M_ref1URL", System.Data.DbType.String, entity.M_ref1URL);
			database.AddInParameter(dbCommandWrapper, "@M_ref1Desc", System.Data.DbType.String, entity.M_ref1Desc);
			database.AddInParameter(dbCommandWrapper, "@M_ref2Name", System.Data.DbType.String, entity.M_ref2Name);
			database.AddInParameter(dbCommandWrapper, "@M_ref2URL", System.Data.DbType.String, entity.M_ref2URL);
			database.AddInParameter(dbCommandWrapper, "@M_ref2Desc", System.Data.DbType.String, entity.M_ref2Desc);
			database.AddInParameter(dbCommandWrapper, "@M_ref3Name", System.Data.DbType.String, entity.M_ref3Name);
			database.AddInParameter(dbCommandWrapper, "@M_ref3URL", System.Data.DbType.String, entity.M_ref3URL);
			database.AddInParameter(dbCommandWrapper, "@M_ref3Desc", System.Data.DbType.String, entity.M_ref3Desc);
			database.AddInParameter(dbCommandWrapper, "@M_ref4Name", System.Data.DbType.String, entity.M_ref4Name);
			database.AddInParameter(dbCommandWrapper, "@M_ref4URL", System.Data.DbType.String, entity.M_ref4URL);
			database.AddInParameter(dbCommandWrapper, "@M_ref4Desc", System.Data.DbType.String, entity.M_ref4Desc);
			database.AddInParameter(dbCommandWrapper, "@M_ref5Name", System.Data.DbType.String, entity.M_ref5Name);
			database.AddInParameter(dbCommandWrapper, "@M_ref5URL", System.Data.DbType.String, entity.M_ref5URL);
			database.AddInParameter(dbCommandWrapper, "@M_ref5Desc", System.Data.DbType.String, entity.M_ref5Desc);
			database.AddInParameter(dbCommandWrapper, "@M_siteURL", System.Data.DbType.String, entity.M_siteURL);
			
			int results = 0;
			bool hadToCreateTransaction = false;
			// Without a caller's transaction, the insert and the follow-up command run in a local
			// transaction that is committed after both succeed.
			if (transactionManager == null)
			{
				hadToCreateTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);				
				transactionManager.BeginTransaction();
			}

			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, dbCommandWrapper);

			// This follow-up command runs after the insert in the same transaction, so both
			// succeed or both roll back together.
			DbCommand identityCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.manufacturerLast_Insert", _useStoredProcedure, _providerInvariantName);
			reader = (DbDataReader) Utility.ExecuteReader(transactionManager, identityCommand);
			if (reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				// A rollback is done only for a locally created transaction before the exception
				// is rethrown.
				if (hadToCreateTransaction) transactionManager.Rollback();
				throw;
			}
			
			if (hadToCreateTransaction)
			{
				transactionManager.Commit();
			}
			// Recording the current id as the original id lets a later Update address this row by
			// its stored key.
			entity.OriginalM_manufacturerID = entity.M_manufacturerID;
			entity.AcceptChanges();
			// 0 affected rows gives false, and any other count gives true.
			return Convert.ToBoolean(results);
		}
		#endregion
		
		
		#region Update Methods

		///<summary>
		///	Updates an existing record in the 'manufacturer' table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">TManufacturer object.</param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, Manufacturer entity)
		{			
			// Sends both the current id and OriginalM_manufacturerID, so an update can change the
			// primary key of the row identified by the original id.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.manufacturer_Update", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(dbCommandWrapper, "@M_manufacturerID", System.Data.DbType.Int32, entity.M_manufacturerID);
			database.AddInParameter(dbCommandWrapper, "@OriginalM_manufacturerID", System.Data.DbType.Int32, entity.OriginalM_manufacturerID);
			database.AddInParameter(dbCommandWrapper, "@M_manufacturerName", System.Data.DbType.String, entity.M_manufacturerName);
			database.AddInParameter(dbCommandWrapper, "@M_ref1Name", System.Data.DbType.String, entity.M_ref1Name);
			database.AddInParameter(dbCommandWrapper, "@M_ref1URL", System.Data.DbType.String, entity.M_ref1URL);
			database.AddInParameter(dbCommandWrapper, "@M_ref1Desc", System.Data.DbType.String, entity.M_ref1Desc);
			database.AddInParameter(dbCommandWrapper, "@M_ref2Name", System.Data.DbType.String, entity.M_ref2Name);
			database.AddInParameter(dbCommandWrapper, "@M_ref2URL", System.Data.DbType.String, entity.M_ref2URL);
			database.AddInParameter(dbCommandWrapper, "@M_ref2Desc", System.Data.DbType.String, entity.M_ref2Desc);
			database.AddInParameter(dbCommandWrapper, "@M_ref3Name", System.Data.DbType.String, entity.M_ref3Name);
			database.AddInParameter(dbCommandWrapper, "@M_ref3URL", System.Data.DbType.String, entity.M_ref3URL);
			database.AddInParameter(dbCommandWrapper, "@M_ref3Desc", System.Data.DbType.String, entity.M_ref3Desc);
			database.AddInParameter(dbCommandWrapper, "@M_ref4Name", System.Data.DbType.String, entity.M_ref4Name);
			database.AddInParameter(dbCommandWrapper, "@M_ref4URL", System.Data.DbType.String, entity.M_ref4URL);
			database.AddInParameter(dbCommandWrapper, "@M_ref4Desc", System.Data.DbType.String, entity.M_ref4Desc);
			database.AddInParameter(dbCommandWrapper, "@M_ref5Name", System.Data.DbType.String, entity.M_ref5Name);
			database.AddInParameter(dbCommandWrapper, "@M_ref5URL", System.Data.DbType.String, entity.M_ref5URL);
			database.AddInParameter(dbCommandWrapper, "@M_ref5Desc", System.Data.DbType.String, entity.M_ref5Desc);
			database.AddInParameter(dbCommandWrapper, "@M_siteURL", System.Data.DbType.String, entity.M_siteURL);
			
			int results = 0;
			bool hadToCreateTransaction = false;
			// A local transaction is created only when the caller supplied none, and it covers
			// both the update and the re-read.
			if (transactionManager == null)
			{
				hadToCreateTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);				
				transactionManager.BeginTransaction();
			}

			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, dbCommandWrapper);
			
			// Tracking under the entity's old key ends before the row is re-read, so an entity
			// whose key has changed is not left tracked under that old key.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// The row is re-read by the new id in the same transaction. When a row is found, the
			// original id is advanced, so the next update targets the key that is now stored.
			DbCommand identityCommand = DbCommandProvider.GetCommandWrapper(database, "manufacturer_GetByM_manufacturerID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(identityCommand, "@M_manufacturerID", System.Data.DbType.Int32, entity.M_manufacturerID);
			      
			reader = (DbDataReader) Utility.ExecuteReader(transactionManager, identityCommand);
		   
			if (reader.HasRows)
			{
				reader.Read();
				entity.OriginalM_manufacturerID = entity.M_manufacturerID;
			}
			reader.Close();
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				// Only a locally created transaction is rolled back; a caller's transaction is
				// left to the caller.
				if (hadToCreateTransaction) transactionManager.Rollback();
				throw;
			}
			
			if (hadToCreateTransaction)
			{
				transactionManager.Commit();
			}	
			// Changes are accepted after any commit, whether or not the re-read found the row.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
		
    }//End Generated Class

}
