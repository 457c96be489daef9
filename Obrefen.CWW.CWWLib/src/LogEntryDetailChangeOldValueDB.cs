using Obrefen.CWW.CWWLib.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Database class for LogEntryDetailChangeOldValue table.
    /// </summary>
    public class LogEntryDetailChangeOldValueDB : BaseDB, ILogEntryDetailChangeOldValueDB
    {
        /// <summary>
        /// FormatString values longer than this many characters are cut to this length before being
        /// written, so a 5000-character format string is stored as its first 2048 characters.
        /// </summary>
        private const int MaximumValueLength = 2048;

        #region Constructors and Destructor


        /// <summary>
        /// Hidden so that every instance is built with a connection string for the base class.
        /// </summary>
        private LogEntryDetailChangeOldValueDB()
        {
        }


        /// <summary>
        /// Constructor using data source name (connection string).
        /// </summary>
        /// <param name="connectionString">Data Source Name (connection string) for the database.</param>
        public LogEntryDetailChangeOldValueDB(string connectionString)
            : base(connectionString)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Deep save a log entry detail change old value.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValue">LogEntryDetailChangeOldValue entity.</param>
        /// <remarks>
        /// This method will create a new log entry detail change old value, or it will update an existing one.
        /// All value parts associated with the log entry detail change old value will also be saved.
        /// </remarks>
        public void DeepSave(Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue logEntryDetailChangeOldValue)
        {
            // Save the log entry detail change old value
            Save(logEntryDetailChangeOldValue);

            // The parent is saved first because an insert only gets its new ID inside Save, and
            // each part must carry that ID before the parts are written. A null ValueParts list
            // saves the parent alone.
            if (logEntryDetailChangeOldValue.ValueParts != null)
            {
                // Every part is pointed at this parent, overwriting any parent ID it held before.
                foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart logEntryDetailChangeOldValuePart in logEntryDetailChangeOldValue.ValueParts)
                {
                    // Set the log entry detail change old value ID for value part
                    logEntryDetailChangeOldValuePart.LogEntryDetailChangeOldValueID = logEntryDetailChangeOldValue.LogEntryDetailChangeOldValueID;
                }

                // Save value parts
                LogEntryDetailChangeOldValuePartDB logEntryDetailChangeOldValuePartDB = new LogEntryDetailChangeOldValuePartDB(Dsn);
                // The parts are saved through a separate DB object on the same connection string,
                // with no transaction across parent and parts, so a failure here leaves the parent
                // row already written.
                logEntryDetailChangeOldValuePartDB.Save(logEntryDetailChangeOldValue.ValueParts);
            }
        }


        /// <summary>
        /// Deep save a list of log entry detail change old values.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValues">Generic LogEntryDetailChangeOldValue list.</param>
        /// <remarks>This method will create new log entry detail change old values, or it will update existing log entry detail change old values.</remarks>
        public void DeepSave(List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue> logEntryDetailChangeOldValues)
        {
            // Each old value and its parts are saved one after another, with no transaction, so a
            // failure stops the loop after the earlier items have been written. A null list
            // throws.
            foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue logEntryDetailChangeOldValue in logEntryDetailChangeOldValues)
            {
                DeepSave(logEntryDetailChangeOldValue);
            }
        }


        /// <summary>
        /// Get all log entry detail change old values based upon the specified log entry detail change ID.
        /// </summary>
        /// <param name="logEntryDetailChangeID">Log entry detail change ID.</param>
        /// <returns>Returns a generic list of log entry detail change old value entities.  An empty list is return if no log entry detail change old values are found.</returns>
        public List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue> GetByLogEntryDetailChangeID(Guid logEntryDetailChangeID)
        {
            // Starts empty so callers get an empty list, never null, when nothing matches or the
            // reader is null.
            List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue> logEntryDetailChangeOldValues = new List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue>();

            StringBuilder sql = new StringBuilder();

            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChangeOldValue ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeOldValue.LogEntryDetailChangeID = @LogEntryDetailChangeID ");
            sql.Append("order by ");
            // Old values come back ordered by OrderIndex within their change.
            sql.Append("    LogEntryDetailChangeOldValue.OrderIndex ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryDetailChangeID", logEntryDetailChangeID)))
            {
                // The helper may hand back a null reader, which is treated the same as no rows.
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        // Each row read also runs a separate query for that old value's parts, so
                        // the number of queries grows with the number of rows.
                        logEntryDetailChangeOldValues.Add(GetLogEntryDetailChangeOldValue(dataReader));
                    }
                }
            }

            return logEntryDetailChangeOldValues;
        }


        /// <summary>
        /// Get a log entry detail change old value by the log entry detail change old value ID.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValueID">Log entry detail change old value ID.</param>
        /// <returns>Returns a LogEntryDetailChangeOldValue entity.  Returns null if no matching log entry detail change old value can be found.</returns>
        public Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue GetByLogEntryDetailChangeOldValueID(Guid logEntryDetailChangeOldValueID)
        {
            Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue logEntryDetailChangeOldValue = null;

            StringBuilder sql = new StringBuilder();

            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChangeOldValue ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeOldValue.LogEntryDetailChangeOldValueID = @LogEntryDetailChangeOldValueID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryDetailChangeOldValueID", logEntryDetailChangeOldValueID)))
            {
                // Only the first row is read; if no row matches, the method returns null.
                if (dataReader != null && dataReader.Read())
                {
                    logEntryDetailChangeOldValue = GetLogEntryDetailChangeOldValue(dataReader);
                }
            }

            return logEntryDetailChangeOldValue;
        }


        /// <summary>
        /// Save a log entry detail change old value.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValue">LogEntryDetailChangeOldValue entity.</param>
        /// <remarks>
        /// This method will create a new log entry detail change old value or update an existing one.
        /// </remarks>
        public void Save(Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue logEntryDetailChangeOldValue)
        {
            // The format string is cut on the entity itself, so the caller's object holds the
            // shortened text after the save. A null format string is left alone. Only the old
            // value itself is saved here; its value parts are saved only through DeepSave.
            if (logEntryDetailChangeOldValue.FormatString != null && logEntryDetailChangeOldValue.FormatString.Length > MaximumValueLength)
            {
                logEntryDetailChangeOldValue.FormatString = logEntryDetailChangeOldValue.FormatString.Substring(0, MaximumValueLength);
            }

            // An empty ID means insert and any other ID means update; an update of an ID with no
            // row changes nothing and raises no error.
            if (logEntryDetailChangeOldValue.LogEntryDetailChangeOldValueID == Guid.Empty)
            {
                Insert(logEntryDetailChangeOldValue);
            }
            else
            {
                Update(logEntryDetailChangeOldValue);
            }
        }


        /// <summary>
        /// Save a list of log entry detail change old values.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValues">Generic LogEntryDetailChangeOldValue list.</param>
        /// <remarks>
        /// This method will create new log entry detail change old values or update existing ones.
        /// </remarks>
        public void Save(List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue> logEntryDetailChangeOldValues)
        {
            // Only the old values are saved here, not their parts; use DeepSave to save the parts
            // as well.
            foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue logEntryDetailChangeOldValue in logEntryDetailChangeOldValues)
            {
                Save(logEntryDetailChangeOldValue);
            }
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Get the log entry detail change old value from the specified data reader.
        /// </summary>
        /// <param name="dataReader">Data reader.</param>
        /// <returns>Returns a LogEntryDetailChangeOldValue entity.</returns>
        private Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue GetLogEntryDetailChangeOldValue(IDataReader dataReader)
        {
            Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue logEntryDetailChangeOldValue = new Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue();
            logEntryDetailChangeOldValue.LogEntryDetailChangeOldValueID = (Guid)dataReader["LogEntryDetailChangeOldValueID"];
            logEntryDetailChangeOldValue.LogEntryDetailChangeID = (Guid)dataReader["LogEntryDetailChangeID"];
            logEntryDetailChangeOldValue.OrderIndex = (int)dataReader["OrderIndex"];
            // FormatStringType is assumed to be stored as an int matching
            // LogEntryFormatStringTypes.
            logEntryDetailChangeOldValue.FormatStringType = (CWWLib.Entities.LogEntryFormatStringTypes)dataReader["FormatStringType"];
            logEntryDetailChangeOldValue.FormatString = (dataReader["FormatString"] is DBNull) ? null : (string)dataReader["FormatString"];

            // Each loaded old value is filled with its parts, ordered by OrderIndex, so one read
            // returns the whole value.
            LogEntryDetailChangeOldValuePartDB logEntryDetailChangeOldValuePartDB = new LogEntryDetailChangeOldValuePartDB(Dsn);
            logEntryDetailChangeOldValue.ValueParts = logEntryDetailChangeOldValuePartDB.GetByLogEntryDetailChangeOldValueID(logEntryDetailChangeOldValue.LogEntryDetailChangeOldValueID);
            logEntryDetailChangeOldValuePartDB = null;

            return logEntryDetailChangeOldValue;
        }


        /// <summary>
        /// Insert a new log entry detail change old value in the log entry detail change old value table.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValue">LogEntryDetailChangeOldValue entity.</param>
        private void Insert(Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue logEntryDetailChangeOldValue)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("insert ");
            sql.Append("    LogEntryDetailChangeOldValue ");
            sql.Append("( ");
            sql.Append("    LogEntryDetailChangeOldValueID, ");
            sql.Append("    LogEntryDetailChangeID, ");
            sql.Append("    OrderIndex, ");
            sql.Append("    FormatStringType, ");
            sql.Append("    FormatString ");
            sql.Append(") ");
            sql.Append("values ");
            sql.Append("( ");
            sql.Append("    @LogEntryDetailChangeOldValueID, ");
            sql.Append("    @LogEntryDetailChangeID, ");
            sql.Append("    @OrderIndex, ");
            sql.Append("    @FormatStringType, ");
            sql.Append("    @FormatString ");
            sql.Append(") ");

            // The new ID is set on the entity before the insert because DeepSave copies it into
            // the parts after Save returns.
            logEntryDetailChangeOldValue.LogEntryDetailChangeOldValueID = Guid.NewGuid();

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string,object> ("@LogEntryDetailChangeOldValueID" , logEntryDetailChangeOldValue.LogEntryDetailChangeOldValueID),
                new KeyValuePair<string,object> ("@LogEntryDetailChangeID" , logEntryDetailChangeOldValue.LogEntryDetailChangeID),
                new KeyValuePair<string,object> ("@OrderIndex" , logEntryDetailChangeOldValue.OrderIndex),
                new KeyValuePair<string,object> ("@FormatStringType" , (int)logEntryDetailChangeOldValue.FormatStringType),
                new KeyValuePair<string,object> ("@FormatString" , logEntryDetailChangeOldValue.FormatString)
            );
        }


        /// <summary>
        /// Update an existing log entry detail change old value in the log entry detail change old value table.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValue">LogEntryDetailChangeOldValue entity.</param>
        private void Update(Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValue logEntryDetailChangeOldValue)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("update ");
            sql.Append("    LogEntryDetailChangeOldValue ");
            sql.Append("set ");
            sql.Append("    LogEntryDetailChangeID = @LogEntryDetailChangeID, ");
            sql.Append("    OrderIndex = @OrderIndex, ");
            sql.Append("    FormatStringType = @FormatStringType, ");
            sql.Append("    FormatString = @FormatString ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeOldValue.LogEntryDetailChangeOldValueID = @LogEntryDetailChangeOldValueID ");

            // The parent change ID and OrderIndex are rewritten along with the format, so an
            // update can move the value to another change.
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string,object> ("@LogEntryDetailChangeID" , logEntryDetailChangeOldValue.LogEntryDetailChangeID),
                new KeyValuePair<string,object> ("@OrderIndex" , logEntryDetailChangeOldValue.OrderIndex),
                new KeyValuePair<string,object> ("@FormatStringType" , (int)logEntryDetailChangeOldValue.FormatStringType),
                new KeyValuePair<string,object> ("@FormatString" , logEntryDetailChangeOldValue.FormatString),
                new KeyValuePair<string,object> ("@LogEntryDetailChangeOldValueID" , logEntryDetailChangeOldValue.LogEntryDetailChangeOldValueID)
            );
        }

        #endregion
    }
}
