using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    #region ILogEntrySourceDB Interface
    /// <summary>
    /// Interface for log entry sources.
    /// </summary>
    internal interface ILogEntrySourceDB
    {
        /// <summary>
        /// The lookup key is the LogEntrySources enum, so a source is always named by an enum
        /// value.
        /// </summary>
        LogEntrySource GetByLogEntrySourceID(LogEntrySources logEntrySourceID);
        void Save(LogEntrySource logEntrySource);
    }
    #endregion
}
