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
	// Database operations in the LogEntrySubSubCategory Table.
	[Serializable()]
	[DataContract(Name="_DataLogEntrySubSubCategory")]
	public class LogEntrySubSubCategory: ILogEntrySubSubCategory
	{	
		
		
		/// <summary>
		/// Set by the property setters on a real change and never cleared in this class; Save()
		/// depends on it.
		/// </summary>
		protected bool _Changed = false;// do not serialize
		
		/// <summary>
		/// Cleared only for objects built from a table row in ListAll or GetByIdentity.
		/// </summary>
		protected bool _IsNew = true;
		/// <summary>
		/// -1 means no table id yet. The insert omits the id column, so this value is never stored
		/// as an id.
		/// </summary>
		protected int _LogEntrySubSubCategoryID = -1;
		protected string _EnumName = "";
		protected string _LocalizationEnumName = "";
		
		#region Constructors
		
		public LogEntrySubSubCategory()
		{}
		
		/// <summary>
		/// Reads the row at once. For an unknown id the object keeps that id, empty names and IsNew
		/// true.
		/// </summary>
		public LogEntrySubSubCategory(int logentrysubsubcategoryid)
		{
			this._LogEntrySubSubCategoryID = logentrysubsubcategoryid;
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
		public virtual int LogEntrySubSubCategoryID
		{
			get { return this._LogEntrySubSubCategoryID; }
			set
			{
				// Keeps the flag true once set. Otherwise it becomes true only when the new id
				// differs from the current one.
				this._Changed = !this._Changed ? !value.Equals(this._LogEntrySubSubCategoryID) : this._Changed;
				this._LogEntrySubSubCategoryID = value;
			}
		}
		
		[DataMember]
		public virtual string EnumName
		{
			get { return this._EnumName; }
			set
			{
				// string.Equals compares safely, so null may be assigned; "" is the empty name.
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
		/// Assigns the backing fields rather than the properties, so a load leaves the change flag
		/// as it was.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			LogEntrySubSubCategory logentrysubsubcategory = GetByIdentity(this._LogEntrySubSubCategoryID);
			
			this._IsNew = logentrysubsubcategory.IsNew;
			this._LogEntrySubSubCategoryID = logentrysubsubcategory.LogEntrySubSubCategoryID;
			this._EnumName = logentrysubsubcategory.EnumName;
			this._LocalizationEnumName = logentrysubsubcategory.LocalizationEnumName;
			
		}
		
		/// <summary>
		/// Bypasses the setters so a row just read is not flagged as changed. NULL columns fall
		/// back to -1 and "". The caller clears _IsNew.
		/// </summary>
		protected internal static LogEntrySubSubCategory SetFromDataReader(IDataReader dr)
		{
			LogEntrySubSubCategory tempLogEntrySubSubCategory = new LogEntrySubSubCategory();
			
			if(dr["LogEntrySubSubCategoryID"] != System.DBNull.Value)
				tempLogEntrySubSubCategory._LogEntrySubSubCategoryID=(int) dr["LogEntrySubSubCategoryID"];
			
			if(dr["EnumName"] != System.DBNull.Value)
				tempLogEntrySubSubCategory._EnumName=dr["EnumName"].ToString();

			if(dr["LocalizationEnumName"] != System.DBNull.Value)
				tempLogEntrySubSubCategory._LocalizationEnumName=dr["LocalizationEnumName"].ToString();
			
			return tempLogEntrySubSubCategory;
		}
		#endregion
		
		#region Persistence Methods
		/// <summary>
		/// Skips the database entirely when no property value changed since construction.
		/// </summary>
		public virtual void Save()
		{
			if(this._Changed)
			{
				SaveToDB(this);
			}
		}

        // this _Changed flag is now ignored in this method e.g any LogEntrySubSubCategory
        // object passed to this static method will be persisted to the DB after executing the SQL 
        // statements below
		protected internal static void SaveToDB(LogEntrySubSubCategory logentrysubsubcategory)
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
                        cmd.CommandText = @"select COUNT(LogEntrySubSubCategoryID) As CNT from [LogEntrySubSubCategory] where LogEntrySubSubCategoryID = @LogEntrySubSubCategoryID";
                        cmd.CommandType = CommandType.Text;
                        IDbDataParameter param = cmd.CreateParameter();
                        param.ParameterName = "@LogEntrySubSubCategoryID";
                        param.Value = logentrysubsubcategory.LogEntrySubSubCategoryID;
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
            insertSQL.AppendLine(@"INSERT INTO [LogEntrySubSubCategory] (");
			insertSQL.AppendLine(@"EnumName,");
			insertSQL.AppendLine(@"LocalizationEnumName");
			insertSQL.AppendLine(@") values (");
			insertSQL.AppendLine(@"@EnumName,");
			insertSQL.AppendLine(@"@LocalizationEnumName");
			insertSQL.AppendLine(@")");
            #endregion
			
            #region Construct UPDATE SQL
            // Construct update query
			updateSQL.AppendLine(@"UPDATE [LogEntrySubSubCategory] SET ");
			updateSQL.AppendLine(@"EnumName = @EnumName,");
			updateSQL.AppendLine(@"LocalizationEnumName = @LocalizationEnumName");
			updateSQL.AppendLine(@"WHERE");
			updateSQL.AppendLine(@"LogEntrySubSubCategoryID = @LogEntrySubSubCategoryID");
            #endregion

            #region Construct REPLACE SQL
            // Construct replace query (this is a SQLServer construct only)
            if (providerFactory.ToString() != "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                replaceSQL.AppendLine(@"if not exists(select LogEntrySubSubCategoryID from [LogEntrySubSubCategory] where LogEntrySubSubCategoryID = @LogEntrySubSubCategoryID)");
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
            // Only one of the two statements is appended here, picked by the earlier count.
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
            // The command text is the formatted output of this call, not the raw builder contents.
            SecurityCommonDMData.FormatString(out formattedSQL, replaceSQL.ToString(), true);

            // Execute REPLACE SQL
            using (IDbConnection Connection = providerFactory.CreateConnection()) {
                Connection.ConnectionString = connectionString;
                using (IDbCommand Command = Connection.CreateCommand()) {
                    Command.CommandText = formattedSQL;
                    Command.CommandType = CommandType.Text;
                    // The id parameter is added even for an insert, where the statement does not
                    // reference it.
                    IDbDataParameter LogEntrySubSubCategoryIDParam = Command.CreateParameter();
                    LogEntrySubSubCategoryIDParam.ParameterName = "@LogEntrySubSubCategoryID";
                    LogEntrySubSubCategoryIDParam.Value = logentrysubsubcategory.LogEntrySubSubCategoryID;
                    Command.Parameters.Add(LogEntrySubSubCategoryIDParam);
                    IDbDataParameter EnumNameParam = Command.CreateParameter();
                    EnumNameParam.ParameterName = "@EnumName";
                    EnumNameParam.Value = logentrysubsubcategory.EnumName;
                    Command.Parameters.Add(EnumNameParam);
                    IDbDataParameter LocalizationEnumNameParam = Command.CreateParameter();
                    LocalizationEnumNameParam.ParameterName = "@LocalizationEnumName";
                    LocalizationEnumNameParam.Value = logentrysubsubcategory.LocalizationEnumName;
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
                    // An insert replaces the id with the generated one, e.g. -1 becomes the new
                    // row's identity.
                    if (oResult.ToString().Length > 0)
                        logentrysubsubcategory.LogEntrySubSubCategoryID = Int32.Parse(oResult.ToString());
                    Command.Connection.Close();
                }
            }
            #endregion
        }

		public static List<LogEntrySubSubCategory> ListAll()
		{
			List<LogEntrySubSubCategory> logentrysubsubcategorylist = new List<LogEntrySubSubCategory>();
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			using (IDbConnection connection = factory.CreateConnection()) {
				connection.ConnectionString = connectionString;
				using (IDbCommand command = connection.CreateCommand()) {
					// Unfiltered read; every row is returned with IsNew false, in no guaranteed
					// order.
					command.CommandText = "select * from [LogEntrySubSubCategory]";
					command.CommandType = CommandType.Text;
					command.Connection.Open();
					using (IDataReader reader = command.ExecuteReader()) {
						while (reader.Read())
						{
							LogEntrySubSubCategory tempLogEntrySubSubCategory = SetFromDataReader(reader);
							tempLogEntrySubSubCategory._IsNew = false;
							logentrysubsubcategorylist.Add(tempLogEntrySubSubCategory);
						}
					}
					command.Connection.Close();
				}
			}
			return logentrysubsubcategorylist;
		}
		
		public static LogEntrySubSubCategory GetByIdentity(int logentrysubsubcategoryid)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			// Returned unchanged when no row matches. The property assignment sets the change flag
			// for any id other than -1.
			LogEntrySubSubCategory tempLogEntrySubSubCategory = new LogEntrySubSubCategory();
			tempLogEntrySubSubCategory.LogEntrySubSubCategoryID = logentrysubsubcategoryid;
			using (IDbConnection connection = factory.CreateConnection()) {
				connection.ConnectionString = connectionString;
				using (IDbCommand command = connection.CreateCommand()) {
					command.CommandText = @"select * from [LogEntrySubSubCategory] where LogEntrySubSubCategoryID = @LogEntrySubSubCategoryID";
					command.CommandType = CommandType.Text;
					IDbDataParameter param = command.CreateParameter();
					param.ParameterName = "@LogEntrySubSubCategoryID";
					param.Value = logentrysubsubcategoryid;
					command.Parameters.Add(param);
					command.Connection.Open();
					using (IDataReader reader = command.ExecuteReader()) {
						// With one row per id this runs once; with duplicates the last row read is
						// kept.
						while (reader.Read())
						{
							tempLogEntrySubSubCategory = SetFromDataReader(reader);
							tempLogEntrySubSubCategory._IsNew = false;
						}
					}
					command.Connection.Close();
				}
			}
			return tempLogEntrySubSubCategory;
		}
		
		#endregion
	}
	

}
