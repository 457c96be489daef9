using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    #region ILogEntryTypeDB Interface
    /// <summary>
    /// Interface for log entry types.
    /// </summary>
    internal interface ILogEntryTypeDB
    {
        /// <summary>
        /// The lookup key is the LogEntryTypes enum, so types are identified by enum values.
        /// </summary>
        LogEntryType GetByLogEntryTypeID(LogEntryTypes logEntryTypeID);
        void Save(LogEntryType logEntryType);
    }
    #endregion
}
