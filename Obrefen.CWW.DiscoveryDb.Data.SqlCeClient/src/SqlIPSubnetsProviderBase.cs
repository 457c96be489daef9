using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the ADO.NET data access class for interacting with the 'IPSubnets' table.
	/// </summary>
	public class SqlIPSubnetsProviderBase : IPSubnetsProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the SqlIPSubnetsProviderBase class.
		/// </summary>
		public SqlIPSubnetsProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the SqlIPSubnetsProviderBase class.
		/// </summary>
		public SqlIPSubnetsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion Constructors

		#region Properties
		/// <summary>
		/// Gets or sets the connection string used to connect to the database.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Set to <code>true</code> for SqlCommands to use Stored Procedures, and <code>false</code> for inline queries.
		/// </summary>
		/// <value>The use stored procedure flag.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the Provider Invariant Name.
		/// </summary>
		/// <value>The provider invariant name or ADO.NET alias.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion Properties

		#region Methods
		#region Delete Methods
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			SqlCeDatabase database = new SqlCeDatabase(this._connectionString);
			SqlCeCommand commandWrapper = new SqlCeCommand("IPSubnets");
			commandWrapper.CommandType = System.Data.CommandType.TableDirect;
			commandWrapper.IndexName = "PK_IPSubnets";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
			int results = 0; 
				
			if ( transactionManager != null )
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
				
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if (rs.Read())
				{
					rs.Delete();
					results++;
				}
			}
			
			if( DataRepository.Provider.EnableEntityTracking )
			{
				EntityManager.StopTracking( EntityLocator.ConstructKeyFromPkItems(typeof(IPSubnets),primKey));
			}

			if (results == 0)
			{
				return false;
			}
			
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods

		/// <summary>
		/// Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Usage: Address = '10.0.0.0' AND Mask = '255.0.0.0'
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies a SQL WHERE clause (filter) to execute.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search.</param>
		/// <returns>A collection of <see cref="IPSubnets"/> objects.</returns>
		public override TList<IPSubnets> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string appendAnd = " AND ";
			count = -1;
			
			// security checking; prevents semi-colons from being used in the Where clause
			if( whereClause.IndexOf(";") > -1 )
			{
				return new TList<IPSubnets>();
			}
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [IPSubnets]");
			
			if (whereClause.IndexOf(" OR ") > 0)
			{
				appendAnd = " OR ";
			}
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// build the query by cycling the parts
			string[] parts = whereClause.ToLower().Split('|');
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i];	

				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += appendAnd;
				}

				if (part.Trim().StartsWith("primkey ") || part.Trim().StartsWith("primkey="))
				{
					commandWrapper.CommandText += "PrimKey = @PrimKey";
					object value = part.Replace("primkey", string.Empty).Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] { '\'' });
					database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, value);
				}
				else if (part.Trim().StartsWith("addressint ") || part.Trim().StartsWith("addressint="))
				{
					commandWrapper.CommandText += "AddressInt = @AddressInt";
					object value = part.Replace("addressint", string.Empty).Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] { '\'' });
					database.AddInParameter(commandWrapper, "@AddressInt", DbType.Int64, value);
				}
				else if (part.Trim().StartsWith("address ") || part.Trim().StartsWith("address="))
				{
					commandWrapper.CommandText += "Address = @Address";
					object value = part.Replace("address", string.Empty).Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] { '\'' });
					database.AddInParameter(commandWrapper, "@Address", DbType.AnsiString, value);
				}
				else if (part.Trim().StartsWith("mask ") || part.Trim().StartsWith("mask="))
				{
					commandWrapper.CommandText += "Mask = @Mask";
					object value = part.Replace("mask", string.Empty).Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] { '\'' });
					database.AddInParameter(commandWrapper, "@Mask", DbType.AnsiString, value);
				}
				else if (part.Trim().StartsWith("hopcount ") || part.Trim().StartsWith("hopcount="))
				{
					commandWrapper.CommandText += "Hopcount = @Hopcount";
					object value = part.Replace("hopcount", string.Empty).Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] { '\'' });
					database.AddInParameter(commandWrapper, "@Hopcount", DbType.Int32, value);
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + part);
				}
			}
				
			IDataReader reader = null;
			TList<IPSubnets> rows = new TList<IPSubnets>();
			
			try
			{
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader( transactionManager, commandWrapper );
				}
				else
				{
					reader = Utility.ExecuteReader( database, commandWrapper );
				}
					
				Fill(reader, rows, start, pageLength); // fill the datastore, apply the paging
				
				// get row count
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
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
		/// Gets a row from the datasource based on a parameter filter collection.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">A string that is a valid SQL ORDER BY body. Specifies an order in which to return the results.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search.</param>
		/// <returns>A collection of <see cref="IPSubnets"/> objects.</returns>
		public override TList<IPSubnets> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [IPSubnets]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [IPSubnets]");
				
			if (parameters != null)
			{
				int totalParameters = parameters.Count;
				for (int i = 0; i < totalParameters; i++)
				{
					SqlFilterParameter currentFilter = parameters[i];
					if (i == 0)
					{
						commandWrapper.CommandText += " WHERE " + currentFilter.Column + " = " + currentFilter.Name;
						countCommand.CommandText += " WHERE " + currentFilter.Column + " = " + currentFilter.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + currentFilter.Column + " = " + currentFilter.Name;
						countCommand.CommandText += " AND " + currentFilter.Column + " = " + currentFilter.Name;
					}
					commandWrapper.Parameters.AddWithValue(currentFilter.Name, currentFilter.Value);
					countCommand.Parameters.AddWithValue(currentFilter.Name, currentFilter.Value);
				}
			}

			if (!String.IsNullOrEmpty(orderBy))
			{
				commandWrapper.CommandText += " ORDER BY " + orderBy;
			}
				
			TList<IPSubnets> rows = new TList<IPSubnets>();
			
			IDataReader reader = null;
			try
			{
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader( transactionManager, commandWrapper );
				}
				else
				{
					reader = Utility.ExecuteReader( database, commandWrapper );
				}

				Fill( reader, rows, start, pageLength );
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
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

		#endregion

		#region Get Paged Methods

		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search.</param>
		/// <returns>A collection of <see cref="IPSubnets"/> objects.</returns>
		public override TList<IPSubnets> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPSubnets_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<IPSubnets> rows = new TList<IPSubnets>();
			
			try
			{
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader( transactionManager, commandWrapper );
				}
				else
				{
					reader = Utility.ExecuteReader( database, commandWrapper );
				}

				Fill( reader, rows, start, pageLength );
				
				// get row count
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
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
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE SQL clause.</param>
		/// <param name="orderBy">A string that is a valid SQL ORDER BY body. Specifies an order in which to return the results.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search.</param>
		/// <returns>A collection of <see cref="IPSubnets"/> objects.</returns>
		public override TList<IPSubnets> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			TList<IPSubnets> rows = new TList<IPSubnets>();
			
			using (SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [IPSubnets]"))
			{
				if (!String.IsNullOrEmpty(whereClause))
				{
					cmd.CommandText += " WHERE " + whereClause;
				}

				if (!String.IsNullOrEmpty(orderBy))
				{
					cmd.CommandText += " ORDER BY " + orderBy;
				}

				if ( transactionManager != null )
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader( transactionManager, cmd ) as SqlCeDataReader)
					{
						Fill( rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader( database, cmd ) as SqlCeDataReader)
					{
						Fill( rdr, rows, start, pageLength);
					}
				}
				count = rows.Count;
			} // EO using			
			return rows;
		}
		#endregion
		
		#region GetByPrimKey
		/// <summary>
		/// Gets rows from the datasource based on the PK_IPSubnets index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <param name="start">Row number, at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search.</param>
		/// <returns>Returns an instance of the <see cref="IPSubnets"/> class.</returns>
		public override IPSubnets GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			TList<IPSubnets> rows = new TList<IPSubnets>();
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			using (SqlCeCommand cmd = new SqlCeCommand("IPSubnets"))
			{
				cmd.CommandType = System.Data.CommandType.TableDirect;
				cmd.IndexName = "PK_IPSubnets";
				cmd.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
				
				if ( transactionManager != null )
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader( transactionManager, cmd ) as SqlCeDataReader)
					{
						Fill( rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader( database, cmd ) as SqlCeDataReader)
					{
						Fill( rdr, rows, start, pageLength);
					}
				}
				count = rows.Count;
			} // EO using			
		
			if (rows.Count == 1)
			{
				return rows[ 0 ];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion

		#region Bulk Insert
		/// <summary>
		/// Bulk Inserts list of rows collection into DataTable.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList&lt;IPSubnets&gt;"/> collection to be persisted.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<IPSubnets> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion
		
		#region Inserts
		
		/// <summary>
		/// Inserts a row into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="IPSubnets"/> instance.</param>
		/// <returns>Returns a value indicating whether the operation succeeded based on TransactionManager.</returns>
		public override bool Insert(TransactionManager transactionManager, IPSubnets entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			int results = 0;
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("IPSubnets"))
			{
				commandWrapper.CommandType = System.Data.CommandType.TableDirect;
				commandWrapper.IndexName = "PK_IPSubnets";
				
				if ( transactionManager != null )
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database,
							commandWrapper,
							ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					SqlCeUpdatableRecord record = rs.CreateRecord();
					
					
					record.SetValue(rs.GetOrdinal("AddressInt"), entity.AddressInt);
					record.SetValue(rs.GetOrdinal("Address"), entity.Address);
					record.SetValue(rs.GetOrdinal("Mask"), entity.Mask);
					record.SetValue(rs.GetOrdinal("Hopcount"), entity.Hopcount);
					
					
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					
					entity.PrimKey = (System.Int32)rs.GetValue(rs.GetOrdinal("PrimKey"));
					results ++;
				}
			}
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}

		#endregion
		
		#region Updates

		/// <summary>
		/// Updates a row in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="IPSubnets"/> instance to be updated.</param>
		/// <returns>Returns a value indicating whether the operation succeeded based on TransactionManager.</returns>
		public override bool Update(TransactionManager transactionManager, IPSubnets entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("IPSubnets"))
			{
				commandWrapper.CommandType = System.Data.CommandType.TableDirect;
				commandWrapper.IndexName = "PK_IPSubnets";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.PrimKey }, null);
				
				if ( transactionManager != null )
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database,
							commandWrapper,
							ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					if (rs.Read())
					{
						rs.SetValue(rs.GetOrdinal("AddressInt"), entity.AddressInt);
						rs.SetValue(rs.GetOrdinal("Address"), entity.Address);
						rs.SetValue(rs.GetOrdinal("Mask"), entity.Mask);
						rs.SetValue(rs.GetOrdinal("Hopcount"), entity.Hopcount);
						rs.Update();
						results ++;
					}
				}
			}
			
			if( DataRepository.Provider.EnableEntityTracking )
			{
				EntityManager.StopTracking( entity.EntityTrackingKey );
			}	
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}
		#endregion		
		
		

		#endregion
	} // end class
} // end namespace
