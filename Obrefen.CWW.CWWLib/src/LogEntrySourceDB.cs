using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Reads and writes rows of the LogEntrySource lookup table. Each row's key is the numeric
    /// value of a LogEntrySources member.
    /// </summary>
    public class LogEntrySourceDB : BaseDB, ILogEntrySourceDB
    {
        #region Constructors (2) 

        /// <summary>
        /// Kept private so the class can only be built with a connection string.
        /// </summary>
        private LogEntrySourceDB()
        {
        }

        public LogEntrySourceDB(string connectionString)
            : base(connectionString)
        {
        }

        #endregion Constructors 

        #region Methods (4) 

        // Public Methods (2) 

        public LogEntrySource GetByLogEntrySourceID(LogEntrySources logEntrySourceID)
        {
            // Stays null when no row matches, which Save relies on to choose Insert.
            LogEntrySource _logEntrySource = null;

            StringBuilder _sqlCommand = new StringBuilder();
            _sqlCommand.Append("select ");
            _sqlCommand.Append("    * ");
            _sqlCommand.Append("from ");
            _sqlCommand.Append("    LogEntrySource ");
            _sqlCommand.Append("where ");
            _sqlCommand.Append("    LogEntrySource.LogEntrySourceID = @LogEntrySourceID ");

            // The enum member is handed to the helper as is, not cast to int as Insert and Update
            // do.
            using (IDataReader _dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text,
                _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@LogEntrySourceID", logEntrySourceID)))
            {
                // A null reader or no matching row both give a null result. Only the first row is
                // read.
                if (_dataReader != null &&
                    _dataReader.Read())
                {
                    _logEntrySource = new LogEntrySource();
                    // Unboxing to the enum needs an int column. A DBNull name column would throw
                    // InvalidCastException.
                    _logEntrySource.LogEntrySourceID = (LogEntrySources)_dataReader["LogEntrySourceID"];
                    _logEntrySource.EnumName = (string)_dataReader["EnumName"];
                    _logEntrySource.LocalizationEnumName = (string)_dataReader["LocalizationEnumName"];
                }
            }

            return _logEntrySource;
        }

        /// <summary>
        /// Upsert keyed on LogEntrySourceID: an existing row is updated, a missing one is inserted
        /// with the same ID.
        /// </summary>
        public void Save(LogEntrySource logEntrySource)
        {
            LogEntrySource _logEntrySource = null;

            try
            {
                _logEntrySource = GetByLogEntrySourceID(logEntrySource.LogEntrySourceID);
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
            if (_logEntrySource == null)
            {
                Insert(logEntrySource);
            }
            else
            {
                Update(logEntrySource);
            }
        }

        // Private Methods (2) 

        private void Insert(LogEntrySource logEntrySource)
        {
            StringBuilder _sqlCommand = new StringBuilder();
            // Identity insert lets the enum value become the key, keeping IDs equal to enum
            // values. It is turned off in the same batch because only one table per session may
            // have it on.
            _sqlCommand.Append("set identity_insert LogEntrySource on ");
            _sqlCommand.Append("insert ");
            _sqlCommand.Append("    LogEntrySource ");
            _sqlCommand.Append("( ");
            _sqlCommand.Append("    LogEntrySourceID, ");
            _sqlCommand.Append("    EnumName, ");
            _sqlCommand.Append("    LocalizationEnumName ");
            _sqlCommand.Append(") ");
            _sqlCommand.Append("values ");
            _sqlCommand.Append("( ");
            _sqlCommand.Append("    @LogEntrySourceID, ");
            _sqlCommand.Append("    @EnumName, ");
            // This parameter name must match the third KeyValuePair below, not the column name.
            _sqlCommand.Append("    @EnumLocalizationEnumName ");
            _sqlCommand.Append(") ");
            _sqlCommand.Append("set identity_insert LogEntrySource off ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@LogEntrySourceID", (int)logEntrySource.LogEntrySourceID),
                new KeyValuePair<string, object>("@EnumName", logEntrySource.EnumName),
                new KeyValuePair<string, object>("@EnumLocalizationEnumName", logEntrySource.LocalizationEnumName));
        }

        /// <summary>
        /// Changes only the two name columns. An unknown ID updates zero rows silently.
        /// </summary>
        private void Update(LogEntrySource logEntrySource)
        {
            StringBuilder _sqlCommand = new StringBuilder();
            _sqlCommand.Append("update ");
            _sqlCommand.Append("    LogEntrySource ");
            _sqlCommand.Append("set ");
            _sqlCommand.Append("    EnumName = @EnumName, ");
            _sqlCommand.Append("    LocalizationEnumName = @EnumLocalizationEnumName ");
            _sqlCommand.Append("where ");
            _sqlCommand.Append("    LogEntrySource.LogEntrySourceID = @LogEntrySourceID ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@EnumName", logEntrySource.EnumName),
                new KeyValuePair<string, object>("@EnumLocalizationEnumName", logEntrySource.LocalizationEnumName),
                new KeyValuePair<string, object>("@LogEntrySourceID", (int)logEntrySource.LogEntrySourceID));
        }

        #endregion Methods 
    }
}
