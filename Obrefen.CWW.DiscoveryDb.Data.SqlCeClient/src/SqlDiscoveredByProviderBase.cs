using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the SqlDiscoveredByProvider base class for 
	/// the provider that work directy with Microsoft SQL Server.
	/// </summary>
	public class SqlDiscoveredByProviderBase : DiscoveredByProviderBase
	{		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDiscoveredByProviderBase"/> class.
		/// Uses default connection string
		/// </summary>
		public SqlDiscoveredByProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDiscoveredByProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Whether to use stored procedures.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public SqlDiscoveredByProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		///<summary>
		/// The name of the underlying database connection string.
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}

		///<summary>
		/// Indicates whether to use stored procedures or dynamic SQL.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		///<summary>
		/// The invariant name of the underlying data provider.
		///</summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
				
		#region Delete Methods
	
		/// <summary>
		///   Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///   Deletes based on the primary key(s) of the DataSource.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <exception cref="System.ApplicationException"> when more than one row get deleted</exception>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = new SqlCeCommand("DiscoveredBy");
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_DiscoveredBy";
			commandWrapper.SetRange(DbRangeOptions.Match, new System.Object[] {primKey}, null);
			int results = 0;
			
			if (transactionManager != null)
			{
				// Execute w/ transaction
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				// Execute w/o transaction
				database = new SqlCeDatabase(_connectionString);
			}

			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable)) 
			{ 
				if (rs.Read()) 
				{
					rs.Delete();
					++results;
				}
			} 

			if (DataRepository.Provider.EnableEntityTracking)
			{
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(Obrefen.CWW.DiscoveryDb.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy), primKey));
			}
			if ( results == 0 )
				return false; // no rows deleted
			else
				return System.Convert.ToBoolean( results );
		}
		
		
		#endregion	
		
		#region Find Methods

		/// <summary>
		/// Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="whereClause">The WHERE clause that represents the expressions to evaluate for the query.</param>
		/// <returns>Returns a typed collection of DiscoveredBy objects.</returns>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Parameter values must be wrapped in single quotes: "foo='bar'"
		/// </remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{			
			string SQL_OPERATOR = " AND ";
			count = -1;

			if (whereClause.IndexOf(";") > -1) //sql injection
			{
				return new TList<DiscoveredBy>();
			}

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [DiscoveredBy]");

			if (whereClause.IndexOf(" OR ") > 0)
				SQL_OPERATOR = " OR ";

			whereClause = whereClause.Replace(" AND ", "|");
			whereClause = whereClause.Replace(" OR ", "|"); 

			string[] parms = whereClause.ToLower().Split('|');
			char[] eqSplit = { '=' };
			char[] quoteTrim = { '\'' };

			for (int i = 0; i < parms.Length; i++)
			{
			string firstpart = parms[i];
			if (i == 0)
			{		
				commandWrapper.CommandText += " WHERE ";
			}
			else
			{		
				commandWrapper.CommandText += SQL_OPERATOR;
			}

			if ((firstpart.Trim().StartsWith("primkey ") || firstpart.Trim().StartsWith("primkey=")))
			{
				commandWrapper.CommandText += "PrimKey = @PrimKey";
				object _params = firstpart.Replace("primkey", String.Empty).Trim();
				_params = _params.ToString().TrimStart(eqSplit).Trim().Trim(quoteTrim);
				database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, _params);
			}
		    else if ((firstpart.Trim().StartsWith("methodpk ") || firstpart.Trim().StartsWith("methodpk=")))
		    {
		    commandWrapper.CommandText += "MethodPK = @MethodPK";
		    object _params = firstpart.Replace("methodpk", String.Empty).Trim();
		    _params = _params.ToString().TrimStart(eqSplit).Trim().Trim(quoteTrim);
		    database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, _params);
		    }
		    else if ((firstpart.Trim().StartsWith("devicedatapk ") || firstpart.Trim().StartsWith("devicedatapk=")))
		    {
		    commandWrapper.CommandText += "DeviceDataPK = @DeviceDataPK";
		    object _params = firstpart.Replace("devicedatapk", String.Empty).Trim();
		    _params = _params.ToString().TrimStart(eqSplit).Trim().Trim(quoteTrim);
		    database.AddInParameter(commandWrapper, "@DeviceDataPK", DbType.Int32, _params);
		    }
		    else if ((firstpart.Trim().StartsWith("currentfound ") || firstpart.Trim().StartsWith("currentfound=")))
		    {
		    commandWrapper.CommandText += "CurrentFound = @CurrentFound";
		    object _params = firstpart.Replace("currentfound", String.Empty).Trim();
		    _params = _params.ToString().TrimStart(eqSplit).Trim().Trim(quoteTrim);
		    database.AddInParameter(commandWrapper, "@CurrentFound", DbType.Boolean, _params);
		    }
		    else if ((firstpart.Trim().StartsWith("lastdatefoundbymethod ") || firstpart.Trim().StartsWith("lastdatefoundbymethod=")))
		    {
		    commandWrapper.CommandText += "LastDateFoundByMethod = @LastDateFoundByMethod";
		    object _params = firstpart.Replace("lastdatefoundbymethod", String.Empty).Trim();
		    _params = _params.ToString().TrimStart(eqSplit).Trim().Trim(quoteTrim);
		    database.AddInParameter(commandWrapper, "@LastDateFoundByMethod", DbType.DateTime, _params);
		    }
			else
			{
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + firstpart);
			}
			}

			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> tmp = new Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy>();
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

				if ( reader.NextResult() )
				if ( reader.Read() )
					count = reader.GetInt32( 0 );
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return tmp;	
		}	
		
		/// <summary>
		/// Gets rows from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="parameters"><see cref="SqlFilterParameter"/> object that represents the expressions to 
		/// evaluate for the query.</param>
		/// <param name="orderBy">The value that represents the ORDER BY clause.</param>
		/// <returns>Returns a typed collection of DiscoveredBy objects.</returns>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Parameter values must be wrapped in single quotes: "foo='bar'"
		/// </remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [DiscoveredBy]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [DiscoveredBy]");
			
			if (parameters != null)
			{
				for(int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter p = parameters[i];
					if (i == 0)					
						commandWrapper.CommandText += " WHERE " + p.Column + " = " + p.Name;					
					else					
						commandWrapper.CommandText += " AND " + p.Column + " = " + p.Name;	
					commandWrapper.Parameters.AddWithValue(p.Name, p.Value);
					countCommand.CommandText += (i == 0 ? " WHERE " : " AND ") + p.Column + " = " + p.Name;
					countCommand.Parameters.AddWithValue(p.Name, p.Value);
				}
			}

			if (!string.IsNullOrEmpty(orderBy))
			{
				commandWrapper.CommandText += " ORDER BY " + orderBy;
			}

			Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> tmp = new Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy>();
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
				
				Fill(reader, tmp, start, pageLength);			
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return tmp;
		}
			

		#endregion

		#region Get By Foreign Key Functions
			
		#region GetByDeviceDataPK
			
		/// <summary>
		/// 	Gets rows from the datasource based on the DeviceDataPK key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="deviceDataPK">Foreign Key Name of DeviceDataPK</param> 
		/// <returns>Returns a typed collection of DiscoveredBy objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> GetByDeviceDataPK(TransactionManager transactionManager, int deviceDataPK, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_GetByDeviceDataPK", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DeviceDataPK", DbType.Int32, deviceDataPK);
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> tmp = new Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy>();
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
				if ( reader.NextResult() )
				if ( reader.Read() )
					count = reader.GetInt32( 0 );
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return tmp;			
		}			
		#endregion
		
		#region GetByMethodPK
			
		/// <summary>
		/// 	Gets rows from the datasource based on the MethodPK key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="methodPK">Foreign Key Name of MethodPK</param> 
		/// <returns>Returns a typed collection of DiscoveredBy objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_GetByMethodPK", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, methodPK);
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> tmp = new Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy>();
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
				if ( reader.NextResult() )
				if ( reader.Read() )
					count = reader.GetInt32( 0 );
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return tmp;			
		}			
		#endregion
		
		#endregion	
		
		#region Get By Index Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key (PK index).
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="primKey">Unique identifier.</param>
		/// <returns>Returns an instance of DiscoveredBy class.</returns>
		public override DiscoveredBy GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			TList<DiscoveredBy> _myTmp = new TList<DiscoveredBy>();

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (SqlCeCommand commandWrapper = new SqlCeCommand("DiscoveredBy"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_DiscoveredBy";
				commandWrapper.SetRange(DbRangeOptions.Match, new System.Object[] {primKey}, null);

				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						Fill(rdr, _myTmp, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(rdr, _myTmp, start, pageLength);
					}
				}
				count = _myTmp.Count;
			}
			if (_myTmp.Count == 1)
				return _myTmp[0];
			if (_myTmp.Count == 0)
				return null;
			throw new DataException("Cannot find the unique instance of the class.");
			}
				
			#endregion
	
		#region Get All Methods

		/// <summary>
		///  Gets a page of data from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="start">Index of first row to get. </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of TList&lt;DiscoveredBy&gt; class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
		    SqlCeDatabase database = new SqlCeDatabase(_connectionString);
		    DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> tmp = new Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy>();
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
				if ( reader.NextResult() )
				if ( reader.Read() )
					count = reader.GetInt32( 0 );
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return tmp;
		}		
		
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="orderBy">The valuse that represents the ORDER BY clause.</param>
		/// <param name="start">Index of first row to get. </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DiscoveredBy objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
		    SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<DiscoveredBy> tmp = new TList<DiscoveredBy>();
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [DiscoveredBy]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					commandWrapper.CommandText += " WHERE " + whereClause;
				}

				if (!string.IsNullOrEmpty(orderBy))
				{
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				}
				
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
                        Fill(reader, tmp, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						Fill(reader, tmp, start, pageLength);
					}
				}
				commandWrapper.CommandText = "SELECT COUNT(*) FROM [DiscoveredBy]" + (string.IsNullOrEmpty(whereClause) ? string.Empty : " WHERE " + whereClause);
				count = SqlCeUtility.ExecuteCount(transactionManager, database, commandWrapper);
			} 
			return tmp;
		}
		
		#endregion

		#region Insert Methods	
		
		/// <summary>
		/// This method will not work due to the Bulk Insert constraints on the 
		/// Compact Edition.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entities">DiscoveredBy object to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveredBy> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

		/// <summary>
		/// Inserts a DiscoveredBy object in the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">DiscoveredBy object to insert.</param>
		/// <remarks>After inserting into the datasource, the DiscoveredBy object gets updated
		///  with the identity (or auto number, etc) value from the datasource.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, DiscoveredBy entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;

			using (SqlCeCommand commandWrapper = new SqlCeCommand("DiscoveredBy"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_DiscoveredBy";
			
				if (transactionManager != null)
				{
					// Execute w/ transaction
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					// Execute w/o transaction
					database = new SqlCeDatabase(_connectionString);
				}

				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable)) 
				{ 
					SqlCeUpdatableRecord record = rs.CreateRecord();
					
					record.SetValue(rs.GetOrdinal("MethodPK"), entity.MethodPK);
					record.SetValue(rs.GetOrdinal("DeviceDataPK"), entity.DeviceDataPK);
					record.SetValue(rs.GetOrdinal("CurrentFound"), entity.CurrentFound);
					record.SetValue(rs.GetOrdinal("LastDateFoundByMethod"), entity.LastDateFoundByMethod);
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					
					// Retrieve the auto-generated PrimKey key.
					entity.PrimKey = (int)rs.GetValue( rs.GetOrdinal("PrimKey"));
					++results;
				}
			}
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean( results );
		}
		
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Updates the values of the specified <see cref="DiscoveredBy"/> object.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">DiscoveredBy object to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, DiscoveredBy entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;

			using (SqlCeCommand commandWrapper = new SqlCeCommand("DiscoveredBy"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_DiscoveredBy";
				commandWrapper.SetRange(DbRangeOptions.Match, new System.Object[] {entity.PrimKey}, null);

				if (transactionManager != null)
				{
					// Execute w/ transaction
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					// Execute w/o transaction
					database = new SqlCeDatabase(_connectionString);
				}
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable)) 
				{ 
					if (rs.Read()) 
					{
                        rs.SetValue(rs.GetOrdinal("MethodPK"), entity.MethodPK);
                        rs.SetValue(rs.GetOrdinal("DeviceDataPK"), entity.DeviceDataPK);
                        rs.SetValue(rs.GetOrdinal("CurrentFound"), entity.CurrentFound);
                        rs.SetValue(rs.GetOrdinal("LastDateFoundByMethod"), entity.LastDateFoundByMethod);
                        rs.Update();
                        ++results;
					}
				}

			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.AcceptChanges();
			return System.Convert.ToBoolean( results );
		}	
		#endregion
	}
}
