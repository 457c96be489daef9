using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access for LogEntryDetailChange rows and, through DeepSave and the row reader, for
    /// their name, old value and new value child rows.
    /// </summary>
    public class LogEntryDetailChangeDB : BaseDB, ILogEntryDetailChangeDB
    {
        #region " Constructor / Destructor "
        /// <summary>
        /// Kept private so an instance cannot be built without a connection string.
        /// </summary>
        private LogEntryDetailChangeDB () { }
        public LogEntryDetailChangeDB (string connectionString) : base (connectionString){}
        #endregion  

        #region " Deep Save"
        /// <summary>
        /// Saves the change first, because Insert assigns LogEntryDetailChangeID only then, and
        /// every child must be stamped with that ID before it is written.
        /// </summary>
        public void DeepSave(Entities.LogEntryDetailChange logEntryDetailChange)
        {
            this.Save(logEntryDetailChange);

            // A null child list is skipped, but an empty one still creates a helper and saves
            // nothing.
            if (logEntryDetailChange.LogEntryDetailChangeNames != null)
            {
                foreach (Entities.LogEntryDetailChangeName tmpObject in logEntryDetailChange.LogEntryDetailChangeNames)
                { 
                    // Overwrites any parent ID the child already holds, so a child moved from
                    // another change is re-parented on save.
                    tmpObject.LogEntryDetailChangeID = logEntryDetailChange.LogEntryDetailChangeID;
                }
                LogEntryDetailChangeNameDB logEntryDetailChangeNameDB = new LogEntryDetailChangeNameDB(this.Dsn);
                // Names have no children of their own, so a plain Save is enough here, unlike the
                // two value lists below, which use DeepSave.
                logEntryDetailChangeNameDB.Save(logEntryDetailChange.LogEntryDetailChangeNames);
            }

            if (logEntryDetailChange.LogEntryDetailChangeOldValues != null)
            {
                foreach (Entities.LogEntryDetailChangeOldValue tmpObject in logEntryDetailChange.LogEntryDetailChangeOldValues)
                { 
                    tmpObject.LogEntryDetailChangeID = logEntryDetailChange.LogEntryDetailChangeID;
                }
                LogEntryDetailChangeOldValueDB logEntryDetailChangeOldValueDB = new LogEntryDetailChangeOldValueDB(this.Dsn);
                // DeepSave, because old values may carry their own child rows that need the new
                // parent ID passed down.
                logEntryDetailChangeOldValueDB.DeepSave(logEntryDetailChange.LogEntryDetailChangeOldValues);
            }

            if (logEntryDetailChange.LogEntryDetailChangeNewValues != null)
            {
                foreach (Entities.LogEntryDetailChangeNewValue tmpObject in logEntryDetailChange.LogEntryDetailChangeNewValues)
                { 
                    tmpObject.LogEntryDetailChangeID = logEntryDetailChange.LogEntryDetailChangeID;
                }
                LogEntryDetailChangeNewValueDB logEntryDetailChangeNewValueDB = new LogEntryDetailChangeNewValueDB(this.Dsn);
                // DeepSave also stamps and saves each new value's ValueParts once its own ID
                // exists.
                logEntryDetailChangeNewValueDB.DeepSave(logEntryDetailChange.LogEntryDetailChangeNewValues);
            }
        }
  
        /// <summary>
        /// Each change is saved in full before the next starts; a failure part way leaves earlier
        /// ones written. A null list throws.
        /// </summary>
        public void DeepSave(List<Entities.LogEntryDetailChange> logEntryDetailChanges)
        {
            foreach (Entities.LogEntryDetailChange tmpObject in logEntryDetailChanges)
            { this.DeepSave(tmpObject); }
        }
        #endregion

        #region " Get "

        /// <summary>
        /// Returns changes sorted by OrderIndex, each with its names and values loaded. Returns an
        /// empty list, never null, when nothing matches.
        /// </summary>
        public List<Entities.LogEntryDetailChange> GetByLogEntryID(Guid logEntryID) 
        {
            List<Entities.LogEntryDetailChange> logEntryDetailChanges = new List<Entities.LogEntryDetailChange>();

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChange ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChange.LogEntryID = @LogEntryID ");
            sql.Append("order by ");
            sql.Append("    LogEntryDetailChange.OrderIndex ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryID", logEntryID)))
            {
                // The helper's result is checked for null; a null reader gives the same result as
                // no rows.
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        // Each row triggers three further queries for its child lists, so a log
                        // entry with N changes costs 1 + 3N round trips plus those for value
                        // parts.
                        logEntryDetailChanges.Add(this.GetLogEntryDetailChange(dataReader));
                    }
                }
            }

            return logEntryDetailChanges;
        }

        /// <summary>
        /// Returns null when no row has this ID, so callers must check the result.
        /// </summary>
        public Entities.LogEntryDetailChange GetByLogEntryDetailChangeID(Guid logEntryDetailChangeID)
        {		
            Entities.LogEntryDetailChange logEntryDetailChange = null;

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailChange ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChange.LogEntryDetailChangeID = @LogEntryDetailChangeID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sql.ToString(), new KeyValuePair<string, object>("@LogEntryDetailChangeID", logEntryDetailChangeID)))
            {
                if (dataReader != null)
                {
                    // The ID is the key, so at most one row is read.
                    if (dataReader.Read())
                    {
                        logEntryDetailChange = this.GetLogEntryDetailChange(dataReader);
                    }
                }
            }

            return logEntryDetailChange;
        }
          #endregion

        #region " Save "

        /// <summary>
        /// A Guid.Empty ID marks an unsaved object: Insert gives it a new ID, and any other ID is
        /// updated in place. If an update matches no row, nothing is inserted.
        /// </summary>
        public void Save(Entities.LogEntryDetailChange logEntryDetailChange)
        { 
            if (logEntryDetailChange.LogEntryDetailChangeID == Guid.Empty)
            { this.Insert(logEntryDetailChange); }
            else
            { this.Update(logEntryDetailChange); }
        }

        /// <summary>
        /// Shallow save only; child lists are ignored. Use DeepSave to write them.
        /// </summary>
        public void Save(List<Entities.LogEntryDetailChange> logEntryDetailChanges)
        {
            foreach (Entities.LogEntryDetailChange tmpObject in logEntryDetailChanges)
            {  this.Save(tmpObject); }
        }
      
        #endregion

        #region " Utilities "

        /// <summary>
        /// Builds one change from the current reader row, then loads all three child lists with
        /// separate queries while the outer reader is still open.
        /// </summary>
        private Entities.LogEntryDetailChange GetLogEntryDetailChange(IDataReader dataReader)
        {
            Entities.LogEntryDetailChange logEntryDetailChange = new Entities.LogEntryDetailChange();
                        
            logEntryDetailChange.LogEntryDetailChangeID = (Guid)dataReader["LogEntryDetailChangeID"];
            logEntryDetailChange.LogEntryID = (Guid)dataReader["LogEntryID"];
            // A null database value becomes a null string instead of making the cast fail.
            logEntryDetailChange.NameFormatStringLocalizationEnum = (dataReader["NameFormatStringLocalizationEnum"] is DBNull ? null :(string)dataReader["NameFormatStringLocalizationEnum"]);
            logEntryDetailChange.OrderIndex = (int)dataReader["OrderIndex"];

            LogEntryDetailChangeNameDB logEntryDetailChangeNameDB = new LogEntryDetailChangeNameDB(this.Dsn);
            logEntryDetailChange.LogEntryDetailChangeNames = logEntryDetailChangeNameDB.GetByLogEntryDetailChangeID(logEntryDetailChange.LogEntryDetailChangeID);
            logEntryDetailChangeNameDB = null;

            LogEntryDetailChangeOldValueDB logEntryDetailChangeOldValueBD = new LogEntryDetailChangeOldValueDB(this.Dsn);
            logEntryDetailChange.LogEntryDetailChangeOldValues = logEntryDetailChangeOldValueBD.GetByLogEntryDetailChangeID(logEntryDetailChange.LogEntryDetailChangeID);
            logEntryDetailChangeOldValueBD = null;

            LogEntryDetailChangeNewValueDB logEntryDetailChangeNewValueDB = new LogEntryDetailChangeNewValueDB(this.Dsn);
            logEntryDetailChange.LogEntryDetailChangeNewValues = logEntryDetailChangeNewValueDB.GetByLogEntryDetailChangeID(logEntryDetailChange.LogEntryDetailChangeID);
            logEntryDetailChangeNewValueDB = null;

            return logEntryDetailChange;
        }
        #endregion	
		
        #region " Insert / Update / Delete "

        /// <summary>
        /// Sets LogEntryDetailChangeID on the passed object as a side effect; DeepSave relies on
        /// that to link the children.
        /// </summary>
        private void Insert(Entities.LogEntryDetailChange logEntryDetailChange)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert ");
            sql.Append("    LogEntryDetailChange ");
            sql.Append("( ");
            sql.Append("    LogEntryDetailChangeID, ");
            sql.Append("    LogEntryID, ");
            sql.Append("    NameFormatStringLocalizationEnum, ");
            sql.Append("    OrderIndex ");
            sql.Append(") ");
            sql.Append("values ");
            sql.Append("( ");
            sql.Append("    @LogEntryDetailChangeID, ");
            sql.Append("    @LogEntryID, ");
            sql.Append("    @NameFormatStringLocalizationEnum, ");
            sql.Append("    @OrderIndex ");
            sql.Append(") ");

            // The ID is made here, not in the database, so it is known before the insert and can
            // be handed to the children.
            logEntryDetailChange.LogEntryDetailChangeID = Guid.NewGuid();

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryDetailChangeID", logEntryDetailChange.LogEntryDetailChangeID),
                new KeyValuePair<string, object>("@LogEntryID", logEntryDetailChange.LogEntryID),
                new KeyValuePair<string, object>("@NameFormatStringLocalizationEnum", logEntryDetailChange.NameFormatStringLocalizationEnum),
                new KeyValuePair<string, object>("@OrderIndex", logEntryDetailChange.OrderIndex)
                );
        }

        /// <summary>
        /// Rewrites every column but the key, including LogEntryID, so the change can be moved to
        /// another log entry.
        /// </summary>
        private void Update(Entities.LogEntryDetailChange logEntryDetailChange)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update ");
            sql.Append("    LogEntryDetailChange ");
            sql.Append("set ");
            sql.Append("    LogEntryID = @LogEntryID, ");
            sql.Append("    NameFormatStringLocalizationEnum = @NameFormatStringLocalizationEnum, ");
            sql.Append("    OrderIndex = @OrderIndex ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailChange.LogEntryDetailChangeID = @LogEntryDetailChangeID ");

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryID", logEntryDetailChange.LogEntryID),
                new KeyValuePair<string, object>("@NameFormatStringLocalizationEnum", logEntryDetailChange.NameFormatStringLocalizationEnum),
                new KeyValuePair<string, object>("@OrderIndex", logEntryDetailChange.OrderIndex),
                new KeyValuePair<string, object>("@LogEntryDetailChangeID", logEntryDetailChange.LogEntryDetailChangeID)
                );
        }
        #endregion
	
    }
}
