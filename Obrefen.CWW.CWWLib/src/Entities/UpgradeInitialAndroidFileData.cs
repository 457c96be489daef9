namespace Obrefen.CWW.CWWLib.Entities {
	public class UpgradeInitialAndroidFileData {

		#region Public Properties

		public int AuifID { get; set; }
		public string AuifFilepath { get; set; }
		public string AuifFileName { get; set; }
		public string AuifAttachedFileName { get; set; }
		public string AuifDescription { get; set; }
		/// <summary>
		/// An int holds a size of at most 2147483647 bytes.
		/// </summary>
		public int AuifFileSize { get; set; }

		#endregion Public Properties
	}
}
