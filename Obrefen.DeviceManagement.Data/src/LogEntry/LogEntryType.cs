using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Data.Linq.Mapping;
using System.Text;
using Obrefen.Security.Cryptography;
using Obrefen.GARDETRA.SOLLEVEL.Utils;


namespace Obrefen.DeviceManagement.Data.LogEntry {
	// This class is responsible for handling all Create, Read, Update and Delete
	// Database operations in the LogEntryType Table.
	[Serializable()]
	[DataContract(Name="_DataLogEntryType")]
	public class LogEntryType: ILogEntryType
	{	
		
		
		/// <summary>
		/// Turned on by the setters when a value really changes and never reset in this class;
		/// Save() writes only when it is set.
		/// </summary>
		protected bool _Changed = false;// do not serialize
		
		/// <summary>
		/// Set to false only for objects filled from a table row.
		/// </summary>
		protected bool _IsNew = true;
		/// <summary>
		/// -1 stands for no table id yet. Inserts omit the id column, and the generated value is
		/// read back after the insert.
		/// </summary>
		protected int _LogEntryTypeID = -1;
		protected string _EnumName = "";
		protected string _LocalizationEnumName = "";
		
		#region Constructors
		
		public LogEntryType()
		{}
		
		/// <summary>
		/// Loads immediately. A missing row leaves this id, empty names and IsNew true.
		/// </summary>
		public LogEntryType(int logentrytypeid)
		{
			this._LogEntryTypeID = logentrytypeid;
			LoadFromDB();
		}
		#endregion
		
		#region Public Properties
		
		[DataMember]
		public virtual bool IsNew
		{
			get{return this._IsNew;}set{this._IsNew = value;}
		}
		
		[DataMember]
		public virtual int LogEntryTypeID
		{
			get { return this._LogEntryTypeID; }
			set
			{
				// Once the flag is true it stays true; before that, only a differing id sets it.
				this._Changed = !this._Changed ? !value.Equals(this._LogEntryTypeID) : this._Changed;
				this._LogEntryTypeID = value;
			}
		}
		
		[DataMember]
		public virtual string EnumName
		{
			get { return this._EnumName; }
			set
			{
				// string.Equals compares safely, so null may be assigned; "" serves as the empty
				// name.
				this._Changed = !this._Changed ? !string.Equals(value, this._EnumName) : this._Changed;
				this._EnumName = value;
			}
		}
		
		[DataMember]
		public virtual string LocalizationEnumName
		{
			get { return this._LocalizationEnumName; }
			set
			{
				this._Changed = !this._Changed ? !string.Equals(value, this._LocalizationEnumName) : this._Changed;
				this._LocalizationEnumName = value;
			}
		}
		#endregion
		
		#region Private/Internal Methods
		/// <summary>
		/// Direct field copies keep the load from marking the object changed.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			LogEntryType logentrytype = GetByIdentity(this._LogEntryTypeID);
			
			this._IsNew = logentrytype.IsNew;
			this._LogEntryTypeID = logentrytype.LogEntryTypeID;
			this._EnumName = logentrytype.EnumName;
			this._LocalizationEnumName = logentrytype.LocalizationEnumName;
			
		}
		
		/// <summary>
		/// Uses the fields, not the setters, so the result is not flagged changed. NULL columns
		/// keep -1 or "". _IsNew is set by the caller.
		/// </summary>
		protected internal static LogEntryType SetFromDataReader(IDataReader dr)
		{
			LogEntryType tempLogEntryType = new LogEntryType();
			
			if(dr["LogEntryTypeID"] != System.DBNull.Value)
				tempLogEntryType._LogEntryTypeID=(int) dr["LogEntryTypeID"];
			
			if(dr["EnumName"] != System.DBNull.Value)
				tempLogEntryType._EnumName=dr["EnumName"].ToString();

			if(dr["LocalizationEnumName"] != System.DBNull.Value)
				tempLogEntryType._LocalizationEnumName=dr["LocalizationEnumName"].ToString();
			
			return tempLogEntryType;
		}
		#endregion
		
