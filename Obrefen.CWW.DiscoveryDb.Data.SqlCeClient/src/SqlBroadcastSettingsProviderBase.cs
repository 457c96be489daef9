#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlServerCe;
using DbParameter = System.Data.Common.DbParameter;
using DbCommand = System.Data.Common.DbCommand;
using DbDataReader = System.Data.Common.DbDataReader;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the SQL Compact Edition implementation of the <see cref="BroadcastSettingsProviderBase"/> abstract class.
	///</summary>
	public class SqlBroadcastSettingsProviderBase : BroadcastSettingsProviderBase
	{
		#region Declarations

		private string _connectionString = null;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName;
		#endregion "Declarations"

		#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="SqlBroadcastSettingsProviderBase"/> class.
		///</summary>
		public SqlBroadcastSettingsProviderBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the <see cref="SqlBroadcastSettingsProviderBase"/> class.
		///</summary>
		public SqlBroadcastSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion Constructors

		#region Properties

		///<summary>
		///	Gets or sets the ConnectionString property
		/// for the ADO.NET provider to connect to your SQL Server Compact Edition database.
		///</summary>
		public string ConnectionString
		{
			set{ _connectionString = value; }
			get{ return _connectionString; }
		}

		///<summary>
		///	Gets or sets the UseStoredProcedure property that is used to determine whether to use stored procedures or dynamic SQL statements
		/// for the generated methods in your data access code.
		///</summary>
		public bool UseStoredProcedure
		{
			set{ _useStoredProcedure = value; }
			get{ return _useStoredProcedure; }
		}
		
		/// <summary>
		///	Gets or sets the ProviderInvariantName property
		/// for the ADO.NET provider to connect to your SQL Server Compact Edition database.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion "Properties"

		#region Methods
			
		///<summary>
		///	Deletes a row from the DataSource.
		///	Based On Table: BroadcastSettings
		///</summary>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			var db = new SqlCeDatabase(_connectionString);
			var command = new SqlCeCommand("BroadcastSettings")
			{
				CommandType = CommandType.TableDirect, 
				IndexName = "PK_BroadcastSettings"
			};
			
			command.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
		
			int result = 0;
			if(transactionManager != null)
			{
				db = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				db = new SqlCeDatabase(_connectionString);
			}
			using (var resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, db, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
				if(resultSet.Read())
				{
					resultSet.Delete();
					result++;
				}
			}
			
										
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(BroadcastSettings), primKey));
			}
	
			return (result == 0) ? false : System.Convert.ToBoolean(result);
		}
		
		
		///<summary>
		///	Returns rows from the DataSource that match the parameter values in the <c>Where Clause</c>, if specified; otherwise, all rows.
		///	Paged results are returned, if enabled.        
		///</summary>
		public override TList<BroadcastSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string AND_STRING = " AND ";
			
			count = -1;
			
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<BroadcastSettings>();
			}
			
			SqlCeDatabase db = new SqlCeDatabase(_connectionString); 
			DbCommand dbCommand = db.GetSqlStringCommand("SELECT * FROM [BroadcastSettings]");
			
			if (whereClause.IndexOf(" OR ") > 0)
			{
				AND_STRING = " OR ";
			}
			
			// Replace AND & OR w/ | delimiter so we can split easily
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			string[] clauses = whereClause.ToLower().Split('|');
			char[] equal = {'='};
			char[] singleQuote = {'\''};
			
			for (int i = 0; i < clauses.Length; i++)
			{
				string clause = clauses[i];
				if (i == 0)
				{
					dbCommand.CommandText += " WHERE ";
				}
				else
				{
					dbCommand.CommandText += AND_STRING;
				}
				
				// FILTER PARAMETERS
				if (clause.Trim().StartsWith("primkey ") || clause.Trim().StartsWith("primkey="))
				{
					dbCommand.CommandText += "PrimKey = @PrimKey";
					object parameterValue = clause.Replace("primkey", string.Empty).Trim().TrimStart(equal).Trim().Trim(singleQuote);
					db.AddInParameter(dbCommand, "@PrimKey", DbType.Int32, parameterValue);
				}
				else if (clause.Trim().StartsWith("methodpk ") || clause.Trim().StartsWith("methodpk="))
				{
					dbCommand.CommandText += "MethodPK = @MethodPK";
					object parameterValue = clause.Replace("methodpk", string.Empty).Trim().TrimStart(equal).Trim().Trim(singleQuote);
					db.AddInParameter(dbCommand, "@MethodPK", DbType.Int32, parameterValue);
				}
				else if (clause.Trim().StartsWith("bcsubnetint ") || clause.Trim().StartsWith("bcsubnetint="))
				{
					dbCommand.CommandText += "BCSubnetInt = @BCSubnetInt";
					object parameterValue = clause.Replace("bcsubnetint", string.Empty).Trim().TrimStart(equal).Trim().Trim(singleQuote);
					db.AddInParameter(dbCommand, "@BCSubnetInt", DbType.Int64, parameterValue);
				}
				else if (clause.Trim().StartsWith("bcsubnet ") || clause.Trim().StartsWith("bcsubnet="))
				{
					dbCommand.CommandText += "BCSubnet = @BCSubnet";
					object parameterValue = clause.Replace("bcsubnet", string.Empty).Trim().TrimStart(equal).Trim().Trim(singleQuote);
					db.AddInParameter(dbCommand, "@BCSubnet", DbType.AnsiString, parameterValue);
				}
				else if (clause.Trim().StartsWith("bcsubnetmask ") || clause.Trim().StartsWith("bcsubnetmask="))
				{
					dbCommand.CommandText += "BCSubnetMask = @BCSubnetMask";
					object parameterValue = clause.Replace("bcsubnetmask", string.Empty).Trim().TrimStart(equal).Trim().Trim(singleQuote);
					db.AddInParameter(dbCommand, "@BCSubnetMask", DbType.AnsiString, parameterValue);
				}
				else if (clause.Trim().StartsWith("bccomment ") || clause.Trim().StartsWith("bccomment="))
				{
					dbCommand.CommandText += "BCComment = @BCComment";
					object parameterValue = clause.Replace("bccomment", string.Empty).Trim().TrimStart(equal).Trim().Trim(singleQuote);
					db.AddInParameter(dbCommand, "@BCComment", DbType.String, parameterValue);
				}
				else
				{
					// Empty Where-Clause Specified, Invalid Clause, or Invalid Column Name
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + clause);
				}
			}
			IDataReader reader = null;
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
				
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(db, dbCommand);
				}

				Fill(reader, rows, start, pageLength);
				if (reader.NextResult())
				{
					if(reader.Read())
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
		
		
		///<summary>
		///	Create and set the parameter ready to do a filterable search.
		///	Returns rows from the DataSource that match the parameter values in the <c>Where Clause</c>, if specified; otherwise, all rows.
		///	Paged results are returned, if enabled. 
		///	Optionally it will count the TOTAL number of records.       
		///</summary>
		public override TList<BroadcastSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			var database = new SqlCeDatabase(_connectionString);
			var command = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [BroadcastSettings]");
			var countCommand = (SqlCeCommand)database.GetSqlStringCommand("SELECT COUNT(*) FROM [BroadcastSettings]");
			
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					if (parameters.IndexOf(parameter) == 0)
					{
						command.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
						countCommand.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
					}
					else
					{
						command.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
						countCommand.CommandText += " AND " + parameter.Column + " = " + parameter.Name;
					}
					
					command.Parameters.AddWithValue(parameter.Name, parameter.Value);
					countCommand.Parameters.AddWithValue(parameter.Name, parameter.Value);
				}
			}
			
			if (!string.IsNullOrEmpty(orderBy))
			{
				command.CommandText += " ORDER BY " + orderBy;
			}
			
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
			IDataReader reader = null;
			
			try
			{
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, command);
				}
				else
				{
					reader = Utility.ExecuteReader(database, command);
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
		
		///<summary>
		///	Returns all rows from the BroadcastSettings table that match the criteria 'All Records'.
		///</summary>
		public override TList<BroadcastSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			var database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
				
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
				count = -1;
				if (reader.NextResult())
				{
					if(reader.Read())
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
		
		///<summary>
		///	Returns rows from the DataSource that match the parameter values in the <c>Where Clause</c>, if specified; otherwise, all rows.
		///	Paged results are returned, if enabled.        
		///</summary>
		public override TList<BroadcastSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			var database = new SqlCeDatabase(_connectionString);
			
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
				
			using (var command = new SqlCeCommand("SELECT * FROM [BroadcastSettings]"))
			{
				if(!string.IsNullOrEmpty(whereClause))
				{
					command.CommandText += " WHERE " + whereClause;
				}
				
				if(!string.IsNullOrEmpty(orderBy))
				{
					command.CommandText += " ORDER BY " + orderBy;
				}
				
				if(transactionManager != null)
				{
					using (var reader = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);				
					}
				}
				else
				{
					using (var reader = Utility.ExecuteReader(database, command) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);				
					}
				}
				
				command.CommandText = "SELECT COUNT(*) FROM [BroadcastSettings]";
				if(!string.IsNullOrEmpty(whereClause))
				{
					command.CommandText += " WHERE " + whereClause;
				}
				
				count = SqlCeUtility.ExecuteCount(transactionManager, database, command);
			}
			
			return rows;
		}
		
		///<summary>
		///	Returns all rows from the BroadcastSettings table that match the criteria 'MethodPK = @MethodPK'.
		///</summary>
		public override TList<BroadcastSettings> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength, out int count)
		{
			var database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_GetByMethodPK", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, methodPK);
			
			IDataReader reader = null;
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
				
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
				count = -1;
				if (reader.NextResult())
				{
					if(reader.Read())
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
		

		///<summary>
		///	Returns a <see cref="BroadcastSettings"/> class object.
		///That is a unique index of the DataSource.
		///</summary>
		public override BroadcastSettings GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count )
		{
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
			var database = new SqlCeDatabase(_connectionString);
			using (var command = new SqlCeCommand("BroadcastSettings"))
			{
				command.CommandType = CommandType.TableDirect;
				command.IndexName = "PK_BroadcastSettings";
				
				command.SetRange(DbRangeOptions.Match, new object[] { primKey }, null);
				
				if(transactionManager != null)
				{
					using (var reader = Utility.ExecuteReader(transactionManager, command) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);				
					}
				}
				else
				{
					using (var reader = Utility.ExecuteReader(database, command) as SqlCeDataReader)
					{
						Fill(reader, rows, start, pageLength);				
					}
				}
			
				count = rows.Count;
			}
			
			if(rows.Count == 1)
			{
				return rows[0];
			}
			else if(rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		
		
		#region BulkInsert
		/// <summary>
		/// Bulk Insert entities in the <see cref="TList{BroadcastSettings}"/> to the persistence storage.
		/// Not supported by SQL Server Compact Edition.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List of <c>BroadcastSettings</c> entities to be persisted.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<BroadcastSettings> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		
		
		#endregion
		
		#region Insert Methods

		///<summary>
		///	Inserts a <see cref="BroadcastSettings"/> object into the database.
		///</summary>
		public override bool Insert( TransactionManager transactionManager, BroadcastSettings entity )
		{
			var database = new SqlCeDatabase(_connectionString); 
			int result = 0;
			
			using (var resultSet = new SqlCeCommand("BroadcastSettings"){
                CommandType = CommandType.TableDirect, 
                IndexName = "PK_BroadcastSettings"})
			{

				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

			using (var result_set = SqlCeUtility.ExecuteResultSet(transactionManager, database, resultSet, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{var rec = result_set.CreateRecord();
				rec.SetValue(result_set.GetOrdinal(@"MethodPK"), entity.MethodPK);
				rec.SetValue(result_set.GetOrdinal(@"BCSubnetInt"), entity.BCSubnetInt);
				rec.SetValue(result_set.GetOrdinal(@"BCSubnet"), entity.BCSubnet);
				rec.SetValue(result_set.GetOrdinal(@"BCSubnetMask"), entity.BCSubnetMask);
				rec.SetValue(result_set.GetOrdinal(@"BCComment"), entity.BCComment);
				result_set.Insert(rec, DbInsertOptions.PositionOnInsertedRow);
                entity.PrimKey = (int)result_set.GetValue(result_set.GetOrdinal(@"PrimKey"));
					result++;
				}
			}
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(result);
		}
		#endregion
		
		#region Update Methods

		///<summary>
		///	Updates the values of a <see cref="BroadcastSettings"/> object into the database.
		///</summary>
		public override bool Update( TransactionManager transactionManager, BroadcastSettings entity )
		{
			var database = new SqlCeDatabase(_connectionString); 
			int result = 0;
			
			using (var command = new SqlCeCommand("BroadcastSettings"))
			{
				command.CommandType = CommandType.TableDirect;
				command.IndexName = "PK_BroadcastSettings";

				command.SetRange(DbRangeOptions.Match, new object[] { entity.PrimKey }, null);
				
				if(transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

			using (var result_set = SqlCeUtility.ExecuteResultSet(transactionManager, database, command, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{if (result_set.Read())
				{
					result_set.SetValue(result_set.GetOrdinal(@"MethodPK"), entity.MethodPK);
					result_set.SetValue(result_set.GetOrdinal(@"BCSubnetInt"), entity.BCSubnetInt);
					result_set.SetValue(result_set.GetOrdinal(@"BCSubnet"), entity.BCSubnet);
					result_set.SetValue(result_set.GetOrdinal(@"BCSubnetMask"), entity.BCSubnetMask);
					result_set.SetValue(result_set.GetOrdinal(@"BCComment"), entity.BCComment);
					result_set.Update();
					result++;
					}
				}
			}
			
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(result);
		}
		#endregion
		#endregion "Methods"
	}
}
