using System;

namespace Obrefen.CWW.Discovery
{
	/// <summary>
	/// Values of the device-information library. A usage counter of -1 is one the device did not
	/// report (see DetailedVolumeAndUsage).
	/// </summary>
	public class TalriraDeviceInfoConstants
	{
		public const Int64 kDOP_INT64_UNSUPPORTED = -1;
	}
}
