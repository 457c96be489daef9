using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    #region ILogEntryDetailOperationDB Interface
    /// <summary>
    /// Interface for log entry detail operations.
    /// </summary>
    internal interface ILogEntryDetailOperationDB
    {
        /// <summary>
        /// Returns every detail operation recorded under one log entry; the two Save overloads
        /// accept either a single item or a batch.
        /// </summary>
        List<LogEntryDetailOperation> GetByLogEntryID(Guid logEntryID);
        LogEntryDetailOperation GetByLogEntryDetailOperationID(Guid logEntryDetailOperationID);
        /// <summary>
        /// Saving a list is a separate overload, so callers holding many operations need not loop
        /// over the single-item Save.
        /// </summary>
        void Save(LogEntryDetailOperation logEntryDetailOperation);
        void Save(List<LogEntryDetailOperation> logEntryDetailOperations);
    }
    #endregion
}
