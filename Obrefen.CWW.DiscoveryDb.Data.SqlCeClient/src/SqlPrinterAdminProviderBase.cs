#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using System.Data.SqlServerCe;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	/// <summary>
	/// This class is the Sql CE CLient provider implementation of the <see cref="PrinterAdminProviderBase"/> class.
	/// </summary>
	public class SqlPrinterAdminProviderBase : PrinterAdminProviderBase
	{
		#region Declarations
		
		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlPrinterAdminProviderBase"/> class.
		/// </summary>
		public SqlPrinterAdminProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlPrinterAdminProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlPrinterAdminProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion Constructors
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use stored procedure.
		/// </summary>
		/// <value><c>true</c> if use stored procedure; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Deletes the specified primary key.
		/// </summary>
		/// <param name="transactionManager">The TransactionManager object.</param>
		/// <param name="primaryKey">The primaryKey object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primaryKey)
		{
			SqlCeDatabase currentDatabase = new SqlCeDatabase(_connectionString);
			SqlCeCommand command = new SqlCeCommand("PrinterAdmin");
			command.CommandType = CommandType.TableDirect;
			command.IndexName = "PK_DeviceAdmin";
			command.SetRange(DbRangeOptions.Match, new object[]{primaryKey}, null);
			int results = 0;
			
			if (transactionManager != null)
			{
				currentDatabase = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				currentDatabase = new SqlCeDatabase(_connectionString);
			}
			
			using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, currentDatabase, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if (rs.Read())
				{
					rs.Delete();
					results++;
				}
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PrinterAdmin), primaryKey));
			}			
			if (results == 0) { return false; }
			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		/// Finds a list of rows based on a filtering formula.
		/// </summary>
		/// <param name="transactionManager">The TransactionManager object.</param>
		/// <param name="whereClause">The filter search criteria.</param> 
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">The page length.</param>
		/// <param name="count">Returns the number of elements in the list before paging.</param>
		/// <returns>Returns a list of type <see cref="PrinterAdmin"/>.</returns>
		public override TList<PrinterAdmin> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string appendConjunction = " AND ";
			
			count = -1;
			
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<PrinterAdmin>();
			}
			
			Database currentDatabase = new SqlCeDatabase(_connectionString);
			
			System.Data.Common.DbCommand cmd = currentDatabase.GetSqlStringCommand("SELECT * FROM [PrinterAdmin]");
			
			if (whereClause.IndexOf(" OR ") > 0)
			{
					appendConjunction = " OR ";
			}
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] findClause = whereClause.ToLower().Split('|');
			var condition1 = "\'";
			var condition2 = "=";
			
			for(int i=0;i<findClause.Length;i++)
			{
				string findWhere = findClause[i];
				
				if (i == 0) 
				{
					cmd.CommandText += " WHERE ";
				}
				else if (i > 0  )
				{
					cmd.CommandText += appendConjunction;
				}
			
				// condition "primarykey"
				// where primarykey
				if ( findWhere.Trim().StartsWith("primarykey ") || findWhere.Trim().StartsWith("primarykey=") )
				{	// [...where primaryKey..]
					cmd.CommandText += "primaryKey = @primaryKey";
					object _value = findWhere.Replace("primarykey", string.Empty).Trim().TrimStart(char.Parse(condition2)).Trim().Trim(char.Parse(condition1));
					currentDatabase.AddInParameter( cmd, "@primaryKey", DbType.Int32, _value  );
				}
				// condition "AdminName"
				// where AdminName
				else if ( findWhere.Trim().StartsWith("adminname ") || findWhere.Trim().StartsWith("adminname=") )
				{	// [...where AdminName..]
					cmd.CommandText += "AdminName = @AdminName";
					object _value = findWhere.Replace("adminname", string.Empty).Trim().TrimStart(char.Parse(condition2)).Trim().Trim(char.Parse(condition1));
					currentDatabase.AddInParameter( cmd, "@AdminName", DbType.String, _value  );
				}
				// condition "AdminPassword"
				// where AdminPassword
				else if ( findWhere.Trim().StartsWith("adminpassword ") || findWhere.Trim().StartsWith("adminpassword=") )
				{	// [...where AdminPassword..]
					cmd.CommandText += "AdminPassword = @AdminPassword";
					object _value = findWhere.Replace("adminpassword", string.Empty).Trim().TrimStart(char.Parse(condition2)).Trim().Trim(char.Parse(condition1));
					currentDatabase.AddInParameter( cmd, "@AdminPassword", DbType.String, _value  );
				}

				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + findWhere);
				}
			}
		
			IDataReader reader = null;
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();

			try
			{
				if (transactionManager != null)
		 		{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(currentDatabase, cmd);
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
				{
					reader.Close();
				}
			}

			return rows;
		}

		/// <summary>
		/// Finds a list of rows based on a filtering formula.
		/// </summary>
		/// <param name="transactionManager">The TransactionManager object.</param>
		/// <param name="parameters">filter collection.</param> 
		/// <param name="orderBy">The columns to sort.</param>
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">The page length.</param>
		/// <param name="count">Returns the number of elements in the list before paging.</param>
		/// <returns>Returns a list of type <see cref="PrinterAdmin"/>.</returns>
		public override TList<PrinterAdmin> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database currentDatabase = new SqlCeDatabase(_connectionString);
			System.Data.SqlServerCe.SqlCeCommand cmd = (System.Data.SqlServerCe.SqlCeCommand) currentDatabase.GetSqlStringCommand("SELECT * FROM [PrinterAdmin]");
			
			if (parameters != null)
			{
				int j = 0;
				for(; j < parameters.Count; j++)
				{
					SqlFilterParameter filter = parameters[j];
					if (j == 0)
					{
					   cmd.CommandText += " WHERE " + filter.Column + " = " + filter.Name;
					}
					else
					{
					   cmd.CommandText += " AND " + filter.Column + " = " + filter.Name;
					}
					
					cmd.Parameters.AddWithValue(filter.Name, filter.Value);
				}
			}

			if (!string.IsNullOrEmpty(orderBy))
			{
				cmd.CommandText += " ORDER BY " + Utility.ParseSortExpression(typeof(PrinterAdminColumn), orderBy);
			}

			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();
			TList<PrinterAdmin> all = new TList<PrinterAdmin>();
			IDataReader reader = null;

			try
			{
				if (transactionManager != null)
		 		{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(currentDatabase, cmd);
				}
				
				Fill(reader, all, 0, int.MaxValue);
				
				count = all.Count;
				for (int i = start; i < all.Count && i - start < pageLength; i++)
				{
					rows.Add(all[i]);
				}
				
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
		/// Gets all rows from the data store.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of PrinterAdmin objects.</returns>
		public override TList<PrinterAdmin> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database cmdDatabase = new SqlCeDatabase(_connectionString);
			DbCommand cmdWrapper = StoredProcedureProvider.GetCommandWrapper(cmdDatabase, "dbo.PrinterAdmin_Get_List", _useStoredProcedure);
			IDataReader dataReader = null;
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();
			
			try
			{
				if (transactionManager != null)
				{
					dataReader = Utility.ExecuteReader(transactionManager, cmdWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(cmdDatabase, cmdWrapper);
				}
				
				Fill(dataReader, rows, start, pageLength);
				
				count = -1;
				if (dataReader.NextResult() && dataReader.Read())
				{
					count = dataReader.GetInt32(0);
				}				
			}
			finally
			{
				if(dataReader != null)
				{
					dataReader.Close();
				}
			}
			return rows;
		}

		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause using paging.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="whereClause">The WHERE clause of the TABLE to be executed</param>
		/// <param name="orderBy">The ORDER By clause of the TABLE to be executed</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The number of rows in the data store.</param>
		/// <returns>Returns a collection of PrinterAdmin objects.</returns>
		public override TList<PrinterAdmin> GetPaged(TransactionManager transactionManager,  string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database cmdDatabase = new SqlCeDatabase(_connectionString);
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();

			using (SqlCeCommand cmdWrapper = new SqlCeCommand("SELECT * FROM [PrinterAdmin]"))
			{			
				TList<PrinterAdmin> all = new TList<PrinterAdmin>();
				if ( whereClause?.Length > 0 )
					cmdWrapper.CommandText += " WHERE " + whereClause;
				if (!string.IsNullOrEmpty(orderBy))
					cmdWrapper.CommandText += " ORDER BY " + orderBy;
					
				if (transactionManager != null)
				{
					using( SqlCeDataReader dataReader = Utility.ExecuteReader(transactionManager, cmdWrapper) as SqlCeDataReader )
						Fill(dataReader, all, 0, int.MaxValue);
				}
				else
				{
					using ( SqlCeDataReader dataReader = Utility.ExecuteReader(cmdDatabase, cmdWrapper) as SqlCeDataReader )
					    Fill(dataReader, all, 0, int.MaxValue);
				}
				count = all.Count;
				for (int i = start; i < all.Count && i - start < pageLength; i++)
					rows.Add(all[i]);
			}
			
			return rows;
		}
		
		/// <summary>
		/// Gets a row from the collection based on the supplied unique key.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="primaryKey">The unique identifier of the row to retrieve.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
				/// <returns>Returns an instance of the Entity class.</returns>
		public override PrinterAdmin GetByPrimaryKey(TransactionManager transactionManager, int primaryKey, int start, int pageLength, out int count)
		{
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();
			
			Database cmdDatabase = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand cmdWrapper = new SqlCeCommand("PrinterAdmin"))
			{
				cmdWrapper.CommandType = CommandType.TableDirect;
				cmdWrapper.IndexName = "PK_DeviceAdmin";
				cmdWrapper.SetRange(DbRangeOptions.Match, new object[]{primaryKey}, null);
				
				if (transactionManager != null)
				{
					using( SqlCeDataReader dataReader = Utility.ExecuteReader(transactionManager, cmdWrapper) as SqlCeDataReader )
					    Fill(dataReader, rows, start, pageLength);
				}
				else
				{
					using ( SqlCeDataReader dataReader = Utility.ExecuteReader(cmdDatabase, cmdWrapper) as SqlCeDataReader )
					    Fill(dataReader, rows, start, pageLength);
				}
				
				count = rows.Count;
			}
			
			if (rows.Count == 1)
			{
				return rows[0];
			}			

			else if(rows.Count == 0)
			{
				return null;
			}
			
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}

		/// <summary>
		///  Bulk insert data from a <see cref="TList`PrinterAdmin"/> collection.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entities"> A collection of <see cref="PrinterAdmin"/> objects to be saved.</param>
		/// <remarks>
		///  <para>
		///  SQL Server Compact Edition does not support Bulk Copy operations,
		///  so this method always throws a <see cref="NotImplementedException"/>.
		///  </para>
		/// </remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<PrinterAdmin> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

		/// <summary>
		/// Inserts a <see cref="PrinterAdmin"/> object.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">The <see cref="PrinterAdmin"/> object to insert.</param>
		/// <remarks>
		///  <para>
		///  When <see cref="PrinterAdmin.AcceptChanges"/> Method is called on a newly inserted entity, all its original values are refreshed and 
		///  also <c>_EntityTrackingKey</c> is changed to reflect its new primary key values. The resulting <c>"EntityTrackingKey"</c> can be
		///  later used to track the entity with <see cref="EntityManager"/>.
		/// </para>
		///  <para>
		///  Only primitive properties are persisted to database. The related hierarchical entities defined as navigation properties
		///  will not be saved in data store. To save the graph of objects, use <see cref="DeepSave"/> method.
		///  </para>
		///  <para>
		/// The password is encrypted before it is stored.
		/// </para>
		///  <para>
		/// At a minimum, the primary key needs to be set before calling this method.
		/// </para>
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, PrinterAdmin entity)
		{
			SqlCeDatabase cmdDatabase = new SqlCeDatabase(_connectionString);

			int results = 0;
			
			using (SqlCeCommand cmd = new SqlCeCommand("PrinterAdmin"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_DeviceAdmin";
			
				if (transactionManager != null)
				{
					cmdDatabase = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					cmdDatabase = new SqlCeDatabase(_connectionString);
				}
				
				using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, cmdDatabase, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					SqlCeUpdatableRecord rec = rs.CreateRecord();
					rec.SetValue(rs.GetOrdinal(@"primaryKey"), entity.PrimaryKey);
					rec.SetValue(rs.GetOrdinal(@"AdminName"), entity.AdminName);
					rec.SetValue(rs.GetOrdinal(@"AdminPassword"), PrinterAdminProviderBaseCore.EncryptPwd(entity.AdminPassword));
					
					rs.Insert(rec);
					results++;
				}
			}
			
			entity.OriginalPrimaryKey = entity.PrimaryKey;			
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		/// Updates the specified entity.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">The <see cref="PrinterAdmin"/> object to update.</param>
		/// <remarks>
		/// Update an entity in the database that matches this object.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, PrinterAdmin entity)
		{
			SqlCeDatabase cmdDatabase = new SqlCeDatabase(_connectionString);

			int results = 0;
			
			using (SqlCeCommand cmd = new SqlCeCommand("PrinterAdmin"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_DeviceAdmin";
				cmd.SetRange(DbRangeOptions.Match, new object[]{entity.OriginalPrimaryKey}, null);
			
				if (transactionManager != null)
				{
					cmdDatabase = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					cmdDatabase = new SqlCeDatabase(_connectionString);
				}
				
				using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, cmdDatabase, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if (rs.Read())
					{
						rs.SetValue(rs.GetOrdinal(@"primaryKey"), entity.PrimaryKey);
						rs.SetValue(rs.GetOrdinal(@"AdminName"), entity.AdminName);
						rs.SetValue(rs.GetOrdinal(@"AdminPassword"), PrinterAdminProviderBaseCore.EncryptPwd(entity.AdminPassword));
						
						rs.Update();
						results++;
					}
				}
				
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			entity.OriginalPrimaryKey = entity.PrimaryKey;
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}

		#endregion Methods
	}
}
