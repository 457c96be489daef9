/*
 * Reads and writes rows of the PortTypeEnum table in a SQL Server Compact database, using the
 * settings held in three fields. Single-row writes open the table directly through the
 * PK_PortTypeEnum index and edit an updatable result set from SqlCeUtility.ExecuteResultSet. List
 * reads build SELECT text and run it with Utility.ExecuteReader, using the transaction manager
 * when one is given and the database otherwise, then pass the reader to
 * PortTypeEnumProviderBaseCore.Fill with start and pageLength. The count out value comes from a
 * second result set, from a separate COUNT(*) command run through SqlCeUtility.ExecuteCount, or
 * from the number of rows read. When DataRepository.Provider enables entity tracking, Delete and
 * Update remove the entity from EntityManager tracking.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;

using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the default SqlCe Client provider which implements the data access logic for the associated Entity class.
	///</summary>
	public class SqlPortTypeEnumProviderBase : PortTypeEnumProviderBase
	{
		/// <summary>
		/// Connection used whenever no transaction manager is passed; the parameterless constructor
		/// leaves it null until ConnectionString is set.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Of the methods here, only GetAll reads this flag, passing it to
		/// StoredProcedureProvider.GetCommandWrapper.
		/// </summary>
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		/// <summary>
		///	Initializes a new instance of the <see cref="SqlPortTypeEnumProviderBase"/> class.
		/// </summary>
		public SqlPortTypeEnumProviderBase() : base()
		{
		}

		/// <summary>
		///	Initializes a new instance of the <see cref="SqlPortTypeEnumProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">If true use stored procedures.</param>
		public SqlPortTypeEnumProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		/// <summary>
		///	Gets or sets the connection string for the current database connection.
		/// </summary>
		/// <value>The connection string to store in the _connectionString member variable</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		///	Gets or sets if this provider should use stored procedures to do its work.
		/// </summary>
		/// <value><b>True</b> to use stored procedures, otherwise <b>False</b>.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		///	Gets or sets the invariant provider name for the current database connection.
		/// </summary>
		/// <value>The invariant provider to store in the _providerInvariantName member variable</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#region Delete Methods

		/// <summary>
		/// Deletes the row whose primary key equals portTypeID by seeking it through the
		/// PK_PortTypeEnum index, and returns true only when a row was found and deleted.
		/// </summary>
		public override bool Delete(TransactionManager transactionManager, int portTypeID)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			SqlCeCommand commandWrapper = new SqlCeCommand("PortTypeEnum");
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName =  "PK_PortTypeEnum";
			
			// A Match range over the primary key index limits the table-direct read to rows whose
			// key equals portTypeID, so at most one row can be found.
			commandWrapper.SetRange(DbRangeOptions.Match, new object[]{portTypeID}, null);
			
			int results = 0;

			// With a transaction manager, the database is rebuilt on that manager's connection
			// string, which replaces the instance created at the top of the method.
			if(transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}

			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{
				// An empty range leaves results at 0, so a missing key returns false rather than
				// throwing.
				if (rs.Read())
				{
					rs.Delete();
					results++;
				}
			}

			// Tracking is stopped even when no row was deleted, using a key built from the entity
			// type and portTypeID.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PortTypeEnum), portTypeID));
			}
			
			// results can only be 0 or 1 here, so 0 gives false and 1 gives true.
			if(results == 0) return false;
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods

		/// <summary>
		/// Gets a collection of PortTypeEnum objects from the datasource using a where clause.
		/// </summary>
		/// <param name="whereClause">The search criteria (Where column1 = "Foo" and column2 = "Bar").</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;PortTypeEnum&gt;"/> class.</returns>
		public override TList<PortTypeEnum> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// A single joiner is used between every rebuilt condition, so AND and OR are never
			// mixed in one query.
			string andOr = " AND ";
			
			// Stays -1 unless the reader returns a second result set that has a row.
			count = -1;
			
			// A null whereClause throws at this call; any semicolon makes the method return an
			// empty list with count still -1.
			if(whereClause.IndexOf(";") > -1) // preventing from sql injection
			{
				return new TList<PortTypeEnum>();
			}
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [PortTypeEnum]");
			
			// Only an " OR " after position 0 switches the joiner. For example, "Name = 'a' OR
			// PortTypeID = 2" joins every condition with OR.
			if(whereClause.IndexOf(" OR ") > 0) 
			{
				andOr = " OR ";
			}
			
			// Trace: "PortTypeID = 2 AND Name = 'X'" becomes "PortTypeID = 2|Name = 'X'", which is
			// then lowercased and split into "porttypeid = 2" and "name = 'x'". Replace is
			// case-sensitive, so a lowercase " and " does not split.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|") ;
			string[] words = whereClause.ToLower().Split("|".ToCharArray());
			char[] equalDelimiter = {'='};
			char[] apostropheDelimiter = {'\''};
			
			for (int i = 0; i < words.Length ; i++)
			{
				string word = words[i];
				
				// The first condition is prefixed with WHERE and each later one with the chosen
				// joiner.
				if (i == 0)
				{
					commandWrapper.CommandText += " WHERE ";
				}
				else
				{
					commandWrapper.CommandText += andOr;
				}
				
				// Words are trimmed and lowercased, and the column name must be followed by a
				// space or '='. Only equality on these two columns is recognised.
				if(word.Trim().StartsWith("porttypeid ") || word.Trim().StartsWith("porttypeid=")) // where columnname='abc'
				{
					commandWrapper.CommandText += "PortTypeID = @PortTypeID";
					object value;
					// Removes the column name, whitespace, a leading '=' and surrounding
					// apostrophes. For example, "porttypeid = '2'" yields "2", which is bound as
					// an Int32 parameter.
					value = word.Replace("porttypeid", string.Empty).Trim().TrimStart(equalDelimiter).Trim().Trim(apostropheDelimiter);
					database.AddInParameter(commandWrapper, "@PortTypeID", System.Data.DbType.Int32, value);
				}
				else if(word.Trim().StartsWith("name ") || word.Trim().StartsWith("name=")) // where columnname='abc'
				{
					commandWrapper.CommandText += "Name = @Name";
					object value;
					// Drops the first four characters of the trimmed word. For example, "name =
					// 'x'" yields "x". Because the clause was lowercased earlier, the bound value
					// is always lowercase.
					value = word.Trim().Substring("name".Length).Trim().TrimStart(equalDelimiter).Trim().Trim(apostropheDelimiter);
					database.AddInParameter(commandWrapper, "@Name", System.Data.DbType.AnsiString, value);
				}
				else
				{
					// Any other column or form ends the call before a query runs, naming the
					// lowercased fragment.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + word);
				}
			}		
			
			IDataReader reader = null;
			TList<PortTypeEnum> rows = new TList<PortTypeEnum>();
			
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
				
				PortTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// get the row count if there's more data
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
				// Closes the reader on both the normal and the exception path.
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
	
		/// <summary>
		/// Gets a collection of PortTypeEnum objects from the datasource using a <see cref="SqlFilterParameterCollection"/>.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects which are used for the Where clause.</param>
		/// <param name="orderBy">A list ordered pairs of the form "ColumnNameASC|DESC, ColumnName2ASC|DESC ,...". Predicate is not included.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;PortTypeEnum&gt;"/> class.</returns>
		public override TList<PortTypeEnum> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The command is cast to SqlCeCommand so that Parameters.AddWithValue can be called on
			// it below.
			SqlCeCommand commandWrapper = (SqlCeCommand)(object)database.GetSqlStringCommand("SELECT * FROM [PortTypeEnum]");
			// Built alongside the select with the same conditions but no ORDER BY, so count covers
			// every matching row, not only the page.
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [PortTypeEnum]");
			// A null collection leaves both commands unfiltered.
			if (parameters != null) 
			{
			for (int i = 0; i < parameters.Count; i++)
			{
				if (i == 0)
				{
					// Each item adds "Column = Name", with Name used as the placeholder, and
					// conditions are always joined with AND. For example, Column Name with Name
					// @Name gives " WHERE Name = @Name".
					commandWrapper.CommandText += " WHERE " + parameters[i].Column + " = " + parameters[i].Name;
					countCommand.CommandText += " WHERE " + parameters[i].Column + " = " + parameters[i].Name;
				}
				else
				{
					commandWrapper.CommandText += " AND " + parameters[i].Column + " = " + parameters[i].Name;
					countCommand.CommandText += " AND " + parameters[i].Column + " = " + parameters[i].Name;
				}
				
				// Each command receives its own parameter, because the two commands run
				// separately.
				commandWrapper.Parameters.AddWithValue(parameters[i].Name, parameters[i].Value);
				countCommand.Parameters.AddWithValue(parameters[i].Name, parameters[i].Value);
			}
			}
			if (!string.IsNullOrEmpty(orderBy))
			{
				// orderBy is passed through Utility.ParseSortExpression against PortTypeEnumColumn
				// before it is appended.
				commandWrapper.CommandText += " ORDER BY " + Utility.ParseSortExpression(typeof(PortTypeEnumColumn), orderBy);
			}
			TList<PortTypeEnum> rows = new TList<PortTypeEnum>();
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
				
				PortTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
				// The count query runs after Fill, with the same transaction manager and database.
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}

		#endregion
		
		#region Get By Index Methods
		
		/// <summary>
		/// 	Gets rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;PortTypeEnum&gt;"/> class.</returns>
		public override TList<PortTypeEnum> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The command for "dbo.PortTypeEnum_Get_List" comes from StoredProcedureProvider, and
			// _useStoredProcedure selects its form.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PortTypeEnum_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<PortTypeEnum> rows = new TList<PortTypeEnum>();
			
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
				
				PortTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
				// Set before the second result set is checked, so it stays -1 when no count row is
				// returned.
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
				if (reader != null) reader.Close();
			}

			return rows;
		}
		
		/// <summary>
		/// 	Gets a collection of PortTypeEnum objects from the datasource using a where clause and paging.
		/// </summary>
		/// <param name="whereClause">The search criteria (Where column1 = "Foo" and column2 = "Bar").</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList&lt;PortTypeEnum&gt;"/> class.</returns>
		public override TList<PortTypeEnum> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			TList<PortTypeEnum> rows = new TList<PortTypeEnum>();
			count = 0;
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [PortTypeEnum]"))
			{
				if(!string.IsNullOrEmpty(whereClause))
				{
				   // whereClause and orderBy are appended verbatim with no parameters added, so
				   // they must already be complete SQL fragments.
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
					    PortTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
                }
                else
                {
				    using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader) 
					{
					    PortTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
                }
                // The same command is reused for the count: its text is replaced by COUNT(*) with
                // the same WHERE and no ORDER BY, so count is the total number of matches rather
                // than the page size.
                commandWrapper.CommandText = "SELECT COUNT(*) FROM [PortTypeEnum]";
                if(!string.IsNullOrEmpty(whereClause))
                {
                   commandWrapper.CommandText += " WHERE " + whereClause;
                }
                count = SqlCeUtility.ExecuteCount(transactionManager, database, commandWrapper);
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on the primary key PK_PortTypeEnum index.
		/// </summary>
		/// <param name="portTypeID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="PortTypeEnum"/> object, or null if none was found.</returns>
		public override PortTypeEnum GetByPortTypeID(TransactionManager transactionManager, int portTypeID, int start, int pageLength, out int count)
		{
		    TList<PortTypeEnum> rows = new TList<PortTypeEnum>();
            SqlCeDatabase database = new SqlCeDatabase(_connectionString);

		    using (SqlCeCommand commandWrapper = new SqlCeCommand("PortTypeEnum"))
		    {
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName =  "PK_PortTypeEnum";
			    
				// Restricts the read to index entries that equal portTypeID.
				commandWrapper.SetRange(DbRangeOptions.Match, new object[]{portTypeID}, null);
            
				if (transactionManager != null)
				{
				    using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader) 
					{
					    PortTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
                }
                else
                {
				    using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader) 
					{
					    PortTypeEnumProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
                }
                // count is the number of rows Fill kept, not the result of a separate query.
                count = rows.Count;
			}

		    // One row returns that row, none returns null, and more than one throws DataException.
		    if (rows.Count == 1) return rows[0];
            if (rows.Count == 0) return null;
            throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion

		#region Bulk Insert

		/// <summary>
		/// Bulk inserts all PortTypeEnum items in the collection.
		/// </summary>
		/// <param name="entities">An List of 'PortTypeEnum' objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<PortTypeEnum> entities)
		{
			// Always throws, so callers must add entities one at a time with Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		
		#endregion
		
		#region Insert Methods

		/// <summary>
		///		Saves a record to the datasource.
		/// </summary>
		/// <param name="entity">The Entities.PortTypeEnum object to insert.</param>
		/// <returns>true if the record was saved.</returns>
		public override bool Insert(TransactionManager transactionManager, PortTypeEnum entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
			
			// The table is opened without a range, only to get an updatable result set to which a
			// new record can be added.
			using (System.Data.SqlServerCe.SqlCeCommand commandWrapper = new System.Data.SqlServerCe.SqlCeCommand("PortTypeEnum"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_PortTypeEnum";

				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					// Only Name is written; PortTypeID is read back after the insert, so its value
					// comes from the database.
					SqlCeUpdatableRecord record = rs.CreateRecord();
					
					record.SetValue(rs.GetOrdinal("Name"), entity.Name);
					// PositionOnInsertedRow leaves the result set on the new row, which lets the
					// next line read its generated key.
					rs.Insert(record, 
						System.Data.SqlServerCe.DbInsertOptions.PositionOnInsertedRow);
					// Copies the generated key into the entity.
					entity.PortTypeID = (System.Int32)rs.GetValue(rs.GetOrdinal("PortTypeID"));

					results++;
				}
			}
			// Reached only if the insert did not throw, so results is 1 and the method returns
			// true.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}	
		
		#endregion Insert Methods
		
		#region Update Methods
		
		/// <summary>
		/// Updates the specified entity to the databaases.
		/// </summary>
		/// <param name="entity">The Entities.PortTypeEnum object to update.</param>
		/// <returns>true if the record was updated.</returns>
		public override bool Update(TransactionManager transactionManager, PortTypeEnum entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("PortTypeEnum"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName =  "PK_PortTypeEnum";
			  
				// The row is located by the entity's current PortTypeID.
				commandWrapper.SetRange(DbRangeOptions.Match, new object[]{entity.PortTypeID}, null);
			  
				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
			  
				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					// When no row matches, results stays 0 and the method returns false, but
					// tracking removal and AcceptChanges still run.
					if (rs.Read())
					{
						
						// Only Name is written; the primary key is never changed by this method.
						rs.SetValue(rs.GetOrdinal("Name"), entity.Name);
						rs.Update();
						results++;
					}
				}
			}
			
			if(DataRepository.Provider.EnableEntityTracking)
			{
				// Uses the entity's own EntityTrackingKey, unlike Delete, which builds the key
				// from the id.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}	
		#endregion
	}
}
