#region Using Directives
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.SqlServerCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the base class for any <see cref="ComputerOSTypesProviderBase"/> implementation.
	/// It exposes methods to retrieve data from the ComputerOSTypes database table.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class is responsible for specific data access operations (CRUD)
	/// </para>
	/// <para>The other methods are implemented in the concrete class
	/// <see cref="SqlComputerOSTypesProvider"/>
	/// </para>
	/// </remarks>
	public class SqlComputerOSTypesProviderBase : ComputerOSTypesProviderBase
	{	
		#region Private Members
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
 
		#region Zeus Generated

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlComputerOSTypesProviderBase"/> class.
		/// </summary>
		public SqlComputerOSTypesProviderBase()
		{
		}/// <summary>
		/// Initializes a new instance of the <see cref="SqlComputerOSTypesProviderBase"/> class.
		/// </summary>
		public SqlComputerOSTypesProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties		
		/// <summary>
		/// The ConnectionString.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}

		/// <summary>
		/// Indicates if the datasource is a Stored Procedure or an Ad Hoc query..
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}

		/// <summary>
		/// Connection Provider.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		#endregion

		#region Methods

		//************************************************************************
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="os_OSTypeID">Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public override bool Delete(TransactionManager transactionManager, System.Int32 os_OSTypeID)
		{
			SqlCeDatabase db = new SqlCeDatabase(_connectionString);
			SqlCeCommand cmd = new SqlCeCommand("ComputerOSTypes");
			cmd.CommandType = CommandType.TableDirect;
			cmd.IndexName = "PK_OSTypes";
			cmd.SetRange (DbRangeOptions.Match, new object[] { os_OSTypeID }, null);; 
			
			int results = 0;
			// As we are deleting this, we don't need a related Entity - especially as it won't be loaded.

			if ( transactionManager != null )
			{
				db = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				db = new SqlCeDatabase(_connectionString);
			}

			using( SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet( transactionManager, db, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable ) )
			{
				if( rdr.Read() )
				{
					rdr.Delete();
					results++;
				}
			} 
			
			
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerOSTypes), os_OSTypeID));
			}
			
			if ( results == 0 )
			{
				return false;
			}
			return Convert.ToBoolean( results );
		}

		/// <summary>
		///	Fill a TList&lt;ComputerOSTypes&gt; With the Filter criteria from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Filter Clause.</param>
		/// <param name="start">Paging parameter : start rowIndex.</param>
		/// <param name="pageLength">Paging parameter : number of rows to return.</param>
		/// <param name="count">out. The total number of row for this query.</param>
		/// <returns>Returns a typed collection of ComputerOSTypes objects.</returns>
		public override TList<ComputerOSTypes> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
		    // prepare AND|OR
		    string AndOr = " AND ";
		    
		    // set count
			count = -1;
			
			#region Validation
				// Check for security injection
				if ( whereClause.IndexOf(";") > -1 )
				{
					return new TList<ComputerOSTypes>();
				}		
			#endregion
			
			// create the database
			// create the command
			SqlCeDatabase db = new SqlCeDatabase(_connectionString);
			DbCommand cmd = db.GetSqlStringCommand("SELECT * FROM [ComputerOSTypes]" );
			
            // AND|OR
			if (whereClause.IndexOf( " OR " ) > 0)
			{
				AndOr = " OR ";
			}

			// paring the sql for parameters			
			whereClause = whereClause.Replace( " AND ", "|" ).Replace( " OR ", "|" );
			string[] parts = whereClause.ToLower().Split('|');
	
			// filter parameters
			for ( int i = 0; i < parts.Length; i++ )
			{
				
			    // get the next clause
				string clause = parts[i];
				
				// set the operator
				if (i == 0)
				{
					cmd.CommandText += " WHERE ";
				}
				else
				{
					cmd.CommandText += AndOr;
				}
							  
				if ( clause.Trim().StartsWith("os_ostypeid ") || 
						clause.Trim().StartsWith("os_ostypeid=") )
				{
					cmd.CommandText += "os_OSTypeID = @os_OSTypeID";
				
					// get the value
					object value = clause.Replace( "os_ostypeid", String.Empty ).Trim().TrimStart(new char[1]{'='}).Trim().Trim(new char[1]{'\''});
					db.AddInParameter(cmd, "@os_OSTypeID", DbType.Int32, value);
				}
				else
				if ( clause.Trim().StartsWith("os_ostypestr ") || 
						clause.Trim().StartsWith("os_ostypestr=") )
				{
					cmd.CommandText += "os_OSTypeStr = @os_OSTypeStr";
				
					// get the value
					object value = clause.Replace( "os_ostypestr", String.Empty ).Trim().TrimStart(new char[1]{'='}).Trim().Trim(new char[1]{'\''});
					db.AddInParameter(cmd, "@os_OSTypeStr", DbType.AnsiStringFixedLength, value);
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + clause);
				}
			}
			
			IDataReader reader = null;
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();

			try
		    {
			    if( transactionManager != null )
			    {
				    reader = Utility.ExecuteReader(transactionManager, cmd);
			    }
			    else
			    {
				    reader = Utility.ExecuteReader(db, cmd);
			    }
		        ComputerOSTypesProviderBaseCore.Fill(reader, rows, start, pageLength);
			    
			    // get the count
			    if ( reader.NextResult() )
			    {
				    if ( reader.Read() )
				    {
					    count = reader.GetInt32(0);
				    }
			    }
		    }
		    finally
            {
			    if (reader != null)
				    reader.Close();
            }    
			
			// return rows
			return rows;
		}

		/// <summary>
		///	Fill a TList&lt;ComputerOSTypes&gt; With the Filter criteria from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="start">Paging parameter : start rowIndex.</param>
		/// <param name="pageLength">Paging parameter : number of rows to return.</param>
		/// <param name="count">out. The total number of row for this query.</param>
		/// <returns>Returns a typed collection of ComputerOSTypes objects.</returns>
		public override TList<ComputerOSTypes> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// create the database
			SqlCeDatabase db = new SqlCeDatabase(_connectionString);
			
			// create the command
			SqlCeCommand cmd = (SqlCeCommand)db.GetSqlStringCommand("SELECT * FROM [ComputerOSTypes]" );
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [ComputerOSTypes]");

			#region Filter Parameter
			if (parameters != null)
			{
				for ( int i = 0; i < parameters.Count; i++ )
				{
					SqlFilterParameter param = parameters[i];
					if ( i == 0 )
					{
						cmd.CommandText += " WHERE " + param.Column + " = " +  param.Name;
						countCommand.CommandText += " WHERE " + param.Column + " = " +  param.Name;
					}
					else
					{
						cmd.CommandText += " AND " + param.Column + " = " +  param.Name;
						countCommand.CommandText += " AND " + param.Column + " = " +  param.Name;
					}
					
					cmd.Parameters.AddWithValue(param.Name, param.Value);
					countCommand.Parameters.AddWithValue(param.Name, param.Value);
				}
			}
			#endregion

			if (!string.IsNullOrEmpty(orderBy))
			{
				cmd.CommandText += " ORDER BY " + orderBy;
			}

			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
			IDataReader reader = null;
			try
			{
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(db, cmd);
				}
				
				ComputerOSTypesProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = SqlCeUtility.ExecuteCount(transactionManager, db, countCommand);
			}
			finally
			{
				if ( reader != null )
					reader.Close();
			}
							
			return rows;
		}

		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Paging parameter : start rowIndex.</param>
		/// <param name="pageLength">Paging parameter : number of rows to return.</param>
		/// <param name="count">out. The total number of row for this query.</param>
		/// <returns>Returns a typed collection of ComputerOSTypes objects.</returns>	
		public override TList<ComputerOSTypes> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// create the database
			SqlCeDatabase db = new SqlCeDatabase(_connectionString);
		
			// create the command
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(db, @"dbo.ComputerOSTypes_Get_List", _useStoredProcedure); 

			IDataReader reader = null;
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
			try
			{			
				if( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(db, cmd);
				}
				
				ComputerOSTypesProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				 
				// get the count
				if ( reader.NextResult() )
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if ( reader != null )
					reader.Close();
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Paging parameter : start rowIndex.</param>
		/// <param name="pageLength">Paging parameter : number of rows to return.</param>
		/// <param name="count">out. The total number of row for this query.</param>
		/// <returns>Returns a typed collection of ComputerOSTypes objects.</returns>
		public override TList<ComputerOSTypes> GetPaged(TransactionManager transactionManager, System.String whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// create the database
			SqlCeDatabase db = new SqlCeDatabase(_connectionString);
			
			// create the sql string
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
			
			using (SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [ComputerOSTypes]")) 
			{
				if ( !string.IsNullOrEmpty(whereClause) )  cmd.CommandText += " WHERE " + whereClause;
				if ( !string.IsNullOrEmpty(orderBy) )  cmd.CommandText += " ORDER BY " + orderBy;
				
				if( transactionManager != null )
				{
					using( SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						ComputerOSTypesProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(db, cmd) as SqlCeDataReader) 
					{
						ComputerOSTypesProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				
				count = rows.Count;
			}
			
			return rows;
		}
			
		//******************* GetBy_ Methods ***************************	
		/// <summary>
		/// 	Gets rows from the DataSource based on the AUTOGENERATED ComputerOSTypes_GetBy_OSTypeID index.
		/// </summary>
		/// <param name="os_OSTypeID"></param>
		/// <param name="start">Paging parameter : start rowIndex.</param>
		/// <param name="pageLength">Paging parameter : number of rows to return.</param>
		/// <param name="count">out. The total number of row for this query.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the Entity class</returns>
		/// <remarks>Can return null (Nothing in VB.Net) if FindByPrimaryKey returns no rows</remarks>
		public override ComputerOSTypes GetByOs_OSTypeID(TransactionManager transactionManager, System.Int32 os_OSTypeID, int start, int pageLength, out int count)
		{
			TList<ComputerOSTypes> rows = new TList<ComputerOSTypes>();
			
			// create the database
			SqlCeDatabase db = new SqlCeDatabase(_connectionString);
			
			// create the sql string
			using (SqlCeCommand cmd = new SqlCeCommand("ComputerOSTypes"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_OSTypes";
				cmd.SetRange (DbRangeOptions.Match, new object[] { os_OSTypeID }, null);; 
				
				if( transactionManager != null )
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						ComputerOSTypesProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(db, cmd) as SqlCeDataReader)
					{
						ComputerOSTypesProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
			
				count = rows.Count;
			}

			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
	
	
				
		
		#region Bulk Insert / Copy
		/// <summary>
		/// Performs a bulk copy of the data.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A list of entities</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ComputerOSTypes> entities)
		{
			throw new NotSupportedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion

		
		/// <summary>
		/// 	Inserts a ComputerOSTypes object into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ComputerOSTypes instance object</param>
		/// <returns>Returns true on success.</returns>
		public override bool Insert(TransactionManager transactionManager, ComputerOSTypes entity)
		{
			SqlCeDatabase db = new SqlCeDatabase(_connectionString);
			int results = 0;
			using (SqlCeCommand cmd = new SqlCeCommand("ComputerOSTypes"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_OSTypes";
				if ( transactionManager != null )
				{
					db = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					db = new SqlCeDatabase(_connectionString);
				}
				using(SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet(transactionManager, db, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					SqlCeUpdatableRecord record = rdr.CreateRecord();
					record.SetValue(rdr.GetOrdinal("os_OSTypeID"), entity.Os_OSTypeID);
					record.SetValue(rdr.GetOrdinal("os_OSTypeStr"), entity.Os_OSTypeStr);
					rdr.Insert(record);
					results++;
				}
			}
			
			entity.OriginalOs_OSTypeID = entity.Os_OSTypeID;

			entity.AcceptChanges();

			return Convert.ToBoolean( results );;
		}
		
		/// <summary>
		/// 	Updates an existing row in the DataSource with the primary key. 
		/// </summary>					
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ComputerOSTypes instance object</param>
		/// <returns>Returns true on success.</returns>
		public override bool Update(TransactionManager transactionManager, ComputerOSTypes entity)
		{	
			SqlCeDatabase db = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			
			using (SqlCeCommand cmd = new SqlCeCommand(@"ComputerOSTypes"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_OSTypes";
				cmd.SetRange (DbRangeOptions.Match, new object[] { entity.OriginalOs_OSTypeID }, null);; 
				
				if ( transactionManager != null )
				{
					db = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					db = new SqlCeDatabase(_connectionString);
				}
				using( SqlCeResultSet rdr = SqlCeUtility.ExecuteResultSet( transactionManager, db, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable ) )
				{
					if( rdr.Read() )
					{
						rdr.SetValue(rdr.GetOrdinal("os_OSTypeID"), entity.Os_OSTypeID);
						rdr.SetValue(rdr.GetOrdinal("os_OSTypeStr"), entity.Os_OSTypeStr);
						rdr.Update();
						results++;
					}
				}
			} 
			
			
			// If we are enabling entity tracking, we need to stop tracking
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			entity.OriginalOs_OSTypeID = entity.Os_OSTypeID;

			entity.AcceptChanges();

			return Convert.ToBoolean( results );
		}
		#endregion

		#endregion	
	
	}
	
} // end namespace
