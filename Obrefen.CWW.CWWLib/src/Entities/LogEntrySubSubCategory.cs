#pragma warning disable 1591
namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// This class represents the list of LogEntry Sub-Sub Catagories and is read from the LogEntrySubSubCatagory table.
    /// </summary>
    public class LogEntrySubSubCategory
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LogEntrySubSubCategory()
        {
        }

        /// <summary>
        /// Typed as the enum, so each row's ID maps onto a LogEntrySubSubCategories member; an
        /// unlisted ID still converts but names no value.
        /// </summary>
        public LogEntrySubSubCategories LogEntrySubSubCategoryID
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
