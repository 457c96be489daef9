using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Data;

namespace Obrefen.CWW.CWWLib
{
    public class LogEntryDB : BaseDB, ILogEntryDB
    {
        /// <summary>
        /// Hides the parameterless constructor so that every instance is built with a connection
        /// string, which is passed to BaseDB.
        /// </summary>
        private LogEntryDB()
        {
        }

        public LogEntryDB(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// Deletes by the entry's ID only. A null logEntry throws NullReferenceException before any
        /// database call is made.
        /// </summary>
        public void Delete(LogEntry logEntry)
        {
            DeleteByLogEntryID(logEntry.LogEntryID);
        }

        public void DeleteAll()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete ");
            sb.Append("    LogEntry ");

            // Has no where clause, so every row in LogEntry is removed in one statement.
            XDADbHelper.ExecuteNonQuery(Dsn, System.Data.CommandType.Text, sb.ToString());
        }

        public void DeleteBeforeDateTime(DateTime dateTime)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            // The comparison is strict. An entry created exactly at dateTime is kept, and only
            // older entries are deleted.
            sb.Append("    LogEntry.Created < @Created ");

            XDADbHelper.ExecuteNonQuery(Dsn, System.Data.CommandType.Text, sb.ToString(),
                                    new KeyValuePair<string, object>("@Created", dateTime));
        }

        /// <summary>
        /// Both conditions must match. This deletes entries in the given category that are older
        /// than dateTime. Entries in other categories are kept whatever their age.
        /// </summary>
        public void DeleteBeforeDateTimeByLogEntryCategoryID(DateTime dateTime, LogEntryCategories logEntryCategoryID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.Created < @Created ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntryCategoryID = @LogEntryCategoryID ");

            XDADbHelper.ExecuteNonQuery(Dsn, System.Data.CommandType.Text, sb.ToString(),
                                    new KeyValuePair<string, object>("@Created", dateTime),
                                    new KeyValuePair<string, object>("@LogEntryCategoryID", (int)logEntryCategoryID));
        }

        /// <summary>
        /// Narrows the age-based delete to one category and one subcategory, and all three
        /// conditions must hold.
        /// </summary>
        public void DeleteBeforeDateTimeByLogEntryCategoryIDSubCategoryID(DateTime dateTime, LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.Created < @Created ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntryCategoryID = @LogEntryCategoryID ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntrySubCategoryID = @LogEntrySubCategoryID ");

            XDADbHelper.ExecuteNonQuery(Dsn, System.Data.CommandType.Text, sb.ToString(),
                                    new KeyValuePair<string, object>("@Created", dateTime),
                                    new KeyValuePair<string, object>("@LogEntryCategoryID", logEntryCategoryID),
                                    new KeyValuePair<string, object>("@LogEntrySubCategoryID", logEntrySubCategoryID));
        }

        /// <summary>
        /// The most specific age-based delete: category, subcategory and sub-subcategory must all
        /// match, as well as Created &lt; dateTime.
        /// </summary>
        public void DeleteBeforeDateTimeByLogEntryCategoryIDSubCategoryIDSubSubCategoryID(DateTime dateTime, LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID, LogEntrySubSubCategories logEntrySubSubCategoryID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.Created < @Created ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntryCategoryID = @LogEntryCategoryID ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntrySubCategoryID = @LogEntrySubCategoryID ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntrySubSubCategoryID = @LogEntrySubSubCategoryID ");

            XDADbHelper.ExecuteNonQuery(Dsn, System.Data.CommandType.Text, sb.ToString(),
                                    new KeyValuePair<string, object>("@Created", dateTime),
                                    new KeyValuePair<string, object>("@LogEntryCategoryID", (int)logEntryCategoryID),
                                    new KeyValuePair<string, object>("@LogEntrySubCategoryID", (int)logEntrySubCategoryID),
                                    new KeyValuePair<string, object>("@LogEntrySubSubCategoryID", (int)logEntrySubSubCategoryID));
        }

        /// <summary>
        /// Removes at most the single row whose LogEntryID matches. An unknown ID deletes nothing
        /// and raises no error.
        /// </summary>
        public void DeleteByLogEntryID(Guid logEntryID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.LogEntryID = @LogEntryID ");

            XDADbHelper.ExecuteNonQuery(Dsn, System.Data.CommandType.Text, sb.ToString(),
                                    new KeyValuePair<string, object>("@LogEntryID", logEntryID));
        }

