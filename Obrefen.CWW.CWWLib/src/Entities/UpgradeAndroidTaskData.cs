using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Entities {
	public class UpgradeAndroidTaskData {

		#region Public Properties

		public int TaskID { get; set; }
		public int UpgradeFileID { get; set; }
		public string TaskName { get; set; }
		public DateTime ScheduledTime { get; set; }
		public DateTime? UpgradeStartTime { get; set; }
		public DateTime? UpgradeEndTime { get; set; }
		public AndroidTaskStatusType TaskStatus { get; set; }
		/// <summary>
		/// Not created by this class; it stays null until it is assigned.
		/// </summary>
		public List<UpgradeAndroidStatusData> PrinterStatusList { get; set; }

		#endregion Public Properties
	}
}