		#region Persistence Methods
		/// <summary>
		/// An object whose values never changed is not written; SaveToDB writes regardless.
		/// </summary>
		public virtual void Save()
		{
			if(this._Changed)
			{
				SaveToDB(this);
			}
		}

        // this _Changed flag is now ignored in this method e.g any LogEntryType
        // object passed to this static method will be persisted to the DB after executing the SQL 
        // statements below
		protected internal static void SaveToDB(LogEntryType logentrytype)
		{
            DbProviderFactory providerFactory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            bool wasFound = false;
            #region SQL Declarations
			StringBuilder insertSQL = new StringBuilder();
			StringBuilder updateSQL = new StringBuilder();
			StringBuilder replaceSQL = new StringBuilder();
			string formattedSQL = "";
            #endregion

            #region Pre-Process Queries
            // Pre-Process CE Queries for INSERT/UPDATE 
            if (providerFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection connection = providerFactory.CreateConnection()) {
                    connection.ConnectionString = connectionString;
                    using (IDbCommand cmd = connection.CreateCommand()) {
                        cmd.CommandText = @"select COUNT(LogEntryTypeID) As CNT from [LogEntryType] where LogEntryTypeID = @LogEntryTypeID";
                        cmd.CommandType = CommandType.Text;
                        IDbDataParameter param = cmd.CreateParameter();
                        param.ParameterName = "@LogEntryTypeID";
                        param.Value = logentrytype.LogEntryTypeID;
                        cmd.Parameters.Add(param);
                        cmd.Connection.Open();
                        using (IDataReader reader = cmd.ExecuteReader()) {
                            while (reader.Read())
                            {
                                if (Convert.ToInt32(reader["CNT"]) > 0)
                                    wasFound = true;
                            }
                        }
                        cmd.Connection.Close();
                    }
                }
            }
            #endregion

            #region Construct INSERT SQL
            // Construct insert query
            insertSQL.AppendLine(@"INSERT INTO [LogEntryType] (");
			insertSQL.AppendLine(@"EnumName,");
			insertSQL.AppendLine(@"LocalizationEnumName");
			insertSQL.AppendLine(@") values (");
			insertSQL.AppendLine(@"@EnumName,");
			insertSQL.AppendLine(@"@LocalizationEnumName");
			insertSQL.AppendLine(@")");
            #endregion
			
            #region Construct UPDATE SQL
            // Construct update query
			updateSQL.AppendLine(@"UPDATE [LogEntryType] SET ");
			updateSQL.AppendLine(@"EnumName = @EnumName,");
			updateSQL.AppendLine(@"LocalizationEnumName = @LocalizationEnumName");
			updateSQL.AppendLine(@"WHERE");
			updateSQL.AppendLine(@"LogEntryTypeID = @LogEntryTypeID");
            #endregion

            #region Construct REPLACE SQL
            // Construct replace query (this is a SQLServer construct only)
            if (providerFactory.ToString() != "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                replaceSQL.AppendLine(@"if not exists(select LogEntryTypeID from [LogEntryType] where LogEntryTypeID = @LogEntryTypeID)");
                replaceSQL.AppendLine(@"BEGIN");
                replaceSQL.AppendLine(insertSQL.ToString());
                replaceSQL.AppendLine(@"END");
                replaceSQL.AppendLine(@"ELSE");
                replaceSQL.AppendLine(@"BEGIN");
                replaceSQL.AppendLine(updateSQL.ToString());
                replaceSQL.AppendLine(@"END");
            }
            #endregion

            #region Select query to execute
            if (providerFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // CE DB 
                if (!wasFound)
                    replaceSQL.AppendLine(insertSQL.ToString());
                else
                    replaceSQL.AppendLine(updateSQL.ToString());
            }
            #endregion

            #region Execute REPLACE SQL
            // Sanitize DB_NAME in query
            if (providerFactory.ToString() != "System.Data.SqlServerCe.SqlCeProviderFactory")
                replaceSQL.AppendLine(@"Select @@Identity");
            // The command runs the formatted text produced by this call.
            SecurityCommonDMData.FormatString(out formattedSQL, replaceSQL.ToString(), true);

