using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib.Data
{
    /// <summary>
    /// Old values are tied to a detail change.
    /// </summary>
    internal interface ILogEntryDetailChangeOldValueDB
    {
        /// <summary>
        /// DeepSave is the member meant for saving a value together with its parts; Save handles
        /// the value row itself.
        /// </summary>
        void DeepSave(LogEntryDetailChangeOldValue logEntryDetailChange);

        /// <summary>
        /// Applies DeepSave to each value in the list.
        /// </summary>
        void DeepSave(List<LogEntryDetailChangeOldValue> logEntryDetailChanges);

        /// <summary>
        /// Returns all old values under one detail change.
        /// </summary>
        List<LogEntryDetailChangeOldValue> GetByLogEntryDetailChangeID(Guid logEntryChangeDetailID);

        /// <summary>
        /// Returns one old value by its Guid.
        /// </summary>
        LogEntryDetailChangeOldValue GetByLogEntryDetailChangeOldValueID(Guid logEntryDetailChangeOldValueID);

        /// <summary>
        /// Saves the value row.
        /// </summary>
        void Save(LogEntryDetailChangeOldValue logEntryDetailChangeOldValue);

        /// <summary>
        /// Saves a list of value rows.
        /// </summary>
        void Save(List<LogEntryDetailChangeOldValue> logEntryDetailChangeOldValues);
    }
}
