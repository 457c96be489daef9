using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.LogEntry
{
	/// <summary>
	/// LogEntryDetailChangeNewValuePart interface class 
	/// </summary>
	public interface ILogEntryDetailChangeNewValuePart
	{
        #region Properties
		/// <summary>
		/// Child of ILogEntryDetailChangeNewValue, linked by LogEntryDetailChangeNewValueID.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		Guid LogEntryDetailChangeNewValuePartID { get; set;}
		[DataMember]
		Guid LogEntryDetailChangeNewValueID { get; set;}
		/// <summary>
		/// OrderIndex sets the order of the parts within one new value.
		/// </summary>
		[DataMember]
		int OrderIndex { get; set;}
		[DataMember]
		int ValueType { get; set;}
		[DataMember]
		string Value { get; set;}
        #endregion
	}
	
}
