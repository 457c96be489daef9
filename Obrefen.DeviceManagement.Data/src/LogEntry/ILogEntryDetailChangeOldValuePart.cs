using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
    /// <summary>
    /// Interface of LogEntryDetailChangeOldValuePart
    /// </summary>
    public interface ILogEntryDetailChangeOldValuePart
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// LogEntryDetailChangeOldValuePartID property.
        /// </summary>
		[DataMember()]
        Guid LogEntryDetailChangeOldValuePartID { get; set; }
        /// <summary>
        /// LogEntryDetailChangeOldValueID property.
        /// </summary>
		[DataMember()]
        Guid LogEntryDetailChangeOldValueID { get; set; }
        /// <summary>
        /// OrderIndex property.
        /// </summary>
		[DataMember()]
        int OrderIndex { get; set; }
        /// <summary>
        /// ValueType property.
        /// </summary>
		[DataMember()]
        int ValueType { get; set; }
        /// <summary>
        /// Value property.
        /// </summary>
		[DataMember()]
        string Value { get; set; }
    }
}
