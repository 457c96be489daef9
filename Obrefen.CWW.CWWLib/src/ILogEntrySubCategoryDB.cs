using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    #region ILogEntrySubCategoryDB Interface
    /// <summary>
    /// Interface for log entry sub categories.
    /// </summary>
    internal interface ILogEntrySubCategoryDB
    {
        /// <summary>
        /// The lookup key is the LogEntrySubCategories enum rather than an integer column value.
        /// </summary>
        LogEntrySubCategory GetByLogEntrySubCategoryID(LogEntrySubCategories logEntrySubCategoryID);
        void Save(LogEntrySubCategory logEntrySubCategory);
    }
    #endregion
}
