using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.EIP
{
	/// <summary>
	/// EIPApplicationList interface class 
	/// </summary>
	public interface IEIPApplicationList
	{
        #region Properties
		/// <summary>
		/// DeviceID here is an int, not the Guid DeviceID on IDevice.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		int EIPApplicationListID { get; set;}
		[DataMember]
		int DeviceID { get; set;}
		/// <summary>
		/// DateTime cannot be null, so an unset insert date serializes as DateTime.MinValue.
		/// </summary>
		[DataMember]
		DateTime DateInserted { get; set;}
		[DataMember]
		string ApplicationName { get; set;}
        #endregion
	}
	
}