        /// <summary>
        /// Removes every entry in the category, whatever its subcategory or age.
        /// </summary>
        public void DeleteByLogEntryCategoryID(LogEntryCategories logEntryCategoryID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.LogEntryCategoryID = @LogEntryCategoryID ");

            XDADbHelper.ExecuteNonQuery(Dsn, System.Data.CommandType.Text, sb.ToString(),
                                    new KeyValuePair<string, object>("@LogEntryCategoryID", (int)logEntryCategoryID));
        }

        public void DeleteByLogEntryCategoryIDSubCategoryID(LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.LogEntryCategoryID = @LogEntryCategoryID ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntrySubCategoryID = @LogEntrySubCategoryID ");

            XDADbHelper.ExecuteNonQuery(Dsn, System.Data.CommandType.Text, sb.ToString(),
                                    new KeyValuePair<string, object>("@LogEntryCategoryID", (int)logEntryCategoryID),
                                    new KeyValuePair<string, object>("@LogEntrySubCategoryID", (int)logEntrySubCategoryID));
        }

        public void DeleteByLogEntryCategoryIDSubCategoryIDSubSubCategoryID(LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID, LogEntrySubSubCategories logEntrySubSubCategoryID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.LogEntryCategoryID = @LogEntryCategoryID ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntrySubCategoryID = @LogEntrySubCategoryID ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntrySubSubCategoryID = @LogEntrySubSubCategoryID ");

            XDADbHelper.ExecuteNonQuery(Dsn, System.Data.CommandType.Text, sb.ToString(),
                                    new KeyValuePair<string, object>("@LogEntryCategoryID", (int)logEntryCategoryID),
                                    new KeyValuePair<string, object>("@LogEntrySubCategoryID", (int)logEntrySubCategoryID),
                                    new KeyValuePair<string, object>("@LogEntrySubSubCategoryID", (int)logEntrySubSubCategoryID));
        }

        /// <summary>
        /// Returns null when no row matches or when the helper returns no reader, so callers must
        /// check for null.
        /// </summary>
        public LogEntry GetByLogEntryID(Guid logEntryID)
        {
            LogEntry logEntry = null;

            StringBuilder sb = new StringBuilder();

            sb.Append("select ");
            sb.Append("    * ");
            sb.Append("from ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.LogEntryID = @LogEntryID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(
                                        Dsn,
                                        System.Data.CommandType.Text,
                                        sb.ToString(),
                                        new KeyValuePair<string, object>("@LogEntryID", logEntryID)))
            {
                // Reads only the first row, since LogEntryID is matched as a single-entry key.
                if (dataReader != null && dataReader.Read())
                {
                    logEntry = GetLogEntry(dataReader);
                }
            }

