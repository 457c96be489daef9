using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.LogEntry
{
	/// <summary>
	/// LogEntryDetailChangeNewValue interface class 
	/// </summary>
	public interface ILogEntryDetailChangeNewValue
	{
        #region Properties
		/// <summary>
		/// Child of ILogEntryDetailChange; pairs with the old value record of the same shape.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		Guid LogEntryDetailChangeNewValueID { get; set;}
		[DataMember]
		Guid LogEntryDetailChangeID { get; set;}
		[DataMember]
		string FormatString { get; set;}
		/// <summary>
		/// FormatStringType is an int tag stored beside FormatString.
		/// </summary>
		[DataMember]
		int FormatStringType { get; set;}
		[DataMember]
		int OrderIndex { get; set;}
        #endregion
	}
	
}
