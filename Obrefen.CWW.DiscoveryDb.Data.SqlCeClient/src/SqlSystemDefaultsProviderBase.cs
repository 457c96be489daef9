/*
 * Reads and writes rows of the SQL Server Compact SystemDefaults table, whose columns are sd_id,
 * sd_name, sd_value and sd_type, and maps them to SystemDefaults entities. Reads by key and all
 * writes open the table directly through an index as a TableDirect command instead of issuing SQL
 * text. The Find, GetAll and GetPaged methods build SELECT text and load it into a TList through
 * Fill, using start and pageLength. Every method accepts an optional TransactionManager; when it
 * is non-null, the work runs on that manager's connection or transaction, and otherwise on a new
 * SqlCeDatabase built from the stored connection string.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the SqlCe implementation of the DataAccessProvider for the SystemDefaults table.
	/// </summary>
	public class SqlSystemDefaultsProviderBase : SystemDefaultsProviderBase
	{
		#region Private members
		/// <summary>
		/// Every non-transactional call builds a new SqlCeDatabase from this value, so changing
		/// ConnectionString affects only calls made after the change.
		/// </summary>
		string _connectionString;
		/// <summary>
		/// Only GetAll reads this flag, passing it to StoredProcedureProvider.GetCommandWrapper;
		/// every other method builds its command itself.
		/// </summary>
		bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves the connection string null and the flag false, so ConnectionString must be
		/// assigned before any data method is called.
		/// </summary>
		public SqlSystemDefaultsProviderBase()
		{
		}

		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public SqlSystemDefaultsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Properties
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		public string ProviderInvariantName
		{
			set { _providerInvariantName = value; }
			get { return _providerInvariantName; }
		}

		#endregion

		#region Delete Methods
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		public override bool Delete(TransactionManager transactionManager, int sd_id)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			// A TableDirect command opens the table through the PK_SystemDefaults index, and
			// SetRange with Match restricts it to rows whose key equals sd_id, so the row is found
			// by an index seek.
			SqlCeCommand command = new SqlCeCommand("SystemDefaults");
			command.CommandType = CommandType.TableDirect;
			command.IndexName = "PK_SystemDefaults";
			command.SetRange(DbRangeOptions.Match, new object[] { sd_id }, null);

			int results=0;
			// In the transactional branch, the result set is opened with the manager's connection
			// string and transaction object, so the delete commits or rolls back with the caller's
			// other work.
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);

				using (SqlCeResultSet resultSet = database.ExecuteResultSet(command, transactionManager.TransactionObject, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					// Only the first row in the range is read and deleted; on a primary key the
					// range holds at most one row.
					if (resultSet.Read())
					{
						resultSet.Delete();
						results++;
					}
				}
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);

				using (SqlCeResultSet resultSet = database.ExecuteResultSet(command, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					if (resultSet.Read())
					{
						resultSet.Delete();
						results++;
					}
				}
			}

			// This runs whether or not a row was deleted, so the tracked entity for this sd_id is
			// dropped even when nothing matched.
			if ( DataRepository.Provider.EnableEntityTracking )
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(SystemDefaults), sd_id));

			// results is 0 or 1 here, giving false when no row matched and true after a delete.
			if ( results == 0 ) return false;
			return Convert.ToBoolean(results);
		}
		#endregion

		#region Find Methods


		/// <summary>
		/// Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="whereClause">Contains the where clause filter for the SELECT.</param>
		/// <param name="start">Omitted if nothing entered.</param>
		/// <param name="pageLength">Omitted if nothing entered.</param>
		/// <returns>Returns a typed collection of SystemDefaults objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public override TList<SystemDefaults> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string operand = " AND ";
			// The count stays -1 unless the reader yields a second result set that carries a
			// total.
			count = -1;

			// Any semicolon anywhere in the clause makes the method return an empty list without
			// querying, with count still -1.
			if ( whereClause.IndexOf(";") > -1 )
			{
				return new TList<SystemDefaults>();
			}

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [SystemDefaults]");

			// Splits the clause into one segment per condition. For example, "sd_id = 5 AND
			// sd_name = 'x'" becomes "sd_id = 5| AND sd_name = 'x'", which splits into "sd_id = 5"
			// and " and sd_name = 'x'". The match is case-sensitive, so a lowercase " and " does
			// not split the clause.
			whereClause  = whereClause.Replace(" AND ","| AND ").Replace(" OR ","| OR ");

			// The whole clause is lowercased before splitting, values included, so sd_name =
			// 'Timeout' is sent as the parameter value "timeout".
			string[] statements = whereClause.ToLower().Split('|');
			for (int i=0; i < statements.Length; i++)
			{
				string s = statements[i];
				if (i==0)
					commandWrapper.CommandText +=" WHERE ";
				else
				{
					// Every segment after the first begins with " or " or " and ". Removing 4 or 5
					// characters for that operator leaves the condition text, such as "sd_name =
					// 'x'".
					operand = s.StartsWith(" or ") ? " OR " : " AND ";
					s = s.Substring(operand.Length);
					commandWrapper.CommandText +=operand;
				}

				// A column name must be followed by a space or '=', so a segment like "sd_idx = 1"
				// matches no branch and reaches the exception below.
				if ( s.Trim().StartsWith("sd_id ") || s.Trim().StartsWith("sd_id=") )
				{
					commandWrapper.CommandText += "sd_id = @sd_id";
					// Strips the column name, the '=' and surrounding single quotes: " = 5"
					// becomes "5", and " = 'x'" becomes "x". The string is converted according to
					// the DbType given.
					object val = s.Replace("sd_id","").Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''});
					database.AddInParameter(commandWrapper, "@sd_id", DbType.Int32, val);
					continue;
				}

				if ( s.Trim().StartsWith("sd_name ") || s.Trim().StartsWith("sd_name=") )
				{
					commandWrapper.CommandText += "sd_name = @sd_name";
					object val = s.Replace("sd_name","").Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''});
					database.AddInParameter(commandWrapper, "@sd_name", DbType.AnsiString, val);
					continue;
				}

				if ( s.Trim().StartsWith("sd_value ") || s.Trim().StartsWith("sd_value=") )
				{
					commandWrapper.CommandText += "sd_value = @sd_value";
					object val = s.Replace("sd_value","").Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''});
					database.AddInParameter(commandWrapper, "@sd_value", DbType.String, val);
					continue;
				}

				if ( s.Trim().StartsWith("sd_type ") || s.Trim().StartsWith("sd_type=") )
				{
					commandWrapper.CommandText += "sd_type = @sd_type";
					object val = s.Replace("sd_type","").Trim().TrimStart(new char[] {'='}).Trim().Trim(new char[] {'\''});
					database.AddInParameter(commandWrapper, "@sd_type", DbType.AnsiString, val);
					continue;
				}

				// Any segment naming a column other than the four handled above stops the whole
				// call with an ArgumentException before anything is executed.
				throw new System.ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
			}

			IDataReader reader = null;
			TList<SystemDefaults> tmp = new TList<SystemDefaults>();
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
				// The command text is a single SELECT, so there is no second result set and count
				// is returned as -1.
				if ( reader.NextResult() && reader.Read() )
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}

			return tmp;
		}

		/// <summary>
		/// Returns a SqlFilter count of rows that met with the search criteria in the Parameters collection..
		/// </summary>
		/// <param name="parameters">Contains the parameters to filter the SELECT on.</param>
		/// <param name="orderBy">Not used by this provider.</param>
		/// <returns>Returns a typed collection of SystemDefaults objects.</returns>
		public override TList<SystemDefaults> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Builds a row query and a COUNT(*) query with identical WHERE text, joining each
			// parameter as "Column = Name" with AND. The first query fills the page, and the
			// second gives the total match count. orderBy is not applied.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [SystemDefaults]");
			SqlCeCommand countCommand = new SqlCeCommand("SELECT COUNT(*) FROM [SystemDefaults]");
			// With a null collection neither query gets a WHERE, so all rows are paged and
			// counted.
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter param = parameters[i];
					if (i == 0)
					{
						commandWrapper.CommandText += " WHERE " + param.Column + " = " + param.Name;
						countCommand.CommandText += " WHERE " + param.Column + " = " + param.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + param.Column + " = " + param.Name;
						countCommand.CommandText += " AND " + param.Column + " = " + param.Name;
					}
					// The value is added to both commands so the count query is filtered exactly
					// like the row query.
					commandWrapper.Parameters.AddWithValue(param.Name, param.Value);
					countCommand.Parameters.AddWithValue(param.Name, param.Value);
				}
			}

			TList<SystemDefaults> tmp = new TList<SystemDefaults>();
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
				// count is the total number of matching rows from the separate COUNT(*) command,
				// not the number of rows in the returned page.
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

		#region Get By Index Methods

		/// <summary>
		/// 	Gets All records from the SystemDefaults table
		/// </summary>
		/// <remarks>
		/// 	Uses the SystemDefaults_Get_List stored procedure or dynamic sql
		/// </remarks>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="start"> The row to start at.</param>
		/// <param name="pageLength"> The number rows to get.</param>
		/// <param name="count"> OUT. The total number of rows in this table.</param>
		/// <returns> A list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults"/> objects.</returns>
		public override TList<SystemDefaults> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SystemDefaults_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<SystemDefaults> tmp = new TList<SystemDefaults>();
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

				Fill(reader, tmp, start, pageLength);
				// -1 is kept unless the command returns a second result set whose first column
				// holds a total.
				count = -1;
				if ( reader.NextResult() && reader.Read() )
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}

			return tmp;
		}



		/// <summary> 
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause"> The sql WHERE clause to execute.</param>
		/// <param name="start"> The row number to start at.</param>
		/// <param name="pageLength"> The number of rows to return.</param>
		/// <param name="orderBy"> Not used by this provider.</param>
		/// <param name="count"> OUT. The number of rows returned.</param>
		/// <returns> Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults objects.</returns>
		public override TList<SystemDefaults> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<SystemDefaults> tmp = new TList<SystemDefaults>();

			using (SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [SystemDefaults]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
					cmd.CommandText += " WHERE " + whereClause;

				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						Fill(rdr, tmp, start, pageLength);
					}
					// Here count is the number of rows Fill placed in tmp, meaning the size of the
					// returned page, not the table total.
					count = tmp.Count;
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						Fill(rdr, tmp, start, pageLength);
					}
					count = tmp.Count;
				}
			}
			return tmp;
		}

		/// <summary>
		/// 	Gets a row from the datasource using a unique index search.
		/// </summary>
		/// <remarks>
		/// 	Uses the index IX_SystemDefaults on the SystemDefaults table.
		/// </remarks>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="sd_name"> The value of sd_name.</param>
		/// <param name="start"> The row to start at.</param>
		/// <param name="pageLength"> The number of rows to return.</param>
		/// <param name="count"> OUT. The number of rows in the DataSource.</param>
		/// <returns> Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults"/> class.</returns>
		public override SystemDefaults GetBySd_name(TransactionManager transactionManager, string sd_name, int start, int pageLength, out int count)
		{
			TList<SystemDefaults> tmp = new TList<SystemDefaults>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			// A TableDirect seek on the IX_SystemDefaults index: SetRange with Match limits the
			// rows read to those whose sd_name equals the argument.
			using (SqlCeCommand cmd = new SqlCeCommand("SystemDefaults"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "IX_SystemDefaults";
				cmd.SetRange(DbRangeOptions.Match, new object[] { sd_name }, null);

				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						Fill(rdr, tmp, start, pageLength);
					}
					count = tmp.Count;
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						Fill(rdr, tmp, start, pageLength);
					}
					count = tmp.Count;
				}
			}

			// Exactly one row returns that entity, no rows return null, and two or more rows throw
			// a DataException. count has already been set to the number of rows read.
			if ( tmp.Count == 1 )
				return tmp[0];
			else if ( tmp.Count == 0 )
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}

		/// <summary>
		/// 	Gets a row from the datasource using a unique index search.
		/// </summary>
		/// <remarks>
		/// 	Uses the PRIMARY KEY on the table
		///		SystemDefaults.
		/// </remarks>
		/// <param name="sd_id"> The value of sd_id.</param>
		/// <param name="start"> The row to start at.</param>
		/// <param name="pageLength"> The number of rows to return.</param>
		/// <param name="count"> OUT. The number of rows in the DataSource.</param>
		/// <returns> Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults"/> class.</returns>
		public override SystemDefaults GetBySd_id(TransactionManager transactionManager, int sd_id, int start, int pageLength, out int count)
		{
			TList<SystemDefaults> tmp = new TList<SystemDefaults>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			// This is the same seek pattern as GetBySd_name, but on the primary-key index with the
			// integer sd_id.
			using (SqlCeCommand cmd = new SqlCeCommand("SystemDefaults"))
			{
				cmd.CommandType = CommandType.TableDirect;
				cmd.IndexName = "PK_SystemDefaults";
				cmd.SetRange(DbRangeOptions.Match, new object[] { sd_id }, null);

				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						Fill(rdr, tmp, start, pageLength);
					}
					count = tmp.Count;
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						Fill(rdr, tmp, start, pageLength);
					}
					count = tmp.Count;
				}
			}

			// The same outcome rules as GetBySd_name apply: one row returns the entity, none
			// returns null, and more than one throws a DataException.
			if ( tmp.Count == 1 )
				return tmp[0];
			else if ( tmp.Count == 0 )
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion

		#region Custom

		#endregion
		#region BulkInsert

		/// <summary>
		/// Inserts multiple rows into the DataSource.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<SystemDefaults> entities)
		{
			// This always throws, so callers must add entities one at a time through Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}

		#endregion

		#region Insert Methods

		/// <summary>
		///  Inserts a SystemDefaults object into the datasource using a SqlCeResultSet object.
		/// </summary>		
		public override bool Insert(TransactionManager transactionManager, SystemDefaults entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			int results=0;

			// Inserting needs no range, so the table is opened whole as a scrollable, updatable
			// result set.
			using (SqlCeCommand cmdToExecute = new SqlCeCommand("SystemDefaults"))
			{
				cmdToExecute.CommandType = CommandType.TableDirect;
				cmdToExecute.IndexName = "PK_SystemDefaults";

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);

					using (SqlCeResultSet resultset = database.ExecuteResultSet(cmdToExecute, transactionManager.TransactionObject, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
					{
						// CreateRecord returns a record shaped like the table. Only sd_name,
						// sd_value and sd_type are written; sd_id is never set here.
						SqlCeUpdatableRecord record = resultset.CreateRecord();

						record.SetValue(resultset.GetOrdinal(@"sd_name"), entity.Sd_name);
						record.SetValue(resultset.GetOrdinal(@"sd_value"), entity.Sd_value);
						record.SetValue(resultset.GetOrdinal(@"sd_type"), entity.Sd_type);

						// PositionOnInsertedRow leaves the cursor on the new row, so reading sd_id
						// next returns the key the database assigned. That key is copied back into
						// entity.Sd_id.
						resultset.Insert(record, DbInsertOptions.PositionOnInsertedRow);						
						entity.Sd_id = (int)resultset.GetValue(resultset.GetOrdinal(@"sd_id"));
						results++;
					}
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);

					using (SqlCeResultSet resultset = database.ExecuteResultSet(cmdToExecute, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
					{
						SqlCeUpdatableRecord record = resultset.CreateRecord();

						record.SetValue(resultset.GetOrdinal(@"sd_name"), entity.Sd_name);
						record.SetValue(resultset.GetOrdinal(@"sd_value"), entity.Sd_value);
						record.SetValue(resultset.GetOrdinal(@"sd_type"), entity.Sd_type);

						resultset.Insert(record, DbInsertOptions.PositionOnInsertedRow);						
						entity.Sd_id = (int)resultset.GetValue(resultset.GetOrdinal(@"sd_id"));
						results++;
					}
				}


			}

			// This is reached only after a successful insert; an exception thrown above skips
			// AcceptChanges and propagates to the caller.
			entity.AcceptChanges();
			// results is always 1 when control reaches here, so a normal return is true and
			// failures appear only as exceptions.
			return Convert.ToBoolean(results);
		}


		#endregion

		#region Update Methods
		/// <summary>
		///  Updates the specified instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults"/> class in the datasource.
		/// </summary>

		public override bool Update(TransactionManager transactionManager, SystemDefaults entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results=0;

			using (SqlCeCommand cmdToExecute = new SqlCeCommand("SystemDefaults"))
			{
				cmdToExecute.CommandType = CommandType.TableDirect;
				cmdToExecute.IndexName = "PK_SystemDefaults";
				// The seek uses entity.Sd_id, so the entity must already carry its key, for
				// example from Insert or one of the Get methods.
				cmdToExecute.SetRange(DbRangeOptions.Match, new object[] { entity.Sd_id }, null);


				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);

					using (SqlCeResultSet resultSet = database.ExecuteResultSet(cmdToExecute, transactionManager.TransactionObject, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
					{
						// When no row has this key, nothing is written, results stays 0, and the
						// method returns false.
						if (resultSet.Read())
						{
							
				        	resultSet.SetValue(resultSet.GetOrdinal(@"sd_name"), entity.Sd_name);
				        	resultSet.SetValue(resultSet.GetOrdinal(@"sd_value"), entity.Sd_value);
				        	resultSet.SetValue(resultSet.GetOrdinal(@"sd_type"), entity.Sd_type);

							// This writes the three values set on the current row back to the
							// table within the same open result set.
							resultSet.Update();
							results++;
						}
					}
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);

					using (SqlCeResultSet resultSet = database.ExecuteResultSet(cmdToExecute, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
					{
						if (resultSet.Read())
						{
							
				        	resultSet.SetValue(resultSet.GetOrdinal(@"sd_name"), entity.Sd_name);
				        	resultSet.SetValue(resultSet.GetOrdinal(@"sd_value"), entity.Sd_value);
				        	resultSet.SetValue(resultSet.GetOrdinal(@"sd_type"), entity.Sd_type);

							resultSet.Update();
							results++;
						}
					}
				}
			}

			// The entity's tracking key is released after the update attempt, whether or not a row
			// matched.
			if ( DataRepository.Provider.EnableEntityTracking )
				EntityManager.StopTracking(entity.EntityTrackingKey);

			// AcceptChanges is called even when no row matched and the method returns false.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);

		}
		#endregion
	} // end class
} // end namespace
