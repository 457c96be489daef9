using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Entities.MobilePrinting
{
	/// <summary>
	/// EnumMember on each value lets the data contract serialiser send it by name; a value without
	/// it cannot be serialised.
	/// </summary>
	[DataContract]
	public enum JobTypes
	{
		[EnumMember]
		Other						= 0,
		[EnumMember]
		Print						= 1,
		[EnumMember]
		Copy						= 2,
		[EnumMember]
		FaxSend						= 3,
		[EnumMember]
		FaxRec						= 4,
		[EnumMember]
		Scan						= 5
	}
}
