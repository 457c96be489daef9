using System;

namespace CaldaNex.Process
{
	public class TrendChart
	{
		public int TotalDeviceCount { get; set; }
		public int ComplianceDevice { get; set; }
		public int NoncomplianceDevice { get; set; }
		public int ComplianceWarningDevice { get; set; }
		public int PropertyValueNotSupported { get; set; }
		public string ProcessMonth { get; set; }
		public DateTime LastRunTime { get; set; }
	}
}
