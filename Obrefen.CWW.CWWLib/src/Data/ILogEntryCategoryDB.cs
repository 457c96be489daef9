using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib.Data
{
    /// <summary>
    /// Stores log entry categories.
    /// </summary>
    internal interface ILogEntryCategoryDB
    {
        /// <summary>
        /// Looks a category up by its enum value.
        /// </summary>
        LogEntryCategory GetByLogEntryCategoryID(LogEntryCategories logEntryCategoryID);

        /// <summary>
        /// Saves the category.
        /// </summary>
        void Save(LogEntryCategory logEntryCategory);
    }
}
