using System;

namespace Obrefen.CWW.CWWLib.Entities {
	public class PrinterCloneStatusData {

		#region Public Properties

		public int TaskID { get; set; }
		public int PrinterID { get; set; }
		public PrinterCloneStatusType CloneStatus { get; set; }
		/// <summary>
		/// Null means no status time has been recorded.
		/// </summary>
		public DateTime? StatusDateTime { get; set; }
		public string IPAddress { get; set; }
		public string PrinterModel { get; set; }

		#endregion Public Properties
	}
}
