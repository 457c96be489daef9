#region Using Directives
#region

using System;
using System.Data;
using System.Data.Common;

using System.Data.SqlServerCe;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using SqlCE = Microsoft.Practices.EnterpriseLibrary.Data.SqlCe; 

#endregion

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// Base SqlDiscAppSettingsProvider
	/// </summary>
	public class SqlDiscAppSettingsProviderBase : DiscAppSettingsProviderBase
	{
	#region Private Members

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

	#endregion
		
	#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDiscAppSettingsProviderBase"/> class.
		/// </summary>
		public SqlDiscAppSettingsProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDiscAppSettingsProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlDiscAppSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
	#endregion	
		
	#region Properties
	
		/// <summary>
		/// Gets or sets the ConnectionString value.
		/// </summary>
		/// <value>The connection string property.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value;}
		}

		/// <summary>
		/// Gets or sets the UseStoredProcedure value.
		/// </summary>
		/// <value>The use stored procedure property.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value;}
		}

		/// <summary>
		/// Gets or sets the ProviderInvariantName value.
		/// </summary>
		/// <value>The provider invariant name property.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value;}
		}

	#endregion

	#region Custom Delete Methods
	
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Note that a SQL TableDirect query does not perform CHECK constraint validation.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="da_primKey">The primary key of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int da_primKey)
		{
			SqlCE.SqlCeDatabase sqlDb = new SqlCE.SqlCeDatabase(_connectionString);

			SqlCeCommand cmd = new SqlCeCommand("DiscAppSettings");
			cmd.CommandType = CommandType.TableDirect;
			cmd.IndexName = "PK_DiscAppSettings";
			cmd.SetRange(DbRangeOptions.Match, new object[] { da_primKey }, null);
			

			int results = 0;
			
			if (transactionManager != null)
			{
				sqlDb = new SqlCE.SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				sqlDb = new SqlCE.SqlCeDatabase(_connectionString);
			}

			using (SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, sqlDb, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if ( resultSet.Read() )
				{
					resultSet.Delete();
					results++;
				}
			}

		
			
			// if tracking enabled remove item
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscAppSettings),new Object[]{ da_primKey}));
			}
			
			if ( results == 0 )
				return false;
				
			return System.Convert.ToBoolean( results );
		}

		
	
		#endregion
	
	#region Find Methods
		
		#region Custom String Builder Find Methods
		
		/// <summary>
		///  Returns all rows from the DiscAppSettings table that match the criteria 'da_primKey = @da_primKey AND da_name = @da_name AND da_value = @da_value AND da_type = @da_type'.
		///  Use this overload to fill the total item count into the out param TotalCount.
		/// </summary>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="start">Gets the row number to start at.</param>
		/// <param name="pageLength">Gets number of rows to return.</param>
		/// <param name="count">Retrieves total number of rows that match the query.</param>
		/// <returns>A <see cref="TList"/> of <c>DiscAppSettings</c> entities that matched the filter.</returns>
		public override TList<DiscAppSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// For code security, ensure that no user clause uses ';'
			string AND_STRING = " AND ";
			count = -1;

			if (whereClause.IndexOf(";") > -1)
				return new TList<DiscAppSettings>();

			SqlCE.SqlCeDatabase database = new SqlCE.SqlCeDatabase(_connectionString);
			DbCommand cmd = database.GetSqlStringCommand("SELECT * FROM [DiscAppSettings]");

			if (whereClause.IndexOf(" OR ") > 0)
				AND_STRING = " OR ";

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			string[] values = whereClause.ToLower().Split('|');

			char[] split = new char[1];
			split[0] = '=';

			char[] quote = new char[1];
			quote[0] = '\'';

			for (int i = 0; i < values.Length; i++)
			{
				string exp = values[i];

				// insert syntax required by Sql CE
				if (i == 0)
					cmd.CommandText += " WHERE ";
				else
					cmd.CommandText += AND_STRING;

				if (exp.Trim().StartsWith("da_primkey ") || exp.Trim().StartsWith("da_primkey="))
				{
					cmd.CommandText += "da_primKey = @da_primKey";
					object value = exp.Replace("da_primkey", String.Empty).Trim().TrimStart(split).Trim().Trim(quote);
					database.AddInParameter(cmd, "@da_primKey", DbType.Int32, value);
					continue;
				}
				if (exp.Trim().StartsWith("da_name ") || exp.Trim().StartsWith("da_name="))
				{
					cmd.CommandText += "da_name = @da_name";
					object value = exp.Replace("da_name", String.Empty).Trim().TrimStart(split).Trim().Trim(quote);
					database.AddInParameter(cmd, "@da_name", DbType.String, value);
					continue;
				}
				if (exp.Trim().StartsWith("da_value ") || exp.Trim().StartsWith("da_value="))
				{
					cmd.CommandText += "da_value = @da_value";
					object value = exp.Replace("da_value", String.Empty).Trim().TrimStart(split).Trim().Trim(quote);
					database.AddInParameter(cmd, "@da_value", DbType.String, value);
					continue;
				}
				if (exp.Trim().StartsWith("da_type ") || exp.Trim().StartsWith("da_type="))
				{
					cmd.CommandText += "da_type = @da_type";
					object value = exp.Replace("da_type", String.Empty).Trim().TrimStart(split).Trim().Trim(quote);
					database.AddInParameter(cmd, "@da_type", DbType.String, value);
					continue;
				}
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + exp);
			}

			IDataReader reader = null;
			TList<DiscAppSettings> rows = new TList<DiscAppSettings>();
			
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

				DiscAppSettingsProviderBaseCore.Fill( reader, rows, start, pageLength);
				if (reader.NextResult())
					if (reader.Read()) count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return rows;
		}

		/// <summary>
		///  Returns a sql query filtered DiscAppSettings records.
		///  Use this overload to fill the total item count into the out param TotalCount.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A Parameter objects.</param>
		/// <param name="orderBy">A order by object.</param>
		/// <param name="start"> hidden </param>
		/// <param name="pageLength">hidden </param>
		/// <param name="count">hidden</param>
		/// <returns>A <see cref="TList&lt;DiscAppSettings&gt;"/> instance.</returns>
		public override TList<DiscAppSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy,  int start, int pageLength, out int count)
		{
			SqlCE.SqlCeDatabase key = new SqlCE.SqlCeDatabase(_connectionString);
			SqlCeCommand cmd = (SqlCeCommand)key.GetSqlStringCommand("SELECT * FROM [DiscAppSettings]");

			if (parameters != null)
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter parameter = parameters[i];
					
					if (i == 0)
						cmd.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
					else
						cmd.CommandText += " AND " + parameter.Column + " = " + parameter.Name;

					cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}

			TList<DiscAppSettings> rows = new TList<DiscAppSettings>();
			IDataReader reader = null;
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(key, cmd);
				}

				DiscAppSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = rows.Count;
				if (reader.NextResult())
					if (reader.Read()) count = reader.GetInt32(0);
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
		///	Gets All DiscAppSettings objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start"> hidden </param>
		/// <param name="pageLength">hidden </param>
		/// <param name="count">hidden</param>
		/// <returns>A <see cref="TList&lt;DiscAppSettings&gt;"/> class.</returns>
		public override TList<DiscAppSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCE.SqlCeDatabase database = new SqlCE.SqlCeDatabase(_connectionString);
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database,"dbo.DiscAppSettings_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<DiscAppSettings> rows = new TList<DiscAppSettings>();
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

				DiscAppSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
					if (reader.Read()) count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return rows;
		}
		
		/// <summary>
		///	Gets a page of DiscAppSettings objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause"> hidden </param>
		/// <param name="orderBy"> hidden </param>
		/// <param name="start"> hidden </param>
		/// <param name="pageLength">hidden </param>
		/// <param name="count">hidden</param>
		/// <returns>A <see cref="TList&lt;DiscAppSettings&gt;"/> class.</returns>
		public override TList<DiscAppSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCE.SqlCeDatabase database = new SqlCE.SqlCeDatabase(_connectionString);
			TList<DiscAppSettings> list = new TList<DiscAppSettings>();
			
			using ( SqlCeCommand cmd = new SqlCeCommand(  "SELECT * FROM [DiscAppSettings]" ) )
			{
				if ( !string.IsNullOrEmpty(whereClause) )
				{
					cmd.CommandText += " WHERE " + whereClause;
				}				
				
				if ( !string.IsNullOrEmpty(orderBy) )
				{
					cmd.CommandText += " ORDER BY " + orderBy;
				}
					
				if (transactionManager != null)
				{
					using ( SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader )
					{
						DiscAppSettingsProviderBaseCore.Fill(rdr, list, start, pageLength);
					}
				}
				else
				{
					using ( SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as SqlCeDataReader )
					{
						DiscAppSettingsProviderBaseCore.Fill(rdr, list, start, pageLength);
					}
				}
				count = list.Count;
			}
			
			return list;
		}
		#endregion
	
		#region GetByXXX Methods
	
		/// <summary>
		/// 	Gets DiscAppSettings objects from the datasource by da_primKey index.
		///		Load all TEXT and IMAGE column data.
		/// </summary>
		/// <remarks>
		/// Note that a SQL TableDirect query does not perform CHECK constraint validation.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="da_primKey"></param>
		/// <returns>Returns a collection of <see cref="DiscAppSettings"/> class.</returns>
		public override DiscAppSettings GetByDa_primKey(TransactionManager transactionManager, int da_primKey, int start, int pageLength, out int count)
		{
			 TList<DiscAppSettings> rows = new TList<DiscAppSettings>();
			 SqlCE.SqlCeDatabase database = new SqlCE.SqlCeDatabase(_connectionString);

			using ( SqlCeCommand cmd = new SqlCeCommand( "DiscAppSettings" ) )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_DiscAppSettings";
				cmd.SetRange(DbRangeOptions.Match, new object[] { da_primKey }, null);
			

				if (transactionManager != null)
				{
					using ( SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader )
					{
						DiscAppSettingsProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using ( SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as SqlCeDataReader )
					{
						DiscAppSettingsProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				
				count = rows.Count;
			}
			
			if (rows.Count == 1)
				return rows[0];

			if ( rows.Count == 0 )
				return null;
				
			throw new DataException("Cannot find the unique instance of the class.");
		}
		

		#endregion

    #endregion

	#region BulkInsert Methods

		/// <summary>
		///    Bulk copy is not available for this data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The entities to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscAppSettings> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

	#endregion
				
	#region Insert Methods
		
		/// <summary>
		///    Inserts a DiscAppSettings object using a CE Updatable RecordSet.
		/// </summary>
		/// <remarks>The da_primKey column is an identity column, so it is not set on insert; the generated value is read back into the entity.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">DiscAppSettings object to insert. May not be null.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		public override bool Insert(TransactionManager transactionManager, DiscAppSettings entity)
		{
			int results = 0;
			SqlCE.SqlCeDatabase database = new SqlCE.SqlCeDatabase(_connectionString);

			// Create an Updatable Table
			using ( SqlCeCommand cmd = new SqlCeCommand( "DiscAppSettings" ) )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_DiscAppSettings";

				if (transactionManager != null)
				{
					database = new SqlCE.SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCE.SqlCeDatabase(_connectionString);
				}

				using ( SqlCeResultSet results_Set = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable) )
				{
					// Create New Record
					SqlCeUpdatableRecord record;
					record = results_Set.CreateRecord();
			
					// Initialize Record
					record.SetValue(results_Set.GetOrdinal("da_name"), entity.Da_name);
					record.SetValue(results_Set.GetOrdinal("da_value"), entity.Da_value);
					record.SetValue(results_Set.GetOrdinal("da_type"), entity.Da_type);

					// Insert Record
					results_Set.Insert(record, DbInsertOptions.PositionOnInsertedRow);

					entity.Da_primKey = (Int32)results_Set.GetValue(results_Set.GetOrdinal("da_primKey"));
					results++; 
				}
							
				
			}
			
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean( results );
		}
				
	#endregion


    #region Update Methods

		/// <summary>
		/// 	Updates an existing row in the DataSource. 
		/// </summary>
		/// <remarks>
		/// The entity is updated using a CE Updatable RecordSet.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">DiscAppSettings object to update. May not be null.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		public override bool Update(TransactionManager transactionManager, DiscAppSettings entity)
		{
			int results = 0;
			SqlCE.SqlCeDatabase database = new SqlCE.SqlCeDatabase(_connectionString);

			using ( SqlCeCommand cmd = new SqlCeCommand( "DiscAppSettings" ) )
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_DiscAppSettings";
				cmd.SetRange(DbRangeOptions.Match, new object[] { entity.Da_primKey }, null);
			
				if (transactionManager != null)
				{
					database = new SqlCE.SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCE.SqlCeDatabase(_connectionString);
				}

				using ( SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable) )
				{
					if ( resultSet.Read() )
					{
						resultSet.SetValue(resultSet.GetOrdinal("da_name"), entity.Da_name);
						resultSet.SetValue(resultSet.GetOrdinal("da_value"), entity.Da_value);
						resultSet.SetValue(resultSet.GetOrdinal("da_type"), entity.Da_type);

						resultSet.Update();
						results++;
					}
				}
				
				
			}
			
			
			// if tracking enabled stop tracking the entity
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean( results );
		}	
		
		#endregion
	}
}
