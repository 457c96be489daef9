using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the SqlCeProvider base implementation for accessing the 
	/// AddDeviceAsync data stored in a SQL Server Compact Edition database.
	///</summary>
	public class SqlAddDeviceAsyncProviderBase : AddDeviceAsyncProviderBase
	{
		#region Declarations
	
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		///	Constructs a SqlAddDeviceAsyncProviderBase.
		/// </summary>
	    public SqlAddDeviceAsyncProviderBase()
	    {
	    }
		
		/// <summary>
		///	Constructs a SqlAddDeviceAsyncProviderBase.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public SqlAddDeviceAsyncProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties
	
		///<summary>
		/// 	Gets or sets the connection string.
		///</summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		///<summary>
		/// 	Gets or sets a value indicating whether stored procedures are used.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		///<summary>
		/// 	Gets or sets the provider invariant name.
		///</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#endregion
		
		#region Delete Methods


        /// <summary>
        ///	Deletes a row from the [AddDeviceAsync] via primary key.
        /// </summary>
		/// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> that represents the transaction.</param>
		/// <param name="primKey"> Primary Key.</param>
        /// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="Obrefen.CWW.DiscoveryDb.Entities.DataException"/>
		public override  bool Delete(TransactionManager  transactionManager, System.Int32 primKey)
		{
			// declare the database used
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			// declare the command 
			SqlCeCommand cmd = new SqlCeCommand("AddDeviceAsync");
			cmd.CommandType = CommandType.TableDirect;
			cmd.IndexName = "PK_AddDeviceAsync";
			cmd.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
		
			int result = 0;
		
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}

			// execute the command
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd,ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if (rs.Read())
				{
					rs.Delete();
					result++;
				}
			}
			
			if (DataRepository.Provider.EnableEntityTracking == true)
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(AddDeviceAsync), primKey));

			if (result == 0) return (false);
			return Convert.ToBoolean(result); 
		}


        #endregion Delete Methods

        #region Find Methods

		#region Find - By Where

        /// <summary>
        /// 	Finds rows in the database that match the parameters and returns a collection of 'AddDeviceAsync' objects using
        ///		paging.
        /// </summary>
        /// <remarks>
        /// 	Operators must be capitalized (OR, AND)
        /// 	Columns/ParameterNames are CaSe SeNsItIvE
        /// 	Supported Operators: "=", "<>", ">", ">=", "<", "<=", "LIKE", "(", ")"
        /// </remarks>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="whereClause">The WHERE clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource that match the criteria.</param>
        /// <returns>Returns a typed collection of 'AddDeviceAsync' objects.</returns>
		/// <exception cref="Obrefen.CWW.DiscoveryDb.Entities.DataException"/>
		public override TList<AddDeviceAsync> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string append = " AND ";
			count = -1;
			
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<AddDeviceAsync>();
			}



			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
	        SqlCeCommand cmd = (SqlCeCommand) database.GetSqlStringCommand("SELECT * FROM [AddDeviceAsync]");
	        
	        if (whereClause.IndexOf(" OR ") > 0)
	        {
				append = " OR ";
			}
	        
			// replace instances of AND and OR with a delimeter for the split
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			string[] strArray = whereClause.ToLower().Split('|');

			char[] equalSign = { '=' };
			char[] singleQuote = { '\'' };
			
			for (int i = 0; i < strArray.Length; i++)
			{
				string item = strArray[i];
				
				// build SQL WHERE clause
				if (i == 0) 
					cmd.CommandText += " WHERE ";
				else
					cmd.CommandText += append;
				
				// figure out the appended SQL @Parameters
				if (item.Trim().StartsWith("primkey ") || item.Trim().StartsWith("primkey="))
				{
					cmd.CommandText += "PrimKey = @PrimKey";
					// trim unwanted "="; trim unwanted white space, and then trim the "'" chars
					object parameter = item.Replace("primkey", String.Empty).Trim().TrimStart( equalSign ).Trim().Trim( singleQuote);
					database.AddInParameter(cmd, "@PrimKey", DbType.Int32, parameter);
				}
				else if (item.Trim().StartsWith("asynctype ") || item.Trim().StartsWith("asynctype="))
				{
					cmd.CommandText += "AsyncType = @AsyncType";
					// trim unwanted "="; trim unwanted white space, and then trim the "'" chars
					object parameter = item.Replace("asynctype", String.Empty).Trim().TrimStart( equalSign ).Trim().Trim( singleQuote);
					database.AddInParameter(cmd, "@AsyncType", DbType.Int32, parameter);
				}
				else if (item.Trim().StartsWith("ipaddressdecimal ") || item.Trim().StartsWith("ipaddressdecimal="))
				{
					cmd.CommandText += "ipAddressDecimal = @ipAddressDecimal";
					// trim unwanted "="; trim unwanted white space, and then trim the "'" chars
					object parameter = item.Replace("ipaddressdecimal", String.Empty).Trim().TrimStart( equalSign ).Trim().Trim( singleQuote);
					database.AddInParameter(cmd, "@ipAddressDecimal", DbType.AnsiString, parameter);
				}
				else if (item.Trim().StartsWith("subnetmask ") || item.Trim().StartsWith("subnetmask="))
				{
					cmd.CommandText += "SubnetMask = @SubnetMask";
					// trim unwanted "="; trim unwanted white space, and then trim the "'" chars
					object parameter = item.Replace("subnetmask", String.Empty).Trim().TrimStart( equalSign ).Trim().Trim( singleQuote);
					database.AddInParameter(cmd, "@SubnetMask", DbType.AnsiString, parameter);
				}
				else if (item.Trim().StartsWith("deviceidentifier1 ") || item.Trim().StartsWith("deviceidentifier1="))
				{
					cmd.CommandText += "DeviceIdentifier1 = @DeviceIdentifier1";
					// trim unwanted "="; trim unwanted white space, and then trim the "'" chars
					object parameter = item.Replace("deviceidentifier1", String.Empty).Trim().TrimStart( equalSign ).Trim().Trim( singleQuote);
					database.AddInParameter(cmd, "@DeviceIdentifier1", DbType.String, parameter);
				}
				else if (item.Trim().StartsWith("deviceidentifier2 ") || item.Trim().StartsWith("deviceidentifier2="))
				{
					cmd.CommandText += "DeviceIdentifier2 = @DeviceIdentifier2";
					// trim unwanted "="; trim unwanted white space, and then trim the "'" chars
					object parameter = item.Replace("deviceidentifier2", String.Empty).Trim().TrimStart( equalSign ).Trim().Trim( singleQuote);
					database.AddInParameter(cmd, "@DeviceIdentifier2", DbType.String, parameter);
				}
				else if (item.Trim().StartsWith("discoveryparam1 ") || item.Trim().StartsWith("discoveryparam1="))
				{
					cmd.CommandText += "DiscoveryParam1 = @DiscoveryParam1";
					// trim unwanted "="; trim unwanted white space, and then trim the "'" chars
					object parameter = item.Replace("discoveryparam1", String.Empty).Trim().TrimStart( equalSign ).Trim().Trim( singleQuote);
					database.AddInParameter(cmd, "@DiscoveryParam1", DbType.String, parameter);
				}
				else if (item.Trim().StartsWith("discoveryparam2 ") || item.Trim().StartsWith("discoveryparam2="))
				{
					cmd.CommandText += "DiscoveryParam2 = @DiscoveryParam2";
					// trim unwanted "="; trim unwanted white space, and then trim the "'" chars
					object parameter = item.Replace("discoveryparam2", String.Empty).Trim().TrimStart( equalSign ).Trim().Trim( singleQuote);
					database.AddInParameter(cmd, "@DiscoveryParam2", DbType.String, parameter);
				}
				else if (item.Trim().StartsWith("ipv6prefix ") || item.Trim().StartsWith("ipv6prefix="))
				{
					cmd.CommandText += "IPv6Prefix = @IPv6Prefix";
					// trim unwanted "="; trim unwanted white space, and then trim the "'" chars
					object parameter = item.Replace("ipv6prefix", String.Empty).Trim().TrimStart( equalSign ).Trim().Trim( singleQuote);
					database.AddInParameter(cmd, "@IPv6Prefix", DbType.Int32, parameter);
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
				}
	        }
	        
			IDataReader reader = null;
			TList<AddDeviceAsync> rows = new TList<AddDeviceAsync>();
	        try
	        {
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
				
				AddDeviceAsyncProviderBaseCore.Fill(reader, rows, start, pageLength);
				if ((reader).NextResult())
				{
					// get the total rows available
					if ((reader).Read()) count = (reader).GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		#endregion
		
		#region Find - By SqlFilterParameterCollection
		
        /// <summary>
        /// 	Find rows in the database that match the filter and returns a collection of 'AddDeviceAsync' objects.
        /// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="parameters">A collection of parameters which define the filtering.</param>
        /// <param name="orderBy">The ORDER BY clause.</param>
        /// <remarks>All filter parameters are joined with an AND expression.  Operator is always '='.</remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return (Used for paging).</param>
		/// <param name="count">Number of rows in the DataSource that match the criteria.</param>
        /// <returns>Returns a typed collection of 'AddDeviceAsync' objects.</returns>
		/// <exception cref="Obrefen.CWW.DiscoveryDb.Entities.DataException"/>
		public override TList<AddDeviceAsync> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
	        SqlCeCommand cmd = (SqlCeCommand) database.GetSqlStringCommand("SELECT * FROM [AddDeviceAsync]");
	        SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [AddDeviceAsync]");
	        
	        if (parameters != null)
	        {
		        {
		        	int i = 0;
					foreach ( SqlFilterParameter param in parameters )
					{
						if (i == 0)
						{
							cmd.CommandText += " WHERE " + param.Column + " = " + param.Name;
							countCommand.CommandText += " WHERE " + param.Column + " = " + param.Name;
						}
						else
						{
							cmd.CommandText += " AND " + param.Column + " = " + param.Name;
							countCommand.CommandText += " AND " + param.Column + " = " + param.Name;
						}

						cmd.Parameters.AddWithValue(param.Name, param.Value);
						countCommand.Parameters.AddWithValue(param.Name, param.Value);
	
						i++;
					}
		        }
	        }
	        
			TList<AddDeviceAsync> rows = new TList<AddDeviceAsync>();
			IDataReader reader = null;
	        try
	        {
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
			
				AddDeviceAsyncProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			

			return rows;
		} 
		#endregion

        #endregion

		#region Get Methods

		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of 'AddDeviceAsync' objects.</returns>
		/// <exception cref="Obrefen.CWW.DiscoveryDb.Entities.DataException"/>
		public override TList<AddDeviceAsync> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "dbo.AddDeviceAsync_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<AddDeviceAsync> rows = new TList<AddDeviceAsync>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}

				AddDeviceAsyncProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if ((reader).NextResult())
				{
					// get the total rows available
					if ((reader).Read()) count = (reader).GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return rows;
		}

		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows read.</param>
		/// <returns>Returns a typed collection of 'AddDeviceAsync' objects.</returns>
		/// <exception cref="Obrefen.CWW.DiscoveryDb.Entities.DataException"/>
		public override TList<AddDeviceAsync> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// declare the database used
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<AddDeviceAsync> rows = new TList<AddDeviceAsync>();

			// declare the command 
			using (SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [AddDeviceAsync]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					cmd.CommandText += " WHERE " + whereClause;
				}

				if (!string.IsNullOrEmpty(orderBy))
				{
					cmd.CommandText += " ORDER BY " + orderBy;
				}

				// execute the command
				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						AddDeviceAsyncProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						AddDeviceAsyncProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}

				count = rows.Count;
			}

			return rows;
		}

		#endregion

        #region Get By Index Methods
		
        /// <summary>
        ///	Gets rows from the datasource based on the primary key PK_AddDeviceAsync index.
        ///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	    /// <param name="primKey"> Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Returns the number of rows matching the key value.  Should be 0 or 1.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> class.</returns>
		/// <exception cref="Obrefen.CWW.DiscoveryDb.Entities.DataException"/>
		public override AddDeviceAsync GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
            TList<AddDeviceAsync> rows = new TList<AddDeviceAsync>();

			// declare the database used
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			// declare the command 
			using (SqlCeCommand cmd = new SqlCeCommand("AddDeviceAsync"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_AddDeviceAsync";
				cmd.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
		
				// execute the command
				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						AddDeviceAsyncProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						AddDeviceAsyncProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
			
				count = rows.Count;
			}

            // Return the row (if any ) in this index and key
			if (rows.Count == 1) return rows[0];
			
			// nothing found
			if (rows.Count == 0) return null;
			
			// Index or PK is on the table and something really wrong with the query generated.
			throw new System.Data.DataException("Cannot find the unique instance of the class.");
		}

        #endregion
        
        #region Helper Functions
		
		/// <summary>
		/// Bulk inserts AddDeviceAsync entities.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="entities">The TList that will contain the entities being added through a Bulk Insert operation.</param>
		/// <remarks>
		///		SQL Server Compact Edition does not support bulk copy operations, so this method always throws a NotImplementedException.
		/// </remarks>
		/// <exception cref="Obrefen.CWW.DiscoveryDb.Entities.DataException"/>
		public override void BulkInsert(TransactionManager transactionManager, TList<AddDeviceAsync> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}	

       	#endregion Helper Functions

		#region Insert Methods

        /// <summary>
        ///	Inserts a AddDeviceAsync object into the datasource using a SqlCeDatabase.
        /// </summary>
        /// <remarks>
        ///	A new record is inserted into the [AddDeviceAsync] table
        ///	and the generated PrimKey is written back to the AddDeviceAsync object.
        /// </remarks>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync object.</param>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <exception cref="Obrefen.CWW.DiscoveryDb.Entities.DataException"/>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, AddDeviceAsync entity)
		{
			// declare the database used
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			int result = 0;
			
			// declare the command 
			using (SqlCeCommand cmd = new SqlCeCommand("AddDeviceAsync"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_AddDeviceAsync";
				
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

				// execute the command
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd,ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					// Create a record for the result set.
					SqlCeUpdatableRecord record = rs.CreateRecord();
					record.SetValue(rs.GetOrdinal("AsyncType"), entity.AsyncType);
					record.SetValue(rs.GetOrdinal("ipAddressDecimal"), entity.IpAddressDecimal);
					record.SetValue(rs.GetOrdinal("SubnetMask"), entity.SubnetMask);
					record.SetValue(rs.GetOrdinal("DeviceIdentifier1"), entity.DeviceIdentifier1);
					record.SetValue(rs.GetOrdinal("DeviceIdentifier2"), entity.DeviceIdentifier2);
					record.SetValue(rs.GetOrdinal("DiscoveryParam1"), entity.DiscoveryParam1);
					record.SetValue(rs.GetOrdinal("DiscoveryParam2"), entity.DiscoveryParam2);
					record.SetValue(rs.GetOrdinal("IPv6Prefix"), entity.IPv6Prefix);
					
					
					// Insert the record
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);

					// Read the generated primary key from the inserted row
					entity.PrimKey = (int)rs.GetValue(rs.GetOrdinal("PrimKey"));
					result++;
				}
			}

			// Accept Changes
			entity.AcceptChanges();
			
			return Convert.ToBoolean(result);
	    }

		#endregion Insert Methods
		
		#region Update Methods

        /// <summary>
        ///	Updates an existing row in the primary key data source using SqlCeDatabase.
        ///	The open cursor is positioned using the primary key of the entity Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync,
		///	then the CE table cursor is updated using the entity object value.
        /// </summary>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync object.</param>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <exception cref="Obrefen.CWW.DiscoveryDb.Entities.DataException"/>
		/// <remarks>
		///	You also need to check for concurrency violoations yourself.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, AddDeviceAsync entity)
		{
			// declare the database used
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			int result = 0;
			
			// declare the command 
			using (SqlCeCommand cmd = new SqlCeCommand("AddDeviceAsync"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_AddDeviceAsync";
				cmd.SetRange(DbRangeOptions.Match, new object[] { entity.PrimKey }, null);
		
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

				// execute the command
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd,ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if (rs.Read())
					{
						rs.SetValue(rs.GetOrdinal("AsyncType"), entity.AsyncType);
						rs.SetValue(rs.GetOrdinal("ipAddressDecimal"), entity.IpAddressDecimal);
						rs.SetValue(rs.GetOrdinal("SubnetMask"), entity.SubnetMask);
						rs.SetValue(rs.GetOrdinal("DeviceIdentifier1"), entity.DeviceIdentifier1);
						rs.SetValue(rs.GetOrdinal("DeviceIdentifier2"), entity.DeviceIdentifier2);
						rs.SetValue(rs.GetOrdinal("DiscoveryParam1"), entity.DiscoveryParam1);
						rs.SetValue(rs.GetOrdinal("DiscoveryParam2"), entity.DiscoveryParam2);
						rs.SetValue(rs.GetOrdinal("IPv6Prefix"), entity.IPv6Prefix);
	
						rs.Update();
						result++;
					}
				}
			}
			
			
			if (DataRepository.Provider.EnableEntityTracking == true)
				EntityManager.StopTracking(entity.EntityTrackingKey);
		
			entity.AcceptChanges();
		
			return Convert.ToBoolean(result);
		}

		#endregion Update Methods
	}
}
