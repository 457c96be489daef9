#pragma warning disable 1591
namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// This class represents the list of LogEntry Catagories and is read from the LogEntrySubCatagory table.
    /// </summary>
    public class LogEntrySubCategory
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LogEntrySubCategory()
        {
        }
        /// <summary>
        /// Typed as the enum, so each row's ID maps onto a LogEntrySubCategories member; an
        /// unlisted ID converts but names no value.
        /// </summary>
        public LogEntrySubCategories LogEntrySubCategoryID
        {
            get;
            set;
        }
        public string EnumName
        {
            get;
            set;
        }
        public string LocalizationEnumName
        {
            get;
            set;
        }
    }
}