            // Execute REPLACE SQL
            using (IDbConnection Connection = providerFactory.CreateConnection()) {
                Connection.ConnectionString = connectionString;
                using (IDbCommand Command = Connection.CreateCommand()) {
                    Command.CommandText = formattedSQL;
                    Command.CommandType = CommandType.Text;
                    IDbDataParameter LogEntryTypeIDParam = Command.CreateParameter();
                    LogEntryTypeIDParam.ParameterName = "@LogEntryTypeID";
                    LogEntryTypeIDParam.Value = logentrytype.LogEntryTypeID;
                    Command.Parameters.Add(LogEntryTypeIDParam);
                    IDbDataParameter EnumNameParam = Command.CreateParameter();
                    EnumNameParam.ParameterName = "@EnumName";
                    EnumNameParam.Value = logentrytype.EnumName;
                    Command.Parameters.Add(EnumNameParam);
                    IDbDataParameter LocalizationEnumNameParam = Command.CreateParameter();
                    LocalizationEnumNameParam.ParameterName = "@LocalizationEnumName";
                    LocalizationEnumNameParam.Value = logentrytype.LocalizationEnumName;
                    Command.Parameters.Add(LocalizationEnumNameParam);
                    Command.Connection.Open();
                    if (providerFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
                    {
                        // CE runs one statement per command; read the identity on the same connection.
                        Command.ExecuteNonQuery();
                        Command.CommandText = @"Select @@Identity";
                        Command.Parameters.Clear();
                    }
                    object oResult = Command.ExecuteScalar();
                    // On insert the generated identity becomes the id, e.g. -1 is replaced by the
                    // new row's number.
                    if (oResult.ToString().Length > 0)
                        logentrytype.LogEntryTypeID = Int32.Parse(oResult.ToString());
                    Command.Connection.Close();
                }
            }
            #endregion
        }

		public static List<LogEntryType> ListAll()
		{
			List<LogEntryType> logentrytypelist = new List<LogEntryType>();
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			using (IDbConnection connection = factory.CreateConnection()) {
				connection.ConnectionString = connectionString;
				using (IDbCommand command = connection.CreateCommand()) {
					// Returns all rows with IsNew false and no defined order.
					command.CommandText = "select * from [LogEntryType]";
					command.CommandType = CommandType.Text;
					command.Connection.Open();
					using (IDataReader reader = command.ExecuteReader()) {
						while (reader.Read())
						{
							LogEntryType tempLogEntryType = SetFromDataReader(reader);
							tempLogEntryType._IsNew = false;
							logentrytypelist.Add(tempLogEntryType);
						}
					}
					command.Connection.Close();
				}
			}
			return logentrytypelist;
		}
		
		public static LogEntryType GetByIdentity(int logentrytypeid)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			// Returned as is when no row matches. Going through the property flags it changed for
			// any id but -1.
			LogEntryType tempLogEntryType = new LogEntryType();
			tempLogEntryType.LogEntryTypeID = logentrytypeid;
			using (IDbConnection connection = factory.CreateConnection()) {
				connection.ConnectionString = connectionString;
				using (IDbCommand command = connection.CreateCommand()) {
					command.CommandText = @"select * from [LogEntryType] where LogEntryTypeID = @LogEntryTypeID";
					command.CommandType = CommandType.Text;
					IDbDataParameter param = command.CreateParameter();
					param.ParameterName = "@LogEntryTypeID";
					param.Value = logentrytypeid;
					command.Parameters.Add(param);
					command.Connection.Open();
					using (IDataReader reader = command.ExecuteReader()) {
						// Expected to run at most once per id; duplicates would leave the last row
						// read.
						while (reader.Read())
						{
							tempLogEntryType = SetFromDataReader(reader);
							tempLogEntryType._IsNew = false;
						}
					}
					command.Connection.Close();
				}
			}
			return tempLogEntryType;
		}
		
		#endregion
	}
	

}
