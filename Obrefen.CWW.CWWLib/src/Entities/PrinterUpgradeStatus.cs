using System;
using static Obrefen.CWW.CWWLib.Enums.FirmwareEnums;

namespace Obrefen.CWW.CWWLib.Entities {
	public class PrinterUpgradeStatus {

		#region Public Properties

		public FirmwarePolicyType PolicyType { get; set; }
		public Obrefen.CWW.CWWLib.Enums.FirmwareEnums.FirmwarePolicyMatchType MatchType { get; set; }
		public string SerialNumber { get; set; }
		public string IpAddress { get; set; }
		public string PrinterModel { get; set; }
		/// <summary>
		/// Qualified in full because this class is also named PrinterUpgradeStatus and would
		/// otherwise hide the enum.
		/// </summary>
		public Enums.FirmwareEnums.PrinterUpgradeStatus Status { get; set; }
		public string OriginalFirmware { get; set; }
		public string FinalFirmware { get; set; }
		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public string UpgradeFile { get; set; }
		public string Description { get; set; }
		public string HostName { get; set; }

		#endregion Public Properties
	}
}
