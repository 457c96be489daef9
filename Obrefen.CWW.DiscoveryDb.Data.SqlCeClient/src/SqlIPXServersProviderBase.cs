using System;
using System.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	/// This class is the SqlCe Compact Edition implementation of the <see cref="Obrefen.CWW.DiscoveryDb.Data.Bases.IPXServersProviderBase"/> class.
	///</summary>
	public class SqlIPXServersProviderBase : Obrefen.CWW.DiscoveryDb.Data.Bases.IPXServersProviderBase
	{
		#region Private Members
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion

		#region Constructors
		/// <summary>
		/// Create a new instance of <see cref="Obrefen.CWW.DiscoveryDb.Data.SqlCeClient.SqlIPXServersProviderBase"/> class.
		/// </summary>
		public SqlIPXServersProviderBase()
		{
		}

		/// <summary>
		/// Create a new instance of <see cref="Obrefen.CWW.DiscoveryDb.Data.SqlCeClient.SqlIPXServersProviderBase"/> class with the given settings.
		/// </summary>
		/// <param name="connectionString">Database connection string used to connect to the SQLCE database.</param>
		/// <param name="useStoredProcedure">Enables or disables the use of a stored procedure.</param>
		/// <param name="providerInvariantName">Name of the data provider.</param>
		public SqlIPXServersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// <para>Connection string to your SQLCE database in Settings.settings (or App.config).</para>
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
										
		///<summary>
		/// Enables or disables the use of a stored procedure.
		/// If this property is set to false, then the auto-generated text queries are used.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}		
		
		/// <summary>
		/// <para>Method used to select your SQL server provider in Microsoft enterprise library.</para>
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}				
		#endregion
	
		#region Delete Methods
		/// <summary>
		///	Deletes a row from the <see cref="Obrefen.CWW.DiscoveryDb.Data.Bases.IPXServersProviderBase"/>
		///	using the <see cref="TransactionManager"/> and the primary key of type <c>int</c>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to execute.</param>
		/// <param name="primKey">System.Int32 containing the primary key of the Obrefen.CWW.DiscoveryDb.Entities.IPXServers object to be deleted</param>
		/// <returns>Returns true if operation suceeded</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
		
			System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("IPXServers");
			cmd.CommandType	= System.Data.CommandType.TableDirect;
			cmd.IndexName = "PK_IPXServers";
			cmd.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { primKey }, null);
			int results = 0;
			
			if (transactionManager != null)
			{
				database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			}
				
			using (System.Data.SqlServerCe.SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, System.Data.SqlServerCe.ResultSetOptions.Updatable | System.Data.SqlServerCe.ResultSetOptions.Scrollable))
			{				
				if (rs.Read())
				{
				    rs.Delete();
				    results++;
				}
			}
				
			if (DataRepository.Provider.EnableEntityTracking) 
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(Obrefen.CWW.DiscoveryDb.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.IPXServers), primKey));
			
			if (results == 0)
			{
				return false;
			}
			
			return System.Convert.ToBoolean(results);
		}
		#endregion
		
		#region GetBy Methods
		/// <summary>
		///	Gets rows from the datasource based on the WHERE clause in the query sql.
		/// </summary>
 		/// <param name="transactionManager"><see cref="TransactionManager"/> object representing the transaction to execute.</param>
 		/// <param name="whereClause">Specifies the condition for selecting rows.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks> This method is mainly used by the FindPaged() methods.</remarks>
		/// <returns>Returns a Obrefen.CWW.DiscoveryDb.Entities.TList of type Obrefen.CWW.DiscoveryDb.Entities.IPXServers class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<IPXServers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string appendStr =  " AND ";
			count = -1;
			//VALIDATE INPUT
			if (whereClause.IndexOf(";") > -1)
			{
				return new Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.IPXServers>();
			}
			
			//DO THE SEARCH
 			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
 			System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand("SELECT * FROM [IPXServers]");
			if (whereClause.IndexOf(" OR ") > 0)
			{//usage of the OR clause means turning off the passthrough
				appendStr = " OR ";
			}
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] andParts = whereClause.ToLower().Split(new char[] {'|'});
			char[] equals = new char[] {'='};
			char[] single = new char[] {'\''};
			for (int i = 0; i < andParts.Length; i++)
			{
				string val = andParts[i];
				if (i == 0)
				{
					dbCommand.CommandText = dbCommand.CommandText +  " WHERE ";
				}
				else
				{
					dbCommand.CommandText = dbCommand.CommandText +  appendStr;
				}
				if ((val.Trim().StartsWith("primkey ") || val.Trim().StartsWith("primkey=")))
				{
					dbCommand.CommandText = dbCommand.CommandText + "PrimKey = @PrimKey";
					object paramVal = val.Replace("primkey", string.Empty).Trim().TrimStart(equals).Trim().Trim(single);
					database.AddInParameter(dbCommand, "@PrimKey", DbType.Int32, paramVal);
				}	
				else if ((val.Trim().StartsWith("servername ") || val.Trim().StartsWith("servername=")))
				{
					dbCommand.CommandText = dbCommand.CommandText + "ServerName = @ServerName";
					object paramVal = val.Replace("servername", string.Empty).Trim().TrimStart(equals).Trim().Trim(single);
					database.AddInParameter(dbCommand, "@ServerName", DbType.AnsiString, paramVal);
				}	
				else if ((val.Trim().StartsWith("ipxnetwork ") || val.Trim().StartsWith("ipxnetwork=")))
				{
					dbCommand.CommandText = dbCommand.CommandText + "IPXNetwork = @IPXNetwork";
					object paramVal = val.Replace("ipxnetwork", string.Empty).Trim().TrimStart(equals).Trim().Trim(single);
					database.AddInParameter(dbCommand, "@IPXNetwork", DbType.AnsiString, paramVal);
				}	
				else if ((val.Trim().StartsWith("ipxnetworkinternal ") || val.Trim().StartsWith("ipxnetworkinternal=")))
				{
					dbCommand.CommandText = dbCommand.CommandText + "IPXNetworkInternal = @IPXNetworkInternal";
					object paramVal = val.Replace("ipxnetworkinternal", string.Empty).Trim().TrimStart(equals).Trim().Trim(single);
					database.AddInParameter(dbCommand, "@IPXNetworkInternal", DbType.AnsiString, paramVal);
				}	
				else if ((val.Trim().StartsWith("ipxaddress ") || val.Trim().StartsWith("ipxaddress=")))
				{
					dbCommand.CommandText = dbCommand.CommandText + "IPXAddress = @IPXAddress";
					object paramVal = val.Replace("ipxaddress", string.Empty).Trim().TrimStart(equals).Trim().Trim(single);
					database.AddInParameter(dbCommand, "@IPXAddress", DbType.AnsiString, paramVal);
				}	
				else if ((val.Trim().StartsWith("hopcount ") || val.Trim().StartsWith("hopcount=")))
				{
					dbCommand.CommandText = dbCommand.CommandText + "HopCount = @HopCount";
					object paramVal = val.Replace("hopcount", string.Empty).Trim().TrimStart(equals).Trim().Trim(single);
					database.AddInParameter(dbCommand, "@HopCount", DbType.Int32, paramVal);
				}	
				else if ((val.Trim().StartsWith("autoadd ") || val.Trim().StartsWith("autoadd=")))
				{
					dbCommand.CommandText = dbCommand.CommandText + "AutoAdd = @AutoAdd";
					object paramVal = val.Replace("autoadd", string.Empty).Trim().TrimStart(equals).Trim().Trim(single);
					database.AddInParameter(dbCommand, "@AutoAdd", DbType.Boolean, paramVal);
				}	
				else if ((val.Trim().StartsWith("manualadd ") || val.Trim().StartsWith("manualadd=")))
				{
					dbCommand.CommandText = dbCommand.CommandText + "ManualAdd = @ManualAdd";
					object paramVal = val.Replace("manualadd", string.Empty).Trim().TrimStart(equals).Trim().Trim(single);
					database.AddInParameter(dbCommand, "@ManualAdd", DbType.Boolean, paramVal);
				}	
				else if ((val.Trim().StartsWith("selectedsvr ") || val.Trim().StartsWith("selectedsvr=")))
				{
					dbCommand.CommandText = dbCommand.CommandText + "SelectedSvr = @SelectedSvr";
					object paramVal = val.Replace("selectedsvr", string.Empty).Trim().TrimStart(equals).Trim().Trim(single);
					database.AddInParameter(dbCommand, "@SelectedSvr", DbType.Boolean, paramVal);
				}	
				else if ((val.Trim().StartsWith("selectedadd ") || val.Trim().StartsWith("selectedadd=")))
				{
					dbCommand.CommandText = dbCommand.CommandText + "SelectedAdd = @SelectedAdd";
					object paramVal = val.Replace("selectedadd", string.Empty).Trim().TrimStart(equals).Trim().Trim(single);
					database.AddInParameter(dbCommand, "@SelectedAdd", DbType.Boolean, paramVal);
				}	
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + val);
				}
			}
				
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<IPXServers> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<IPXServers>();
			try
			{				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				Obrefen.CWW.DiscoveryDb.Data.Bases.IPXServersProviderBaseCore.Fill(reader, rows, start, pageLength);
				if (reader.NextResult() && reader.Read())
				    count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}

		/// <summary>
		///	Gets rows from the datasource based on the parameter.
		/// </summary>
 		/// <param name="transactionManager"><see cref="TransactionManager"/> object representing the transaction to execute.</param>
 		/// <param name="parameters">SqlFilterParameter collection.</param>
 		/// <param name="orderBy">SQL order expression.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a Obrefen.CWW.DiscoveryDb.Entities.TList of type Obrefen.CWW.DiscoveryDb.Entities.IPXServers class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<IPXServers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
 			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			System.Data.SqlServerCe.SqlCeCommand cmd = (System.Data.SqlServerCe.SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [IPXServers]");
			System.Data.SqlServerCe.SqlCeCommand countCommand = new System.Data.SqlServerCe.SqlCeCommand("SELECT COUNT(*) FROM [IPXServers]");
 
			if (parameters != null)
			{
			    		
			    for(int index=0; index < parameters.Count; index++)
			    {
			        SqlFilterParameter parameter = parameters[index];
				        				if (index == 0)
			        {
				            cmd.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
				            countCommand.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
				        	        	}
			        else
			        {
				            cmd.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
				            countCommand.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
				        	        	}
				cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);
				countCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
			    }
			}

			if (!String.IsNullOrEmpty(orderBy))
			{
				cmd.CommandText += " ORDER BY " + orderBy;
			}

			Obrefen.CWW.DiscoveryDb.Entities.TList<IPXServers> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<IPXServers>();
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
				
				Obrefen.CWW.DiscoveryDb.Data.Bases.IPXServersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
 			}
 			finally
			{
				if (reader != null)
				    reader.Close();
			}
			
			return rows;
			   
		}
		#endregion

		#region GetAll Methods

		/// <summary>
		///	Gets All rows from the Discovery database.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>Use this method to retrieve all the values from your table.</remarks>
		/// <returns>Returns a Obrefen.CWW.DiscoveryDb.Entities.TList of type Obrefen.CWW.DiscoveryDb.Entities.IPXServers class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<IPXServers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			System.Data.Common.DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPXServers_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			
			Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.IPXServers> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.IPXServers>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				Obrefen.CWW.DiscoveryDb.Data.Bases.IPXServersProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				    count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}

		#endregion
		
		#region GetPaged Methods

		/// <summary>
		///	Gets a page of rows from the datasource based on the WHERE clause in the query sql.
		/// </summary>
 		/// <param name="transactionManager"><see cref="TransactionManager"/> object representing the transaction to execute.</param>
 		/// <param name="whereClause">Specifies the condition for selecing rows.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the cursor.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks> This method is mainly used by the FindPaged() methods.</remarks>
		/// <returns>Returns a Obrefen.CWW.DiscoveryDb.Entities.TList of type Obrefen.CWW.DiscoveryDb.Entities.IPXServers class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<IPXServers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
 			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			Obrefen.CWW.DiscoveryDb.Entities.TList<IPXServers> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<IPXServers>();
 			{
				using(System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM [IPXServers]"))
				{
					if(!String.IsNullOrEmpty(whereClause))
					{
					    cmd.CommandText += " WHERE " + whereClause;
					}
					if(!String.IsNullOrEmpty(orderBy))
					{
					    cmd.CommandText += " ORDER BY " + orderBy;
					}
					if (transactionManager != null)
					{
					    using (System.Data.SqlServerCe.SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as System.Data.SqlServerCe.SqlCeDataReader)
						{
							Obrefen.CWW.DiscoveryDb.Data.Bases.IPXServersProviderBaseCore.Fill(reader, rows, start, pageLength);
						}
					}
					else
					{
					    using (System.Data.SqlServerCe.SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as System.Data.SqlServerCe.SqlCeDataReader)
						{
							Obrefen.CWW.DiscoveryDb.Data.Bases.IPXServersProviderBaseCore.Fill(reader, rows, start, pageLength);
						}
					}
					using (System.Data.SqlServerCe.SqlCeCommand countCmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT COUNT(*) FROM [IPXServers]"))
					{
						if(!String.IsNullOrEmpty(whereClause))
						{
						    countCmd.CommandText += " WHERE " + whereClause;
						}
						count = SqlCeUtility.ExecuteCount(transactionManager, database, countCmd);
					}
				}
			}
			return rows;
		}

		#endregion
		
		#region GetByPrimKey Methods

		/// <summary>
		///	Gets a row from the IPXServers class using the primary key of type <c>int</c>.
		/// </summary>
		/// <param name="primKey">System.Int32 containing the primary key of the Obrefen.CWW.DiscoveryDb.Entities.IPXServers object</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
 		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.IPXServers GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.IPXServers> _rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.IPXServers>();
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
		
			using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("IPXServers"))
			{
				cmd.CommandType	= System.Data.CommandType.TableDirect;
				cmd.IndexName = "PK_IPXServers";
				cmd.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { primKey }, null);
 				
				if (transactionManager != null)
				{
					using (System.Data.SqlServerCe.SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						Obrefen.CWW.DiscoveryDb.Data.Bases.IPXServersProviderBaseCore.Fill(reader, _rows, start, pageLength);
					}
				}	
				else
				{
					using (System.Data.SqlServerCe.SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						Obrefen.CWW.DiscoveryDb.Data.Bases.IPXServersProviderBaseCore.Fill(reader, _rows, start, pageLength);
					}
				}				
				count = _rows.Count;
			}
			
			if (_rows.Count == 1) 
				return _rows[0];
			
			if (_rows.Count == 0) 
				return null;
			  
			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion

		#region Insert Methods		
		
		/// <summary>
		/// Bulk inserts a collection of Obrefen.CWW.DiscoveryDb.Entities.IPXServers object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to execute.</param>
		/// <param name="entities">A collection of Obrefen.CWW.DiscoveryDb.Entities.IPXServers class.</param>
		public override void BulkInsert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.IPXServers> entities)
		{ 
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

		/// <summary>
		///	Inserts a Obrefen.CWW.DiscoveryDb.Entities.IPXServers object using the <see cref="TransactionManager"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to execute.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.IPXServers object.</param>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.IPXServers entity)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			
			int results = 0;
			using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("IPXServers"))
			{
				cmd.CommandType	= System.Data.CommandType.TableDirect;
				cmd.IndexName = "PK_IPXServers";
				
				if (transactionManager != null)
				{
					database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
				}
				
				using (System.Data.SqlServerCe.SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, System.Data.SqlServerCe.ResultSetOptions.Updatable | System.Data.SqlServerCe.ResultSetOptions.Scrollable))
				{
					System.Data.SqlServerCe.SqlCeUpdatableRecord record = rs.CreateRecord();
					record.SetValue(rs.GetOrdinal("ServerName"), entity.ServerName);
					record.SetValue(rs.GetOrdinal("IPXNetwork"), entity.IPXNetwork);
					record.SetValue(rs.GetOrdinal("IPXNetworkInternal"), entity.IPXNetworkInternal);
					record.SetValue(rs.GetOrdinal("IPXAddress"), entity.IPXAddress);
					record.SetValue(rs.GetOrdinal("HopCount"), entity.HopCount);
					record.SetValue(rs.GetOrdinal("AutoAdd"), entity.AutoAdd);
					record.SetValue(rs.GetOrdinal("ManualAdd"), entity.ManualAdd);
					record.SetValue(rs.GetOrdinal("SelectedSvr"), entity.SelectedSvr);
					record.SetValue(rs.GetOrdinal("SelectedAdd"), entity.SelectedAdd);
					
					rs.Insert(record, System.Data.SqlServerCe.DbInsertOptions.PositionOnInsertedRow);
					entity.PrimKey = (int) rs.GetValue(rs.GetOrdinal("PrimKey"));
				    results++;
					
				}
							}
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}
		#endregion

		#region Update Methods

		///<summary>
		///	Updates a Obrefen.CWW.DiscoveryDb.Entities.IPXServers object using the <see cref="TransactionManager"/> object.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to execute.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.IPXServers object, including an updated primary key.</param>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.IPXServers entity)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
			
			int results = 0;
			using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("IPXServers"))
			{
				cmd.CommandType	= System.Data.CommandType.TableDirect;
				cmd.IndexName = "PK_IPXServers";
				cmd.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { entity.PrimKey }, null);
				
				if (transactionManager != null)
				{
					database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.SqlCeDatabase(_connectionString);
				}
				
				using (System.Data.SqlServerCe.SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, System.Data.SqlServerCe.ResultSetOptions.Updatable | System.Data.SqlServerCe.ResultSetOptions.Scrollable))
				{				
					if (rs.Read())
					{
						rs.SetValue(rs.GetOrdinal("ServerName"), entity.ServerName);
						rs.SetValue(rs.GetOrdinal("IPXNetwork"), entity.IPXNetwork);
						rs.SetValue(rs.GetOrdinal("IPXNetworkInternal"), entity.IPXNetworkInternal);
						rs.SetValue(rs.GetOrdinal("IPXAddress"), entity.IPXAddress);
						rs.SetValue(rs.GetOrdinal("HopCount"), entity.HopCount);
						rs.SetValue(rs.GetOrdinal("AutoAdd"), entity.AutoAdd);
						rs.SetValue(rs.GetOrdinal("ManualAdd"), entity.ManualAdd);
						rs.SetValue(rs.GetOrdinal("SelectedSvr"), entity.SelectedSvr);
						rs.SetValue(rs.GetOrdinal("SelectedAdd"), entity.SelectedAdd);
						rs.Update();
					    results++;
					    
					}
									}
				
			}
			
			if (DataRepository.Provider.EnableEntityTracking) 
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
				
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}
		#endregion	
	}
}
