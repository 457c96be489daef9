using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access for the timed operation details of a log entry. Only Message is length-limited
    /// before saving.
    /// </summary>
    public class LogEntryDetailOperationDB : BaseDB, ILogEntryDetailOperationDB
    {
        // Constants.
        private const int MaximumMessageLength = 2048;

        // Constructors.

        private LogEntryDetailOperationDB()
            : base()
        {
        }

        /// <summary>
        /// All queries and commands run against the data source named by this connection string.
        /// </summary>
        public LogEntryDetailOperationDB(string connectionString)
            : base(connectionString)
        {
        }
        
        // Public methods.

        public List<Entities.LogEntryDetailOperation> GetByLogEntryID(Guid logEntryID)
        {
            // This returns an empty list, never null, when the reader is null or no rows match.
            List<Entities.LogEntryDetailOperation> results = new List<Entities.LogEntryDetailOperation>();

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailOperation ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailOperation.LogEntryID = @LogEntryID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryID", logEntryID)))
            {
                // A null reader is treated the same as no matching rows.
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        results.Add(GetLogEntryDetailOperation(dataReader));
                    }
                }
            }

            return results;
        }

        public Entities.LogEntryDetailOperation GetByLogEntryDetailOperationID(Guid logEntryDetailOperationID)
        {
            // Stays null when no row has this ID.
            Entities.LogEntryDetailOperation result = null;

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailOperation ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailOperation.LogEntryDetailOperationID = @LogEntryDetailOperationID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryDetailOperationID", logEntryDetailOperationID)))
            {
                // Only the first matching row is read.
                if (dataReader != null && dataReader.Read())
                {
                    result = GetLogEntryDetailOperation(dataReader);
                }
            }

            return result;
        }

        public void Save(Entities.LogEntryDetailOperation logEntryDetailOperation)
        {
            // Cuts Message to 2048 characters in place on the caller's object. For example, 2049
            // characters become 2048. The other text fields are stored as given.
            if ((logEntryDetailOperation.Message != null) && (logEntryDetailOperation.Message.Length > MaximumMessageLength)) 
            {
                logEntryDetailOperation.Message = logEntryDetailOperation.Message.Substring(0, MaximumMessageLength);
            }

            // Determine whether this is an insert or an update.
            if (logEntryDetailOperation.LogEntryDetailOperationID == Guid.Empty)
            {
                // Guid.Empty marks an unsaved record, and Insert assigns its ID.
                Insert(logEntryDetailOperation);
            }
            else
            {
                Update(logEntryDetailOperation);
            }
        }

        /// <summary>
        /// Each record is saved separately, with no transaction, so a failure leaves the earlier
        /// records stored. A null list throws.
        /// </summary>
        public void Save(List<Entities.LogEntryDetailOperation> logEntryDetailOperations)
        {
            foreach (Entities.LogEntryDetailOperation logEntryDetailOperation in logEntryDetailOperations)
            {
                Save(logEntryDetailOperation);
            }
        }

        // Private methods.

        private Entities.LogEntryDetailOperation GetLogEntryDetailOperation(IDataReader dataReader)
        {
            // Started and Stopped are cast to DateTime directly, so a DBNull in either throws.
            // Only the text columns allow DBNull, which becomes null.
            Entities.LogEntryDetailOperation logEntryDetailOperation = new Obrefen.CWW.CWWLib.Entities.LogEntryDetailOperation();
            logEntryDetailOperation.LogEntryDetailOperationID = (Guid)dataReader["LogEntryDetailOperationID"];
            logEntryDetailOperation.LogEntryID = (Guid)dataReader["LogEntryID"];
            logEntryDetailOperation.Message = dataReader["Message"] is DBNull ? null : (string)dataReader["Message"];
            logEntryDetailOperation.MessageFormatStringLocalizationEnum = dataReader["MessageFormatStringLocalizationEnum"] is DBNull ? null : (string)dataReader["MessageFormatStringLocalizationEnum"];
            // Started and Stopped are read and written as given, with no check that Stopped comes
            // after Started.
            logEntryDetailOperation.Started = (DateTime)dataReader["Started"];
            logEntryDetailOperation.StatusLocalizationEnum = dataReader["StatusLocalizationEnum"] is DBNull ? null : (string)dataReader["StatusLocalizationEnum"];
            logEntryDetailOperation.Stopped = (DateTime)dataReader["Stopped"];
            return logEntryDetailOperation;
        }

        private void Insert(Entities.LogEntryDetailOperation logEntryDetailOperation)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert ");
            sql.Append("    LogEntryDetailOperation ");
            sql.Append("( ");
            sql.Append("    LogEntryDetailOperationID, ");
            sql.Append("    LogEntryID, ");
            sql.Append("    Message, ");
            sql.Append("    MessageFormatStringLocalizationEnum, ");
            sql.Append("    Started, ");
            sql.Append("    StatusLocalizationEnum, ");
            sql.Append("    Stopped ");
            sql.Append(") ");
            sql.Append("values ");
            sql.Append("( ");
            sql.Append("    @LogEntryDetailOperationID, ");
            sql.Append("    @LogEntryID, ");
            sql.Append("    @Message, ");
            sql.Append("    @MessageFormatStringLocalizationEnum, ");
            sql.Append("    @Started, ");
            sql.Append("    @StatusLocalizationEnum, ");
            sql.Append("    @Stopped ");
            sql.Append(") ");

            // The ID is set before execution, so after a failed insert the entity no longer looks
            // new.
            logEntryDetailOperation.LogEntryDetailOperationID = Guid.NewGuid();

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryDetailOperationID", logEntryDetailOperation.LogEntryDetailOperationID),
                new KeyValuePair<string, object>("@LogEntryID", logEntryDetailOperation.LogEntryID),
                new KeyValuePair<string, object>("@Message", logEntryDetailOperation.Message),
                new KeyValuePair<string, object>("@MessageFormatStringLocalizationEnum", logEntryDetailOperation.MessageFormatStringLocalizationEnum),
                new KeyValuePair<string, object>("@Started", logEntryDetailOperation.Started),
                new KeyValuePair<string, object>("@StatusLocalizationEnum", logEntryDetailOperation.StatusLocalizationEnum),
                new KeyValuePair<string, object>("@Stopped", logEntryDetailOperation.Stopped));
        }

        /// <summary>
        /// Overwrites all non-key columns, including both times, so a partially filled entity would
        /// overwrite stored values.
        /// </summary>
        private void Update(Entities.LogEntryDetailOperation logEntryDetailOperation)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update ");
            sql.Append("    LogEntryDetailOperation ");
            sql.Append("set ");
            sql.Append("    LogEntryID = @LogEntryID, ");
            sql.Append("    Message = @Message, ");
            sql.Append("    MessageFormatStringLocalizationEnum = @MessageFormatStringLocalizationEnum, ");
            sql.Append("    Started = @Started, ");
            sql.Append("    StatusLocalizationEnum = @StatusLocalizationEnum, ");
            sql.Append("    Stopped = @Stopped ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailOperation.LogEntryDetailOperationID = @LogEntryDetailOperationID ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryID", logEntryDetailOperation.LogEntryID),
                new KeyValuePair<string, object>("@Message", logEntryDetailOperation.Message),
                new KeyValuePair<string, object>("@MessageFormatStringLocalizationEnum", logEntryDetailOperation.MessageFormatStringLocalizationEnum),
                new KeyValuePair<string, object>("@Started", logEntryDetailOperation.Started),
                new KeyValuePair<string, object>("@StatusLocalizationEnum", logEntryDetailOperation.StatusLocalizationEnum),
                new KeyValuePair<string, object>("@Stopped", logEntryDetailOperation.Stopped),
                new KeyValuePair<string, object>("@LogEntryDetailOperationID", logEntryDetailOperation.LogEntryDetailOperationID));
        }
    }
}
