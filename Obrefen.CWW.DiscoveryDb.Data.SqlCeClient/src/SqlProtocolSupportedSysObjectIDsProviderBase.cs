/*
 * Reads and writes rows of the ProtocolSupportedSysObjectIDs table in a SQL Server Compact
 * database and maps them to ProtocolSupportedSysObjectIDs entities for the provider base class it
 * overrides. Single-row work (delete, insert, update, lookup by primary key or by SysObjectID)
 * opens the table directly with a TableDirect SqlCeCommand on a named index. List queries instead
 * build SELECT text and hand the reader to the inherited Fill with a start row and page length.
 * Every method picks its connection the same way: when a TransactionManager is passed, the work
 * goes through it; otherwise a SqlCeDatabase is built from the connection string held by this
 * instance.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the SQL CE Compact implementation of ProtocolSupportedSysObjectIDsProviderBase.
	///</summary>
	public class SqlProtocolSupportedSysObjectIDsProviderBase : ProtocolSupportedSysObjectIDsProviderBase
	{
		#region Private members.
		
		/// <summary>
		/// Used by every method to build its SqlCeDatabase when no TransactionManager is passed;
		/// after the parameterless constructor it stays unset until the ConnectionString property
		/// is assigned.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Read only by GetAll, which passes it to StoredProcedureProvider.GetCommandWrapper; every
		/// other method builds its command itself without consulting it.
		/// </summary>
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		#endregion
		
		#region Constructors.

		///<summary>
		/// Initializes a new instance of the <see cref="SqlProtocolSupportedSysObjectIDsProviderBase"/> class.
		///</summary>
		public SqlProtocolSupportedSysObjectIDsProviderBase() {}
		
		///<summary>
		/// Initializes a new instance of the <see cref="SqlProtocolSupportedSysObjectIDsProviderBase"/> class.
		///</summary>
		///<param name="connectionString"></param>
		///<param name="useStoredProcedure"></param>
		///<param name="providerInvariantName"></param>
		public SqlProtocolSupportedSysObjectIDsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The three values are stored exactly as given, with no validation, and each can be
			// replaced later through its property.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties.
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString; }
			// Each method reads the field afresh when it runs, so a new value affects every later
			// call made without a TransactionManager.
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure property.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName property.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#endregion
	
		#region Delete Methods

		///	<summary>
		///	Deletes a row from the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> class.
		///	</summary>
		///	<param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		///	<param name="primKey">Primary Key.</param>
		///	<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// TableDirect opens the table itself rather than running SQL text; with IndexName set,
			// the SetRange call below narrows the rows to those whose key in that index matches.
			SqlCeCommand commandWrapper = new SqlCeCommand("ProtocolSupportedSysObjectIDs");
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_SupportedFeaturesSysObjectID";

			// Match with a one-element key array seeks the primary-key index for rows whose key
			// equals primKey, so at most one row is expected.
			commandWrapper.SetRange( DbRangeOptions.Match, new object[] {primKey}, null);
			
			int results = 0;
			// With a TransactionManager, its connection string is used and the manager itself is
			// passed to SqlCeUtility.ExecuteResultSet together with the database.
			if(transactionManager!=null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			
			// The result set must be Updatable for Delete to remove the current row, and the using
			// block disposes it whether or not a row was found.
			using(SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				// Read positions on the matching row; if no row has this key, nothing is deleted
				// and results stays 0.
				if(reader.Read())
				{
					reader.Delete();
					results++;
				}
			}
			
			// Tracking is stopped for the key built from the entity type and primKey whether or
			// not a row was actually deleted.
			if(DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ProtocolSupportedSysObjectIDs), primKey));
			
			// Returns false when no row matched; otherwise results is 1, which converts to true.
			if(results == 0)
				return false;
			
			return System.Convert.ToBoolean(results);
		}
		#endregion

		#region Find Methods

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="whereClause">The <see cref="System.String"/> optionally starting with 'WHERE'.</param>
		/// <param name="start">Row number at which housToGet start returning rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows for the query.</param>
		/// <returns>Returns a typed collection of ProtocolSupportedSysObjectIDs objects.</returns>
		public override TList<ProtocolSupportedSysObjectIDs> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The joiner defaults to AND, and count stays -1 unless the reader supplies a second
			// result set holding a total.
			string searchOperation = " AND ";
			count = -1;
			// Any semicolon anywhere in the clause yields an empty list rather than an exception,
			// with count still -1.
			if(whereClause.IndexOf(";") > -1)
			{// This protects against SQL Injection attacks
				return new TList<ProtocolSupportedSysObjectIDs>();
			}

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
		
			// The WHERE text is rebuilt below from recognised column conditions, and each value is
			// bound as a typed parameter rather than pasted into the SQL text.
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [ProtocolSupportedSysObjectIDs]");

			// Determine which search operation we are going to use AND/OR.
			if (whereClause.IndexOf(" OR ") > 0){
				searchOperation = " OR ";
			}

			// The search for " AND " and " OR " is case-sensitive and happens before lowercasing,
			// so lower-case "and" or "or" do not split the clause and stay inside one condition.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");

			// Lowercasing makes the column names match regardless of case, and it lowercases the
			// values as well before they become parameter values.
			string[] whereClauseArray = whereClause.ToLower().Split('|');
			
			// anyOf strips the leading equals sign from a value and trimTicks strips the single
			// quotes around it.
			char[] anyOf = {'='};
			char[] trimTicks = {'\''};
			
			// An empty clause still splits into one empty element, which matches no column and so
			// ends in the ArgumentException below.
			for(int i = 0;  i < whereClauseArray.Length; i++)
			{
				string column = whereClauseArray[i];
				
				// The first condition is prefixed with WHERE and every later one with the chosen
				// joiner.
				if (i == 0){
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += searchOperation;
				}

				// Each test needs the column name followed by a space or '=', so a longer name
				// that shares its prefix is not taken for it. Example: "primkey = '7'" loses the
				// name to give " = '7'", trims to "= '7'", drops the '=' and trims to "'7'", then
				// loses the quotes to give "7", bound as Int32 @PrimKey.
				if (column.Trim().StartsWith("primkey ") || column.Trim().StartsWith("primkey="))
				{
					commandWrapper.CommandText += "PrimKey = @PrimKey";
					object val = column.Replace("primkey", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, val);
					continue;
				}
				if (column.Trim().StartsWith("sysobjectid ") || column.Trim().StartsWith("sysobjectid="))
				{
					// Text columns are bound as DbType.String; only the outer spaces and quotes
					// are removed, so inner spaces stay in the value.
					commandWrapper.CommandText += "SysObjectID = @SysObjectID";
					object val = column.Replace("sysobjectid", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@SysObjectID", DbType.String, val);
					continue;
				}
				if (column.Trim().StartsWith("implementationtype ") || column.Trim().StartsWith("implementationtype="))
				{
					commandWrapper.CommandText += "ImplementationType = @ImplementationType";
					object val = column.Replace("implementationtype", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@ImplementationType", DbType.String, val);
					continue;
				}
				if (column.Trim().StartsWith("supported ") || column.Trim().StartsWith("supported="))
				{
					// Supported, DevAdminSupported and the other Int32 columns receive the text
					// value, so it must convert to an integer when the command runs.
					commandWrapper.CommandText += "Supported = @Supported";
					object val = column.Replace("supported", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@Supported", DbType.Int32, val);
					continue;
				}
				if (column.Trim().StartsWith("description ") || column.Trim().StartsWith("description="))
				{
					commandWrapper.CommandText += "Description = @Description";
					object val = column.Replace("description", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@Description", DbType.String, val);
					continue;
				}
				if (column.Trim().StartsWith("swversion ") || column.Trim().StartsWith("swversion="))
				{
					commandWrapper.CommandText += "SWVersion = @SWVersion";
					object val = column.Replace("swversion", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@SWVersion", DbType.String, val);
					continue;
				}
				if (column.Trim().StartsWith("devadminsupported ") || column.Trim().StartsWith("devadminsupported="))
				{
					commandWrapper.CommandText += "DevAdminSupported = @DevAdminSupported";
					object val = column.Replace("devadminsupported", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@DevAdminSupported", DbType.Int32, val);
					continue;
				}
				if (column.Trim().StartsWith("jbasupported ") || column.Trim().StartsWith("jbasupported="))
				{
					commandWrapper.CommandText += "JBASupported = @JBASupported";
					object val = column.Replace("jbasupported", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					// The Boolean columns likewise receive the trimmed text, which must convert to
					// a Boolean when the command runs.
					database.AddInParameter(commandWrapper, "@JBASupported", DbType.Boolean, val);
					continue;
				}
				if (column.Trim().StartsWith("jbavalidationserverattributesyntax ") || column.Trim().StartsWith("jbavalidationserverattributesyntax="))
				{
					commandWrapper.CommandText += "JBAValidationServerAttributeSyntax = @JBAValidationServerAttributeSyntax";
					object val = column.Replace("jbavalidationserverattributesyntax", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@JBAValidationServerAttributeSyntax", DbType.Int32, val);
					continue;
				}
				if (column.Trim().StartsWith("imagefileurl ") || column.Trim().StartsWith("imagefileurl="))
				{
					commandWrapper.CommandText += "ImageFileURL = @ImageFileURL";
					object val = column.Replace("imagefileurl", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@ImageFileURL", DbType.String, val);
					continue;
				}
				if (column.Trim().StartsWith("phaseraccountingdataretrievemode ") || column.Trim().StartsWith("phaseraccountingdataretrievemode="))
				{
					commandWrapper.CommandText += "PhaserAccountingDataRetrieveMode = @PhaserAccountingDataRetrieveMode";
					object val = column.Replace("phaseraccountingdataretrievemode", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@PhaserAccountingDataRetrieveMode", DbType.Int32, val);
					continue;
				}
				if (column.Trim().StartsWith("jbaonboxsupported ") || column.Trim().StartsWith("jbaonboxsupported="))
				{
					commandWrapper.CommandText += "JBAOnBoxSupported = @JBAOnBoxSupported";
					object val = column.Replace("jbaonboxsupported", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@JBAOnBoxSupported", DbType.Boolean, val);
					continue;
				}
				if (column.Trim().StartsWith("jbaoffboxsupported ") || column.Trim().StartsWith("jbaoffboxsupported="))
				{
					commandWrapper.CommandText += "JBAOffBoxSupported = @JBAOffBoxSupported";
					object val = column.Replace("jbaoffboxsupported", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@JBAOffBoxSupported", DbType.Boolean, val);
					continue;
				}
				if (column.Trim().StartsWith("isefidevice ") || column.Trim().StartsWith("isefidevice="))
				{
					commandWrapper.CommandText += "IsEFIDevice = @IsEFIDevice";
					object val = column.Replace("isefidevice", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@IsEFIDevice", DbType.Boolean, val);
					continue;
				}
				if (column.Trim().StartsWith("isdocuspdevice ") || column.Trim().StartsWith("isdocuspdevice="))
				{
					commandWrapper.CommandText += "IsDocuSPDevice = @IsDocuSPDevice";
					object val = column.Replace("isdocuspdevice", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@IsDocuSPDevice", DbType.Boolean, val);
					continue;
				}
				if (column.Trim().StartsWith("pclcommand ") || column.Trim().StartsWith("pclcommand="))
				{
					commandWrapper.CommandText += "PCLCommand = @PCLCommand";
					object val = column.Replace("pclcommand", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@PCLCommand", DbType.Int32, val);
					continue;
				}
				if (column.Trim().StartsWith("postscriptcommand ") || column.Trim().StartsWith("postscriptcommand="))
				{
					commandWrapper.CommandText += "PostScriptCommand = @PostScriptCommand";
					object val = column.Replace("postscriptcommand", String.Empty).Trim().TrimStart(anyOf).Trim().Trim(trimTicks);
					database.AddInParameter(commandWrapper, "@PostScriptCommand", DbType.Int32, val);
					continue;
				}
			
				// Any condition whose leading word is not one of the table's columns reaches this
				// point and aborts the whole query.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + column);
			}
			
			IDataReader reader = null;
			
			TList<ProtocolSupportedSysObjectIDs> tmp = new TList<ProtocolSupportedSysObjectIDs>();
			try
			{
				// The reader comes through the TransactionManager when one is given, otherwise
				// from the database built from the stored connection string.
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Fill receives start and pageLength to page the rows into tmp; count is replaced
				// only when a second result set exists and its first column holds a value.
				Fill(reader, tmp, start, pageLength);
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				// Closing in finally releases the reader even when Fill or the count read throws.
				if (reader != null)
					reader.Close();
			}
			return tmp;
		}
		
		///	<summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		///	</summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="parameters">
		///		An array of <see cref="/SqlFilterParameter"/> objects, that contains the parameters for the filter. 
		///		This is used to avoid SQL Injection attacks.
		///	</param>
		///	<param name="orderBy">A string that optionally contains the ORDER BY statement.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total count.</param>
		/// <returns></returns>	
		public override TList<ProtocolSupportedSysObjectIDs> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Builds an AND-only filter from SqlFilterParameter objects; each parameter's Column
			// and Name are written into the SQL text, and only its Value is bound.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
		
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [ProtocolSupportedSysObjectIDs]");

			// A null or empty collection leaves the query without WHERE, so every row is returned.
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++) 
				{
					SqlFilterParameter parameter = parameters[i];
					if (i == 0)
					{
						commandWrapper.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
					}

					// AddWithValue lets SqlCe infer the parameter type from the runtime type of
					// parameter.Value.
					commandWrapper.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}				
			}

			TList<ProtocolSupportedSysObjectIDs> tmp = new TList<ProtocolSupportedSysObjectIDs>();
			IDataReader reader = null;
			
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
				
				// Fill reads from row 0 with no length limit, so count defaults to the number of
				// rows returned; a second result set holding a total overrides it.
				Fill(reader, tmp, 0, int.MaxValue);
				count = tmp.Count;
				
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);

			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return tmp;
		}

		///	<summary>
		/// 	Gets all records from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="start">Row number at which housToGet start returning rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total count.</param>
		/// <returns>Returns a typed collection of ProtocolSupportedSysObjectIDs objects.</returns>
		public override TList<ProtocolSupportedSysObjectIDs> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The command comes from StoredProcedureProvider.GetCommandWrapper, given the command
			// name and the stored-procedure flag held by this instance.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDs_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			
			TList<ProtocolSupportedSysObjectIDs> tmp = new TList<ProtocolSupportedSysObjectIDs>();
			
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
				
				Fill(reader, tmp, start, pageLength);
				// count stays -1 unless a second result set supplies a total.
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return tmp;
		}
		
		///	<summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="whereClause">The <see cref="System.String"/> optionally starting with 'WHERE'</param>
		/// <param name="orderBy">The <see cref="System.String"/> optionally starting with 'ORDER BY'.</param>
		/// <param name="start">Row number at which housToGet start returning rows.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total count.</param>
		/// <returns>Returns a typed collection of ProtocolSupportedSysObjectIDs objects.</returns>
		public override TList<ProtocolSupportedSysObjectIDs> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<ProtocolSupportedSysObjectIDs> tmp = new TList<ProtocolSupportedSysObjectIDs>();
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [ProtocolSupportedSysObjectIDs]"))
			{
				// whereClause is appended as given after " WHERE ", and no parameters are bound
				// for it.
				if(whereClause != null && whereClause.Length>0)
					commandWrapper.CommandText += " WHERE " + whereClause;
				
				// The count query reuses everything after "SELECT *", so it shares the filter but
				// is built before ORDER BY is added. Example: "SELECT * FROM
				// [ProtocolSupportedSysObjectIDs] WHERE Supported = 1" gives "SELECT COUNT(*) FROM
				// [ProtocolSupportedSysObjectIDs] WHERE Supported = 1".
				string countText = "SELECT COUNT(*)" + commandWrapper.CommandText.Substring("SELECT *".Length);
				
				// orderBy is accepted with or without a leading ORDER BY in any case; the keyword
				// is added only when it is missing.
				if(orderBy != null && orderBy.Length>0)
					commandWrapper.CommandText += (orderBy.TrimStart().StartsWith("ORDER BY", StringComparison.OrdinalIgnoreCase) ? " " : " ORDER BY ") + orderBy;
				
				if(transactionManager != null)
				{
					// Each reader is disposed right after Fill, so it is closed before the
					// separate count command runs.
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, tmp, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, tmp, start, pageLength);
					}				
				}
				using (SqlCeCommand countCommand = new SqlCeCommand(countText))
				{
					// The count runs as its own command through SqlCeUtility.ExecuteCount, which
					// receives the TransactionManager, possibly null, along with the database.
					count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
				}
			}
			return tmp;
		}
		///	<summary>
		///	Gets a row from the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> class that is associated with the SQL Server Compact Edition 'ProtocolSupportedSysObjectIDs_IX_ProtocolSupportedSysObjectIDs' index.
		///	</summary>
		///	<param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		///	<param name="sysObjectID"></param>
		///	<param name="start">Row number at which housToGet start returning rows.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="count">The total count.</param>
		///	<returns>Returns a typed collection of ProtocolSupportedSysObjectIDs objects.</returns>
		public override ProtocolSupportedSysObjectIDs GetBySysObjectID(TransactionManager transactionManager, string sysObjectID, int start, int pageLength, out int count)
		{
			TList<ProtocolSupportedSysObjectIDs> tmp = new TList<ProtocolSupportedSysObjectIDs>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ProtocolSupportedSysObjectIDs"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				// SetRange below seeks this index with sysObjectID as its single key value, so
				// only rows whose key equals the argument are read.
				commandWrapper.IndexName = "IX_ProtocolSupportedSysObjectIDs";

				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { sysObjectID }, null);
				
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, tmp, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, tmp, start, pageLength);
					}				
				}
				// count is the number of rows Fill kept after start and pageLength were applied,
				// not a separate total.
				count = tmp.Count;
			}
			
			// One row returns the entity, none returns null, and more than one throws
			// DataException; because the check runs on the rows Fill kept, start and pageLength
			// decide which rows are counted.
			if(tmp.Count == 1)
				return tmp[ 0 ];
			else if(tmp.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		
		///	<summary>
		///	Gets a row from the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> class that is associated with the SQL Server Compact Edition 'ProtocolSupportedSysObjectIDs_PK_SupportedFeaturesSysObjectID' primary key index.
		///	</summary>
		///	<param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		///	<param name="primKey"></param>
		///	<param name="start">Row number at which housToGet start returning rows.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		///	<param name="count">The total count.</param>
		///	<returns>Returns a typed collection of ProtocolSupportedSysObjectIDs objects.</returns>
		public override ProtocolSupportedSysObjectIDs GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			TList<ProtocolSupportedSysObjectIDs> tmp = new TList<ProtocolSupportedSysObjectIDs>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ProtocolSupportedSysObjectIDs"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				// Same lookup as GetBySysObjectID, but seeking the primary-key index with primKey
				// as its single key value.
				commandWrapper.IndexName = "PK_SupportedFeaturesSysObjectID";

				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
				
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, tmp, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, tmp, start, pageLength);
					}				
				}
				count = tmp.Count;
			}
			
			if(tmp.Count == 1)
				return tmp[ 0 ];
			else if(tmp.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion

		#region BulkInsert Methods
		
		/// <summary>
		/// 	Bulk inserts an TList&lt;ProtocolSupportedSysObjectIDs&gt; into the datasource.
		/// </summary>
		/// <param name="entities">TList of ProtocolSupportedSysObjectIDs entities</param>
		///<param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <remarks>SQL Server CE 3.0 does not provide any Bulk Copy capabilities, as a result of that, we cannot support 'Bulk' InsertAll. 
        /// Consider using primitive/scalar type or passing XML via stored procedure with an XmlReader</remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<ProtocolSupportedSysObjectIDs> entities)
		{
		    // Always throws, so entities must be added one at a time through Insert.
		    throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

		#endregion
		
		#region Insert Methods
		
		///<summary>
		///	Inserts a <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> object using a SQL Server Compact Edition RecordSet.
		///</summary>
		///<param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		///<param name="entity">ProtocolSupportedSysObjectIDs entity</param>
		public override bool Insert(TransactionManager transactionManager, ProtocolSupportedSysObjectIDs entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ProtocolSupportedSysObjectIDs"))
			{
				// No SetRange is applied here because the result set is used only to add a record,
				// not to find one.
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_SupportedFeaturesSysObjectID";



				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				// Updatable is needed to insert through the result set, and Scrollable lets it be
				// repositioned on the new row afterwards.
				using(SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					// Every column except PrimKey is set from the entity; PrimKey is left out here
					// and read back after insertion.
					SqlCeUpdatableRecord record = reader.CreateRecord();
						
					record.SetValue(reader.GetOrdinal( "SysObjectID" ) , entity.SysObjectID );
					record.SetValue(reader.GetOrdinal( "ImplementationType" ) , entity.ImplementationType );
					record.SetValue(reader.GetOrdinal( "Supported" ) , entity.Supported );
					record.SetValue(reader.GetOrdinal( "Description" ) , entity.Description );
					record.SetValue(reader.GetOrdinal( "SWVersion" ) , entity.SWVersion );
					record.SetValue(reader.GetOrdinal( "DevAdminSupported" ) , entity.DevAdminSupported );
					record.SetValue(reader.GetOrdinal( "JBASupported" ) , entity.JBASupported );
					record.SetValue(reader.GetOrdinal( "JBAValidationServerAttributeSyntax" ) , entity.JBAValidationServerAttributeSyntax );
					record.SetValue(reader.GetOrdinal( "ImageFileURL" ) , entity.ImageFileURL );
					record.SetValue(reader.GetOrdinal( "PhaserAccountingDataRetrieveMode" ) , entity.PhaserAccountingDataRetrieveMode );
					record.SetValue(reader.GetOrdinal( "JBAOnBoxSupported" ) , entity.JBAOnBoxSupported );
					record.SetValue(reader.GetOrdinal( "JBAOffBoxSupported" ) , entity.JBAOffBoxSupported );
					record.SetValue(reader.GetOrdinal( "IsEFIDevice" ) , entity.IsEFIDevice );
					record.SetValue(reader.GetOrdinal( "IsDocuSPDevice" ) , entity.IsDocuSPDevice );
					record.SetValue(reader.GetOrdinal( "PCLCommand" ) , entity.PCLCommand );
					record.SetValue(reader.GetOrdinal( "PostScriptCommand" ) , entity.PostScriptCommand );
					
					// PositionOnInsertedRow leaves the cursor on the new row, which lets GetValue
					// below read the PrimKey stored for it.
					reader.Insert( record, DbInsertOptions.PositionOnInsertedRow);
					// The stored key is written back into the entity, so the caller's object
					// carries the same PrimKey as the row.
					entity.PrimKey = (int)reader.GetValue(reader.GetOrdinal( "PrimKey" ));
		
					results++;
				}
			}
			// AcceptChanges is reached only after the insert has completed without throwing.
			entity.AcceptChanges();
			// results is 1 after a completed insert, so this returns true; a failure surfaces as
			// an exception rather than false.
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// 	Updates the specified entity.
		/// </summary>
		/// <param name="entity">The Entity object to update.</param>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		public override bool Update(TransactionManager transactionManager, ProtocolSupportedSysObjectIDs entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ProtocolSupportedSysObjectIDs"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_SupportedFeaturesSysObjectID";

				// The row is located by entity.PrimKey, so an entity whose key was never stored
				// matches no row.
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.PrimKey }, null);

			
				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using(SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					// If no row matches, nothing is written and results stays 0, yet tracking is
					// still stopped and AcceptChanges still runs below.
					if(reader.Read())
					{

						// Every non-key column is overwritten from the entity whether or not it
						// changed, and PrimKey is left as it was.
						reader.SetValue(reader.GetOrdinal( "SysObjectID" ), entity.SysObjectID);
						reader.SetValue(reader.GetOrdinal( "ImplementationType" ), entity.ImplementationType);
						reader.SetValue(reader.GetOrdinal( "Supported" ), entity.Supported);
						reader.SetValue(reader.GetOrdinal( "Description" ), entity.Description);
						reader.SetValue(reader.GetOrdinal( "SWVersion" ), entity.SWVersion);
						reader.SetValue(reader.GetOrdinal( "DevAdminSupported" ), entity.DevAdminSupported);
						reader.SetValue(reader.GetOrdinal( "JBASupported" ), entity.JBASupported);
						reader.SetValue(reader.GetOrdinal( "JBAValidationServerAttributeSyntax" ), entity.JBAValidationServerAttributeSyntax);
						reader.SetValue(reader.GetOrdinal( "ImageFileURL" ), entity.ImageFileURL);
						reader.SetValue(reader.GetOrdinal( "PhaserAccountingDataRetrieveMode" ), entity.PhaserAccountingDataRetrieveMode);
						reader.SetValue(reader.GetOrdinal( "JBAOnBoxSupported" ), entity.JBAOnBoxSupported);
						reader.SetValue(reader.GetOrdinal( "JBAOffBoxSupported" ), entity.JBAOffBoxSupported);
						reader.SetValue(reader.GetOrdinal( "IsEFIDevice" ), entity.IsEFIDevice);
						reader.SetValue(reader.GetOrdinal( "IsDocuSPDevice" ), entity.IsDocuSPDevice);
						reader.SetValue(reader.GetOrdinal( "PCLCommand" ), entity.PCLCommand);
						reader.SetValue(reader.GetOrdinal( "PostScriptCommand" ), entity.PostScriptCommand);
						
						
						// Update saves the values set on the current row; the SetValue calls above
						// are not stored until it runs.
						reader.Update();
					
						results++;
					}
				}
			}
			
			// Unlike Delete, the tracking key comes from entity.EntityTrackingKey rather than
			// being rebuilt from PrimKey.
			if(DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
				
			entity.AcceptChanges();
			// Returns false when no row had the entity's PrimKey, and true when that row was
			// updated.
			return Convert.ToBoolean(results);
		}
		#endregion
	} // End Class
} // End namespace
