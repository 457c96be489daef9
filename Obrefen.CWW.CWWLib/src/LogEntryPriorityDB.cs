using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Reads and writes rows of the LogEntryPriority lookup table. Each row's key is the numeric
    /// value of a LogEntryPriorities member.
    /// </summary>
    public class LogEntryPriorityDB : BaseDB, ILogEntryPriorityDB
    {
        #region Constructors (2) 

        /// <summary>
        /// Kept private so the class can only be built with a connection string for the base class.
        /// </summary>
        private LogEntryPriorityDB()
        {
        }

        public LogEntryPriorityDB(string connectionString)
            : base(connectionString)
        {
        }

        #endregion Constructors 

        #region Methods (4) 

        // Public Methods (2) 

        public LogEntryPriority GetByLogEntryPriorityID(LogEntryPriorities logEntryPriorityID)
        {
            // Stays null when no row matches, which is what Save tests to choose between insert
            // and update.
            LogEntryPriority _logEntryPriority = null;

            StringBuilder _sqlCommand = new StringBuilder();
            _sqlCommand.Append("select ");
            _sqlCommand.Append("    * ");
            _sqlCommand.Append("from ");
            _sqlCommand.Append("    LogEntryPriority ");
            _sqlCommand.Append("where ");
            _sqlCommand.Append("    LogEntryPriority.LogEntryPriorityID = @LogEntryPriorityID ");

            // The enum member is handed to the helper as is, not cast to int as Insert and Update
            // do.
            using (IDataReader _dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text,
                _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@LogEntryPriorityID", logEntryPriorityID)))
            {
                // A null reader or an empty result both leave the method returning null. Only the
                // first row is read.
                if (_dataReader != null &&
                    _dataReader.Read())
                {
                    _logEntryPriority = new LogEntryPriority();
                    // Unboxing to the enum needs the column to come back as a boxed int. A DBNull
                    // in either string column would throw InvalidCastException.
                    _logEntryPriority.LogEntryPriorityID = (LogEntryPriorities)_dataReader["LogEntryPriorityID"];
                    _logEntryPriority.EnumName = (string)_dataReader["EnumName"];
                    _logEntryPriority.LocalizationEnumName = (string)_dataReader["LocalizationEnumName"];
                }
            }

            return _logEntryPriority;
        }

        /// <summary>
        /// Upsert keyed on LogEntryPriorityID: an existing row gets its names replaced, a missing
        /// one is created with the same ID.
        /// </summary>
        public void Save(LogEntryPriority logEntryPriority)
        {
            LogEntryPriority _logEntryPriority = null;

            try
            {
                _logEntryPriority = GetByLogEntryPriorityID(logEntryPriority.LogEntryPriorityID);
            }
            catch (ArgumentNullException exception)
            {
                // These three exception types are only logged. The local then stays null, so the
                // code goes on to Insert as if no row existed. Any other exception leaves Save
                // without writing.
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
            // are not compared.
            if (_logEntryPriority == null)
            {
                Insert(logEntryPriority);
            }
            else
            {
                Update(logEntryPriority);
            }
        }

        // Private Methods (2) 

        private void Insert(LogEntryPriority logEntryPriority)
        {
            StringBuilder _sqlCommand = new StringBuilder();
            // Identity insert lets the enum value itself become the key, so stored IDs equal enum
            // values. It is switched off in the same batch because only one table per session may
            // have it on.
            _sqlCommand.Append("set identity_insert LogEntryPriority on ");
            _sqlCommand.Append("insert ");
            _sqlCommand.Append("    LogEntryPriority ");
            _sqlCommand.Append("( ");
            _sqlCommand.Append("    LogEntryPriorityID, ");
            _sqlCommand.Append("    EnumName, ");
            _sqlCommand.Append("    LocalizationEnumName ");
            _sqlCommand.Append(") ");
            _sqlCommand.Append("values ");
            _sqlCommand.Append("( ");
            _sqlCommand.Append("    @LogEntryPriorityID, ");
            _sqlCommand.Append("    @EnumName, ");
            // This parameter name must match the third KeyValuePair below. It differs from the
            // column name.
            _sqlCommand.Append("    @EnumLocalizationEnumName ");
            _sqlCommand.Append(") ");
            _sqlCommand.Append("set identity_insert LogEntryPriority off ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@LogEntryPriorityID", (int)logEntryPriority.LogEntryPriorityID),
                new KeyValuePair<string, object>("@EnumName", logEntryPriority.EnumName),
                new KeyValuePair<string, object>("@EnumLocalizationEnumName", logEntryPriority.LocalizationEnumName));
        }

        /// <summary>
        /// Rewrites both name columns and never the key. A missing ID updates zero rows without
        /// error.
        /// </summary>
        private void Update(LogEntryPriority logEntryPriority)
        {
            StringBuilder _sqlCommand = new StringBuilder();
            _sqlCommand.Append("update ");
            _sqlCommand.Append("    LogEntryPriority ");
            _sqlCommand.Append("set ");
            _sqlCommand.Append("    EnumName = @EnumName, ");
            _sqlCommand.Append("    LocalizationEnumName = @EnumLocalizationEnumName ");
            _sqlCommand.Append("where ");
            _sqlCommand.Append("    LogEntryPriority.LogEntryPriorityID = @LogEntryPriorityID ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@EnumName", logEntryPriority.EnumName),
                new KeyValuePair<string, object>("@EnumLocalizationEnumName", logEntryPriority.LocalizationEnumName),
                new KeyValuePair<string, object>("@LogEntryPriorityID", (int)logEntryPriority.LogEntryPriorityID));
        }

        #endregion Methods 
    }
}
