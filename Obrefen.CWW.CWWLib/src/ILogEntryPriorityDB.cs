using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    #region ILogEntryPriorityDB Interface
    /// <summary>
    /// Interface for log entry priorities.
    /// </summary>
    internal interface ILogEntryPriorityDB
    {
        /// <summary>
        /// The lookup key is the LogEntryPriorities enum rather than a raw number, so only enum
        /// values can be passed.
        /// </summary>
        LogEntryPriority GetByLogEntryPriorityID(LogEntryPriorities logEntryPriorityID);
        void Save(LogEntryPriority logEntryPriority);
    }
    #endregion
}
