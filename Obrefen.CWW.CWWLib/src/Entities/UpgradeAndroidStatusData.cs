using System;

namespace Obrefen.CWW.CWWLib.Entities {
	public class UpgradeAndroidStatusData {

		#region Public Properties

		public int TaskID { get; set; }
		public int PrinterID { get; set; }
		public AndroidDeviceUpgradeStatusType UpgradeStatus { get; set; }
		public DateTime? StatusDateTime { get; set; }
		public string FailureReason { get; set; }
		public string OriginalSoftwareLevel { get; set; }
		public string FinalSoftwareLevel { get; set; }

		#endregion Public Properties
	}
}
