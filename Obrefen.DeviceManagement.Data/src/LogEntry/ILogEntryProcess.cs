using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
    /// <summary>
    /// Interface of LogEntryProcess
    /// </summary>
    public interface ILogEntryProcess
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// LogEntryProcessID property.
        /// </summary>
		[DataMember()]
        int LogEntryProcessID { get; set; }
        /// <summary>
        /// LogEntryID property.
        /// </summary>
		[DataMember()]
        Guid LogEntryID { get; set; }
        /// <summary>
        /// ExportedToXsm property.
        /// </summary>
		[DataMember()]
        bool ExportedToXsm { get; set; }
    }
}
