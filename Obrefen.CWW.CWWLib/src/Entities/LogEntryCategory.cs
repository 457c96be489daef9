#pragma warning disable 1591
namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// This class represents the list of LogEntry Catagories and is read from the LogEntryCatagory table.
    /// </summary>
    public class LogEntryCategory
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LogEntryCategory()
        {
        }

        /// <summary>
        /// Typed as the enum, so each row's ID maps onto a LogEntryCategories member; an ID with no
        /// matching member still converts but names no value.
        /// </summary>
        public LogEntryCategories LogEntryCategoryID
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