            return logEntry;
        }

        /// <summary>
        /// Returns newest first. When nothing matches, or the reader is null, the list comes back
        /// empty, never null.
        /// </summary>
        public List<LogEntry> GetByLogEntryCategoryID(LogEntryCategories logEntryCategoryID)
        {
            List<LogEntry> logEntries = new List<LogEntry>();

            StringBuilder sb = new StringBuilder();

            sb.Append("select ");
            sb.Append("    * ");
            sb.Append("from ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.LogEntryCategoryID = @LogEntryCategoryID ");
            sb.Append("order by ");
            // Descending on Created puts the newest entries at index 0 of the returned list.
            sb.Append("    LogEntry.Created desc ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(
                                        Dsn,
                                        System.Data.CommandType.Text,
                                        sb.ToString(),
                                        new KeyValuePair<string, object>("@LogEntryCategoryID", (int)logEntryCategoryID)))
            {
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        logEntries.Add(GetLogEntry(dataReader));
                    }
                }
            }

            return logEntries;
        }

        /// <summary>
        /// Same as the category lookup, with an added subcategory match. Results are still newest
        /// first, and an empty list means no match.
        /// </summary>
        public List<LogEntry> GetByLogEntryCategoryIDSubCategoryID(LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID)
        {
            List<LogEntry> logEntries = new List<LogEntry>();

            StringBuilder sb = new StringBuilder();

            sb.Append("select ");
            sb.Append("    * ");
            sb.Append("from ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.LogEntryCategoryID = @LogEntryCategoryID ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntrySubCategoryID = @LogEntrySubCategoryID ");
            sb.Append("order by ");
            sb.Append("    LogEntry.Created desc ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(
                                        Dsn,
                                        System.Data.CommandType.Text,
                                        sb.ToString(),
                                        new KeyValuePair<string, object>("@LogEntryCategoryID", (int)logEntryCategoryID),
                                        new KeyValuePair<string, object>("@LogEntrySubCategoryID", (int)logEntrySubCategoryID)))
            {
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        logEntries.Add(GetLogEntry(dataReader));
                    }
                }
            }

            return logEntries;
        }

        /// <summary>
        /// All three category levels must match. Ordering and empty-result behaviour are the same
        /// as the other list lookups.
        /// </summary>
        public List<LogEntry> GetByLogEntryCategoryIDSubCategoryIDSubSubCategoryID(LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID, LogEntrySubSubCategories logEntrySubSubCategoryID)
        {
            List<LogEntry> logEntries = new List<LogEntry>();

            StringBuilder sb = new StringBuilder();

            sb.Append("select ");
            sb.Append("    * ");
            sb.Append("from ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.LogEntryCategoryID = @LogEntryCategoryID ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntrySubCategoryID = @LogEntrySubCategoryID ");
            sb.Append("    and ");
            sb.Append("    LogEntry.LogEntrySubSubCategoryID = @LogEntrySubSubCategoryID ");
            sb.Append("order by ");
            sb.Append("    LogEntry.Created desc ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(
                                        Dsn,
                                        System.Data.CommandType.Text,
                                        sb.ToString(),
                                        new KeyValuePair<string, object>("@LogEntryCategoryID", (int)logEntryCategoryID),
                                        new KeyValuePair<string, object>("@LogEntrySubCategoryID", (int)logEntrySubCategoryID),
                                        new KeyValuePair<string, object>("@LogEntrySubSubCategoryID", (int)logEntrySubSubCategoryID)))
            {
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        logEntries.Add(GetLogEntry(dataReader));
                    }
                }
            }

            return logEntries;
        }

        /// <summary>
        /// Filters on the entry type alone, newest first, and returns an empty list when nothing
        /// matches.
        /// </summary>
        public List<LogEntry> GetByLogEntryTypeID(LogEntryTypes logEntryTypeID)
        {
            List<LogEntry> logEntries = new List<LogEntry>();

            StringBuilder sb = new StringBuilder();

            sb.Append("select ");
            sb.Append("    * ");
            sb.Append("from ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            sb.Append("    LogEntry.LogEntryTypeID = @LogEntryTypeID ");
            sb.Append("order by ");
            sb.Append("    LogEntry.Created desc ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(
                                        Dsn,
                                        System.Data.CommandType.Text,
                                        sb.ToString(),
                                        new KeyValuePair<string, object>("@LogEntryTypeID", (int)logEntryTypeID)))
            {
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        logEntries.Add(GetLogEntry(dataReader));
                    }
                }
            }

            return logEntries;
        }

        /// <summary>
        /// Builds an OR chain with one equality test per requested type.
        /// </summary>
        public List<LogEntry> GetByLogEntryTypeIDs(List <LogEntryTypes> logEntryTypeIDs)
        {
            List<LogEntry> logEntries = new List<LogEntry>();

            StringBuilder sb = new StringBuilder();

            sb.Append("select ");
            sb.Append("    * ");
            sb.Append("from ");
            sb.Append("    LogEntry ");
            sb.Append("where ");
            // The first test is written without a leading "or", and each later one is prefixed by
            // it.
            for (int i = 0; i < logEntryTypeIDs.Count; i++) 
            {
               if (i > 0)
               {
                  sb.Append("    or ");
               }

               // Each ID is written into the SQL as its integer value, not bound as a parameter.
               // For example, types with values 2 and 5 give "LogEntryTypeID = 2    or
               // LogEntryTypeID = 5".
               sb.AppendFormat("    LogEntry.LogEntryTypeID = {0}", ((int)logEntryTypeIDs[i]).ToString());
            }
            
            sb.Append("order by ");
            sb.Append("    LogEntry.Created desc ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, System.Data.CommandType.Text, sb.ToString()))
            {
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        logEntries.Add(GetLogEntry(dataReader));
                    }
                }
            }

            return logEntries;
        }

        /// <summary>
        /// Lists entries created after the given date whose process row has ExportedToXsm equal to
        /// exported, or that have no process row at all.
        /// </summary>
        public List<LogEntry> GetByLogEntryCreatedBy_JoinedWithLogEntryProcess(DateTime entriesNewerThanThisDate, bool exported )
        {
            List<LogEntry> logEntries = new List<LogEntry>();

               StringBuilder sb = new StringBuilder();

               sb.Append("select ");
               sb.Append(" * ");
               sb.Append("from ");
               sb.Append("    LogEntry ");
               // The left outer join keeps entries that have no LogEntryProcess row. For such
               // entries every LogEntryProcess column is NULL, which the IS NULL test below lets
               // through. An entry with several process rows appears once per matching row.
               sb.Append("LEFT OUTER JOIN LogEntryProcess ON LogEntry.LogEntryID = LogEntryProcess.LogEntryID ");
               sb.Append("where ");
               // Strictly greater, so an entry created exactly at entriesNewerThanThisDate is left
               // out.
               sb.Append("    LogEntry.Created > @CreatedDate ");
               // The IS NULL branch applies whatever value exported has, so entries with no
               // process row are always returned.
               sb.Append("AND ((LogEntryProcess.ExportedToXsm = @Exported) OR (LogEntryProcess.ExportedToXsm IS NULL))");
               sb.Append("order by ");
               sb.Append("    LogEntry.Created desc ");

               // The date is bound after passing through BaseDB.formatCanonicalDate, not as the
               // raw DateTime used by the other queries.
               using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, System.Data.CommandType.Text, sb.ToString(), new KeyValuePair<string, object>("@CreatedDate", BaseDB.formatCanonicalDate(entriesNewerThanThisDate)), new KeyValuePair<string, object>("@Exported", exported)))
            {
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        logEntries.Add(GetLogEntry(dataReader));
                    }
                }
            }

               return logEntries;
           }

        /// <summary>
        /// Save always inserts. Saving an entry that is already stored runs another insert with the
        /// same LogEntryID.
        /// </summary>
        public void Save(LogEntry logEntry)
        {
            if (logEntry.LogEntryID == Guid.Empty)
            {
                Insert(logEntry);
            }
            else
            {
                Insert(logEntry);
            }
        }

        /// <summary>
        /// Each entry is saved with its own command, and there is no shared transaction. If one
        /// save throws, the entries before it stay stored and the ones after it are not attempted.
        /// </summary>
        public void Save(List<LogEntry> logEntries)
        {
            foreach (LogEntry logEntry in logEntries)
            {
                Save(logEntry);
            }
        }

        /// <summary>
        /// Maps the current reader row to a LogEntry. The reader must already be positioned on a
        /// row.
        /// </summary>
        private LogEntry GetLogEntry(IDataReader dataReader)
        {
            LogEntry logEntry = new LogEntry();
            // LogEntryID and Created are cast directly, so a DBNull in either column throws
            // InvalidCastException. The text columns below are mapped from DBNull to null instead.
            logEntry.LogEntryID = (Guid)dataReader["LogEntryID"];
            logEntry.LogEntryLiteralName = dataReader["LogEntryLiteralName"] is DBNull ? null : (string)dataReader["LogEntryLiteralName"];
            logEntry.Created = (DateTime)dataReader["Created"];
            logEntry.Username = dataReader["Username"] is DBNull ? null : (string)dataReader["Username"];
            logEntry.SourceAddress = dataReader["SourceAddress"] is DBNull ? null : (string)dataReader["SourceAddress"];
            logEntry.Description = dataReader["Description"] is DBNull ? null : (string)dataReader["Description"];

            // Each lookup creates its own DB object and queries it once per row. A list of N
            // entries therefore costs the main query plus six lookups for each of the N rows.
            LogEntryTypeDB logEntryTypeDB = new LogEntryTypeDB(Dsn);
            // The stored integer is unboxed straight into the enum. This relies on the column
            // holding a value whose type matches the enum's underlying type.
            logEntry.LogEntryType = logEntryTypeDB.GetByLogEntryTypeID((LogEntryTypes)dataReader["LogEntryTypeID"]);
            logEntryTypeDB = null;

            LogEntryPriorityDB logEntryPriorityDB = new LogEntryPriorityDB(Dsn);
            logEntry.LogEntryPriority = logEntryPriorityDB.GetByLogEntryPriorityID((LogEntryPriorities)dataReader["LogEntryPriorityID"]);
            logEntryPriorityDB = null;

            LogEntryCategoryDB logEntryCategoryDB = new LogEntryCategoryDB(Dsn);
            logEntry.LogEntryCategory = logEntryCategoryDB.GetByLogEntryCategoryID((LogEntryCategories)dataReader["LogEntryCategoryID"]);
            logEntryCategoryDB = null;

            LogEntrySubCategoryDB logEntrySubCategoryDB = new LogEntrySubCategoryDB(Dsn);
            logEntry.LogEntrySubCategory = logEntrySubCategoryDB.GetByLogEntrySubCategoryID((LogEntrySubCategories)dataReader["LogEntrySubCategoryID"]);
            logEntrySubCategoryDB = null;

            LogEntrySubSubCategoryDB logEntrySubSubCategoryDB = new LogEntrySubSubCategoryDB(Dsn);
            logEntry.LogEntrySubSubCategory = logEntrySubSubCategoryDB.GetByLogEntrySubSubCategoryID((LogEntrySubSubCategories)dataReader["LogEntrySubSubCategoryID"]);
            logEntrySubSubCategoryDB = null;

            LogEntrySourceDB logEntrySourceDB = new LogEntrySourceDB(Dsn);
            logEntry.LogEntrySource = logEntrySourceDB.GetByLogEntrySourceID((LogEntrySources)dataReader["LogEntrySourceID"]);
            logEntrySourceDB = null;

            return logEntry;
        }

        /// <summary>
        /// Writes every column from the entity. LogEntryID is taken as given, so the caller must
        /// have assigned it before the insert.
        /// </summary>
        private void Insert(LogEntry logEntry)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("insert ");
            sb.Append("    LogEntry ");
            sb.Append("( ");
            sb.Append("    LogEntryID, ");
            sb.Append("    LogEntryTypeID, ");
            sb.Append("    LogEntryPriorityID, ");
            sb.Append("    LogEntryCategoryID, ");
            sb.Append("    LogEntrySubCategoryID, ");
            sb.Append("    LogEntrySubSubCategoryID, ");
            sb.Append("    LogEntryLiteralName, ");
            sb.Append("    LogEntrySourceID, ");
            sb.Append("    Created, ");
            sb.Append("    Username, ");
            sb.Append("    SourceAddress, ");
            sb.Append("    Description ");
            sb.Append(") ");
            sb.Append("values ");
            sb.Append("( ");
            sb.Append("    @LogEntryID, ");
            sb.Append("    @LogEntryTypeID, ");
            sb.Append("    @LogEntryPriorityID, ");
            sb.Append("    @LogEntryCategoryID, ");
            sb.Append("    @LogEntrySubCategoryID, ");
            sb.Append("    @LogEntrySubSubCategoryID, ");
            sb.Append("    @LogEntryLiteralName, ");
            sb.Append("    @LogEntrySourceID, ");
            sb.Append("    @Created, ");
            sb.Append("    @Username, ");
            sb.Append("    @SourceAddress, ");
            sb.Append("    @Description ");
            sb.Append(") ");

            // LogEntryType, LogEntryPriority, LogEntryCategory, LogEntrySubCategory,
            // LogEntrySubSubCategory and LogEntrySource must all be non-null. Their IDs are read
            // while the parameter list is built, so a null one throws NullReferenceException
            // before the command runs.
            XDADbHelper.ExecuteNonQuery(Dsn, System.Data.CommandType.Text, sb.ToString(),
                                    new KeyValuePair<string, object>("@LogEntryID", logEntry.LogEntryID),
                                    new KeyValuePair<string, object>("@LogEntryTypeID", logEntry.LogEntryType.LogEntryTypeID),
                                    new KeyValuePair<string, object>("@LogEntryPriorityID", logEntry.LogEntryPriority.LogEntryPriorityID),
                                    new KeyValuePair<string, object>("@LogEntryCategoryID", logEntry.LogEntryCategory.LogEntryCategoryID),
                                    new KeyValuePair<string, object>("@LogEntrySubCategoryID", logEntry.LogEntrySubCategory.LogEntrySubCategoryID),
                                    new KeyValuePair<string, object>("@LogEntrySubSubCategoryID", logEntry.LogEntrySubSubCategory.LogEntrySubSubCategoryID),
                                    new KeyValuePair<string, object>("@LogEntryLiteralName", logEntry.LogEntryLiteralName),
                                    new KeyValuePair<string, object>("@LogEntrySourceID", logEntry.LogEntrySource.LogEntrySourceID),
                                    new KeyValuePair<string, object>("@Created", logEntry.Created),
                                    new KeyValuePair<string, object>("@Username", logEntry.Username),
                                    new KeyValuePair<string, object>("@SourceAddress", logEntry.SourceAddress),
                                    new KeyValuePair<string, object>("@Description", logEntry.Description));
        }
    }
}
