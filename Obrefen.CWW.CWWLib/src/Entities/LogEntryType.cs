#pragma warning disable 1591
namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// This class represents the list of LogEntry Types and is read from the LogEntryType table.
    /// </summary>
    public class LogEntryType
    {
        // Constructor
        public LogEntryType()
        {
        }

        /// <summary>
        /// Typed as the enum, so each row's ID maps onto a LogEntryTypes member; an unlisted ID
        /// converts but names no value.
        /// </summary>
        public LogEntryTypes LogEntryTypeID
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
