using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Reads and writes rows of the LogEntryCategory lookup table. Each row's key is the numeric
    /// value of a LogEntryCategories member, so the table mirrors the enum one row per member.
    /// </summary>
    public class LogEntryCategoryDB : BaseDB, ILogEntryCategoryDB
    {
        #region Constructors (2) 

        /// <summary>
        /// Kept private so the class can only be built with a connection string for the base class.
        /// </summary>
        private LogEntryCategoryDB()
        {
        }

        public LogEntryCategoryDB(string connectionString)
            : base(connectionString)
        {
        }

        #endregion Constructors 

        #region Methods (4) 

        // Public Methods (2) 

        public LogEntryCategory GetByLogEntryCategoryID(LogEntryCategories logEntryCategoryID)
        {
            // Stays null when no row matches, which is what Save tests to choose between insert
            // and update.
            LogEntryCategory _logEntryCategory = null;

            StringBuilder _sqlCommand = new StringBuilder();
            _sqlCommand.Append("select ");
            _sqlCommand.Append("    * ");
            _sqlCommand.Append("from ");
            _sqlCommand.Append("    LogEntryCategory ");
            _sqlCommand.Append("where ");
            _sqlCommand.Append("    LogEntryCategory.LogEntryCategoryID = @LogEntryCategoryID ");

            // The ID is bound as its int value, so the parameter carries the number behind the
            // enum member, e.g. 3 rather than the member name.
            using (IDataReader _dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text,
                _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@LogEntryCategoryID", (int)logEntryCategoryID)))
            {
                // A null reader or an empty result both leave the method returning null. Only the
                // first row is read, because the ID is the key.
                if (_dataReader != null &&
                    _dataReader.Read())
                {
                    _logEntryCategory = new LogEntryCategory();
                    // Unboxing to the enum needs the column to come back as a boxed int. A DBNull
                    // in either string column would throw InvalidCastException.
                    _logEntryCategory.LogEntryCategoryID = (LogEntryCategories)_dataReader["LogEntryCategoryID"];
                    _logEntryCategory.EnumName = (string)_dataReader["EnumName"];
                    _logEntryCategory.LocalizationEnumName = (string)_dataReader["LocalizationEnumName"];
                }
            }

            return _logEntryCategory;
        }

        /// <summary>
        /// Upsert keyed on LogEntryCategoryID: an existing row gets its names replaced, a missing
        /// one is created with the same ID.
        /// </summary>
        public void Save(LogEntryCategory logEntryCategory)
        {
            LogEntryCategory _logEntryCategory = null;

            try
            {
                // Any exception other than the three caught below leaves this method without
                // writing anything.
                _logEntryCategory = GetByLogEntryCategoryID(logEntryCategory.LogEntryCategoryID);
            }
            catch (ArgumentNullException exception)
            {
                // These three exception types are only logged. The local then stays null, so the
                // code goes on to Insert as if no row existed.
                ErrorLog.getInstance().logInfo(exception.Message);
            }
            catch (InvalidOperationException exception)
            {
                ErrorLog.getInstance().logInfo(exception.Message);
            }
            catch (ArgumentOutOfRangeException exception)
            {
                ErrorLog.getInstance().logInfo(exception.Message);
            }



            // The decision rests only on whether the lookup returned an object. The stored names
            // are not compared, so Update runs even when nothing changed.
            if (_logEntryCategory == null)
            {
                Insert(logEntryCategory);
            }
            else
            {
                Update(logEntryCategory);
            }
        }

        // Private Methods (2) 

        private void Insert(LogEntryCategory logEntryCategory)
        {
            StringBuilder _sqlCommand = new StringBuilder();
            // Identity insert lets the enum value itself become the key instead of a generated
            // one, which keeps stored IDs equal to enum values. It is switched off again at the
            // end of the same batch because only one table per session may have it on.
            _sqlCommand.Append("set identity_insert LogEntryCategory on ");
            _sqlCommand.Append("insert ");
            _sqlCommand.Append("    LogEntryCategory ");
            _sqlCommand.Append("( ");
            _sqlCommand.Append("    LogEntryCategoryID, ");
            _sqlCommand.Append("    EnumName, ");
            _sqlCommand.Append("    LocalizationEnumName ");
            _sqlCommand.Append(") ");
            _sqlCommand.Append("values ");
            _sqlCommand.Append("( ");
            _sqlCommand.Append("    @LogEntryCategoryID, ");
            _sqlCommand.Append("    @EnumName, ");
            // This parameter name must match the third KeyValuePair below. It differs from the
            // column name LocalizationEnumName.
            _sqlCommand.Append("    @EnumLocalizationEnumName ");
            _sqlCommand.Append(") ");
            _sqlCommand.Append("set identity_insert LogEntryCategory off ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@LogEntryCategoryID", (int)logEntryCategory.LogEntryCategoryID),
                new KeyValuePair<string, object>("@EnumName", logEntryCategory.EnumName),
                new KeyValuePair<string, object>("@EnumLocalizationEnumName", logEntryCategory.LocalizationEnumName));
        }

        /// <summary>
        /// Rewrites both name columns and never the key. If no row has this ID, nothing changes and
        /// no error is raised.
        /// </summary>
        private void Update(LogEntryCategory logEntryCategory)
        {
            StringBuilder _sqlCommand = new StringBuilder();
            _sqlCommand.Append("update ");
            _sqlCommand.Append("    LogEntryCategory ");
            _sqlCommand.Append("set ");
            _sqlCommand.Append("    EnumName = @EnumName, ");
            _sqlCommand.Append("    LocalizationEnumName = @EnumLocalizationEnumName ");
            _sqlCommand.Append("where ");
            _sqlCommand.Append("    LogEntryCategory.LogEntryCategoryID = @LogEntryCategoryID ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@EnumName", logEntryCategory.EnumName),
                new KeyValuePair<string, object>("@EnumLocalizationEnumName", logEntryCategory.LocalizationEnumName),
                new KeyValuePair<string, object>("@LogEntryCategoryID", (int)logEntryCategory.LogEntryCategoryID));
        }

        #endregion Methods 
    }
}
