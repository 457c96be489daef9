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
	/// A data record for one row of the LogEntrySource table. It has the same change tracking,
	/// loading and saving rules as LogEntryPriority.
	/// </summary>
	[Serializable()]
	[DataContractAttribute(Name="_DataLogEntrySource")]	
	public class LogEntrySource : ILogEntrySource
	{
		#region Private ColumnName Struct

		protected bool _Changed = false;
		protected bool _IsNew = true;
		protected int _LogEntrySourceID = -1;
		protected string _EnumName = "";
		protected string _LocalizationEnumName = "";

		#endregion


		#region Public Constructors

		public LogEntrySource()
		{
		}

		/// <summary>
		/// Loads the row right away. If no row is found, the defaults remain and IsNew stays true.
		/// </summary>
		public LogEntrySource(int logentrysourceid) : base()
		{
			_LogEntrySourceID = logentrysourceid;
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
		public virtual int LogEntrySourceID
		{
			
			get{return _LogEntrySourceID;}	
			// Once _Changed is true it stays true. Assigning the same value again leaves it
			// unchanged.
			set { _Changed = (_Changed) ? true : !value.Equals(_LogEntrySourceID); _LogEntrySourceID = value; }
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
		/// Copies the fields from a fetched instance and leaves _Changed as it was.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			LogEntrySource temp = GetByIdentity(_LogEntrySourceID);
			_IsNew = temp.IsNew;
			_LogEntrySourceID = temp.LogEntrySourceID;
			_EnumName = temp.EnumName;
			_LocalizationEnumName = temp.LocalizationEnumName;
		}

		/// <summary>
		/// A DBNull column keeps the default: -1 or an empty string. IsNew stays true until the
		/// caller sets it.
		/// </summary>
		protected internal static LogEntrySource SetFromDataReader(IDataReader dr)
		{			
			LogEntrySource t = new LogEntrySource();

						
			if (dr["LogEntrySourceID"] != DBNull.Value)
			{
				t._LogEntrySourceID = (int)(dr["LogEntrySourceID"]);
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
        /// Writes nothing unless a setter changed a value since construction.
        /// </summary>
        public virtual void Save()
		{
			if (this._Changed)
				SaveToDB(this);
		}
		        
        /// <summary>
        /// Inserts or updates by LogEntrySourceID, then stores the identity from the batch back on
        /// the record.
        /// </summary>
        protected internal static void SaveToDB(LogEntrySource logentrysource)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
             string connectString = DBManager.Instance.ConnectionString;
             bool recordexist = false;

             // The Compact provider cannot run the if/BEGIN/ELSE batch, so existence is checked
             // with a separate query first.
             if (factory.ToString()=="System.Data.SqlServerCe.SqlCeProviderFactory")
             {
                 using (IDbConnection connection = factory.CreateConnection())
                 {
                     connection.ConnectionString = connectString;

                     using (IDbCommand checkCommand = connection.CreateCommand())
                     {
                         checkCommand.CommandText = @"select COUNT(LogEntrySourceID) As CNT from [LogEntrySource] where LogEntrySourceID = @LogEntrySourceID";

                         checkCommand.CommandType = CommandType.Text;

                         IDbDataParameter _logentrysourceidParameter = checkCommand.CreateParameter();
                         _logentrysourceidParameter.ParameterName = "@LogEntrySourceID";
                         _logentrysourceidParameter.Value = logentrysource.LogEntrySourceID;
                         checkCommand.Parameters.Add(_logentrysourceidParameter);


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
             // The ID is left out of the insert, so the database assigns it. The ID parameter only
             // feeds the check and the update.
             insertSQL.AppendLine("INSERT INTO [LogEntrySource] (");
     		insertSQL.AppendLine("EnumName,");
    		insertSQL.AppendLine("LocalizationEnumName");
			insertSQL.AppendLine(") values (");
			insertSQL.AppendLine("@EnumName,");
			insertSQL.AppendLine("@LocalizationEnumName");
			insertSQL.AppendLine(")");

            updateSQL.AppendLine("UPDATE [LogEntrySource] SET ");
     		updateSQL.AppendLine("EnumName = @EnumName,");
    		updateSQL.AppendLine("LocalizationEnumName = @LocalizationEnumName");
            updateSQL.AppendLine("WHERE");
            updateSQL.AppendLine("LogEntrySourceID = @LogEntrySourceID");

            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
             {
                 if (recordexist)
                     sql.AppendLine(updateSQL.ToString());
                 else
                     sql.AppendLine(insertSQL.ToString());
             }
             else
             {
                 sql.AppendLine("if not exists(select LogEntrySourceID from [LogEntrySource] where LogEntrySourceID = @LogEntrySourceID)");
                 sql.AppendLine("BEGIN");
                 sql.AppendLine(insertSQL.ToString());
                 sql.AppendLine("END");
                 sql.AppendLine("ELSE");
                 sql.AppendLine("BEGIN");
                 sql.AppendLine(updateSQL.ToString());
                 sql.AppendLine("END");
             }

			 // After a pure update with no new identity on this connection, this can be NULL. That
			 // yields an empty string, and the ID is not changed.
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


                    IDbDataParameter paramlogentrysourceid = command.CreateParameter();
                    paramlogentrysourceid.ParameterName = "@LogEntrySourceID";
					paramlogentrysourceid.Value = logentrysource.LogEntrySourceID;
                    command.Parameters.Add(paramlogentrysourceid);
                    						
					IDbDataParameter paramenumname = command.CreateParameter();
                    paramenumname.ParameterName = "@EnumName";
					paramenumname.Value = logentrysource.EnumName;
                    command.Parameters.Add(paramenumname);
                    						
					IDbDataParameter paramlocalizationenumname = command.CreateParameter();
                    paramlocalizationenumname.ParameterName = "@LocalizationEnumName";
					paramlocalizationenumname.Value = logentrysource.LocalizationEnumName;
                    command.Parameters.Add(paramlocalizationenumname);
                    					

					command.Connection.Open();
					object newID = command.ExecuteScalar();
					if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
					{
						command.CommandText = "Select @@Identity";
						command.Parameters.Clear();
						newID = command.ExecuteScalar();
					}
						// The setter marks the record as changed if the returned ID differs from
						// the current one.
						if (newID.ToString().Length > 0)
							logentrysource.LogEntrySourceID = int.Parse(newID.ToString());
						command.Connection.Close();
				}
			}										
		}
		

		/// <summary>
		/// Returns all rows with IsNew set to false. If the table is empty, the list is empty.
		/// </summary>
		public static List<LogEntrySource> ListAll()
		{
			
			List<LogEntrySource> col = new List<LogEntrySource>();
			
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			
			using (IDbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				       
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = @"select * from [LogEntrySource]";
					
					command.CommandType = CommandType.Text;

					command.Connection.Open();
					using (IDataReader dr = command.ExecuteReader())
					{
						while (dr.Read())
						{
							LogEntrySource temp = SetFromDataReader(dr);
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
		/// Never returns null. If no row is found, IsNew is true and the requested ID is kept. If
		/// several rows match, the last one read wins.
		/// </summary>
		public static LogEntrySource GetByIdentity(int logentrysourceid)
		{
			
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			
			LogEntrySource t = new LogEntrySource();
			

				t.LogEntrySourceID = logentrysourceid;
			
			using (IDbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				       
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = @"select * from [LogEntrySource] where LogEntrySourceID = @LogEntrySourceID";
					
					command.CommandType = CommandType.Text;

                    
                    IDbDataParameter paramlogentrysourceid = command.CreateParameter();
                    paramlogentrysourceid.ParameterName = "@LogEntrySourceID";
					paramlogentrysourceid.Value = logentrysourceid;
                    command.Parameters.Add(paramlogentrysourceid);
                    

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
