using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
    /// <summary>
    /// Interface of LogEntryType
    /// </summary>
    public interface ILogEntryType
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// LogEntryTypeID property.
        /// </summary>
		[DataMember()]
        int LogEntryTypeID { get; set; }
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
