using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib.Data
{
    /// <summary>
    /// Parts are tied to an old value.
    /// </summary>
    internal interface ILogEntryDetailChangeOldValuePartDB
    {
        /// <summary>
        /// Returns all parts of one old value.
        /// </summary>
        List<LogEntryDetailChangeOldValuePart> GetByLogEntryDetailChangeOldValueID(Guid logEntryChangeDetailID);

        /// <summary>
        /// Returns one part by its Guid.
        /// </summary>
        LogEntryDetailChangeOldValuePart GetByLogEntryDetailChangeOldValuePartID(Guid logEntryDetailChangeOldValueID);

        /// <summary>
        /// Saves one part.
        /// </summary>
        void Save(LogEntryDetailChangeOldValuePart logEntryDetailChangeOldValue);

        /// <summary>
        /// Saves a list of parts.
        /// </summary>
        void Save(List<LogEntryDetailChangeOldValuePart> logEntryDetailChangeOldValues);
    }
}
