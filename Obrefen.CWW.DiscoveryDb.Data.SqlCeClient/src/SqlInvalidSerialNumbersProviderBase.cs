using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#region Custom using statements
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the Data Access Logic Component for the InvalidSerialNumbers business entity.
	/// This is the SqlCe Compact Edition implementation using the Microsoft Enterprise Library Data Access Application Block.	
	/// </summary>	
	public class SqlInvalidSerialNumbersProviderBase : InvalidSerialNumbersProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#region Constructors
		
		/// <summary>
		/// Create a new instance of SqlInvalidSerialNumbersProviderBase.
		/// </summary>
		/// <remarks>The connectionString and useStoredProcedure must be passed with each call.</remarks>		
		public SqlInvalidSerialNumbersProviderBase() 
		{
		}
		
		/// <summary>
		/// Create a new instance of SqlInvalidSerialNumbersProviderBase.
		/// </summary>
		public SqlInvalidSerialNumbersProviderBase(string connectionString, bool useStoredProcedure, String providerInvariantName) 
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		
			
		/// <summary>
		/// Gets or sets the ConnectionString used to connect to the data, and affects all queries that use this instance.
		/// </summary>		
		public string ConnectionString
		{
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}
			
		/// <summary>
		/// Gets or sets a value indicating if stored procedures are used with this instance, thus affecting all queries.
		/// </summary>		
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the Provider's Invariant Name throughout the lifetime of the object(affecting all queries).
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion 
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on the primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="is_primKey">. Primary Key.</param>
		/// <returns>Returns true if operation is suceeded otherwise false.</returns>
		public override bool Delete(TransactionManager transactionManager, int is_primKey)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = new SqlCeCommand("InvalidSerialNumbers");
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName  = "PK_InvalidSerialNumbers";
			commandWrapper.SetRange( DbRangeOptions.Match, new Object[]{ is_primKey} , null);
			int results = 0;

			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			
			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{
				if (rs.Read())
				{
					rs.Delete();
					results++;
				}
			}

			if (DataRepository.Provider.EnableEntityTracking) 
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(InvalidSerialNumbers), new object[] { is_primKey }));
			if (results == 0) return false;
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods
		
		/// <summary>
		///		Fill a TList&lt;InvalidSerialNumbers&gt; From a where clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A string representing the WHERE predicate of the sql query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows in the query.</param>
		/// <returns>TList&lt;InvalidSerialNumbers&gt;.</returns>
		/// <remarks>SQL Server Compact does not have TOP @count clause.</remarks>
		public override TList<InvalidSerialNumbers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string strOp = " AND ";
			count = -1;
			
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<InvalidSerialNumbers>();
			}
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [InvalidSerialNumbers]");

			whereClause = whereClause.Replace(" AND ", "| AND ").Replace(" OR ", "| OR ");
			string[] conditions = whereClause.ToLower().Split('|');
			char[] equalSign = new char[]{'='};
			char[] singleQuote = new char[]{'\''};
			
			for (int i=0; i < conditions.Length; i++)
			{
				string s = conditions[i];
				if (i == 0) commandWrapper.CommandText += " WHERE ";
				else
				{
					strOp = s.StartsWith(" or ") ? " OR " : " AND ";
					s = s.Substring(strOp.Length);
					commandWrapper.CommandText += strOp;
				}
				
				if (s.Trim().StartsWith("is_primkey ")  || s.Trim().StartsWith("is_primkey=") )
				{
					commandWrapper.CommandText += "is_primKey = @is_primKey";
					object objis_primKey = s.Replace("is_primkey", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@is_primKey", DbType.Int32, objis_primKey );
				}
				else if (s.Trim().StartsWith("is_serialnumber ")  || s.Trim().StartsWith("is_serialnumber=") )
				{
					commandWrapper.CommandText += "is_serialNumber = @is_serialNumber";
					object objis_serialNumber = s.Replace("is_serialnumber", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@is_serialNumber", DbType.String, objis_serialNumber );
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}
			
			IDataReader reader = null;
			TList<InvalidSerialNumbers> rows = new TList<InvalidSerialNumbers>();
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
		
		/// <summary>
		///		Fill a TList&lt;InvalidSerialNumbers&gt; From a parameter collection.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> representing the collection of parameters for the sql WHERE clause.</param>
		/// <param name="orderBy">string .</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows in the query.</param>
		/// <returns>TList&lt;InvalidSerialNumbers&gt;.</returns>
		public override TList<InvalidSerialNumbers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			 SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [InvalidSerialNumbers]");
			 SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [InvalidSerialNumbers]");
			
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter parameter = parameters[i];
					
					if (i == 0)
					{
						commandWrapper.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
						countCommand.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
						countCommand.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
					}
					
					commandWrapper.Parameters.AddWithValue(parameter.Name, parameter.Value);
					countCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}
			}
			
			if (!String.IsNullOrEmpty(orderBy))
			{
				commandWrapper.CommandText += " ORDER BY " + orderBy;
			}
			
			TList<InvalidSerialNumbers> rows = new TList<InvalidSerialNumbers>();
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
				
				Fill(reader, rows, start, pageLength);
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			} 
			finally 
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}
		#endregion
		
		#region Get By Foreign Key Functions
		#endregion
		
		#region Custom Methods
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Column that implements the interface IIndexColumn.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows.</param>
		/// <returns>Returns a typed collection of InvalidSerialNumbers objects.</returns>
		/// <remarks>SQL Server Compact does not have TOP @count clause.</remarks>
		public override TList<InvalidSerialNumbers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<InvalidSerialNumbers> rows = new TList<InvalidSerialNumbers>();
			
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
		
		/// <summary>
		///		Fill a TList&lt;InvalidSerialNumbers&gt; From a where clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A string representing the WHERE predicate of the sql query.</param>
		/// <param name="orderBy">string .</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows in the query.</param>
		/// <returns>TList&lt;InvalidSerialNumbers&gt;.</returns>
		/// <remarks>SQL Server Compact does not have TOP @count clause.</remarks>
		public override TList<InvalidSerialNumbers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<InvalidSerialNumbers> rows = new TList<InvalidSerialNumbers>();
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [InvalidSerialNumbers]"))
			{
				if (!String.IsNullOrEmpty(whereClause))
				{
					commandWrapper.CommandText += " WHERE " + whereClause;
				}
			
				if (!String.IsNullOrEmpty(orderBy))
				{
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				}
			
				if(transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				
				using (SqlCeCommand countCmd = new SqlCeCommand("SELECT COUNT(*) FROM [InvalidSerialNumbers]" + (String.IsNullOrEmpty(whereClause) ? String.Empty : " WHERE " + whereClause)))
				{
					count = SqlCeUtility.ExecuteCount(transactionManager, database, countCmd);
				}
			}
			return rows;
        }

		/// <summary>
		///		Gets a row from the DataSource based on its primary key.
		///	</summary>
		/// <remarks>SQL Server Compact does not have TOP @count clause.</remarks>
		public override InvalidSerialNumbers GetByIs_primKey(TransactionManager transactionManager, int is_primKey, int start, int pageLength, out int count)
		{
			TList<InvalidSerialNumbers> rows = new TList<InvalidSerialNumbers>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("InvalidSerialNumbers"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_InvalidSerialNumbers";
				commandWrapper.SetRange( DbRangeOptions.Match, new Object[] { is_primKey } , null);
			
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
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
				
		#endregion Custom Methods

		#region BulkCopy

		/// <summary>
		/// Bulk copy is not supported by SQL Server Compact Edition.
		/// </summary>
		public override void BulkInsert( TransactionManager transactionManager, TList<InvalidSerialNumbers> entities ) 
		{
		    // Not supported
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}


		#endregion 

		#region Insert Methods
		/// <summary>
		/// 	Inserts a <see cref="InvalidSerialNumbers"/> object into the datasource using a SqlC Update Resulset.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The Entity to insert.</param>
		/// <remarks> 
		/// Executes with the ResultSetOptions.Scrollable | ResultSetOptions.Updatable 
		/// Cursor option and then leverages SqlCeUpdatableRecord.Insert().
		/// After the insert, identity columns are populated from result set.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, InvalidSerialNumbers entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int _rowsAffected = 0;
			
			using(SqlCeCommand commandWrapper = new SqlCeCommand("InvalidSerialNumbers"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_InvalidSerialNumbers";

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
				    SqlCeUpdatableRecord record = rs.CreateRecord();
				    record.SetValue(rs.GetOrdinal("is_serialNumber"), entity.Is_serialNumber);
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					entity.Is_primKey = (int)rs.GetValue(rs.GetOrdinal("is_primKey"));
					_rowsAffected += 1;
				}
			}
			// Refresh Object
			entity.AcceptChanges();
			return Convert.ToBoolean(_rowsAffected);
		}
		#endregion

		#region Update Methods

		/// <summary>
		/// 	Updates a <see cref="InvalidSerialNumbers"/> object in the datasource using a SqlC Update Resulset.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The Entity to update.</param>
		/// <remarks>Executes with the ResultSetOptions.Scrollable | ResultSetOptions.Updatable Cursor option.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, InvalidSerialNumbers entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int _rowsAffected = 0;
			
			using(SqlCeCommand commandWrapper = new SqlCeCommand("InvalidSerialNumbers"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_InvalidSerialNumbers";
				commandWrapper.SetRange( DbRangeOptions.Match, new Object[] {entity.Is_primKey}, null );

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					if (rs.Read())
					{
						rs.SetValue(rs.GetOrdinal("is_serialNumber"), entity.Is_serialNumber);
						rs.Update();
						_rowsAffected += 1;
					}
				}
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);

			// Refresh Object
			entity.AcceptChanges();
			return Convert.ToBoolean(_rowsAffected);
		}
		#endregion
	} // end class
} // end namespace
