using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
    /// <summary>
    /// Interface of LogEntrySource
    /// </summary>
    public interface ILogEntrySource
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// LogEntrySourceID property.
        /// </summary>
		[DataMember()]
        int LogEntrySourceID { get; set; }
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
