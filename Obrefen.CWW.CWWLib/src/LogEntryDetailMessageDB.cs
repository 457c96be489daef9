using Obrefen.CWW.CWWLib.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access for the plain message details of a log entry. Only Message is length-limited
    /// before saving.
    /// </summary>
    public class LogEntryDetailMessageDB : BaseDB, ILogEntryDetailMessageDB
    {
        // Constants.
        private const int MaximumMessageLength = 2048;
        // Constructors.

        private LogEntryDetailMessageDB()
            : base()
        {
        }

        /// <summary>
        /// All queries and commands run against the data source named by this connection string.
        /// </summary>
        public LogEntryDetailMessageDB(string connectionString)
            : base(connectionString)
        {
        }
        
        // Public methods.

        public List<Entities.LogEntryDetailMessage> GetByLogEntryID(Guid logEntryID)
        {
            // This returns an empty list, never null, when the reader is null or no rows match.
            List<Entities.LogEntryDetailMessage> results = new List<Entities.LogEntryDetailMessage>();

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailMessage ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailMessage.LogEntryID = @LogEntryID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryID", logEntryID)))
            {
                // A null reader is treated the same as no matching rows.
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        results.Add(GetLogEntryDetailMessage(dataReader));
                    }
                }
            }

            return results;
        }

        public Entities.LogEntryDetailMessage GetByLogEntryDetailMessageID(Guid logEntryDetailMessageID)
        {
            // Stays null when no row has this ID.
            Entities.LogEntryDetailMessage result = null;

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailMessage ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailMessage.LogEntryDetailMessageID = @LogEntryDetailMessageID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryDetailMessageID", logEntryDetailMessageID)))
            {
                // Only the first matching row is read.
                if (dataReader != null && dataReader.Read())
                {
                    result = GetLogEntryDetailMessage(dataReader);
                }
            }

            return result;
        }

        /// <summary>
        /// Changes the caller's object in place: it cuts Message and, on insert, sets the new ID.
        /// </summary>
        public void Save(Entities.LogEntryDetailMessage logEntryDetailMessage)
        {
            // Truncation is applied directly here rather than through a helper. For example, a
            // 5000-character message keeps its first 2048 characters.
            // MessageFormatStringLocalizationEnum is not shortened.
            if ((logEntryDetailMessage.Message != null) && (logEntryDetailMessage.Message.Length > MaximumMessageLength))
            {
                logEntryDetailMessage.Message = logEntryDetailMessage.Message.Substring(0, MaximumMessageLength);
            }

            // Determine whether this is an insert or an update.
            if (logEntryDetailMessage.LogEntryDetailMessageID == Guid.Empty)
            {
                // Guid.Empty marks an unsaved record, and Insert assigns its ID.
                Insert(logEntryDetailMessage);
            }
            else
            {
                Update(logEntryDetailMessage);
            }
        }

        /// <summary>
        /// Saves one record at a time, with no transaction around them. A null list throws, and an
        /// empty list does nothing.
        /// </summary>
        public void Save(List<Entities.LogEntryDetailMessage> logEntryDetailMessages)
        {
            foreach (Entities.LogEntryDetailMessage logEntryDetailMessage in logEntryDetailMessages)
            {
                Save(logEntryDetailMessage);
            }
        }

        // Private methods.

        private Entities.LogEntryDetailMessage GetLogEntryDetailMessage(IDataReader dataReader)
        {
            // The ID columns are cast directly, so a DBNull there throws. The text columns map
            // DBNull to null.
            Entities.LogEntryDetailMessage logEntryDetailMessage = new Obrefen.CWW.CWWLib.Entities.LogEntryDetailMessage();
            logEntryDetailMessage.LogEntryDetailMessageID = (Guid)dataReader["LogEntryDetailMessageID"];
            logEntryDetailMessage.LogEntryID = (Guid)dataReader["LogEntryID"];
            logEntryDetailMessage.Message = dataReader["Message"] is DBNull ? null : (string)dataReader["Message"];
            logEntryDetailMessage.MessageFormatStringLocalizationEnum = dataReader["MessageFormatStringLocalizationEnum"] is DBNull ? null : (string)dataReader["MessageFormatStringLocalizationEnum"];
            return logEntryDetailMessage;
        }

        private void Insert(Entities.LogEntryDetailMessage logEntryDetailMessage)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert ");
            sql.Append("    LogEntryDetailMessage ");
            sql.Append("( ");
            sql.Append("    LogEntryDetailMessageID, ");
            sql.Append("    LogEntryID, ");
            sql.Append("    Message, ");
            sql.Append("    MessageFormatStringLocalizationEnum ");
            sql.Append(") ");
            sql.Append("values ");
            sql.Append("( ");
            sql.Append("    @LogEntryDetailMessageID, ");
            sql.Append("    @LogEntryID, ");
            sql.Append("    @Message, ");
            sql.Append("    @MessageFormatStringLocalizationEnum ");
            sql.Append(") ");

            // The ID is assigned before execution, so after a failed insert the entity no longer
            // looks new.
            logEntryDetailMessage.LogEntryDetailMessageID = Guid.NewGuid();

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryDetailMessageID", logEntryDetailMessage.LogEntryDetailMessageID),
                new KeyValuePair<string, object>("@LogEntryID", logEntryDetailMessage.LogEntryID),
                new KeyValuePair<string, object>("@Message", logEntryDetailMessage.Message),
                new KeyValuePair<string, object>("@MessageFormatStringLocalizationEnum", logEntryDetailMessage.MessageFormatStringLocalizationEnum));
        }

        /// <summary>
        /// Overwrites all non-key columns, LogEntryID included. Null values clear the stored ones.
        /// </summary>
        private void Update(Entities.LogEntryDetailMessage logEntryDetailMessage)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update ");
            sql.Append("    LogEntryDetailMessage ");
            sql.Append("set ");
            sql.Append("    LogEntryID = @LogEntryID, ");
            sql.Append("    Message = @Message, ");
            sql.Append("    MessageFormatStringLocalizationEnum = @MessageFormatStringLocalizationEnum ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailMessage.LogEntryDetailMessageID = @LogEntryDetailMessageID ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryID", logEntryDetailMessage.LogEntryID),
                new KeyValuePair<string, object>("@Message", logEntryDetailMessage.Message),
                new KeyValuePair<string, object>("@MessageFormatStringLocalizationEnum", logEntryDetailMessage.MessageFormatStringLocalizationEnum),
                new KeyValuePair<string, object>("@LogEntryDetailMessageID", logEntryDetailMessage.LogEntryDetailMessageID));
        }
    }
}
