#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using System.Data.SqlServerCe;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.Common;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	///Provides you with strongly typed methods to manipulate Obrefen.CWW.DiscoveryDb.Entities.OpenPorts objects.
	///</summary>		
	public class SqlOpenPortsProviderBase : OpenPortsProviderBase
	{
		#region Private Members
		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
		#endregion Private Members
		#region Constructors
		
		///<summary>
		///Creates a new <see cref="SqlOpenPortsProviderBase"/> instance.
		///</summary>		
		public SqlOpenPortsProviderBase() : base () {} 
		
		///<summary>
		///Creates a new <see cref="SqlOpenPortsProviderBase"/> instance.
		///</summary>		
		public SqlOpenPortsProviderBase(string connectionString,  bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		} 
		#endregion Constructors			
		
		///<summary> 
		///Gets or sets the ConnectionString for the provider.
		///</summary>
		public string ConnectionString
		{
			get{ return _connectionString; }
			set { _connectionString = value; }
		}
		
		///<summary>
		///Gets or sets the UseStoredProcedure for the provider.
		///</summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}
		
		///<summary>
		///Gets or sets the ProviderInvariantName for the provider.
		///</summary>
		public string ProviderInvariantName
		{
			get{ return _providerInvariantName; }
			set{ _providerInvariantName = value; }
		}
		
		#region Delete Methods

		/// <summary> 
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataID">Key field of the OpenPorts record to delete.</param>
		/// <param name="portNumber">Key field of the OpenPorts record to delete.</param>
		/// <param name="portTypeEnumID">Key field of the OpenPorts record to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int discoveryDataID, int portNumber, int portTypeEnumID)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("OpenPorts");
			commandWrapper.CommandType = System.Data.CommandType.TableDirect;
			commandWrapper.IndexName = "PK_OpenPorts";

			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { discoveryDataID, portNumber, portTypeEnumID }, null);

			int result = 0;

			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}

			using(System.Data.SqlServerCe.SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper ,ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if(rdr.Read())
				{
					rdr.Delete();
					result++;
				}			
			}
		
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(OpenPorts), discoveryDataID , portNumber , portTypeEnumID));
			}
			
			if( result == 0 ) return false;

			return Convert.ToBoolean(result);
		}
		
		#endregion Delete Methods
		
		#region Find Methods
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='Fred' AND Col2=3 OR Col3 > 10)</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;OpenPorts&gt;"/> instance.</returns>
		public override TList<OpenPorts> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string andString = " AND ";

			count = -1;

			if(!(-1==whereClause.IndexOf(";")))
			{
				return new TList<OpenPorts>();   // want an emtpy TLIST
			}

			Database database = new SqlCeDatabase(_connectionString);
			System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand("SELECT * FROM [OpenPorts]");
			if(whereClause.IndexOf(" OR ") > 0 ) 
				andString = " OR ";

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");	

			string[] args = whereClause.ToLower().Split('|');

			for(int i = 0; i < args.Length; i++)
			{
				string arg = args[i];

				if (i == 0)
				{
					dbCommand.CommandText += " WHERE ";
				} 
				else 
				{
					dbCommand.CommandText += andString;
				}

				if (arg.Trim().StartsWith("discoverydataid ") || arg.Trim().StartsWith("discoverydataid="))
				{	
						dbCommand.CommandText += "DiscoveryDataID = @DiscoveryDataID"; 
						object paramValue = arg.Replace("discoverydataid", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
						database.AddInParameter(dbCommand, "@DiscoveryDataID", DbType.Int32, paramValue);
				} 
				else if (arg.Trim().StartsWith("portnumber ") || arg.Trim().StartsWith("portnumber="))
				{	
						dbCommand.CommandText += "PortNumber = @PortNumber"; 
						object paramValue = arg.Replace("portnumber", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
						database.AddInParameter(dbCommand, "@PortNumber", DbType.Int32, paramValue);
				} 
				else if (arg.Trim().StartsWith("porttypeenumid ") || arg.Trim().StartsWith("porttypeenumid="))
				{	
						dbCommand.CommandText += "PortTypeEnumID = @PortTypeEnumID"; 
						object paramValue = arg.Replace("porttypeenumid", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
						database.AddInParameter(dbCommand, "@PortTypeEnumID", DbType.Int32, paramValue);
				} 

				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + arg);
				}
			}

			IDataReader rdr = null;
			TList<OpenPorts> tmp = new TList<OpenPorts>();
			try 
			{
				if ( transactionManager != null) 
				{
					rdr = Utility.ExecuteReader(transactionManager, dbCommand);	
				} 
				else 
				{
					rdr = Utility.ExecuteReader(database, dbCommand);
				}	
				
				OpenPortsProviderBaseCore.Fill(rdr, tmp, start, pageLength);

				if (rdr.NextResult())
				{
					if(rdr.Read())
						count = rdr.GetInt32(0);
				}
			} 
			finally 
			{
				if (rdr != null) rdr.Close();
			}
			
			return tmp;
		}
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters"><see cref="SqlFilterParameter"/> objects used to build a WHERE clause</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;OpenPorts&gt;"/> instance.</returns>
		public override TList<OpenPorts> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlCeDatabase(_connectionString);
			System.Data.SqlServerCe.SqlCeCommand dbCommand = (System.Data.SqlServerCe.SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [OpenPorts]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [OpenPorts]");
			if ( parameters != null)
			{  
				int index = 0;
				foreach ( SqlFilterParameter filter in parameters)
				{	
					if(0==index)
					{
						dbCommand.CommandText += " WHERE " + filter.Column + " = " + filter.Name;
						countCommand.CommandText += " WHERE " + filter.Column + " = " + filter.Name;
					}
					else
					{
						dbCommand.CommandText += " AND " + filter.Column + " = " + filter.Name;
						countCommand.CommandText += " AND " + filter.Column + " = " + filter.Name;
					}
					dbCommand.Parameters.AddWithValue(filter.Name, filter.Value);
					countCommand.Parameters.AddWithValue(filter.Name, filter.Value);
					index++;
				}
			}
			if (orderBy != null && orderBy.Length > 0)
			{
				dbCommand.CommandText += " ORDER BY " + Utility.ParseSortExpression(typeof(OpenPortsColumn), orderBy);
			}
			// START EXEC
			TList<OpenPorts> tmp = new TList<OpenPorts>();
			IDataReader rdr = null;
			try 
			{
				if ( transactionManager != null) 
				{
					rdr = Utility.ExecuteReader(transactionManager, dbCommand);	
				} 
				else 
				{
					rdr = Utility.ExecuteReader(database, dbCommand);
				}	
				
				OpenPortsProviderBaseCore.Fill(rdr, tmp, start, pageLength);
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			} 
			finally 
			{
				if (rdr != null) rdr.Close();
			}

			return tmp;

		}
	
		#endregion
		
		#region Get By Index Methods
		
		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		public override TList<OpenPorts> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create a new database object. 
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_Get_List", this._useStoredProcedure);	
			IDataReader reader = null;
			TList<OpenPorts> tmp = new TList<OpenPorts>();
			try
			{
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}	

				OpenPortsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if(reader.Read())
						count = reader.GetInt32(0);
				}
				
			} 
			finally 
			{
				if (reader != null) reader.Close();
			}

			return tmp;
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource that meet the whereClause condition.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='Fred' AND Col2=3 OR Col3 > 10)</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;OpenPorts&gt;"/> instance.</returns>
		public override TList<OpenPorts> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<OpenPorts> tmp = new TList<OpenPorts>();

			using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM [OpenPorts]"))
			{	
				if (whereClause != null && whereClause.Length > 0)
				{
					commandWrapper.CommandText += " WHERE " + whereClause;
				}

				if (orderBy != null && orderBy.Length > 0)
				{
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				}

				if ( transactionManager != null)
				{
					using (System.Data.SqlServerCe.SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, commandWrapper) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						OpenPortsProviderBaseCore.Fill(rdr, tmp, start, pageLength);
					}
				}
				else
				{
					using (System.Data.SqlServerCe.SqlCeDataReader rdr = Utility.ExecuteReader(database, commandWrapper) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						OpenPortsProviderBaseCore.Fill(rdr, tmp, start, pageLength);
					}
				}

				count = tmp.Count;

				return tmp;
			}
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the IX_OpenPorts index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataID">Key field of the OpenPorts record to fetch.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		public override TList<OpenPorts> GetByDiscoveryDataID(TransactionManager transactionManager, int discoveryDataID, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);  
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_GetByDiscoveryDataID", _useStoredProcedure);  	  	    
			database.AddInParameter(dbCommand, "@DiscoveryDataID", DbType.Int32,discoveryDataID );
			IDataReader reader = null;
			TList<OpenPorts> tmp = new TList<OpenPorts>();
			try 
			{
				if ( transactionManager != null) 
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);	
				} 
				else 
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}				
				
				OpenPortsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
			
				if (reader.NextResult())
				{
					if(reader.Read())
						count = reader.GetInt32(0);
				}
			} 
			finally 
			{
				if (reader != null) reader.Close();
			}
			
			return tmp;			
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the IX_OpenPorts_PortTypeEnumID index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="portTypeEnumID">Key field of the OpenPorts record to fetch.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		public override TList<OpenPorts> GetByPortTypeEnumID(TransactionManager transactionManager, int portTypeEnumID, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);  
			DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_GetByPortTypeEnumID", _useStoredProcedure);  	  	    
			database.AddInParameter(dbCommand, "@PortTypeEnumID", DbType.Int32,portTypeEnumID );
			IDataReader reader = null;
			TList<OpenPorts> tmp = new TList<OpenPorts>();
			try 
			{
				if ( transactionManager != null) 
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);	
				} 
				else 
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}				
				
				OpenPortsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
			
				if (reader.NextResult())
				{
					if(reader.Read())
						count = reader.GetInt32(0);
				}
			} 
			finally 
			{
				if (reader != null) reader.Close();
			}
			
			return tmp;			
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the PK_OpenPorts index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataID">Key field of the OpenPorts record to fetch.</param>
		/// <param name="portNumber">Key field of the OpenPorts record to fetch.</param>
		/// <param name="portTypeEnumID">Key field of the OpenPorts record to fetch.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		public override OpenPorts GetByDiscoveryDataIDPortNumberPortTypeEnumID(TransactionManager transactionManager, int discoveryDataID, int portNumber, int portTypeEnumID, int start, int pageLength, out int count)
		{
			TList<OpenPorts> tmp = new TList<OpenPorts>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("OpenPorts"))
			{
				commandWrapper.CommandType = System.Data.CommandType.TableDirect;
				commandWrapper.IndexName = "PK_OpenPorts";

				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { discoveryDataID, portNumber, portTypeEnumID }, null);

				if ( transactionManager != null)
				{
					using (System.Data.SqlServerCe.SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, commandWrapper) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						OpenPortsProviderBaseCore.Fill(rdr, tmp, start, pageLength);
					}
				}
				else
				{
					using (System.Data.SqlServerCe.SqlCeDataReader rdr = Utility.ExecuteReader(database, commandWrapper) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						OpenPortsProviderBaseCore.Fill(rdr, tmp, start, pageLength);
					}
				}

				count = tmp.Count;
			}

			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}

		#endregion
		
		#region Custom Methods
		

		#endregion Custom Methods

		#region Bulk Methods

		/// <summary>
		/// Bulk inserts a TList of OpenPorts objects into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList&lt;OpenPorts&gt;"/> instance.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<OpenPorts> entities )
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		
		#endregion
		
		#region Insert Methods

		/// <summary>
		/// Inserts a <see cref="OpenPorts"/> object into the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity"><see cref="OpenPorts"/> instance.</param>
		/// <returns>true on success</returns>
		public override bool Insert(TransactionManager transactionManager, OpenPorts entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int result = 0;

			using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("OpenPorts"))
			{
				commandWrapper.CommandType = System.Data.CommandType.TableDirect;
				commandWrapper.IndexName = "PK_OpenPorts";

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
			
				using(System.Data.SqlServerCe.SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper ,ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					System.Data.SqlServerCe.SqlCeUpdatableRecord record = rdr.CreateRecord();
					record.SetValue(rdr.GetOrdinal(@"DiscoveryDataID"), entity.DiscoveryDataID);
					record.SetValue(rdr.GetOrdinal(@"PortNumber"), entity.PortNumber);
					record.SetValue(rdr.GetOrdinal(@"PortTypeEnumID"), entity.PortTypeEnumID);
					rdr.Insert(record);
					result++;
				}
			}

			#region EntityTracking			
			entity.OriginalDiscoveryDataID = entity.DiscoveryDataID;
			entity.OriginalPortNumber = entity.PortNumber;
			entity.OriginalPortTypeEnumID = entity.PortTypeEnumID;
			
			entity.AcceptChanges();			
			#endregion

			return Convert.ToBoolean(result);
		}
		#endregion Insert Methods
		
		#region Update Methods
		
		/// <summary>
		/// Updates an existing row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="OpenPorts"/> instance.</param>
		/// <returns>true on success</returns>
		public override bool Update(TransactionManager transactionManager, OpenPorts entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int result = 0;

			using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("OpenPorts"))
			{
				commandWrapper.CommandType = System.Data.CommandType.TableDirect;
				commandWrapper.IndexName = "PK_OpenPorts";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.OriginalDiscoveryDataID, entity.OriginalPortNumber, entity.OriginalPortTypeEnumID }, null);

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

				using(System.Data.SqlServerCe.SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper ,ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if(rdr.Read())
					{
						rdr.SetValue(rdr.GetOrdinal(@"DiscoveryDataID"), entity.DiscoveryDataID);
						rdr.SetValue(rdr.GetOrdinal(@"PortNumber"), entity.PortNumber);
						rdr.SetValue(rdr.GetOrdinal(@"PortTypeEnumID"), entity.PortTypeEnumID);
						rdr.Update();
						result++;
					}
				}
			}

			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			#region EntityTracking			
			entity.OriginalDiscoveryDataID = entity.DiscoveryDataID;
			entity.OriginalPortNumber = entity.PortNumber;
			entity.OriginalPortTypeEnumID = entity.PortTypeEnumID;
			
			entity.AcceptChanges();
			
			#endregion

			return Convert.ToBoolean(result);
		}
		#endregion Update Methods
		
		} // end class
	
} // end namespace

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	///	This class is the strongly typed DataSource for the NonCompliantPrinterSysObjectIDs table.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlNonCompliantPrinterSysObjectIDsProvider : SqlNonCompliantPrinterSysObjectIDsProviderBase
	{	
		/// <summary>
		/// Constructs an instance of the SqlNonCompliantPrinterSysObjectIDsProvider class.
		/// </summary>
		public SqlNonCompliantPrinterSysObjectIDsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName) 
		{}
	}
}
