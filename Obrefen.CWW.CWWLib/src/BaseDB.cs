using System;
using MimeZo.SecurityProvider;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for BaseDB.
    /// </summary>
    public class BaseDB
    {
        /// <summary>
        /// Shared by all instances in the process. It is set together with DatabaseKind, and SqlCe
        /// plus true means the SQL helper is used even for the SqlCe kind.
        /// </summary>
        static bool isSQLSupport = false;
        /// <summary>
        /// Cached for the whole process after the first successful detection. Later connection
        /// strings are not examined again, so all instances must target the same backend kind.
        /// </summary>
        static DatabaseProviderKind DatabaseKind = DatabaseProviderKind.None;

        protected enum DatabaseProviderKind
        {
            None = 0,
            Sql = 1,
            SqlCe = 2
        };

        /// <summary>
        /// Stays null when the obsolete parameterless constructor is used.
        /// </summary>
        string m_dsn;

        /// <summary>
        /// Sql string type helper class which provides XDA interger security and sql database type sql connection.
        /// </summary>
        CWWLib.DbHelper.IDbHelper m_DbHelper;

        /// <summary>
        /// Create a new BaseDB().
        /// </summary>
        [Obsolete("Don't use BaseDB(); use BaseDB( GlobalSettings GS ) instead")]
        public BaseDB()
        {
        }

        /// <summary>
        /// Create new instance of class BaseDB.
        /// </summary>
        /// <param name="dsn">Database connection string</param>
        public BaseDB(string dsn)
        {
            // A missing FamilyType app setting reads as empty, so the connection string is checked.
            string familyType = CommonConfigFileManager.GetConfiguration().AppSettings.Settings["FamilyType"]?.Value ?? string.Empty;

            // DSC installations skip connection string validation.
            if (familyType.ToUpper().Trim() != "DSC")
            {
                SecurityCommonDb.ValidateDatabaseValue(dsn, DataValidationType.Dsn);
            }

            m_dsn = dsn;
            // For a SqlCe kind reached through a "server" key (DSC family), isSQLSupport is true
            // and the SQL helper is chosen.
            switch (GetDatabaseProviderKind(dsn))
            {
                case DatabaseProviderKind.Sql:
                    m_DbHelper = new DbHelper.DbHelperSql();
                    break;
                case DatabaseProviderKind.SqlCe:
                    if (isSQLSupport)
                        m_DbHelper = new DbHelper.DbHelperSql();
                    else
                        m_DbHelper = new DbHelper.DbHelperOleDb();
                    break;
                default:
                    // Reached when neither key is
                    // present.
                    throw new Exception("Obrefen.CWW.CWWLib.BaseDB.BaseDB(): Unknown Dsn type.");
            }
        }

        public string Dsn
        {
            get { return m_dsn; }
        }

        /// <summary>
        /// Internal to the assembly. It is null for instances built with the parameterless
        /// constructor.
        /// </summary>
        internal DbHelper.IDbHelper XDADbHelper { get { return m_DbHelper; } }

        /// <summary>
        /// Each type passed in must have a public constructor taking a single connection string.
        /// The third argument is never read.
        /// </summary>
        protected object CreateDatabaseObject(Type sqlDatabaseObjectType, Type sqlCeDatabaseObjectType, Type sqlAccessDatabaseObjectType = null)
        {
            object databaseObject = null;

            switch (GetDatabaseProviderKind(m_dsn))
            {
                case DatabaseProviderKind.Sql:
                    // The helper is reassigned with the same choice that the constructor made.
                    databaseObject = Activator.CreateInstance(sqlDatabaseObjectType, new object[] { Dsn });
                    m_DbHelper = new DbHelper.DbHelperSql();
                    break;
                case DatabaseProviderKind.SqlCe:
                    databaseObject = Activator.CreateInstance(sqlCeDatabaseObjectType, new object[] { Dsn });
                    if (isSQLSupport)
                        m_DbHelper = new DbHelper.DbHelperSql();
                    else
                        m_DbHelper = new DbHelper.DbHelperOleDb();
                    break;
                default:
                    // Unlike the constructor, an unknown kind throws ArgumentException here.
                    throw new ArgumentException("Obrefen.CWW.CWWLib.BaseDB.CreateDatabaseObject(): Unknown Dsn type.");
            }
            return databaseObject;
        }

        /// <summary>
        /// Only the first call that yields a non-None kind decides the result. After that the dsn
        /// argument is ignored by every instance.
        /// </summary>
        protected DatabaseProviderKind GetDatabaseProviderKind(string dsn)
        {
            if (DatabaseKind == DatabaseProviderKind.None)
            {
                DbConnectionStringBuilder connectionString = new DbConnectionStringBuilder();
                // The value is lower-cased before parsing, so keys match case-insensitively. The
                // file path is lower-cased too, but it is only used for the extension check.
                connectionString.ConnectionString = dsn.ToLower();

                if (connectionString.ContainsKey("Data Source"))
                {
                    // For example, "Data Source=c:\db\x.SDF" is SqlCe. Any other extension is
                    // treated as a server name below.
                    if (Path.GetExtension(connectionString["Data Source"].ToString()).Equals(".sdf", StringComparison.InvariantCultureIgnoreCase))
                    {
                        DatabaseKind = DatabaseProviderKind.SqlCe;
                        isSQLSupport = false;
                    }
                    else
                        DatabaseKind = DatabaseProviderKind.None;
                }
                if (DatabaseKind == DatabaseProviderKind.None && (connectionString.ContainsKey("server") || connectionString.ContainsKey("Data Source")))
                {
                    // Read again here because this method can run without the constructor, as
                    // TableUpdater does.
                    string familyType = CommonConfigFileManager.GetConfiguration().AppSettings.Settings["FamilyType"]?.Value ?? string.Empty;

                    if (familyType.ToUpper().Trim() == "DSC")
                    {
                        DatabaseKind = DatabaseProviderKind.SqlCe;
                        isSQLSupport = true;
                    }
                    else
                    {
                        DatabaseKind = DatabaseProviderKind.Sql;
                        isSQLSupport = false;
                    }
                }
            }

            return DatabaseKind;
        }

        /// <summary>
        /// Convert our DateTime to the sortable date/time format.
        /// </summary>
        /// <param name="inDate"></param>
        /// <returns></returns>
        public static string formatCanonicalDate(DateTime inDate)
        {
            // The "s" format is yyyy-MM-ddTHH:mm:ss, with no fractional seconds and no offset, and
            // it is culture-independent.
            return inDate.ToString("s");
        }

        /// <summary>
        /// This method appends an SQL string to the StringBuilder depending on whether the corresponding data value is empty or null.
        /// If the data value is empty/null then the SQL string value is not appended.  The TrimmedValue of the data is used to prevent the SQL string from being appended
        /// if the data value consists only of blank spaces
        /// </summary>
        /// <param name="commandText">the StringBuilder to add the SQL string to</param>
        /// <param name="sqlString">the SQL string</param>
        /// <param name="data">the data value</param>
        public static void AppendIfNonEmptyTrimmedString(System.Text.StringBuilder commandText, string sqlString, string data)
        {
            // Whitespace-only data counts as empty, for example "  ". A null builder is ignored
            // silently.
            if (!String.IsNullOrEmpty(data) && !String.IsNullOrEmpty(data.Trim()) && commandText != null)
            {
                commandText.Append(sqlString);
            }
        }
        /// <summary>
        /// This method appends an SQL string to the StringBuilder depending on whether the corresponding data value is -1.
        /// If the data value is -1 then the SQL string value is not appended.
        /// </summary>
        /// <param name="commandText">the StringBuilder to add the SQL string to</param>
        /// <param name="sqlString">the SQL string</param>
        /// <param name="data">the data value</param>
        public static void AppendIfNonMinus1Long(System.Text.StringBuilder commandText, string sqlString, long data)
        {
            // -1 is the sentinel for "no value". Any other number, including 0, appends.
            if (data != -1 && commandText != null)
            {
                commandText.Append(sqlString);
            }
        }

        /// <summary>
        /// Same rule as the long overload, for int values.
        /// </summary>
        public static void AppendIfNonMinus1Int(System.Text.StringBuilder commandText, string sqlString, int data)
        {
            if (data != -1 && commandText != null)
            {
                commandText.Append(sqlString);
            }
        }

        /// <summary>
        ///  This method adds an SQL string to the List depending on whether the corresponding data value is empty or null.
        ///  If the data value is empty/null then the SQL string value is not added.  The TrimmedValue of the data is used to prevent the SQL string from being added
        ///  if the data value consists only of blank spaces
        /// </summary>
        /// <param name="keyValuePairList">the list to add the SQL string to</param>
        /// <param name="sqlString">the SQL string</param>
        /// <param name="data">the data value</param>
        public static void AddIfNonEmptyTrimmedString(List<KeyValuePair<string, object>> keyValuePairList, string sqlString, string data)
        {
            // Stores the untrimmed data, so a value like " a " is added with its spaces.
            if (!String.IsNullOrEmpty(data) && !String.IsNullOrEmpty(data.Trim()) && keyValuePairList != null)
            {
                keyValuePairList.Add(new KeyValuePair<string, object>(sqlString, data));
            }
        }

        /// <summary>
        ///  This method adds an SQL string to the List depending on whether the corresponding data value is -1.
        ///  If the data value is -1 then the SQL string value is not added.    
        /// </summary>
        /// <param name="keyValuePairList">the list to add the SQL string to</param>
        /// <param name="sqlString">the SQL string</param>
        /// <param name="data">the data value</param>
        public static void AddIfNonMinus1Long(List<KeyValuePair<string, object>> keyValuePairList, string sqlString, long data)
        {
            // -1 is the sentinel for "no value"; 0 is added.
            if (data != -1 && keyValuePairList != null)
            {
                keyValuePairList.Add(new KeyValuePair<string, object>(sqlString, data));
            }
        }

        /// <summary>
        /// Same rule as the long overload, for int values.
        /// </summary>
        public static void AddIfNonMinus1Int(List<KeyValuePair<string, object>> keyValuePairList, string sqlString, int data)
        {
            if (data != -1 && keyValuePairList != null)
            {
                keyValuePairList.Add(new KeyValuePair<string, object>(sqlString, data));
            }
        }
    }
}
