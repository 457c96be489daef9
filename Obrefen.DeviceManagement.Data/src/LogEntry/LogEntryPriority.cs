using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Runtime.Serialization;
using Obrefen.Security.Cryptography;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
	/// <summary>
	/// A data record for one row of the LogEntryPriority table. _Changed tracks whether any
	/// property setter altered a value, and _IsNew tracks whether the row was found in the
	/// database.
	/// </summary>
	[Serializable()]
	[DataContractAttribute(Name="_DataLogEntryPriority")]	
	public class LogEntryPriority : ILogEntryPriority
	{
		#region Private ColumnName Struct

		protected bool _Changed = false;
		protected bool _IsNew = true;
		protected int _LogEntryPriorityID = -1;
		protected string _EnumName = "";
		protected string _LocalizationEnumName = "";

		#endregion


		#region Public Constructors

		public LogEntryPriority()
		{
		}

		/// <summary>
		/// Loads the row with this ID right away. If no row matches, the fields keep their defaults
		/// and IsNew stays true.
		/// </summary>
		public LogEntryPriority(int logentrypriorityid) : base()
		{
			_LogEntryPriorityID = logentrypriorityid;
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
		public virtual int LogEntryPriorityID
		{
			
			get{return _LogEntryPriorityID;}	
			// Once _Changed is true it stays true, because no setter clears it. Setting a property
			// back to its old value does not undo the flag.
			set { _Changed = (_Changed) ? true : !value.Equals(_LogEntryPriorityID); _LogEntryPriorityID = value; }
		}		


		[DataMemberAttribute]
		public virtual string EnumName
		{
			
			get{return _EnumName;}	
			// string.Equals compares safely, so null may be assigned.
			set { _Changed = (_Changed) ? true : !string.Equals(value, _EnumName); _EnumName = value; }
		}		


		[DataMemberAttribute]
		public virtual string LocalizationEnumName
		{
			
			get{return _LocalizationEnumName;}	
			set { _Changed = (_Changed) ? true : !string.Equals(value, _LocalizationEnumName); _LocalizationEnumName = value; }
		}		


		#endregion


		#region Protected/Internal Methods


		/// <summary>
		/// Copies the fields from a fresh instance instead of assigning this object, because a
		/// constructor cannot replace itself. _Changed is left untouched, so a loaded record does
		/// not count as changed.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			LogEntryPriority temp = GetByIdentity(_LogEntryPriorityID);
			_IsNew = temp.IsNew;
			_LogEntryPriorityID = temp.LogEntryPriorityID;
			_EnumName = temp.EnumName;
			_LocalizationEnumName = temp.LocalizationEnumName;
		}

		/// <summary>
		/// Builds a record from the current reader row. A DBNull column keeps the field default: -1
		/// for the ID and an empty string for the names. IsNew is left true, and callers set it to
		/// false.
		/// </summary>
		protected internal static LogEntryPriority SetFromDataReader(IDataReader dr)
		{			
			LogEntryPriority t = new LogEntryPriority();

						
			if (dr["LogEntryPriorityID"] != DBNull.Value)
			{
				t._LogEntryPriorityID = (int)(dr["LogEntryPriorityID"]);
			}
										
			if (dr["EnumName"] != DBNull.Value)
			{
				t._EnumName = dr["EnumName"].ToString();
			}
										
			if (dr["LocalizationEnumName"] != DBNull.Value)
			{
				t._LocalizationEnumName = dr["LocalizationEnumName"].ToString();
			}
			

			return t;
		}

		#endregion


		#region Public Methods

        /// <summary>
        /// Nothing is written unless a setter actually changed a value. A record built through the
        /// parameterless constructor with no properties set is never saved.
        /// </summary>
        public virtual void Save()
		{
			if (this._Changed)
				SaveToDB(this);
		}
		        
        /// <summary>
        /// Writes the record as an insert or an update, depending on whether its ID already exists.
        /// Afterwards it assigns the identity returned by the batch back to LogEntryPriorityID.
        /// </summary>
        protected internal static void SaveToDB(LogEntryPriority logentrypriority)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
             string connectString = DBManager.Instance.ConnectionString;
             bool recordexist = false;

             // The Compact provider cannot run the if/BEGIN/ELSE batch used below. For it,
             // existence is checked with a separate query first, and a plain INSERT or UPDATE is
             // sent.
             if (factory.ToString()=="System.Data.SqlServerCe.SqlCeProviderFactory")
             {
                 using (IDbConnection connection = factory.CreateConnection())
                 {
                     connection.ConnectionString = connectString;

                     using (IDbCommand checkCommand = connection.CreateCommand())
                     {
                         checkCommand.CommandText = @"select COUNT(LogEntryPriorityID) As CNT from [LogEntryPriority] where LogEntryPriorityID = @LogEntryPriorityID";

                         checkCommand.CommandType = CommandType.Text;

                         IDbDataParameter _logentrypriorityidParameter = checkCommand.CreateParameter();
                         _logentrypriorityidParameter.ParameterName = "@LogEntryPriorityID";
                         _logentrypriorityidParameter.Value = logentrypriority.LogEntryPriorityID;
                         checkCommand.Parameters.Add(_logentrypriorityidParameter);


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
             // The ID column is not in the insert list, so the database generates it. The
             // @LogEntryPriorityID parameter is used only by the existence check and the update.
             insertSQL.AppendLine("INSERT INTO [LogEntryPriority] (");
     		insertSQL.AppendLine("EnumName,");
    		insertSQL.AppendLine("LocalizationEnumName");
			insertSQL.AppendLine(") values (");
			insertSQL.AppendLine("@EnumName,");
			insertSQL.AppendLine("@LocalizationEnumName");
			insertSQL.AppendLine(")");

            updateSQL.AppendLine("UPDATE [LogEntryPriority] SET ");
     		updateSQL.AppendLine("EnumName = @EnumName,");
    		updateSQL.AppendLine("LocalizationEnumName = @LocalizationEnumName");
            updateSQL.AppendLine("WHERE");
            updateSQL.AppendLine("LogEntryPriorityID = @LogEntryPriorityID");

            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
             {
                 if (recordexist)
                     sql.AppendLine(updateSQL.ToString());
                 else
                     sql.AppendLine(insertSQL.ToString());
             }
             else
             {
                 sql.AppendLine("if not exists(select LogEntryPriorityID from [LogEntryPriority] where LogEntryPriorityID = @LogEntryPriorityID)");
                 sql.AppendLine("BEGIN");
                 sql.AppendLine(insertSQL.ToString());
                 sql.AppendLine("END");
                 sql.AppendLine("ELSE");
                 sql.AppendLine("BEGIN");
                 sql.AppendLine(updateSQL.ToString());
                 sql.AppendLine("END");
             }

			 // This returns the last identity generated on the connection. After a pure update
			 // that can be NULL, which gives an empty string and leaves the ID as it was.
			 if (factory.ToString() != "System.Data.SqlServerCe.SqlCeProviderFactory")
				 sql.AppendLine("Select @@Identity");

            string GeneratedSQL;
            // The command text is taken from this call's output, not from sql itself.
            SecurityCommonDMData.FormatString(out GeneratedSQL, sql.ToString(), true);

			using (IDbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = connectString;

				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = GeneratedSQL;
						
					command.CommandType = CommandType.Text;


                    IDbDataParameter paramlogentrypriorityid = command.CreateParameter();
                    paramlogentrypriorityid.ParameterName = "@LogEntryPriorityID";
					paramlogentrypriorityid.Value = logentrypriority.LogEntryPriorityID;
                    command.Parameters.Add(paramlogentrypriorityid);
                    						
					IDbDataParameter paramenumname = command.CreateParameter();
                    paramenumname.ParameterName = "@EnumName";
					paramenumname.Value = logentrypriority.EnumName;
                    command.Parameters.Add(paramenumname);
                    						
					IDbDataParameter paramlocalizationenumname = command.CreateParameter();
                    paramlocalizationenumname.ParameterName = "@LocalizationEnumName";
					paramlocalizationenumname.Value = logentrypriority.LocalizationEnumName;
                    command.Parameters.Add(paramlocalizationenumname);
                    					

					command.Connection.Open();
					object newID = command.ExecuteScalar();
					if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
					{
						command.CommandText = "Select @@Identity";
						command.Parameters.Clear();
						newID = command.ExecuteScalar();
					}
						// Assigning through the property sets _Changed to true whenever the ID
						// differs. A later Save will therefore write the record again.
						if (newID.ToString().Length > 0)
							logentrypriority.LogEntryPriorityID = int.Parse(newID.ToString());
						command.Connection.Close();
				}
			}										
		}
		

		/// <summary>
		/// Returns every row with IsNew set to false. If the table is empty, the list is empty.
		/// </summary>
		public static List<LogEntryPriority> ListAll()
		{
			
			List<LogEntryPriority> col = new List<LogEntryPriority>();
			
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			
			using (IDbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				       
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = @"select * from [LogEntryPriority]";
					
					command.CommandType = CommandType.Text;

					command.Connection.Open();
					using (IDataReader dr = command.ExecuteReader())
					{
						while (dr.Read())
						{
							LogEntryPriority temp = SetFromDataReader(dr);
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
		/// Always returns an object, never null. If no row matches, IsNew stays true and the
		/// requested ID is kept. If several rows match, the last one read wins.
		/// </summary>
		public static LogEntryPriority GetByIdentity(int logentrypriorityid)
		{
			
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			
			LogEntryPriority t = new LogEntryPriority();
			

				// Goes through the setter, so the placeholder object is marked changed. A matching
				// row replaces the whole object with one built from the reader.
				t.LogEntryPriorityID = logentrypriorityid;
			
			using (IDbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				       
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = @"select * from [LogEntryPriority] where LogEntryPriorityID = @LogEntryPriorityID";
					
					command.CommandType = CommandType.Text;

                    
                    IDbDataParameter paramlogentrypriorityid = command.CreateParameter();
                    paramlogentrypriorityid.ParameterName = "@LogEntryPriorityID";
					paramlogentrypriorityid.Value = logentrypriorityid;
                    command.Parameters.Add(paramlogentrypriorityid);
                    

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
