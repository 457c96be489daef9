using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib.Data
{
    /// <summary>
    /// Message details are tied to a log entry.
    /// </summary>
    internal interface ILogEntryDetailMessageDB
    {
        /// <summary>
        /// Returns all message details under one log entry.
        /// </summary>
        List<LogEntryDetailMessage> GetByLogEntryID(Guid logEntryID);

        /// <summary>
        /// Returns one message detail by its Guid.
        /// </summary>
        LogEntryDetailMessage GetByLogEntryDetailMessageID(Guid logEntryDetailMessageID);

        /// <summary>
        /// Saves one message detail.
        /// </summary>
        void Save(LogEntryDetailMessage logEntryDetailMessage);

        /// <summary>
        /// Saves a list of message details.
        /// </summary>
        void Save(List<LogEntryDetailMessage> logEntryDetailMessages);
    }
}
