namespace Obrefen.CWW.CWWLib
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Collections.Generic;

    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.Entities;
    using Obrefen.CWW.logger;

    /// <summary>
    /// Stores log entries; deletes narrow from category to subcategory to sub-subcategory.
    /// </summary>
    internal interface ILogEntryDB
    {
        /// <summary>
        /// Deletes the given entry.
        /// </summary>
        void Delete(LogEntry logEntry);
        /// <summary>
        /// Removes every log entry, of every category.
        /// </summary>
        void DeleteAll();
        /// <summary>
        /// Deletes entries older than the given time, in every category.
        /// </summary>
        void DeleteBeforeDateTime(DateTime dateTime);
        void DeleteBeforeDateTimeByLogEntryCategoryID(DateTime dateTime, LogEntryCategories logEntryCategoryID);
        void DeleteBeforeDateTimeByLogEntryCategoryIDSubCategoryID(DateTime dateTime, LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID);
        void DeleteBeforeDateTimeByLogEntryCategoryIDSubCategoryIDSubSubCategoryID(DateTime dateTime, LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID, LogEntrySubSubCategories logEntrySubSubCategoryID);
        /// <summary>
        /// Deletes one entry by its Guid.
        /// </summary>
        void DeleteByLogEntryID(Guid logEntryID);
        void DeleteByLogEntryCategoryID(LogEntryCategories logEntryCategoryID);
        void DeleteByLogEntryCategoryIDSubCategoryID(LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID);
        void DeleteByLogEntryCategoryIDSubCategoryIDSubSubCategoryID(LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID, LogEntrySubSubCategories logEntrySubSubCategoryID);
        /// <summary>
        /// Returns the entry with the given Guid.
        /// </summary>
        LogEntry GetByLogEntryID(Guid logEntryID);
        List<LogEntry> GetByLogEntryCategoryID(LogEntryCategories logEntryCategoryID);
        List<LogEntry> GetByLogEntryCategoryIDSubCategoryID(LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID);
        List<LogEntry> GetByLogEntryCategoryIDSubCategoryIDSubSubCategoryID(LogEntryCategories logEntryCategoryID, LogEntrySubCategories logEntrySubCategoryID, LogEntrySubSubCategories logEntrySubSubCategoryID);
        /// <summary>
        /// Finds entries by log entry type.
        /// </summary>
        List<LogEntry> GetByLogEntryTypeID(LogEntryTypes logEntryTypeID);
        /// <summary>
        /// Saves one entry.
        /// </summary>
        void Save(LogEntry logEntry);
        /// <summary>
        /// Saves a list of entries.
        /// </summary>
        void Save(List<LogEntry> logEntries);
    }
}
