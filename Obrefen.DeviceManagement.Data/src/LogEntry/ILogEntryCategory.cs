using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.LogEntry
{
	/// <summary>
	/// LogEntryCategory interface class 
	/// </summary>
	public interface ILogEntryCategory
	{
        #region Properties
		/// <summary>
		/// EnumName and LocalizationEnumName are separate strings, each serialized as is.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		int LogEntryCategoryID { get; set;}
		[DataMember]
		string EnumName { get; set;}
		[DataMember]
		string LocalizationEnumName { get; set;}
        #endregion
	}
	
}
