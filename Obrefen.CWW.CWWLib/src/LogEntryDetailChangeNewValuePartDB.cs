using Obrefen.CWW.CWWLib.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Database class for LogEntryDetailChangeNewValuePart table.
    /// </summary>
    public class LogEntryDetailChangeNewValuePartDB : BaseDB, ILogEntryDetailChangeNewValuePartDB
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
        private LogEntryDetailChangeNewValuePartDB()
        {
        }


        /// <summary>
        /// Constructor using data source name (connection string).
        /// </summary>
        /// <param name="connectionString">Data Source Name (connection string) for the database.</param>
        public LogEntryDetailChangeNewValuePartDB(string connectionString)
            : base(connectionString)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get all log entry detail change new value parts based upon the specified log entry detail change new value ID.
        /// </summary>
        /// <param name="logEntryDetailChangeNewValueID">Log entry detail change new value ID.</param>
        /// <returns>Returns a generic list of LogEntryDetailChangeNewValuePart entities.</returns>
        public List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart> GetByLogEntryDetailChangeNewValueID(Guid logEntryDetailChangeNewValueID)
        {
            // Starts empty so callers get an empty list, never null, when no parts match or the
            // reader is null.
            List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart> logEntryDetailChangeNewValueParts = new List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart>();

            StringBuilder sql = new StringBuilder();

            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChangeNewValuePart ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeNewValuePart.LogEntryDetailChangeNewValueID = @LogEntryDetailChangeNewValueID ");
            sql.Append("order by ");
            // Parts come back ordered by OrderIndex, which is the order in which the value parts
            // are to be put back together.
            sql.Append("    LogEntryDetailChangeNewValuePart.OrderIndex ");

            // The ID is passed as a parameter rather than placed in the SQL text; the using block
            // disposes the reader even if mapping a row throws.
            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryDetailChangeNewValueID", logEntryDetailChangeNewValueID)))
            {
                // The helper may hand back a null reader, which is treated the same as no rows.
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        logEntryDetailChangeNewValueParts.Add(GetLogEntryDetailChangeNewValuePart(dataReader));
                    }
                }
            }

            return logEntryDetailChangeNewValueParts;
        }


        /// <summary>
        /// Get a log entry detail change new value part by the log entry detail change new value part ID.
        /// </summary>
        /// <param name="logEntryDetailChangeNewValuePartID">Log entry detail change new value part ID.</param>
        /// <returns>Returns a LogEntryDetailChangeNewValuePart entity.  Returns null if no matching log entry detail change new value part can be found.</returns>
        public Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart GetByLogEntryDetailChangeNewValuePartID(Guid logEntryDetailChangeNewValuePartID)
        {
            Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart logEntryDetailChangeNewValuePart = null;

            StringBuilder sql = new StringBuilder();

            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChangeNewValuePart ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeNewValuePart.LogEntryDetailChangeNewValuePartID = @LogEntryDetailChangeNewValuePartID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryDetailChangeNewValuePartID", logEntryDetailChangeNewValuePartID)))
            {
                // Only the first row is read; if no row matches, the method returns null rather
                // than throwing.
                if (dataReader != null && dataReader.Read())
                {
                    logEntryDetailChangeNewValuePart = GetLogEntryDetailChangeNewValuePart(dataReader);
                }
            }

            return logEntryDetailChangeNewValuePart;
        }


        /// <summary>
        /// Save a log entry detail change new value part.
        /// </summary>
        /// <param name="logEntryDetailChangeNewValuePart">LogEntryDetailChangeNewValuePart entity.</param>
        /// <remarks>
        /// This method will create a new log entry detail change new value part or update an existing one.
        /// </remarks>
        public void Save(Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart logEntryDetailChangeNewValuePart)
        {
            // The value is cut on the entity itself, so the caller's object holds the shortened
            // text after the save, not just the stored row. A null value is left alone and is
            // stored as null.
            if (logEntryDetailChangeNewValuePart.Value != null && logEntryDetailChangeNewValuePart.Value.Length > MaximumValueLength)
            {
                logEntryDetailChangeNewValuePart.Value = logEntryDetailChangeNewValuePart.Value.Substring(0, MaximumValueLength);
            }

            // An empty ID marks a part that has not been stored yet; any other ID is taken as an
            // existing row and updated, even if no row with that ID exists.
            if (logEntryDetailChangeNewValuePart.LogEntryDetailChangeNewValuePartID == Guid.Empty)
            {
                Insert(logEntryDetailChangeNewValuePart);
            }
            else
            {
                Update(logEntryDetailChangeNewValuePart);
            }
        }


        /// <summary>
        /// Save the list of log entry detail change new value part.
        /// </summary>
        /// <param name="logEntryDetailChangeNewValueParts">LogEntryDetailChangeNewValuePart entity list.</param>
        /// <remarks>
        /// This method will create a new log entry detail change new value parts or update an existing one.
        /// </remarks>
        public void Save(List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart> logEntryDetailChangeNewValueParts)
        {
            // Each part is saved in its own call, with no shared transaction, so a failure partway
            // leaves the earlier parts written. A null list throws; an empty list does nothing.
            foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart logEntryDetailChangeNewValuePart in logEntryDetailChangeNewValueParts)
            {
                Save(logEntryDetailChangeNewValuePart);
            }
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Get the log entry detail change new value part from the specified data reader.
        /// </summary>
        /// <param name="dataReader">Data reader.</param>
        /// <returns>Returns a LogEntryDetailChangeNewValuePart entity.</returns>
        private Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart GetLogEntryDetailChangeNewValuePart(IDataReader dataReader)
        {
            // Column casts assume ValueType is stored as an int that matches LogEntryValueTypes
            // and OrderIndex as an int; a null in any non-nullable column throws on the cast.
            Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart logEntryDetailChangeNewValuePart = new Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart()
            {
                LogEntryDetailChangeNewValuePartID = (Guid)dataReader["LogEntryDetailChangeNewValuePartID"],
                LogEntryDetailChangeNewValueID = (Guid)dataReader["LogEntryDetailChangeNewValueID"],
                OrderIndex = (int)dataReader["OrderIndex"],
                ValueType = (CWWLib.Entities.LogEntryValueTypes)dataReader["ValueType"],
                Value = (dataReader["Value"] is DBNull) ? null : (string)dataReader["Value"]
            };

            return logEntryDetailChangeNewValuePart;
        }


        /// <summary>
        /// Insert a new log entry detail change new value part in the log entry detail change new value part table.
        /// </summary>
        /// <param name="logEntryDetailChangeNewValuePart">LogEntryDetailChangeNewValuePart entity.</param>
        private void Insert(Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart logEntryDetailChangeNewValuePart)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("insert ");
            sql.Append("    LogEntryDetailChangeNewValuePart ");
            sql.Append("( ");
            sql.Append("    LogEntryDetailChangeNewValuePartID, ");
            sql.Append("    LogEntryDetailChangeNewValueID, ");
            sql.Append("    OrderIndex, ");
            sql.Append("    ValueType, ");
            sql.Append("    Value ");
            sql.Append(") ");
            sql.Append("values ");
            sql.Append("( ");
            sql.Append("    @LogEntryDetailChangeNewValuePartID, ");
            sql.Append("    @LogEntryDetailChangeNewValueID, ");
            sql.Append("    @OrderIndex, ");
            sql.Append("    @ValueType, ");
            sql.Append("    @Value ");
            sql.Append(") ");

            // The new ID is set on the entity before the insert so the caller can read it
            // afterwards; if the insert fails, the entity still carries the new ID, and a later
            // Save would then attempt an update.
            logEntryDetailChangeNewValuePart.LogEntryDetailChangeNewValuePartID = Guid.NewGuid();

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string,object> ("@LogEntryDetailChangeNewValuePartID" , logEntryDetailChangeNewValuePart.LogEntryDetailChangeNewValuePartID),
                new KeyValuePair<string,object> ("@LogEntryDetailChangeNewValueID" , logEntryDetailChangeNewValuePart.LogEntryDetailChangeNewValueID),
                new KeyValuePair<string,object> ("@OrderIndex" , logEntryDetailChangeNewValuePart.OrderIndex),
                new KeyValuePair<string,object> ("@ValueType" , (int)logEntryDetailChangeNewValuePart.ValueType),
                new KeyValuePair<string,object> ("@Value" , logEntryDetailChangeNewValuePart.Value)
            );
        }


        /// <summary>
        /// Update an existing log entry detail change new value part in the log entry detail change new value part table.
        /// </summary>
        /// <param name="logEntryDetailChangeNewValuePart">LogEntryDetailChangeNewValuePart entity.</param>
        private void Update(Obrefen.CWW.CWWLib.Entities.LogEntryDetailChangeNewValuePart logEntryDetailChangeNewValuePart)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("update ");
            sql.Append("    LogEntryDetailChangeNewValuePart ");
            sql.Append("set ");
            sql.Append("    LogEntryDetailChangeNewValueID = @LogEntryDetailChangeNewValueID, ");
            sql.Append("    OrderIndex = @OrderIndex, ");
            sql.Append("    ValueType = @ValueType, ");
            sql.Append("    Value =@Value ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChangeNewValuePart.LogEntryDetailChangeNewValuePartID = @LogEntryDetailChangeNewValuePartID ");

            // The parent ID and OrderIndex are rewritten as well, so an update can move a part to
            // another parent or position.
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(), 
                new KeyValuePair<string,object> ("@LogEntryDetailChangeNewValueID" , logEntryDetailChangeNewValuePart.LogEntryDetailChangeNewValueID),
                new KeyValuePair<string,object> ("@OrderIndex" , logEntryDetailChangeNewValuePart.OrderIndex),
                new KeyValuePair<string,object> ("@ValueType" , (int)logEntryDetailChangeNewValuePart.ValueType),
                new KeyValuePair<string,object> ("@Value" , logEntryDetailChangeNewValuePart.Value),
                new KeyValuePair<string,object> ("@LogEntryDetailChangeNewValuePartID" , logEntryDetailChangeNewValuePart.LogEntryDetailChangeNewValuePartID)
            );
        }

        #endregion
    }
}
