namespace Obrefen.CWW.CWWLib
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Collections.Generic;

    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.Entities;
    using Obrefen.CWW.logger;

    /// <summary>
    /// Stores detail changes, which are tied to a log entry.
    /// </summary>
    internal interface ILogEntryDetailChangeDB
    {
        /// <summary>
        /// DeepSave is the member meant for saving a change together with its related values; Save
        /// handles the change row itself.
        /// </summary>
        void DeepSave(LogEntryDetailChange logEntryDetailChange);
        /// <summary>
        /// Applies DeepSave to each change in the list.
        /// </summary>
        void DeepSave(List<LogEntryDetailChange> logEntryDetailChanges);
        /// <summary>
        /// Returns all changes under one log entry.
        /// </summary>
        List<LogEntryDetailChange> GetByLogEntryID(Guid logEntryID);
        /// <summary>
        /// Returns one change by its Guid.
        /// </summary>
        LogEntryDetailChange GetByLogEntryDetailChangeID(Guid logEntryDetailChangeID);
        /// <summary>
        /// Saves the change row.
        /// </summary>
        void Save(LogEntryDetailChange logEntryDetailChange);
        /// <summary>
        /// Saves a list of change rows.
        /// </summary>
        void Save(List<LogEntryDetailChange> logEntryDetailChanges);
    }
}
