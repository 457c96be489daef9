using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib.Data
{
    /// <summary>
    /// Email details are tied to a log entry.
    /// </summary>
    internal interface ILogEntryDetailEmailDB
    {
        /// <summary>
        /// Returns all email details under one log entry.
        /// </summary>
        List<LogEntryDetailEmail> GetByLogEntryID(Guid logEntryID);

        /// <summary>
        /// Returns one email detail by its Guid.
        /// </summary>
        LogEntryDetailEmail GetByLogEntryDetailEmailID(Guid logEntryDetailEmailID);
        
        /// <summary>
        /// Saves one email detail.
        /// </summary>
        void Save(LogEntryDetailEmail logEntryDetailEmail);

        /// <summary>
        /// Saves a list of email details.
        /// </summary>
        void Save(List<LogEntryDetailEmail> logEntryDetailEmails);
    }
}
