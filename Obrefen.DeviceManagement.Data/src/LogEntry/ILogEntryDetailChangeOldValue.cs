using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.LogEntry
{
	/// <summary>
	/// LogEntryDetailChangeOldValue interface class 
	/// </summary>
	public interface ILogEntryDetailChangeOldValue
	{
        #region Properties
		/// <summary>
		/// Same shape as ILogEntryDetailChangeNewValue, so a change to one usually has to be made
		/// to the other.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		Guid LogEntryDetailChangeOldValueID { get; set;}
		[DataMember]
		Guid LogEntryDetailChangeID { get; set;}
		[DataMember]
		string FormatString { get; set;}
		[DataMember]
		int FormatStringType { get; set;}
		/// <summary>
		/// OrderIndex sets the order among old values of one detail change.
		/// </summary>
		[DataMember]
		int OrderIndex { get; set;}
        #endregion
	}
	
}
