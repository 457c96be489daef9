using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.LogEntry
{
	/// <summary>
	/// LogEntryDetailChangeName interface class 
	/// </summary>
	public interface ILogEntryDetailChangeName
	{
        #region Properties
		/// <summary>
		/// Child of ILogEntryDetailChange, linked by LogEntryDetailChangeID.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		Guid LogEntryDetailChangeNameID { get; set;}
		[DataMember]
		Guid LogEntryDetailChangeID { get; set;}
		/// <summary>
		/// OrderIndex sets the order among name parts; ValueType is an int stored next to the
		/// string Value.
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
