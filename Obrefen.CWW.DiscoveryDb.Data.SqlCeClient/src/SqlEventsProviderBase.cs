using System;
using System.Data;
using System.Data.Common;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the SQL CE provider base class for generated providers that implement the IEventsProvider interface
	/// using the EntLib SQL CE Data Access Application Block.This includes all of the basic CRUD methods.
	///</summary>
	public class SqlEventsProviderBase : EventsProviderBase
	{
		#region Declarations
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
        #endregion

        #region Constructors

        public SqlEventsProviderBase()
        {}

        public SqlEventsProviderBase( String connectionString, bool useStoredProcedure, String providerInvariantName )
        {
      		 this._connectionString = connectionString;
             this._useStoredProcedure = useStoredProcedure;
             this._providerInvariantName = providerInvariantName;
        }
        
        #endregion

		#region Properties

		/// <summary>
		/// 	Gets or sets the ConnectionString which is read from the web.config file.
		/// </summary>
		/// <value>The ConnectionString.</value>
		public String ConnectionString
		{
			get {	return _connectionString; }
			set {	 _connectionString = value;	}
		}
		
		/// <summary>
		/// 	Gets or sets the UseStoredProcedure which is read from the web.config file.
		/// </summary>
		/// <value>The UseStoredProcedure.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
        
        /// <summary>
        /// Gets or sets the ProviderInvariantName which is read from the web.config file.
        /// </summary>
		public String ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion

		#region Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ev_primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int ev_primKey)
		{
			// Create instance of the database object.
			var database = new SqlCeDatabase(_connectionString);
			
			// Create a command pointing directly to the table 
            // or updatable stored procedure that returns all columns.
			const string tableName = "Events";var myCommand = new SqlCeCommand(tableName);
			
			int results = 0;			
			myCommand.CommandType = CommandType.TableDirect;
			myCommand.IndexName = "PK_Events";
			
			myCommand.SetRange(DbRangeOptions.Match, new object[] { ev_primKey }, null);
                
			if (null != transactionManager)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				//no transaction used
				database = new SqlCeDatabase(_connectionString);
			}
			
			using (var rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, myCommand, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{
           		if (rs.Read())
           		{
            	    rs.Delete();
            	    results++;
        		}
        	}		
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Events), new object[] { ev_primKey }));
			}
			
			if ( results == 0 )
			{
                return false;
			}
			
			return Convert.ToBoolean(results);
	
		}
		
		/// <summary>
		///  Finds rows in the DataSource that match the parameters.
		/// </summary>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <param name="whereClause">The sql format where clause to be executed.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows in the DataSource that match the parameters.</param>
		/// <returns>Returns a typed collection of <c>Events</c> class.</returns>
		public override TList<Events> Find(TransactionManager transactionManager, String whereClause, int start, int pageLength, out int count)
		{
			string appendAnd = " AND ";
			count = -1;
			
			//validate input
			if (whereClause.IndexOf(";") > -1)
			{
				// if ; is found, return empty list to avoid possible sql-injection
				return new TList<Events>();
			}
			
			//build sql statement
			var database = new SqlCeDatabase(this._connectionString);
		
			DbCommand dbCommand = database.GetSqlStringCommand("SELECT * FROM [Events]");
			
			
			if (whereClause.IndexOf(" OR ") > 0)
			{
				appendAnd = " OR ";
			}
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			string[] clauses = whereClause.ToLower().Split('|');
			
			for (int i = 0; i < clauses.Length; i++)
			{
				string s = clauses[i];
				
				if (i == 0)
						dbCommand.CommandText += " WHERE ";
				else
						dbCommand.CommandText += appendAnd;

				char[] equalSign = {'='};
				char[] singleQuote = {'\''};

				if (s.Trim().StartsWith("ev_primkey ") || s.Trim().StartsWith("ev_primkey="))
				{
					dbCommand.CommandText += "ev_primKey = @ev_primKey";
					object value = s.Replace("ev_primkey", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(dbCommand, "@ev_primKey", DbType.Int32, value);
				}
				else if (s.Trim().StartsWith("ev_method ") || s.Trim().StartsWith("ev_method="))
				{
					dbCommand.CommandText += "ev_Method = @ev_Method";
					object value = s.Replace("ev_method", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(dbCommand, "@ev_Method", DbType.AnsiString, value);
				}
				else if (s.Trim().StartsWith("ev_class ") || s.Trim().StartsWith("ev_class="))
				{
					dbCommand.CommandText += "ev_Class = @ev_Class";
					object value = s.Replace("ev_class", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(dbCommand, "@ev_Class", DbType.AnsiString, value);
				}
				else if (s.Trim().StartsWith("ev_interface ") || s.Trim().StartsWith("ev_interface="))
				{
					dbCommand.CommandText += "ev_Interface = @ev_Interface";
					object value = s.Replace("ev_interface", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(dbCommand, "@ev_Interface", DbType.AnsiString, value);
				}
				else if (s.Trim().StartsWith("ev_assembly ") || s.Trim().StartsWith("ev_assembly="))
				{
					dbCommand.CommandText += "ev_Assembly = @ev_Assembly";
					object value = s.Replace("ev_assembly", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(dbCommand, "@ev_Assembly", DbType.AnsiString, value);
				}
				else if (s.Trim().StartsWith("ev_applicability ") || s.Trim().StartsWith("ev_applicability="))
				{
					dbCommand.CommandText += "ev_Applicability = @ev_Applicability";
					object value = s.Replace("ev_applicability", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(dbCommand, "@ev_Applicability", DbType.AnsiString, value);
				}
				else if (s.Trim().StartsWith("ev_disabled ") || s.Trim().StartsWith("ev_disabled="))
				{
					dbCommand.CommandText += "ev_Disabled = @ev_Disabled";
					object value = s.Replace("ev_disabled", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(dbCommand, "@ev_Disabled", DbType.Boolean, value);
				}
				else if (s.Trim().StartsWith("ev_livedevicesonly ") || s.Trim().StartsWith("ev_livedevicesonly="))
				{
					dbCommand.CommandText += "ev_LiveDevicesOnly = @ev_LiveDevicesOnly";
					object value = s.Replace("ev_livedevicesonly", string.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(dbCommand, "@ev_LiveDevicesOnly", DbType.Boolean, value);
				}		
                else
                {
                    throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
                }
			}
			
			
			IDataReader reader = null;
			TList<Events> rows = new TList<Events>();
			try
			{
				if (null != transactionManager)
				{
                    reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
                    reader = Utility.ExecuteReader(database, dbCommand);
				}
				EventsProviderBaseCore.Fill(reader, rows, start, pageLength);
                if (reader.NextResult())
                {
                    if (reader.Read())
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
		/// 	Finds rows in the DataSource that match the parameters.
		/// </summary>
		/// <remarks>
		///    Use SqlFilterParameterCollection as a collection of <see cref="SqlFilterParameter"/> objects.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Sql format where clause to be executed.</param>
		/// <param name="orderBy">Sql format order by clause to be executed.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows in the DataSource that match the parameters.</param>
		/// <returns>Returns a typed collection of <c>Events</c> class.</returns>
		public override TList<Events> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			var database = new SqlCeDatabase(this._connectionString);
			SqlCeCommand cmd = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [Events]");		
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [Events]");
			if (null != parameters)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter item = parameters[i];
					if (i == 0)
						cmd.CommandText += " WHERE " + item.Column + " = " + item.Name;
					else
						cmd.CommandText += " AND " + item.Column + " = " + item.Name;
					cmd.Parameters.AddWithValue(item.Name, item.Value);
					countCommand.CommandText += (i == 0 ? " WHERE " : " AND ") + item.Column + " = " + item.Name;
					countCommand.Parameters.AddWithValue(item.Name, item.Value);
				}
			}
			
			TList<Events> rows = new TList<Events>();
			IDataReader reader = null;
			try
			{
				if (null != transactionManager)
				{
                    reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
                    reader = Utility.ExecuteReader(database, cmd);
				}
				EventsProviderBaseCore.Fill(reader, rows, start, pageLength);
                count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of Events class.</returns>
		public override TList<Events> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create instance of the database object.
			var database = new SqlCeDatabase(this._connectionString);
			DbCommand dbCommand =  StoredProcedureProvider.GetCommandWrapper(database, "dbo.Events_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			var rows = new TList<Events>();
			
			// Read all records into a list.
			try
			{
				if (null != transactionManager)
				{
                    reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
                    reader = Utility.ExecuteReader(database, dbCommand);
				}
				EventsProviderBaseCore.Fill(reader, rows, start, pageLength);
                count = -1;
                if (reader.NextResult())
                {
                    if (reader.Read())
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
		/// 	Gets a page of rows from the DataSource.
		/// </summary>		
		/// <param name="whereClause">Sql format where clause to be executed.</param>
		/// <param name="orderBy">Sql format order by clause to be executed.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows in the DataSource that match the parameters.</param>
		/// <returns>Returns a typed collection of <c>Events</c> class.</returns>
		public override TList<Events> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			var database = new SqlCeDatabase(_connectionString);
			var rows = new TList<Events>();
			
			const string tableName = "Events";using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM [" + tableName + "]"))
			{
				if (!String.IsNullOrEmpty(whereClause))
				{
					cmd.CommandText += " WHERE " + whereClause;
				}
				
				string countText = "SELECT COUNT(*)" + cmd.CommandText.Substring("SELECT *".Length);
				
				if (!String.IsNullOrEmpty(orderBy))
				{
					cmd.CommandText += " ORDER BY " + orderBy;
				}
				
				
				if (null != transactionManager)
				{
					using (System.Data.SqlServerCe.SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						// Fill the list
						EventsProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (System.Data.SqlServerCe.SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						// Fill the list
						EventsProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				} 
				using (SqlCeCommand countCmd = new SqlCeCommand(countText))
				{
					count = SqlCeUtility.ExecuteCount(transactionManager, database, countCmd);
				}
			}
			
			return rows;
		}
	
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_Events index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ev_primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows in the DataSource that match the parameters.</param>
		/// <returns>Returns an instance of the <see cref="Entities.Events"/> class.</returns>
		public override Events GetByEv_primKey(TransactionManager transactionManager, int ev_primKey, int start, int pageLength, out int count)
		{
			TList<Events> rows = new TList<Events>();
			var database = new SqlCeDatabase(_connectionString);
			
			const string tableName = "Events";using (System.Data.SqlServerCe.SqlCeCommand myCommand = new SqlCeCommand(tableName))
			{
				myCommand.CommandType = CommandType.TableDirect;
				myCommand.IndexName = "PK_Events";
				myCommand.SetRange(DbRangeOptions.Match, new object[] { ev_primKey }, null);

				if (null != transactionManager)
				{
					using (System.Data.SqlServerCe.SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, myCommand) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						// Fill the list
						EventsProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (System.Data.SqlServerCe.SqlCeDataReader rdr = Utility.ExecuteReader(database, myCommand) as System.Data.SqlServerCe.SqlCeDataReader)
					{
						// Fill the list
						EventsProviderBaseCore.Fill(rdr, rows, start, pageLength);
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
				// multiple rows found
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		/// <summary>
		/// 	Inserts a <see cref="Entities.Events"/> object into the datasource using a bulk copy operation.
		/// </summary>
		/// <remarks>
		/// 	An exception is raised because the EntLib SQL CE Data Access Application Block does
		/// 	not support bulk insert operations.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A list of <see cref="Entities.Events"/> object.</param>
        public override void BulkInsert(TransactionManager transactionManager, TList<Events> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

		/// <summary>
		/// 	Inserts a <see cref="Entities.Events"/> object into the datasource using a SqlCeResultSet object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Entities.Events</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, Events entity)
		{
			// Create instance of the database object.
			var database = new SqlCeDatabase(_connectionString);
			
			int results = 0;			
			
			// Create a command pointing directly to the table 
    		// or updatable stored procedure that returns all columns.
			const string tableName = "Events";using (var myCommand = new SqlCeCommand(tableName))
			{
				myCommand.CommandType = CommandType.TableDirect;
				myCommand.IndexName = "PK_Events";
	
				if (null != transactionManager)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					//no transaction used
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (var resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, myCommand, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
	            	// Create the updatable record, and load it with data.
	            	var updRecord = resultSet.CreateRecord();
	            	updRecord.SetValue(resultSet.GetOrdinal("ev_Method"), entity.Ev_Method);
	            	updRecord.SetValue(resultSet.GetOrdinal("ev_Class"), entity.Ev_Class);
	            	updRecord.SetValue(resultSet.GetOrdinal("ev_Interface"), entity.Ev_Interface);
	            	updRecord.SetValue(resultSet.GetOrdinal("ev_Assembly"), entity.Ev_Assembly);
	            	updRecord.SetValue(resultSet.GetOrdinal("ev_Applicability"), entity.Ev_Applicability);
	            	updRecord.SetValue(resultSet.GetOrdinal("ev_Disabled"), entity.Ev_Disabled);
	            	updRecord.SetValue(resultSet.GetOrdinal("ev_LiveDevicesOnly"), entity.Ev_LiveDevicesOnly);
	            
	            	// Insert the record, then close the result set.
	            	resultSet.Insert(updRecord, DbInsertOptions.PositionOnInsertedRow);
					
	            	// set the PK key
	            	entity.Ev_primKey = (int)resultSet.GetValue(resultSet.GetOrdinal("ev_primKey"));
	            	results++;
				}
			}
			entity.AcceptChanges();
			return Convert.ToBoolean(results); 
		}
	
		/// <summary>
		/// 	Updates a <see cref="Entities.Events"/> object in the datasource using a SqlCeResultSet.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Entities.Events</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, Events entity)
		{
			// Create instance of the database object.
			var database = new SqlCeDatabase(_connectionString);
			
			int results = 0;			
										
			// Create a command pointing directly to the table 
    		// or updatable stored procedure that returns all columns.
			const string tableName = "Events";using (var myCommand = new SqlCeCommand(tableName))
			{
				myCommand.CommandType = CommandType.TableDirect;
				myCommand.IndexName = "PK_Events";
		
				myCommand.SetRange(DbRangeOptions.Match, new object[] { entity.Ev_primKey }, null);
	                
				if (null != transactionManager)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					//no transaction used
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (var resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, myCommand, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
	           		if (resultSet.Read())
	           		{
	            		// Modify the record, update it, then close the result set.
	            		resultSet.SetValue(resultSet.GetOrdinal("ev_Method"), entity.Ev_Method);
	            		resultSet.SetValue(resultSet.GetOrdinal("ev_Class"), entity.Ev_Class);
	            		resultSet.SetValue(resultSet.GetOrdinal("ev_Interface"), entity.Ev_Interface);
	            		resultSet.SetValue(resultSet.GetOrdinal("ev_Assembly"), entity.Ev_Assembly);
	            		resultSet.SetValue(resultSet.GetOrdinal("ev_Applicability"), entity.Ev_Applicability);
	            		resultSet.SetValue(resultSet.GetOrdinal("ev_Disabled"), entity.Ev_Disabled);
	            		resultSet.SetValue(resultSet.GetOrdinal("ev_LiveDevicesOnly"), entity.Ev_LiveDevicesOnly);
	                	resultSet.Update();
	                	results++;
	                }
	            }
			}
            
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion

	}
	
}
