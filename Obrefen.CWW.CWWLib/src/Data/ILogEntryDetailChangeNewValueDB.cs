using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib.Data
{
    /// <summary>
    /// New values are tied to a detail change.
    /// </summary>
    internal interface ILogEntryDetailChangeNewValueDB
    {
        /// <summary>
        /// DeepSave is the member meant for saving a value together with its parts; Save handles
        /// the value row itself.
        /// </summary>
        void DeepSave(LogEntryDetailChangeNewValue logEntryDetailChange);

        /// <summary>
        /// Applies DeepSave to each value in the list.
        /// </summary>
        void DeepSave(List<LogEntryDetailChangeNewValue> logEntryDetailChanges);

        /// <summary>
        /// Returns all new values under one detail change.
        /// </summary>
        List<LogEntryDetailChangeNewValue> GetByLogEntryDetailChangeID(Guid logEntryChangeDetailID);

        /// <summary>
        /// Returns one new value by its Guid.
        /// </summary>
        LogEntryDetailChangeNewValue GetByLogEntryDetailChangeNewValueID(Guid logEntryDetailChangeNewValueID);

        /// <summary>
        /// Saves the value row.
        /// </summary>
        void Save(LogEntryDetailChangeNewValue logEntryDetailChangeNewValue);

        /// <summary>
        /// Saves a list of value rows.
        /// </summary>
        void Save(List<LogEntryDetailChangeNewValue> logEntryDetailChangeNewValues);
    }
}
