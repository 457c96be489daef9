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
	// Database operations in the LogEntrySubCategory Table.
	[Serializable()]
	[DataContract(Name="_DataLogEntrySubCategory")]
	public class LogEntrySubCategory: ILogEntrySubCategory
	{	
		
		
		/// <summary>
		/// Set by the property setters when a value differs; once true it stays true in this class.
		/// Save() writes only while it is true.
		/// </summary>
		protected bool _Changed = false;// do not serialize
		
		/// <summary>
		/// Stays true until a row is read back from the table; ListAll and GetByIdentity clear it
		/// for every loaded row.
		/// </summary>
		protected bool _IsNew = true;
		/// <summary>
		/// -1 marks an id that has not come from the table; inserts never send it, so the table
		/// assigns the real id.
		/// </summary>
		protected int _LogEntrySubCategoryID = -1;
		protected string _EnumName = "";
		protected string _LocalizationEnumName = "";
		
		#region Constructors
		
		public LogEntrySubCategory()
		{}
		
		/// <summary>
		/// Loads at once: if no row has this id, the object keeps the given id, empty names and
		/// IsNew true.
		/// </summary>
		public LogEntrySubCategory(int logentrysubcategoryid)
		{
			this._LogEntrySubCategoryID = logentrysubcategoryid;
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
		public virtual int LogEntrySubCategoryID
		{
			get { return this._LogEntrySubCategoryID; }
			set
			{
				// Sticky change flag: an unchanged value leaves a set flag alone, so only a first
				// real difference turns it on.
				this._Changed = !this._Changed ? !value.Equals(this._LogEntrySubCategoryID) : this._Changed;
				this._LogEntrySubCategoryID = value;
			}
		}
		
		[DataMember]
		public virtual string EnumName
		{
			get { return this._EnumName; }
			set
			{
				// string.Equals compares safely, so null may be assigned; callers pass "" for no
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
		/// Copies the fields directly rather than through the setters, so loading does not mark the
		/// object as changed.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			LogEntrySubCategory logentrysubcategory = GetByIdentity(this._LogEntrySubCategoryID);
			
			this._IsNew = logentrysubcategory.IsNew;
			this._LogEntrySubCategoryID = logentrysubcategory.LogEntrySubCategoryID;
			this._EnumName = logentrysubcategory.EnumName;
			this._LocalizationEnumName = logentrysubcategory.LocalizationEnumName;
			
		}
		
		/// <summary>
		/// Writes fields directly so a freshly read row starts with _Changed false. A NULL column
		/// keeps its default (-1 or ""). The caller sets _IsNew.
		/// </summary>
		protected internal static LogEntrySubCategory SetFromDataReader(IDataReader dr)
		{
			LogEntrySubCategory tempLogEntrySubCategory = new LogEntrySubCategory();
			
			if(dr["LogEntrySubCategoryID"] != System.DBNull.Value)
				tempLogEntrySubCategory._LogEntrySubCategoryID=(int) dr["LogEntrySubCategoryID"];
			
			if(dr["EnumName"] != System.DBNull.Value)
				tempLogEntrySubCategory._EnumName=dr["EnumName"].ToString();

			if(dr["LocalizationEnumName"] != System.DBNull.Value)
				tempLogEntrySubCategory._LocalizationEnumName=dr["LocalizationEnumName"].ToString();
			
			return tempLogEntrySubCategory;
		}
		#endregion
		
		#region Persistence Methods
		/// <summary>
		/// Nothing is written unless a setter saw a different value; use SaveToDB to force a write.
		/// </summary>
		public virtual void Save()
		{
			if(this._Changed)
			{
				SaveToDB(this);
			}
		}

        // this _Changed flag is now ignored in this method e.g any LogEntrySubCategory
        // object passed to this static method will be persisted to the DB after executing the SQL 
        // statements below
		protected internal static void SaveToDB(LogEntrySubCategory logentrysubcategory)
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
                        cmd.CommandText = @"select COUNT(LogEntrySubCategoryID) As CNT from [LogEntrySubCategory] where LogEntrySubCategoryID = @LogEntrySubCategoryID";
                        cmd.CommandType = CommandType.Text;
                        IDbDataParameter param = cmd.CreateParameter();
                        param.ParameterName = "@LogEntrySubCategoryID";
                        param.Value = logentrysubcategory.LogEntrySubCategoryID;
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
            insertSQL.AppendLine(@"INSERT INTO [LogEntrySubCategory] (");
			insertSQL.AppendLine(@"EnumName,");
			insertSQL.AppendLine(@"LocalizationEnumName");
			insertSQL.AppendLine(@") values (");
			insertSQL.AppendLine(@"@EnumName,");
			insertSQL.AppendLine(@"@LocalizationEnumName");
			insertSQL.AppendLine(@")");
            #endregion
			
            #region Construct UPDATE SQL
            // Construct update query
			updateSQL.AppendLine(@"UPDATE [LogEntrySubCategory] SET ");
			updateSQL.AppendLine(@"EnumName = @EnumName,");
			updateSQL.AppendLine(@"LocalizationEnumName = @LocalizationEnumName");
			updateSQL.AppendLine(@"WHERE");
			updateSQL.AppendLine(@"LogEntrySubCategoryID = @LogEntrySubCategoryID");
            #endregion

            #region Construct REPLACE SQL
            // Construct replace query (this is a SQLServer construct only)
            if (providerFactory.ToString() != "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                replaceSQL.AppendLine(@"if not exists(select LogEntrySubCategoryID from [LogEntrySubCategory] where LogEntrySubCategoryID = @LogEntrySubCategoryID)");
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
            // The command runs the formatted text, not replaceSQL itself.
            SecurityCommonDMData.FormatString(out formattedSQL, replaceSQL.ToString(), true);

            // Execute REPLACE SQL
            using (IDbConnection Connection = providerFactory.CreateConnection()) {
                Connection.ConnectionString = connectionString;
                using (IDbCommand Command = Connection.CreateCommand()) {
                    Command.CommandText = formattedSQL;
                    Command.CommandType = CommandType.Text;
                    // All three parameters are always added; the insert uses only the two name
                    // parameters.
                    IDbDataParameter LogEntrySubCategoryIDParam = Command.CreateParameter();
                    LogEntrySubCategoryIDParam.ParameterName = "@LogEntrySubCategoryID";
                    LogEntrySubCategoryIDParam.Value = logentrysubcategory.LogEntrySubCategoryID;
                    Command.Parameters.Add(LogEntrySubCategoryIDParam);
                    IDbDataParameter EnumNameParam = Command.CreateParameter();
                    EnumNameParam.ParameterName = "@EnumName";
                    EnumNameParam.Value = logentrysubcategory.EnumName;
                    Command.Parameters.Add(EnumNameParam);
                    IDbDataParameter LocalizationEnumNameParam = Command.CreateParameter();
                    LocalizationEnumNameParam.ParameterName = "@LocalizationEnumName";
                    LocalizationEnumNameParam.Value = logentrysubcategory.LocalizationEnumName;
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
                    // After an insert the new identity replaces the id, e.g. a record saved with
                    // -1 comes back with the assigned number.
                    if (oResult.ToString().Length > 0)
                        logentrysubcategory.LogEntrySubCategoryID = Int32.Parse(oResult.ToString());
                    Command.Connection.Close();
                }
            }
            #endregion
        }

		public static List<LogEntrySubCategory> ListAll()
		{
			List<LogEntrySubCategory> logentrysubcategorylist = new List<LogEntrySubCategory>();
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			using (IDbConnection connection = factory.CreateConnection()) {
				connection.ConnectionString = connectionString;
				using (IDbCommand command = connection.CreateCommand()) {
					// Every row comes back with IsNew false; the order is whatever the table
					// returns.
					command.CommandText = "select * from [LogEntrySubCategory]";
					command.CommandType = CommandType.Text;
					command.Connection.Open();
					using (IDataReader reader = command.ExecuteReader()) {
						while (reader.Read())
						{
							LogEntrySubCategory tempLogEntrySubCategory = SetFromDataReader(reader);
							tempLogEntrySubCategory._IsNew = false;
							logentrysubcategorylist.Add(tempLogEntrySubCategory);
						}
					}
					command.Connection.Close();
				}
			}
			return logentrysubcategorylist;
		}
		
		public static LogEntrySubCategory GetByIdentity(int logentrysubcategoryid)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			// The default is returned when no row matches. Setting the id through the property
			// marks it changed unless the id is -1.
			LogEntrySubCategory tempLogEntrySubCategory = new LogEntrySubCategory();
			tempLogEntrySubCategory.LogEntrySubCategoryID = logentrysubcategoryid;
			using (IDbConnection connection = factory.CreateConnection()) {
				connection.ConnectionString = connectionString;
				using (IDbCommand command = connection.CreateCommand()) {
					command.CommandText = @"select * from [LogEntrySubCategory] where LogEntrySubCategoryID = @LogEntrySubCategoryID";
					command.CommandType = CommandType.Text;
					IDbDataParameter param = command.CreateParameter();
					param.ParameterName = "@LogEntrySubCategoryID";
					param.Value = logentrysubcategoryid;
					command.Parameters.Add(param);
					command.Connection.Open();
					using (IDataReader reader = command.ExecuteReader()) {
						// Ids are expected to be unique; if several rows matched, the last one
						// read would win.
						while (reader.Read())
						{
							tempLogEntrySubCategory = SetFromDataReader(reader);
							tempLogEntrySubCategory._IsNew = false;
						}
					}
					command.Connection.Close();
				}
			}
			return tempLogEntrySubCategory;
		}
		
		#endregion
	}
	

}
