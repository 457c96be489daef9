#pragma warning disable 1591
namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// This class represents the list of LogEntry Priorities and is read from the LogEntryPriority table.
    /// </summary>
    public class LogEntryPriority
    {
        // Constructor
        public LogEntryPriority()
        {
        }

        /// <summary>
        /// Typed as the enum, so each row's ID maps onto a LogEntryPriorities member; unknown IDs
        /// convert but match no named value.
        /// </summary>
        public LogEntryPriorities LogEntryPriorityID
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
