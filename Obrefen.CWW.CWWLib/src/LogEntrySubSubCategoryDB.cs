using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Reads and writes rows of the LogEntrySubSubCategory lookup table. Each row's key is the
    /// numeric value of a LogEntrySubSubCategories member, so stored IDs line up with the enum.
    /// </summary>
    public class LogEntrySubSubCategoryDB : BaseDB, ILogEntrySubSubCategoryDB
    {
        #region Constructors (2) 

        /// <summary>
        /// Kept private so the class can only be built with a connection string for the base class.
        /// </summary>
        private LogEntrySubSubCategoryDB()
        {
        }

        public LogEntrySubSubCategoryDB(string connectionString)
            : base(connectionString)
        {
        }

        #endregion Constructors 

        #region Methods (4) 

        // Public Methods (2) 

        public LogEntrySubSubCategory GetByLogEntrySubSubCategoryID(LogEntrySubSubCategories logEntrySubSubCategoryID)
        {
            // Stays null when no row matches, which is what Save tests to choose between insert
            // and update.
            LogEntrySubSubCategory _logEntrySubSubCategory = null;

            StringBuilder _sqlCommand = new StringBuilder();
            _sqlCommand.Append("select ");
            _sqlCommand.Append("    * ");
            _sqlCommand.Append("from ");
            _sqlCommand.Append("    LogEntrySubSubCategory ");
            _sqlCommand.Append("where ");
            _sqlCommand.Append("    LogEntrySubSubCategory.LogEntrySubSubCategoryID = @LogEntrySubSubCategoryID ");

            // The enum member is handed to the helper as is, not cast to int as Insert and Update
            // do.
            using (IDataReader _dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text,
                _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@LogEntrySubSubCategoryID", logEntrySubSubCategoryID)))
            {
                // A null reader or an empty result both leave the method returning null. Only the
                // first row is read, because the ID is the key.
                if (_dataReader != null &&
                    _dataReader.Read())
                {
                    _logEntrySubSubCategory = new LogEntrySubSubCategory();
                    // Unboxing to the enum needs the column to come back as a boxed int. A DBNull
                    // in EnumName or LocalizationEnumName would throw InvalidCastException.
                    _logEntrySubSubCategory.LogEntrySubSubCategoryID = (LogEntrySubSubCategories)_dataReader["LogEntrySubSubCategoryID"];
                    _logEntrySubSubCategory.EnumName = (string)_dataReader["EnumName"];
                    _logEntrySubSubCategory.LocalizationEnumName = (string)_dataReader["LocalizationEnumName"];
                }
            }

            return _logEntrySubSubCategory;
        }

        /// <summary>
        /// Upsert keyed on LogEntrySubSubCategoryID: an existing row gets its names replaced, a
        /// missing one is created with the same ID.
        /// </summary>
        public void Save(LogEntrySubSubCategory logEntrySubSubCategory)
        {
            LogEntrySubSubCategory _logEntrySubSubCategory = null;

            try
            {
                _logEntrySubSubCategory = GetByLogEntrySubSubCategoryID(logEntrySubSubCategory.LogEntrySubSubCategoryID);
            }
            catch (ArgumentNullException exception)
            {
                // These three exception types are only logged. The local then stays null, so
                // Insert runs as if no row existed. Any other exception leaves Save without
                // writing anything.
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
            if (_logEntrySubSubCategory == null)
            {
                Insert(logEntrySubSubCategory);
            }
            else
            {
                Update(logEntrySubSubCategory);
            }
        }

        // Private Methods (2) 

        private void Insert(LogEntrySubSubCategory logEntrySubSubCategory)
        {
            StringBuilder _sqlCommand = new StringBuilder();
            // Identity insert lets the enum value itself become the key instead of a generated
            // one. It is switched off again in the same batch because only one table per session
            // may have it on at a time.
            _sqlCommand.Append("set identity_insert LogEntrySubSubCategory on ");
            _sqlCommand.Append("insert ");
            _sqlCommand.Append("    LogEntrySubSubCategory ");
            _sqlCommand.Append("( ");
            _sqlCommand.Append("    LogEntrySubSubCategoryID, ");
            _sqlCommand.Append("    EnumName, ");
            _sqlCommand.Append("    LocalizationEnumName ");
            _sqlCommand.Append(") ");
            _sqlCommand.Append("values ");
            _sqlCommand.Append("( ");
            _sqlCommand.Append("    @LogEntrySubSubCategoryID, ");
            _sqlCommand.Append("    @EnumName, ");
            // This parameter name must match the third KeyValuePair below. It differs from the
            // column name LocalizationEnumName.
            _sqlCommand.Append("    @EnumLocalizationEnumName ");
            _sqlCommand.Append(") ");
            _sqlCommand.Append("set identity_insert LogEntrySubSubCategory off ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@LogEntrySubSubCategoryID", (int)logEntrySubSubCategory.LogEntrySubSubCategoryID),
                new KeyValuePair<string, object>("@EnumName", logEntrySubSubCategory.EnumName),
                new KeyValuePair<string, object>("@EnumLocalizationEnumName", logEntrySubSubCategory.LocalizationEnumName));
        }

        /// <summary>
        /// Rewrites both name columns and never the key. If no row has this ID, nothing changes and
        /// no error is raised.
        /// </summary>
        private void Update(LogEntrySubSubCategory logEntrySubSubCategory)
        {
            StringBuilder _sqlCommand = new StringBuilder();
            _sqlCommand.Append("update ");
            _sqlCommand.Append("    LogEntrySubSubCategory ");
            _sqlCommand.Append("set ");
            _sqlCommand.Append("    EnumName = @EnumName, ");
            _sqlCommand.Append("    LocalizationEnumName = @EnumLocalizationEnumName ");
            _sqlCommand.Append("where ");
            _sqlCommand.Append("    LogEntrySubSubCategory.LogEntrySubSubCategoryID = @LogEntrySubSubCategoryID ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sqlCommand.ToString(),
                new KeyValuePair<string, object>("@EnumName", logEntrySubSubCategory.EnumName),
                new KeyValuePair<string, object>("@EnumLocalizationEnumName", logEntrySubSubCategory.LocalizationEnumName),
                new KeyValuePair<string, object>("@LogEntrySubSubCategoryID", (int)logEntrySubSubCategory.LogEntrySubSubCategoryID));
        }

        #endregion Methods 
    }
}
