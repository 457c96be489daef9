using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib.Data
{
    /// <summary>
    /// Names are tied to a detail change.
    /// </summary>
    internal interface ILogEntryDetailChangeNameDB
    {
        /// <summary>
        /// Returns all names under one detail change.
        /// </summary>
        List<LogEntryDetailChangeName> GetByLogEntryDetailChangeID(Guid logEntryChangeDetailID);

        /// <summary>
        /// Returns one name by its Guid.
        /// </summary>
        LogEntryDetailChangeName GetByLogEntryDetailChangeNameID(Guid logEntryDetailChangeNameID);

        /// <summary>
        /// Saves one name.
        /// </summary>
        void Save(LogEntryDetailChangeName logEntryDetailChangeName);

        /// <summary>
        /// Saves a list of names.
        /// </summary>
        void Save(List<LogEntryDetailChangeName> logEntryDetailChangeNames);
    }
}
