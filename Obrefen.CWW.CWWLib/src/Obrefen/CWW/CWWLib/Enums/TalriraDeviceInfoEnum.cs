using System;

namespace Obrefen.CWW.Discovery
{
	/// <summary>
	/// Which device information CTalriraDeviceInfo.GetDeviceInfo is asked for; flags, combined into
	/// the ops the history collection passes. kOP_VOLUME is the basic usage volume (the same 8 as
	/// MimeZo.Models.CTalriraDeviceInfo.GET_BASICVOLUMEANDUSAGE, which SchedHistory tests for);
	/// 2 is that class's GET_BASICSTATUS.
	/// </summary>
	[Flags]
	public enum TalriraDeviceInfoEnum : long
	{
		kOP_PRODUCT_SERIALNUMBER = 1,
		kOP_SYSTEM = 4,
		kOP_VOLUME = 8,
		kOP_DETAILED_VOLUME = 16
	}
}
