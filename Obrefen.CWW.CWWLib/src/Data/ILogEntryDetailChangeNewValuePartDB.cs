using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib.Data
{
    /// <summary>
    /// Parts are tied to a new value.
    /// </summary>
    internal interface ILogEntryDetailChangeNewValuePartDB
    {
        /// <summary>
        /// Returns all parts of one new value.
        /// </summary>
        List<LogEntryDetailChangeNewValuePart> GetByLogEntryDetailChangeNewValueID(Guid logEntryChangeDetailID);

        /// <summary>
        /// Returns one part by its Guid.
        /// </summary>
        LogEntryDetailChangeNewValuePart GetByLogEntryDetailChangeNewValuePartID(Guid logEntryDetailChangeNewValueID);

        /// <summary>
        /// Saves one part.
        /// </summary>
        void Save(LogEntryDetailChangeNewValuePart logEntryDetailChangeNewValue);

        /// <summary>
        /// Saves a list of parts.
        /// </summary>
        void Save(List<LogEntryDetailChangeNewValuePart> logEntryDetailChangeNewValues);
    }
}
