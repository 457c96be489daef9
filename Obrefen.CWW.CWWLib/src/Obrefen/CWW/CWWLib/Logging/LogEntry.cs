using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Logging
{
    public class LogEntry : Base
    {
        private string mCreatedLocalized = "";
        private string mLogEntryCategoryLocalized = "";
        private string mLogEntryPriorityLocalized = "";
        private string mLogEntrySourceLocalized = "";
        private string mLogEntrySubCategoryLocalized = "";
        private string mLogEntrySubSubCategoryLocalized = "";
        private string mLogEntryTypeLocalized = "";

        /// <summary>
        /// Creates empty related entities so the ID getters and the category, priority, source and
        /// type text can be read on a new entry before anything is assigned.
        /// </summary>
        public LogEntry()
        {
            // The language is taken from the creating thread's culture, so an entry built on one
            // thread keeps that language even when read on another.
            LangID = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
            Entity = new Entities.LogEntry();
            Entity.LogEntryCategory = new Entities.LogEntryCategory();
            Entity.LogEntryPriority = new Entities.LogEntryPriority();
            Entity.LogEntrySource = new Entities.LogEntrySource();
            Entity.LogEntrySubCategory = new Entities.LogEntrySubCategory();
            Entity.LogEntrySubSubCategory = new Entities.LogEntrySubSubCategory();
            Entity.LogEntryType = new Entities.LogEntryType();
        }

        /// <summary>
        /// Related entities come from the database row; if a lookup leaves one null, the matching
        /// ID getter and unguarded localized property will throw.
        /// </summary>
        public LogEntry(System.Guid logEntryID)
        {
            LangID = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
            LogEntryDB db = new LogEntryDB(Dsn);
            Entity = db.GetByLogEntryID(logEntryID);
        }

        /// <summary>
        /// Wraps the given entity without copying it, so changes through this wrapper are seen by
        /// other holders of the same entity.
        /// </summary>
        public LogEntry(Entities.LogEntry logEntryEntity)
        {
            LangID = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
            Entity = logEntryEntity;
        }

        public System.Nullable<DateTime> Created
        {
            set { Entity.Created = value; }
            get { return Entity.Created; }
        }
        public string CreatedLocalized
        {
            get
            {
                // An empty string means "not yet computed", so a value that formats to empty is
                // recomputed on every read. The cached text is never cleared when Created changes
                // later.
                if (mCreatedLocalized != null && mCreatedLocalized.Length > 0)
                    return mCreatedLocalized;

                mCreatedLocalized = Entity.Created.ToString();
                return mCreatedLocalized;
            }
        }
        public Entities.LogEntry Entity { set; get; }
        public LogEntryCategories LogEntryCategoryID
        {
            // The setter loads the full category row from the database by its ID rather than
            // storing the ID alone, so each assignment costs a database call through Dsn.
            set
            {
                LogEntryCategoryDB db = new LogEntryCategoryDB(Dsn);
                Entity.LogEntryCategory = db.GetByLogEntryCategoryID(value);
            }
            get { return Entity.LogEntryCategory.LogEntryCategoryID; }
        }
        public string LogEntryCategoryLocalized
        {
            get
            {
                // Cached after the first read and not reset by the LogEntryCategoryID setter, so
                // assigning a new category after reading this keeps returning the old text.
                if (mLogEntryCategoryLocalized != null && mLogEntryCategoryLocalized.Length > 0)
                    return mLogEntryCategoryLocalized;

                mLogEntryCategoryLocalized = getString(Entity.LogEntryCategory.LocalizationEnumName);
                return mLogEntryCategoryLocalized;
            }
        }
        /// <summary>
        /// Read-only here; the identifier is set only by whatever produced the entity.
        /// </summary>
        public System.Guid LogEntryID { get { return Entity.LogEntryID; } }
        public string LogEntryLiteralName
        {
            set { Entity.LogEntryLiteralName = value; }
            get { return Entity.LogEntryLiteralName; }
        }
        public LogEntryPriorities LogEntryPriorityID
        {
            set
            {
                LogEntryPriorityDB db = new LogEntryPriorityDB(Dsn);
                Entity.LogEntryPriority = db.GetByLogEntryPriorityID(value);
            }
            get { return Entity.LogEntryPriority.LogEntryPriorityID; }
        }
        public string LogEntryPriorityLocalized
        {
            get
            {
                // Cached on first read; setting LogEntryPriorityID afterwards does not refresh
                // this text.
                if (mLogEntryPriorityLocalized != null && mLogEntryPriorityLocalized.Length > 0)
                    return mLogEntryPriorityLocalized;

                mLogEntryPriorityLocalized = getString(Entity.LogEntryPriority.LocalizationEnumName);
                return mLogEntryPriorityLocalized;
            }
        }
        public LogEntrySources LogEntrySourceID
        {
            set
            {
                LogEntrySourceDB db = new LogEntrySourceDB(Dsn);
                Entity.LogEntrySource = db.GetByLogEntrySourceID(value);
            }
            get { return Entity.LogEntrySource.LogEntrySourceID; }
        }
        public string LogEntrySourceLocalized
        {
            get
            {
                // Cached on first read; setting LogEntrySourceID afterwards does not refresh this
                // text.
                if (mLogEntrySourceLocalized != null && mLogEntrySourceLocalized.Length > 0)
                    return mLogEntrySourceLocalized;

                mLogEntrySourceLocalized = getString(Entity.LogEntrySource.LocalizationEnumName);
                return mLogEntrySourceLocalized;
            }
        }
        public LogEntrySubCategories LogEntrySubCategoryID
        {
            set
            {
                LogEntrySubCategoryDB db = new LogEntrySubCategoryDB(Dsn);
                Entity.LogEntrySubCategory = db.GetByLogEntrySubCategoryID(value);
            }
            get { return Entity.LogEntrySubCategory.LogEntrySubCategoryID; }
        }
        public string LogEntrySubCategoryLocalized
        {
            get
            {
                if (mLogEntrySubCategoryLocalized != null && mLogEntrySubCategoryLocalized.Length > 0)
                    return mLogEntrySubCategoryLocalized;

                // Only this assignment is guarded by the if; the return below always runs, so a
                // missing sub-category or enum name yields the cached empty string instead of
                // throwing.
                if(Entity.LogEntrySubCategory != null && Entity.LogEntrySubCategory.LocalizationEnumName != null)
                    mLogEntrySubCategoryLocalized = getString(Entity.LogEntrySubCategory.LocalizationEnumName);
                    return mLogEntrySubCategoryLocalized;
            }
        }
        public LogEntrySubSubCategories LogEntrySubSubCategoryID
        {
            set
            {
                LogEntrySubSubCategoryDB db = new LogEntrySubSubCategoryDB(Dsn);
                Entity.LogEntrySubSubCategory = db.GetByLogEntrySubSubCategoryID(value);
            }
            get { return Entity.LogEntrySubSubCategory.LogEntrySubSubCategoryID; }
        }
        public string LogEntrySubSubCategoryLocalized
        {
            get
            {
                if (mLogEntrySubSubCategoryLocalized != null && mLogEntrySubSubCategoryLocalized.Length > 0)
                    return mLogEntrySubSubCategoryLocalized;

                // When the sub-sub-category or its enum name is null the text stays empty, and
                // because empty is treated as "not cached" the lookup is retried on every read.
                if (Entity.LogEntrySubSubCategory != null && Entity.LogEntrySubSubCategory.LocalizationEnumName != null)
                    mLogEntrySubSubCategoryLocalized = getString(Entity.LogEntrySubSubCategory.LocalizationEnumName);
                return mLogEntrySubSubCategoryLocalized;
            }
        }
        public LogEntryTypes LogEntryTypeID
        {
            set
            {
                LogEntryTypeDB db = new LogEntryTypeDB(Dsn);
                Entity.LogEntryType = db.GetByLogEntryTypeID(value);
            }
            get { return Entity.LogEntryType.LogEntryTypeID; }
        }
        public string LogEntryTypeLocalized
        {
            get
            {
                // Cached on first read; setting LogEntryTypeID afterwards does not refresh this
                // text.
                if (mLogEntryTypeLocalized != null && mLogEntryTypeLocalized.Length > 0)
                    return mLogEntryTypeLocalized;

                mLogEntryTypeLocalized = getString(Entity.LogEntryType.LocalizationEnumName);
                return mLogEntryTypeLocalized;
            }
        }
        public string Username
        {
            set { Entity.Username = value; }
            get { return Entity.Username; }
        }
        public string SourceAddress
        {
            set { Entity.SourceAddress = value; }
            get { return Entity.SourceAddress; }
        }
        public string DescriptionLocalized
        {
            get {
                // Unlike the other localized properties this is not cached: it looks up
                // Description again on every read and writes the result back into the entity.
                Entity.DescriptionLocalized = getString(Description);
                return Entity.DescriptionLocalized; }
        }
        public string Description
        {
            set { Entity.Description = value; }
            get { return Entity.Description;  }
        }
        public short EventID
        {
            set { Entity.EventID = value; }
            get { return Entity.EventID; }
        }

        /// <summary>
        /// Static loaders take an explicit connection string instead of the instance Dsn, so they
        /// can run without an existing LogEntry.
        /// </summary>
        public static List<LogEntry> GetByLogEntryCategoryID(LogEntryCategories logEntryCategoryID, string connectionString)
        {
            LogEntryDB db = new LogEntryDB(connectionString);
            return GetLogEntries(db.GetByLogEntryCategoryID(logEntryCategoryID));
        }
        public static List<LogEntry> GetByLogEntryCategoryIDSubCategoryID(LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID, string connectionString)
        {
            LogEntryDB db = new LogEntryDB(connectionString);
            return GetLogEntries(db.GetByLogEntryCategoryIDSubCategoryID(logEntryCategoryID, logEntrySubCategoryID));
        }
        public static List<LogEntry> GetByLogEntryCategoryIDSubCategoryIDSubSubCategoryID(LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID, LogEntrySubSubCategories logEntrySubCSubategoryID, string connectionString)
        {
            LogEntryDB db = new LogEntryDB(connectionString);
            return GetLogEntries(db.GetByLogEntryCategoryIDSubCategoryIDSubSubCategoryID(logEntryCategoryID, logEntrySubCategoryID, logEntrySubCSubategoryID));
        }

        public static List<LogEntry> GetByLogEntryTypeID(Entities.LogEntryTypes logEntryTypeID, string connectionString)
        {
            LogEntryDB db = new LogEntryDB(connectionString);
            return GetLogEntries(db.GetByLogEntryTypeID(logEntryTypeID));
        }
        public static List<LogEntry> GetByLogEntryTypeIDs(List<Entities.LogEntryTypes> logEntryTypeIDs, string connectionString)
        {
            LogEntryDB db = new LogEntryDB(connectionString);
            return GetLogEntries(db.GetByLogEntryTypeIDs(logEntryTypeIDs));
        }
        /// <summary>
        /// Keeps the order of the rows it receives and returns an empty list when there are none;
        /// each item wraps its entity directly.
        /// </summary>
        private static List<LogEntry> GetLogEntries(List<Entities.LogEntry> entityLogEntries)
        {
            List<LogEntry> logEntries = new List<LogEntry>();

            foreach (Entities.LogEntry logEntry in entityLogEntries)
            {
                logEntries.Add(new LogEntry(logEntry));
            }

            return logEntries;
        }
    }
}
