using Obrefen.CWW.CWWLib.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Database class for LogEntryDetailChangeOldValuePart table.
    /// </summary>
    public class LogEntryDetailChangeOldValuePartDB : BaseDB, ILogEntryDetailChangeOldValuePartDB
    {
        /// <summary>
        /// Values longer than this many characters are cut to this length before being written, so
        /// a 3000-character value is stored as its first 2048 characters.
        /// </summary>
        private const int MaximumValueLength = 2048;

        #region Constructors and Destructor


        /// <summary>
        /// Hidden so that every instance is built with a connection string for the base class.
        /// </summary>
        private LogEntryDetailChangeOldValuePartDB()
        {
        }


        /// <summary>
        /// Constructor using data source name (connection string).
        /// </summary>
        /// <param name="connectionString">Data Source Name (connection string) for the database.</param>
        public LogEntryDetailChangeOldValuePartDB(string connectionString)
            : base(connectionString)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get all log entry detail change old value parts based upon the specified log entry detail change old value ID.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValueID">Log entry detail change old value ID.</param>
        /// <returns>Returns a generic list of LogEntryDetailChangeOldValuePart entities.</returns>
        public List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart> GetByLogEntryDetailChangeOldValueID(Guid logEntryDetailChangeOldValueID)
        {
            // Starts empty so callers get an empty list, never null, when no parts match or the
            // reader is null.
            List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart> logEntryDetailChangeOldValueParts = new List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart>();

            StringBuilder sql = new StringBuilder();

            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChangeOldValuePart ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeOldValuePart.LogEntryDetailChangeOldValueID = @LogEntryDetailChangeOldValueID ");
            sql.Append("order by ");
            // Parts come back ordered by OrderIndex, which is the order in which the value parts
            // are to be put back together.
            sql.Append("    LogEntryDetailChangeOldValuePart.OrderIndex ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryDetailChangeOldValueID", logEntryDetailChangeOldValueID)))
            {
                // The helper may hand back a null reader, which is treated the same as no rows.
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        logEntryDetailChangeOldValueParts.Add(GetLogEntryDetailChangeOldValuePart(dataReader));
                    }
                }
            }

            return logEntryDetailChangeOldValueParts;
        }


        /// <summary>
        /// Get a log entry detail change old value part by the log entry detail change old value part ID.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValuePartID">Log entry detail change old value part ID.</param>
        /// <returns>Returns a LogEntryDetailChangeOldValuePart entity.  Returns null if no matching log entry detail change old value part can be found.</returns>
        public Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart GetByLogEntryDetailChangeOldValuePartID(Guid logEntryDetailChangeOldValuePartID)
        {
            Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart logEntryDetailChangeOldValuePart = null;

            StringBuilder sql = new StringBuilder();

            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChangeOldValuePart ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeOldValuePart.LogEntryDetailChangeOldValuePartID = @LogEntryDetailChangeOldValuePartID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryDetailChangeOldValuePartID", logEntryDetailChangeOldValuePartID)))
            {
                // Only the first row is read; if no row matches, the method returns null.
                if (dataReader != null && dataReader.Read())
                {
                    logEntryDetailChangeOldValuePart = GetLogEntryDetailChangeOldValuePart(dataReader);
                }
            }

            return logEntryDetailChangeOldValuePart;
        }


        /// <summary>
        /// Save a log entry detail change old value part.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValuePart">Log entry detail change old value part.</param>
        /// <remarks>
        /// This method will create a new log entry detail change old value part or update an existing one.
        /// </remarks>
        public void Save(Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart logEntryDetailChangeOldValuePart)
        {
            // The value is cut on the entity itself, so the caller's object holds the shortened
            // text after the save. A null value is left alone and is stored as null.
            if (logEntryDetailChangeOldValuePart.Value != null && logEntryDetailChangeOldValuePart.Value.Length > MaximumValueLength)
            {
                logEntryDetailChangeOldValuePart.Value = logEntryDetailChangeOldValuePart.Value.Substring(0, MaximumValueLength);
            }

            // An empty ID marks a part not yet stored; any other ID is updated, even if no row
            // with that ID exists.
            if (logEntryDetailChangeOldValuePart.LogEntryDetailChangeOldValuePartID == Guid.Empty)
            {
                Insert(logEntryDetailChangeOldValuePart);
            }
            else
            {
                Update(logEntryDetailChangeOldValuePart);
            }
        }


        /// <summary>
        /// Save the list of log entry detail change old value parts.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValueParts">LogEntryDetailChangeOldValuePart entity list.</param>
        /// <remarks>
        /// This method will create new log entry detail change old value parts or update existing ones.
        /// </remarks>
        public void Save(List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart> logEntryDetailChangeOldValueParts)
        {
            // Each part is saved in its own call with no transaction, so a failure partway leaves
            // the earlier parts written. A null list throws; an empty list does nothing.
            foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart logEntryDetailChangeOldValuePart in logEntryDetailChangeOldValueParts)
            {
                Save(logEntryDetailChangeOldValuePart);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Get the log entry detail change old value part from the specified data reader.
        /// </summary>
        /// <param name="dataReader">Data reader.</param>
        /// <returns>Returns a LogEntryDetailChangeOldValuePart entity.</returns>
        private Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart GetLogEntryDetailChangeOldValuePart(IDataReader dataReader)
        {
            // Column casts assume ValueType is stored as an int that matches LogEntryValueTypes; a
            // null in any non-nullable column throws on the cast.
            Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart logEntryDetailChangeOldValuePart = new Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart()
            {
                LogEntryDetailChangeOldValuePartID = (Guid)dataReader["LogEntryDetailChangeOldValuePartID"],
                LogEntryDetailChangeOldValueID = (Guid)dataReader["LogEntryDetailChangeOldValueID"],
                OrderIndex = (int)dataReader["OrderIndex"],
                ValueType = (CWWLib.Entities.LogEntryValueTypes)dataReader["ValueType"],
                Value = (dataReader["Value"] is DBNull) ? null : (string)dataReader["Value"]
            };

            return logEntryDetailChangeOldValuePart;
        }


        /// <summary>
        /// Insert a new log entry detail change old value part in the log entry detail change old value part table.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValuePart">LogEntryDetailChangeOldValuePart entity.</param>
        private void Insert(Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart logEntryDetailChangeOldValuePart)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("insert ");
            sql.Append("    LogEntryDetailChangeOldValuePart ");
            sql.Append("( ");
            sql.Append("    LogEntryDetailChangeOldValuePartID, ");
            sql.Append("    LogEntryDetailChangeOldValueID, ");
            sql.Append("    OrderIndex, ");
            sql.Append("    ValueType, ");
            sql.Append("    Value ");
            sql.Append(") ");
            sql.Append("values ");
            sql.Append("( ");
            sql.Append("    @LogEntryDetailChangeOldValuePartID, ");
            sql.Append("    @LogEntryDetailChangeOldValueID, ");
            sql.Append("    @OrderIndex, ");
            sql.Append("    @ValueType, ");
            sql.Append("    @Value ");
            sql.Append(") ");

            // The new ID is set on the entity before the insert so the caller can read it
            // afterwards; if the insert fails, the entity still carries it, and a later Save would
            // then attempt an update.
            logEntryDetailChangeOldValuePart.LogEntryDetailChangeOldValuePartID = Guid.NewGuid();

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string,object> ("@LogEntryDetailChangeOldValuePartID" , logEntryDetailChangeOldValuePart.LogEntryDetailChangeOldValuePartID),
                new KeyValuePair<string,object> ("@LogEntryDetailChangeOldValueID" , logEntryDetailChangeOldValuePart.LogEntryDetailChangeOldValueID),
                new KeyValuePair<string,object> ("@OrderIndex" , logEntryDetailChangeOldValuePart.OrderIndex),
                new KeyValuePair<string,object> ("@ValueType" , (int)logEntryDetailChangeOldValuePart.ValueType),
                new KeyValuePair<string,object> ("@Value" , logEntryDetailChangeOldValuePart.Value)
            );
        }


        /// <summary>
        /// Update an existing log entry detail change old value part in the log entry detail change old value part table.
        /// </summary>
        /// <param name="logEntryDetailChangeOldValuePart">LogEntryDetailChangeOldValuePart entity.</param>
        private void Update(Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeOldValuePart logEntryDetailChangeOldValuePart)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("update ");
            sql.Append("    LogEntryDetailChangeOldValuePart ");
            sql.Append("set ");
            sql.Append("    LogEntryDetailChangeOldValueID = @LogEntryDetailChangeOldValueID, ");
            sql.Append("    OrderIndex = @OrderIndex, ");
            sql.Append("    ValueType = @ValueType, ");
            sql.Append("    Value = @Value ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeOldValuePart.LogEntryDetailChangeOldValuePartID = @LogEntryDetailChangeOldValuePartID ");

            // The parent ID and OrderIndex are rewritten as well, so an update can move a part to
            // another parent or position.
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(), 
                new KeyValuePair<string,object> ("@LogEntryDetailChangeOldValueID" , logEntryDetailChangeOldValuePart.LogEntryDetailChangeOldValueID),
                new KeyValuePair<string,object> ("@OrderIndex" , logEntryDetailChangeOldValuePart.OrderIndex),
                new KeyValuePair<string,object> ("@ValueType" , (int)logEntryDetailChangeOldValuePart.ValueType),
                new KeyValuePair<string,object> ("@Value" , logEntryDetailChangeOldValuePart.Value),
                new KeyValuePair<string,object> ("@LogEntryDetailChangeOldValuePartID" , logEntryDetailChangeOldValuePart.LogEntryDetailChangeOldValuePartID)
            );
        }

        #endregion
    }
}
