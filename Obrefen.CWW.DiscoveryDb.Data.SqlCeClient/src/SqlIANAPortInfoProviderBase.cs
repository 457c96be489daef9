using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;


namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the base class for any <see cref="IANAPortInfoProviderBase"/> implementation.
	/// It exposes methods to retrieve and persist data from a SQL Server CE database.
	/// </summary>
	public class SqlIANAPortInfoProviderBase : IANAPortInfoProviderBase
	{
	
		string _connectionString;
		
		bool _useStoredProcedure;
		
		string _providerInvariantName;

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlIANAPortInfoProviderBase"/> class.
		/// </summary>
		public SqlIANAPortInfoProviderBase() 
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlIANAPortInfoProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlIANAPortInfoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{ 
			_connectionString = connectionString; 
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
			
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
		/// If true, use use stored procedure.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the name of the provider-invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}		

		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="portNumber">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>		
		public override bool Delete(TransactionManager transactionManager, System.Int32 portNumber)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
		
			using( SqlCeCommand command = new SqlCeCommand("IANAPortInfo") )
			{
				command.CommandType = CommandType.TableDirect;
				command.IndexName = "PK_IANAPortInfo";
				command.SetRange(DbRangeOptions.Match, new object[]{portNumber}, null);
				int retval = 0;

				if ( transactionManager != null )
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using( SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command , ResultSetOptions.Scrollable | ResultSetOptions.Updatable) )
				{
					if( rs.Read() )
					{
						rs.Delete();
						retval = retval + 1;
					}
				}
				
				if( DataRepository.Provider.EnableEntityTracking )
				{
						EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(IANAPortInfo), portNumber));
				}
				
				if( retval == 0 )
				{
					return false;
				}
				
				return Convert.ToBoolean( retval );
			}
		}
		#endregion

		#region GetByPortNumber

		/// <summary>
		/// 	Gets a row from the datasource based on the primary key index PK_IANAPortInfo.
		/// </summary>
		/// <remarks></remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>			
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of Total Records.</param>
		/// <returns>Returns a typed collection of <see cref="IANAPortInfo"/> instance.</returns>
		public override IANAPortInfo GetByPortNumber(TransactionManager transactionManager, System.Int32 portNumber, int start, int pageLength, out int count)
		{
			// Declare variable for Record Set
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			// Create an instance of the SqlCeDatabase
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			// Create a new SqlCeCommand
			using(SqlCeCommand command = new SqlCeCommand("IANAPortInfo")) 
			{
				command.CommandType = CommandType.TableDirect;
				command.IndexName = "PK_IANAPortInfo";
				command.SetRange(DbRangeOptions.Match, new object[]{portNumber}, null);

				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, command) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				
				// Get results
				count = rows.Count;
			}
					
			if(rows.Count == 1)
			{
				return rows[0];
			}
			
			if(rows.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");			
		}
		#endregion
		
		#region BulkInsert

		/// <summary>
		/// 	Performs a bulk insert in the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="entities">The <see cref="TList{IANAPortInfo}"/> instance.</param>
		/// <exception cref="NotImplementedException">Always thrown as SQL Server Compact Edition does not support Bulk Copy operations.</exception>
		public override void BulkInsert(TransactionManager transactionManager, TList<IANAPortInfo> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		
		#endregion BulkInsert
	
		#region Custom Find Methods
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on a WHERE clause.  This is a very weak type method and should
		///     be avoided if possible.  We have it only for a few legacy classes.  
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>	
		/// <param name="whereClause">Contains the Where clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows</param>
		/// <returns>The <see cref="TList{IANAPortInfo}"/> class.</returns>
		public override TList<IANAPortInfo> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string rc = " AND ";
			count = -1;
			
			// make sure they don't pass more than one statement
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<IANAPortInfo>();
			}
						
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [IANAPortInfo]");
			
			// check for or
			if (whereClause.IndexOf(" OR ") > 0)
			{
				rc = " OR ";
			}
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] clauses = whereClause.ToLower().Split(new char[]{'|'});
			
			for (int i = 0; i < clauses.Length; i++)
			{
				string clause = clauses[i];
				
				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += rc;
				}
				
				if(clause.Trim().StartsWith("portnumber ") || clause.Trim().StartsWith("portnumber=") )
				{
					commandWrapper.CommandText += "portNumber = @portNumber";
					object val = clause.Replace("portnumber", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					
					database.AddInParameter(commandWrapper, "@portNumber", System.Data.DbType.Int32, val);
				}	
				else if(clause.Trim().StartsWith("portdescription ") || clause.Trim().StartsWith("portdescription=") )
				{
					commandWrapper.CommandText += "portDescription = @portDescription";
					object val = clause.Replace("portdescription", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					
					database.AddInParameter(commandWrapper, "@portDescription", System.Data.DbType.AnsiString, val);
				}	
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + clause);
				}
			}

			
			// Run query
			IDataReader reader = null;
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			
			try {
			
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				Fill(reader, rows, start, pageLength);
				
				// the next result set will be the total row count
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
		/// 	Gets rows from the datasource based on a parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Filter parameter collection</param>
		/// <param name="orderBy">The parameters and sorting order</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to be returned</param>
		/// <param name="count">Number of total rows</param>
		/// <remarks></remarks>
        /// <returns>A <see cref="TList{IANAPortInfo}"/> instance.</returns>
        public override TList<IANAPortInfo> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand) database.GetSqlStringCommand("SELECT * FROM [IANAPortInfo]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [IANAPortInfo]");
		
			if(parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter p = parameters[i];
					if ( i == 0 )
					{
						commandWrapper.CommandText += " WHERE " + p.Column + " = " + p.Name;
						countCommand.CommandText += " WHERE " + p.Column + " = " + p.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + p.Column + " = " + p.Name;
						countCommand.CommandText += " AND " + p.Column + " = " + p.Name;
					}
					commandWrapper.Parameters.AddWithValue(p.Name, p.Value);
					countCommand.Parameters.AddWithValue(p.Name, p.Value);
				}
			}

			// Run query
			IDataReader reader = null;
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();

			try 
			{
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// Read requested records				
				Fill(reader, rows, start, pageLength);
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
				
			}
			finally
			{
				if (reader != null) reader.Close();
			}
				
				
			return rows;
		}

	
		#endregion Custom Find Methods



		#region GetAll

		/// <summary>
		/// 	Gets All rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <see cref="IANAPortInfo"/> instance.</returns>
		public override TList<IANAPortInfo> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_Get_List", _useStoredProcedure);

			// Create the Command and Connection
			IDataReader reader = null;
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			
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

				Fill(reader, rows, start, pageLength);
				
				// get row count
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
		#endregion
		#region GetPaged

		/// <summary>
		/// 	Gets rows from the DataSource.
		/// </summary>
		/// <param name="whereClause">The WHERE clause.</param>
		/// <param name="orderBy">The ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>             
		/// <param name="count">Number of total rows.</param>
		/// <returns>Returns a typed collection of <see cref="IANAPortInfo"/> instance.</returns>
		public override TList<IANAPortInfo> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			
			using(SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [IANAPortInfo]"))
			{
				// if where clause has any value append WHERE keyword 
				if(!string.IsNullOrEmpty(whereClause))
				{
					cmd.CommandText += " WHERE " + whereClause;
				}
				
				if(!string.IsNullOrEmpty(orderBy))
				{
					cmd.CommandText += " ORDER BY " + orderBy;
				}
				
				if(transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);
					}
				}
			
				// get count
				using(SqlCeCommand countCmd = new SqlCeCommand("SELECT COUNT(*) FROM [IANAPortInfo]" + (string.IsNullOrEmpty(whereClause) ? string.Empty : " WHERE " + whereClause)))
				{
					count = SqlCeUtility.ExecuteCount(transactionManager, database, countCmd);
				}
			}
			
			return rows;
		}	
		

		#endregion	
		
		#region Insert Methods
		/// <summary>
		/// 	Inserts a <see cref="IANAPortInfo"/> object into the database.
		/// </summary>			
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public override bool Insert(TransactionManager transactionManager, IANAPortInfo entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			int retval = 0;
			
			using( SqlCeCommand command = new SqlCeCommand("IANAPortInfo") )
			{
				command.CommandType = CommandType.TableDirect;
				command.IndexName = "PK_IANAPortInfo";

				if ( transactionManager != null )
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using( SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command , ResultSetOptions.Scrollable | ResultSetOptions.Updatable) )
				{
					SqlCeUpdatableRecord record = rs.CreateRecord();
					record.SetValue( rs.GetOrdinal("portNumber"), entity.PortNumber );
					record.SetValue( rs.GetOrdinal("portDescription"), entity.PortDescription );
					rs.Insert( record );
					
					retval = retval + 1;
				}
				
			}
			
				
			entity.OriginalPortNumber = entity.PortNumber;
			entity.AcceptChanges();
			return Convert.ToBoolean( retval );
		}
		#endregion
		
		#region Update Methods
		
		///<summary>
		///Updates a <see cref="IANAPortInfo"/> object from the database.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="IANAPortInfo"/> object.</param>
		///<returns>Returns true if operation is successful.</returns>			
		///<remarks></remarks>
		public override bool Update(TransactionManager transactionManager, IANAPortInfo entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int retval = 0;
			
			using( SqlCeCommand command = new SqlCeCommand("IANAPortInfo") )
			{
				command.CommandType = CommandType.TableDirect;
				command.IndexName = "PK_IANAPortInfo";
				command.SetRange(DbRangeOptions.Match, new object[]{entity.OriginalPortNumber}, null);

				if ( transactionManager != null )
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using( SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, command , ResultSetOptions.Scrollable | ResultSetOptions.Updatable) )
				{
					if( rs.Read() )
					{
						rs.SetValue( rs.GetOrdinal("portNumber"), entity.PortNumber );
						rs.SetValue( rs.GetOrdinal("portDescription"), entity.PortDescription );
						rs.Update();
						retval = retval + 1;
					}
				}
			}

			if( DataRepository.Provider.EnableEntityTracking )
			{	EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.OriginalPortNumber = entity.PortNumber;
			entity.AcceptChanges();
			return Convert.ToBoolean( retval );
		}
		
		#endregion
	}
}
