using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.LogEntry
{
	/// <summary>
	/// LogEntry interface class 
	/// </summary>
	public interface ILogEntry
	{
        #region Properties
		/// <summary>
		/// The type, priority and category ids are ints, and nothing here checks them against
		/// ILogEntryCategory.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		Guid LogEntryID { get; set;}
		[DataMember]
		int LogEntryTypeID { get; set;}
		[DataMember]
		int LogEntryPriorityID { get; set;}
		[DataMember]
		int LogEntryCategoryID { get; set;}
		[DataMember]
		int LogEntrySubCategoryID { get; set;}
		/// <summary>
		/// The category is split across three separate int levels.
		/// </summary>
		[DataMember]
		int LogEntrySubSubCategoryID { get; set;}
		[DataMember]
		string LogEntryLiteralName { get; set;}
		[DataMember]
		int LogEntrySourceID { get; set;}
		/// <summary>
		/// Created is a DateTime, so an unset value serializes as DateTime.MinValue.
		/// </summary>
		[DataMember]
		DateTime Created { get; set;}
		[DataMember]
		string Username { get; set;}
        #endregion
	}
	
}
