using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Runtime.Serialization;
using Obrefen.Security.Cryptography;
using System.Data.SqlClient;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
	/// <summary>
	/// A data record for one row of the LogEntryProcess table, linking a log entry GUID to its
	/// ExportedToXsm flag. It tracks changes and newness the same way as the other log entry
	/// records.
	/// </summary>
	[Serializable()]
	[DataContractAttribute(Name="_DataLogEntryProcess")]	
	public class LogEntryProcess : ILogEntryProcess
	{
		#region Private ColumnName Struct

		protected bool _Changed = false;
		/// <summary>
		/// This field has no initializer, so it starts as Guid.Empty, and _ExportedToXsm starts as
		/// false.
		/// </summary>
		protected Guid _LogEntryID;
		protected bool _ExportedToXsm;
		protected bool _IsNew = true;
		protected int _LogEntryProcessID = -1;

		#endregion


		#region Public Constructors

		public LogEntryProcess()
		{
		}

		public LogEntryProcess(int logentryprocessid) : base()
		{
			_LogEntryProcessID = logentryprocessid;
			LoadFromDB();
		}

		#endregion


		#region Public Properties


		[DataMemberAttribute]
		public virtual bool IsNew
		{
			
			get{return _IsNew;}	
			set{_IsNew = value;}
		}		


		[DataMemberAttribute]
		public virtual int LogEntryProcessID
		{
			
			get{return _LogEntryProcessID;}	
			// Once _Changed is true it stays true, because no setter clears it.
			set { _Changed = (_Changed) ? true : !value.Equals(_LogEntryProcessID); _LogEntryProcessID = value; }
		}		


		[DataMemberAttribute]
		public virtual Guid LogEntryID
		{
			
			get{return _LogEntryID;}	
			set { _Changed = (_Changed) ? true : !value.Equals(_LogEntryID); _LogEntryID = value; }
		}		


		[DataMemberAttribute]
		public virtual bool ExportedToXsm
		{
			
			get{return _ExportedToXsm;}	
			set { _Changed = (_Changed) ? true : !value.Equals(_ExportedToXsm); _ExportedToXsm = value; }
		}		


		#endregion


		#region Protected/Internal Methods


		/// <summary>
		/// Copies the fields from the fetched instance. If no row exists, IsNew remains true and
		/// LogEntryID stays Guid.Empty.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			LogEntryProcess temp = GetByIdentity(_LogEntryProcessID);
			_IsNew = temp.IsNew;
			_LogEntryProcessID = temp.LogEntryProcessID;
			_LogEntryID = temp.LogEntryID;
			_ExportedToXsm = temp.ExportedToXsm;
		}

		/// <summary>
		/// A DBNull column keeps the default: -1, Guid.Empty or false. The casts assume the columns
		/// are int, uniqueidentifier and bit.
		/// </summary>
		protected internal static LogEntryProcess SetFromDataReader(IDataReader dr)
		{			
			LogEntryProcess t = new LogEntryProcess();

						
			if (dr["LogEntryProcessID"] != DBNull.Value)
			{
				t._LogEntryProcessID = (int)(dr["LogEntryProcessID"]);
			}
										
			if (dr["LogEntryID"] != DBNull.Value)
			{
				t._LogEntryID = (Guid)(dr["LogEntryID"]);
			}
										
			if (dr["ExportedToXsm"] != DBNull.Value)
			{
				t._ExportedToXsm = (bool)(dr["ExportedToXsm"]);
			}
			

			return t;
		}

		#endregion


		#region Public Methods

        public virtual void Save()
		{
			if (this._Changed)
				SaveToDB(this);
		}
		        
        /// <summary>
        /// Inserts or updates the row by LogEntryProcessID, then applies the returned identity to
        /// the record. On SQL Server the existence check and the write run in one batch.
        /// </summary>
        protected internal static void SaveToDB(LogEntryProcess logentryprocess)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
             string connectString = DBManager.Instance.ConnectionString;
             bool recordexist = false;

             // The Compact provider cannot run the conditional batch below, so existence is
             // checked with a separate query first.
             if (factory.ToString()=="System.Data.SqlServerCe.SqlCeProviderFactory")
             {
                 using (IDbConnection connection = factory.CreateConnection())
                 {
                     connection.ConnectionString = connectString;

                     using (IDbCommand checkCommand = connection.CreateCommand())
                     {
                         checkCommand.CommandText = @"select COUNT(LogEntryProcessID) As CNT from [LogEntryProcess] where LogEntryProcessID = @LogEntryProcessID";

                         checkCommand.CommandType = CommandType.Text;

                         IDbDataParameter _logentryprocessidParameter = checkCommand.CreateParameter();
                         _logentryprocessidParameter.ParameterName = "@LogEntryProcessID";
                         _logentryprocessidParameter.Value = logentryprocess.LogEntryProcessID;
                         checkCommand.Parameters.Add(_logentryprocessidParameter);


                         checkCommand.Connection.Open();

                         using (IDataReader dr = checkCommand.ExecuteReader())
                         {
                             while (dr.Read())
                             {
                                 if (Convert.ToInt32(dr["CNT"]) > 0)
                                     recordexist = true;
                             }
                         } // DataReader closed and disposed
                         checkCommand.Connection.Close();
                     } // checkCommand disposed
                 } // Connection Closed and Disposed
             }

             StringBuilder insertSQL = new StringBuilder();

             StringBuilder updateSQL = new StringBuilder();

             StringBuilder sql = new StringBuilder();
             // LogEntryProcessID is not in the insert list, so the database assigns it. The ID
             // parameter is used only by the check and the update.
             insertSQL.AppendLine("INSERT INTO [LogEntryProcess] (");
     		insertSQL.AppendLine("LogEntryID,");
    		insertSQL.AppendLine("ExportedToXsm");
			insertSQL.AppendLine(") values (");
			insertSQL.AppendLine("@LogEntryID,");
			insertSQL.AppendLine("@ExportedToXsm");
			insertSQL.AppendLine(")");

            updateSQL.AppendLine("UPDATE [LogEntryProcess] SET ");
     		updateSQL.AppendLine("LogEntryID = @LogEntryID,");
    		updateSQL.AppendLine("ExportedToXsm = @ExportedToXsm");
            updateSQL.AppendLine("WHERE");
            updateSQL.AppendLine("LogEntryProcessID = @LogEntryProcessID");

            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
             {
                 if (recordexist)
                     sql.AppendLine(updateSQL.ToString());
                 else
                     sql.AppendLine(insertSQL.ToString());
             }
             else
             {
                 sql.AppendLine("if not exists(select LogEntryProcessID from [LogEntryProcess] where LogEntryProcessID = @LogEntryProcessID)");
                 sql.AppendLine("BEGIN");
                 sql.AppendLine(insertSQL.ToString());
                 sql.AppendLine("END");
                 sql.AppendLine("ELSE");
                 sql.AppendLine("BEGIN");
                 sql.AppendLine(updateSQL.ToString());
                 sql.AppendLine("END");
             }

			 // After an update that generated no identity on this connection, the result can be
			 // NULL. That gives an empty string, and the ID is left unchanged.
			 if (factory.ToString() != "System.Data.SqlServerCe.SqlCeProviderFactory")
				 sql.AppendLine("Select @@Identity");

            string GeneratedSQL;
            SecurityCommonDMData.FormatString(out GeneratedSQL, sql.ToString(), true);

			using (IDbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = connectString;

				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = GeneratedSQL;
						
					command.CommandType = CommandType.Text;


                    IDbDataParameter paramlogentryprocessid = command.CreateParameter();
                    paramlogentryprocessid.ParameterName = "@LogEntryProcessID";
					paramlogentryprocessid.Value = logentryprocess.LogEntryProcessID;
                    command.Parameters.Add(paramlogentryprocessid);
                    						
					IDbDataParameter paramlogentryid = command.CreateParameter();
                    paramlogentryid.ParameterName = "@LogEntryID";
					paramlogentryid.Value = logentryprocess.LogEntryID;
                    command.Parameters.Add(paramlogentryid);
                    						
					IDbDataParameter paramexportedtoxsm = command.CreateParameter();
                    paramexportedtoxsm.ParameterName = "@ExportedToXsm";
					paramexportedtoxsm.Value = logentryprocess.ExportedToXsm;
                    command.Parameters.Add(paramexportedtoxsm);
                    					

					command.Connection.Open();
					object newID = command.ExecuteScalar();
					if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
					{
						command.CommandText = "Select @@Identity";
						command.Parameters.Clear();
						newID = command.ExecuteScalar();
					}
						// Assigning through the setter marks the record as changed whenever the ID
						// differs, so a later Save writes it again.
						if (newID.ToString().Length > 0)
							logentryprocess.LogEntryProcessID = int.Parse(newID.ToString());
						command.Connection.Close();
				}
			}										
		}
		
		/// <summary>
		/// Uses the configured provider factory and connection string. Deleting an ID that does
		/// not exist affects no rows and raises no error.
		/// </summary>
		internal static void DeleteByLogEntryProcessID(int logentryprocessid)
		{
			
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			
			using (IDbConnection connection = factory.CreateConnection())
			using (IDbCommand command = connection.CreateCommand())
			{
				connection.ConnectionString = connectionString;
				command.CommandText = "delete from [LogEntryProcess] where LogEntryProcessID = @LogEntryProcessID";
				command.CommandType = CommandType.Text;
				IDbDataParameter paramlogentryprocessid = command.CreateParameter();
				paramlogentryprocessid.ParameterName = "@LogEntryProcessID";
				paramlogentryprocessid.DbType = DbType.Int32;
				paramlogentryprocessid.Value = logentryprocessid;
				command.Parameters.Add(paramlogentryprocessid);


				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}										
		}

		
		/// <summary>
		/// Removes every process row for the given log entry, not just one. It uses the configured
		/// provider, like the delete above.
		/// </summary>
		internal static void DeleteByLogEntryID(Guid logentryid)
		{
			
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			
			using (IDbConnection connection = factory.CreateConnection())
			using (IDbCommand command = connection.CreateCommand())
			{
				connection.ConnectionString = connectionString;
				command.CommandText = "delete from [LogEntryProcess] where LogEntryID = @LogEntryID";
				command.CommandType = CommandType.Text;
				IDbDataParameter paramlogentryid = command.CreateParameter();
				paramlogentryid.ParameterName = "@LogEntryID";
				paramlogentryid.DbType = DbType.Guid;
				paramlogentryid.Value = logentryid;
				command.Parameters.Add(paramlogentryid);

				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}										
		}

		/// <summary>
		/// Returns every row with IsNew set to false. If the table is empty, the list is empty.
		/// </summary>
		public static List<LogEntryProcess> ListAll()
		{
			
			List<LogEntryProcess> col = new List<LogEntryProcess>();
			
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			
			using (IDbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				       
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = @"select * from [LogEntryProcess]";
					
					command.CommandType = CommandType.Text;

					command.Connection.Open();
					using (IDataReader dr = command.ExecuteReader())
					{
						while (dr.Read())
						{
							LogEntryProcess temp = SetFromDataReader(dr);
							temp._IsNew = false;
							col.Add(temp);
						}
					} // DataReader closed and disposed
					command.Connection.Close();
				} // dbCommand disposed
			} // Connection Closed and Disposed
			return col;
		}
		

		/// <summary>
		/// Always returns an object. If no row matches, IsNew stays true and the requested ID is
		/// kept. If several rows match, the last one read wins.
		/// </summary>
		public static LogEntryProcess GetByIdentity(int logentryprocessid)
		{
			
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			
			LogEntryProcess t = new LogEntryProcess();
			

				t.LogEntryProcessID = logentryprocessid;
			
			using (IDbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				       
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = @"select * from [LogEntryProcess] where LogEntryProcessID = @LogEntryProcessID";
					
					command.CommandType = CommandType.Text;

                    
                    IDbDataParameter paramlogentryprocessid = command.CreateParameter();
                    paramlogentryprocessid.ParameterName = "@LogEntryProcessID";
					paramlogentryprocessid.Value = logentryprocessid;
                    command.Parameters.Add(paramlogentryprocessid);
                    

					command.Connection.Open();
					using (IDataReader dr = command.ExecuteReader())
					{
						while (dr.Read())
						{
							t = SetFromDataReader(dr);
							t._IsNew = false;
						}
					} // DataReader closed and disposed
					command.Connection.Close();
				} // dbCommand disposed
			} // Connection closed and disposed
            return t;
		}
		
		/// <summary>
		/// Runs the same query as GetByIdentity and returns the same result.
		/// </summary>
		public static LogEntryProcess GetByLogEntryProcessID(int logentryprocessid)
		{
			
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			
			LogEntryProcess t = new LogEntryProcess();
			

				t.LogEntryProcessID = logentryprocessid;
			
			using (IDbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				       
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = @"select * from [LogEntryProcess] where LogEntryProcessID = @LogEntryProcessID";
					
					command.CommandType = CommandType.Text;

                    
                    IDbDataParameter paramlogentryprocessid = command.CreateParameter();
                    paramlogentryprocessid.ParameterName = "@LogEntryProcessID";
					paramlogentryprocessid.Value = logentryprocessid;
                    command.Parameters.Add(paramlogentryprocessid);
                    

					command.Connection.Open();
					using (IDataReader dr = command.ExecuteReader())
					{
						while (dr.Read())
						{
							t = SetFromDataReader(dr);
							t._IsNew = false;
						}
					} // DataReader closed and disposed
					command.Connection.Close();
				} // dbCommand disposed
			} // Connection closed and disposed
            return t;
		}
		
		/// <summary>
		/// Finds the record by log entry GUID. If several rows share that GUID, the last one read
		/// is returned. If none match, the result has IsNew true and LogEntryProcessID -1.
		/// </summary>
		public static LogEntryProcess GetByLogEntryID(Guid logentryid)
		{
			
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			
			LogEntryProcess t = new LogEntryProcess();
			

				// Goes through the setter, so the placeholder is marked changed when the GUID
				// differs from Guid.Empty.
				t.LogEntryID = logentryid;
			
			using (IDbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				       
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = @"select * from [LogEntryProcess] where LogEntryID = @LogEntryID";
					
					command.CommandType = CommandType.Text;

                    
                    IDbDataParameter paramlogentryid = command.CreateParameter();
                    paramlogentryid.ParameterName = "@LogEntryID";
					paramlogentryid.Value = logentryid;
                    command.Parameters.Add(paramlogentryid);
                    

					command.Connection.Open();
					using (IDataReader dr = command.ExecuteReader())
					{
						while (dr.Read())
						{
							t = SetFromDataReader(dr);
							t._IsNew = false;
						}
					} // DataReader closed and disposed
					command.Connection.Close();
				} // dbCommand disposed
			} // Connection closed and disposed
            return t;
		}

		#endregion
	}
}
