using System;
using System.Collections.Generic;

namespace CaldaNex.Process
{
	public class SecurityDashboardDataElement
	{
		// configuration compliance
		public ConfigurationCompliance ConfigurationCompliance { get; set; }
		// password compliance
		public PasswordCompliance PasswordCompliance { get; set; }
		// firmware compliance
		public FirmwareCompliance FirmwareCompliance { get; set; }
	}

	public class ConfigurationCompliance
	{
		public DateTime LastRunTime { get; set; }
		public OverallCompliance OverallCompliance { get; set; }
		public IList<TrendChart> TrendChart { get; set; }		
	}

	public class PasswordCompliance
	{
		public DateTime LastRunTime { get; set; }
		public OverallCompliance OverallCompliance { get; set; }
		public IList<TrendChart> TrendChart { get; set; }
	}

	public class FirmwareCompliance
	{
		public DateTime LastRunTime { get; set; }
		public OverallCompliance OverallCompliance { get; set; }
		public IList<TrendChart> TrendChart { get; set; }
	}
}
