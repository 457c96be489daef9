using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Reads and writes rows of the LogEntryType lookup table. Each row's key is the numeric value
    /// of a LogEntryTypes member.
    /// </summary>
    public class LogEntryTypeDB : BaseDB, ILogEntryTypeDB
    {
        #region Constructors (2) 

        /// <summary>
        /// Kept private so the class can only be built with a connection string.
        /// </summary>
        private LogEntryTypeDB()
        {
        }

        public LogEntryTypeDB(string connectionString)
            : base(connectionString)
        {
        }

        #endregion Constructors 

        #region Methods (4) 

        // Public Methods (2) 

        public LogEntryType GetByLogEntryTypeID(LogEntryTypes logEntryTypeID)
        {
            // Stays null when no row matches, which Save relies on to choose Insert.
            LogEntryType _logEntryType = null;

            StringBuilder _sqlCommand = new StringBuilder();
            _sqlCommand.Append("select ");
            _sqlCommand.Append("    * ");
            _sqlCommand.Append("from ");
            _sqlCommand.Append("    LogEntryType ");
            _sqlCommand.Append("where ");
            _sqlCommand.Append("    LogEntryType.LogEntryTypeID = @LogEntryTypeID ");

            // The enum member is handed to the helper as is, not cast to int as Insert and Update
            // do.
            using (IDataReader _dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text,
                _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@LogEntryTypeID", logEntryTypeID)))
            {
                // A null reader or no matching row both give a null result. Only the first row is
                // read.
                if (_dataReader != null &&
                    _dataReader.Read())
                {
                    _logEntryType = new LogEntryType();
                    // Unboxing to the enum needs an int column. A DBNull name column would throw
                    // InvalidCastException.
                    _logEntryType.LogEntryTypeID = (LogEntryTypes)_dataReader["LogEntryTypeID"];
                    _logEntryType.EnumName = (string)_dataReader["EnumName"];
                    _logEntryType.LocalizationEnumName = (string)_dataReader["LocalizationEnumName"];
                }
            }

            return _logEntryType;
        }

        /// <summary>
        /// Upsert keyed on LogEntryTypeID: an existing row is updated, a missing one is inserted
        /// with the same ID.
        /// </summary>
        public void Save(LogEntryType logEntryType)
        {
            LogEntryType _logEntryType = null;

            try
            {
                _logEntryType = GetByLogEntryTypeID(logEntryType.LogEntryTypeID);
            }
            catch (ArgumentNullException exception)
            {
                // These three exception types are only logged. The local stays null, so Insert
                // follows as if the row were missing. Other exceptions leave Save without writing.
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



            // Only whether a row was found matters. The stored names are not compared.
            if (_logEntryType == null)
            {
                Insert(logEntryType);
            }
            else
            {
                Update(logEntryType);
            }
        }

        // Private Methods (2) 

        private void Insert(LogEntryType logEntryType)
        {
            StringBuilder _sqlCommand = new StringBuilder();
            // Identity insert lets the enum value become the key, keeping IDs equal to enum
            // values. It is turned off in the same batch because only one table per session may
            // have it on.
            _sqlCommand.Append("set identity_insert LogEntryType on ");
            _sqlCommand.Append("insert ");
            _sqlCommand.Append("    LogEntryType ");
            _sqlCommand.Append("( ");
            _sqlCommand.Append("    LogEntryTypeID, ");
            _sqlCommand.Append("    EnumName, ");
            _sqlCommand.Append("    LocalizationEnumName ");
            _sqlCommand.Append(") ");
            _sqlCommand.Append("values ");
            _sqlCommand.Append("( ");
            _sqlCommand.Append("    @LogEntryTypeID, ");
            _sqlCommand.Append("    @EnumName, ");
            // This parameter name must match the third KeyValuePair below, not the column name.
            _sqlCommand.Append("    @EnumLocalizationEnumName ");
            _sqlCommand.Append(") ");
            _sqlCommand.Append("set identity_insert LogEntryType off ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@LogEntryTypeID", (int)logEntryType.LogEntryTypeID),
                new KeyValuePair<string, object>("@EnumName", logEntryType.EnumName),
                new KeyValuePair<string, object>("@EnumLocalizationEnumName", logEntryType.LocalizationEnumName));
        }

        /// <summary>
        /// Changes only the two name columns. An unknown ID updates zero rows silently.
        /// </summary>
        private void Update(LogEntryType logEntryType)
        {
            StringBuilder _sqlCommand = new StringBuilder();
            _sqlCommand.Append("update ");
            _sqlCommand.Append("    LogEntryType ");
            _sqlCommand.Append("set ");
            _sqlCommand.Append("    EnumName = @EnumName, ");
            _sqlCommand.Append("    LocalizationEnumName = @EnumLocalizationEnumName ");
            _sqlCommand.Append("where ");
            _sqlCommand.Append("    LogEntryType.LogEntryTypeID = @LogEntryTypeID ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@EnumName", logEntryType.EnumName),
                new KeyValuePair<string, object>("@EnumLocalizationEnumName", logEntryType.LocalizationEnumName),
                new KeyValuePair<string, object>("@LogEntryTypeID", (int)logEntryType.LogEntryTypeID));
        }

        #endregion Methods 
    }
}
