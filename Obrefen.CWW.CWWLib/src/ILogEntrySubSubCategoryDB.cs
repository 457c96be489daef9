using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    #region ILogEntrySubSubCategoryDB Interface
    /// <summary>
    /// Interface for log entry sub sub categories.
    /// </summary>
    internal interface ILogEntrySubSubCategoryDB
    {
        /// <summary>
        /// The lookup key is the LogEntrySubSubCategories enum, matching the other log entry lookup
        /// tables.
        /// </summary>
        LogEntrySubSubCategory GetByLogEntrySubSubCategoryID(LogEntrySubSubCategories logEntrySubSubCategoryID);
        void Save(LogEntrySubSubCategory logEntrySubSubCategory);
    }
    #endregion
}
