using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.LogEntry
{
	/// <summary>
	/// LogEntryDetailChange interface class 
	/// </summary>
	public interface ILogEntryDetailChange
	{
        #region Properties
		/// <summary>
		/// Child of ILogEntry, linked by the Guid LogEntryID.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		Guid LogEntryDetailChangeID { get; set;}
		[DataMember]
		Guid LogEntryID { get; set;}
		[DataMember]
		string NameFormatStringLocalizationEnum { get; set;}
		/// <summary>
		/// OrderIndex sets the order among detail changes within one log entry.
		/// </summary>
		[DataMember]
		int OrderIndex { get; set;}
        #endregion
	}
	
}
