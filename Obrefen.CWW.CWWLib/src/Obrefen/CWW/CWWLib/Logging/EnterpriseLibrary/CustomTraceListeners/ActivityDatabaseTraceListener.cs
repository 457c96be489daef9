using System;
using System.Diagnostics;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging.EnterpriseLibrary.CustomLogEntries;

namespace Obrefen.CWW.CWWLib.Logging.EnterpriseLibrary.CustomTraceListeners
{
    /// <summary>
    /// A logging trace listener that writes log entries to a database.
    /// </summary>
    [ConfigurationElementType(typeof(CustomTraceListenerData))]
    public class ActivityDatabaseTraceListener : CustomTraceListener
    {
        #region Public Methods
		/// <summary>
		/// Initializes a new instance of the <see cref="ActivityDatabaseTraceListener"/> class.
		/// </summary>
		public ActivityDatabaseTraceListener()
        {
        }
        /// <summary>
        /// Save a <seealso cref="LogEntry"/> to the database.
        /// </summary>
        /// <param name="eventCache">The context information provided by <see cref="Logger"/>.</param>
        /// <param name="source">The source of the log entry.</param>
        /// <param name="eventType">The severity of the log entry.</param>
        /// <param name="id">The local ID of the log entry.</param>
        /// <param name="data">The log entry.</param>
        public override void TraceData(System.Diagnostics.TraceEventCache eventCache, string source, System.Diagnostics.TraceEventType eventType, int id, object data)
        {
            // Base supplies the connection string (Dsn) passed to every database helper below. It
            // is never null after construction, so the null checks on it below never skip a save.
            Base sqlConn = new Base();

            if (data is ChangeLogEntry)
            {
                ChangeLogEntry changeLogEntry = data as ChangeLogEntry;
                if(sqlConn != null && changeLogEntry != null)
                    SaveLogEntry(changeLogEntry.LogEntry,sqlConn.Dsn);

                if(changeLogEntry != null)
                {
                    // set the ID for each change to allow the save to insert all of the change entries
                    foreach (Entities.LogEntryDetailChange change in changeLogEntry.ChangeDetails)
                    {
                        // This relies on LogEntryDB.Save having already set LogEntryID on the
                        // parent entry. The details are saved after it so each row can point at
                        // its parent.
                        change.LogEntryID = changeLogEntry.LogEntry.LogEntryID;
                    }                    
                }


                // The detail save always comes after the parent save. Moving it earlier would
                // store details whose LogEntryID has not been assigned yet.
                LogEntryDetailChangeDB changeDB = new LogEntryDetailChangeDB(sqlConn.Dsn);
                if(changeLogEntry != null)
                    changeDB.DeepSave(changeLogEntry.ChangeDetails);
            }
            else if (data is EmailLogEntry)
            {
                EmailLogEntry emailLogEntry = data as EmailLogEntry;
                if (sqlConn != null && emailLogEntry != null)
                    SaveLogEntry(emailLogEntry.LogEntry,sqlConn.Dsn);
                
                if(emailLogEntry != null)
                {
                    // set the ID for each change to allow the save to insert all of the change entries
                    foreach (Entities.LogEntryDetailEmail email in emailLogEntry.EmailDetails)
                    {
                        email.LogEntryID = emailLogEntry.LogEntry.LogEntryID;
                    }
                }

                LogEntryDetailEmailDB emailDB = new LogEntryDetailEmailDB(sqlConn.Dsn);
                
                if(emailLogEntry != null)
                    emailDB.Save(emailLogEntry.EmailDetails);
            }
            else if (data is MessageLogEntry)
            {
                MessageLogEntry messageLogEntry = data as MessageLogEntry;
                
                if (messageLogEntry != null && sqlConn != null)
                    SaveLogEntry(messageLogEntry.LogEntry,sqlConn.Dsn);

                if(messageLogEntry != null)
                {
                    foreach (Entities.LogEntryDetailMessage message in messageLogEntry.MessageDetails)
                    {
                        message.LogEntryID = messageLogEntry.LogEntry.LogEntryID;
                    }
                }

                LogEntryDetailMessageDB messageDB = new LogEntryDetailMessageDB(sqlConn.Dsn);
                if(messageLogEntry != null)
                    messageDB.Save(messageLogEntry.MessageDetails);
            }
            else if (data is OperationLogEntry)
            {
                OperationLogEntry operationLogEntry = data as OperationLogEntry;

                if (operationLogEntry != null && sqlConn != null)
                    SaveLogEntry(operationLogEntry.LogEntry,sqlConn.Dsn);

                if(operationLogEntry != null)
                {
                    foreach (Entities.LogEntryDetailOperation operationDetail in operationLogEntry.OperationDetails)
                    {
                        operationDetail.LogEntryID = operationLogEntry.LogEntry.LogEntryID;
                    }
                }

                LogEntryDetailOperationDB operationDB = new LogEntryDetailOperationDB(sqlConn.Dsn);
                if(operationLogEntry != null)
                    operationDB.Save(operationLogEntry.OperationDetails);
            }
        }
        /// <summary>
        /// Not supported.
        /// </summary>
        /// <param name="message"></param>
        public override void Write(string message)
        {
            // Only TraceData writes anything. Plain string writes throw, so this listener must
            // only be handed the typed log entry objects checked above.
            throw new Exception("This method is not supported.");
        }
        /// <summary>
        /// Not supported.
        /// </summary>
        /// <param name="message"></param>
        public override void WriteLine(string message)
        {
            throw new Exception("This method is not supported.");
        }
        #endregion

        #region Private Methods
        private void SaveLogEntry(Entities.LogEntry logEntry , string connectionString)
        {
            // A new LogEntryDB is made for each entry, with no connection or transaction shared
            // with the detail saves. A failure between the parent save and the detail save leaves
            // the parent row on its own.
            LogEntryDB logEntryDB = new LogEntryDB(connectionString);

            logEntryDB.Save(logEntry);
        }

        #endregion
    }
}
