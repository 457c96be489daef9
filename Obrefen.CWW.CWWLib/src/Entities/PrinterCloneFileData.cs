using System;

namespace Obrefen.CWW.CWWLib.Entities {
	public class PrinterCloneFileData {

		#region Public Properties

		public int PcfID { get; set; }
		public int PcfPcmID { get; set; }
		public string PcfFilePath { get; set; }
		/// <summary>
		/// An int holds a size of at most 2147483647 bytes.
		/// </summary>
		public int PcfFileSize { get; set; }
		/// <summary>
		/// The three dates are nullable; null means that date is not recorded.
		/// </summary>
		public DateTime? PcfUploadedDate { get; set; }
		public DateTime? PcfModifiedDate { get; set; }
		public DateTime? PcfCreatedDate { get; set; }
		public string PcfModel { get; set; }
		public string PcfFileName { get; set; }
		public string PcfAttachedFileName { get; set; }
		public bool PcfDeleted { get; set; }
		public DateTime? PcfDeleteDate { get; set; }
		public string PcfDescription { get; set; }
		public string PcfUserName { get; set; }

		#endregion Public Properties
	}
}
