using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
    /// <summary>
    /// Interface of LogEntryPriority
    /// </summary>
    public interface ILogEntryPriority
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// LogEntryPriorityID property.
        /// </summary>
		[DataMember()]
        int LogEntryPriorityID { get; set; }
        /// <summary>
        /// EnumName property.
        /// </summary>
		[DataMember()]
        string EnumName { get; set; }
        /// <summary>
        /// LocalizationEnumName property.
        /// </summary>
		[DataMember()]
        string LocalizationEnumName { get; set; }
    }
}
