#pragma warning disable 1591
namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// This class represents the list of LogEntry Sources and is read from the LogEntrySource table.
    /// </summary>
    public class LogEntrySource
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LogEntrySource()
        {
        }

        /// <summary>
        /// Typed as the enum, so each row's ID maps onto a LogEntrySources member; an unlisted ID
        /// still converts but names no value.
        /// </summary>
        public LogEntrySources LogEntrySourceID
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
