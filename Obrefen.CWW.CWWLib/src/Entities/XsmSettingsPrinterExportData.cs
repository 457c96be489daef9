namespace Obrefen.CWW.CWWLib.Entities {
	public class XsmSettingsPrinterExportData {

		#region Private Member Variables

		/// <summary>
		/// -1 is the value until a field ID is assigned; FieldID is copied but Equals and
		/// GetHashCode ignore it.
		/// </summary>
		private int fieldID = -1;

		#endregion Private Member Variables

		#region Public Constructors

		public XsmSettingsPrinterExportData() {
		}

		#endregion Public Constructors

		#region Public Properties

		public int FieldID {
			get {
				return (fieldID);
			}
			set {
				fieldID = value;
			}
		}
		public string FieldName { get; set; }
		public bool Send { get; set; }
		public bool SendEnabledLocally { get; set; }

		#endregion Public Properties

		#region Public Methods

		public XsmSettingsPrinterExportData Copy() {
			XsmSettingsPrinterExportData retval = new XsmSettingsPrinterExportData();
			retval.FieldID = this.FieldID;
			retval.FieldName = this.FieldName;
			retval.Send = this.Send;
			retval.SendEnabledLocally = this.SendEnabledLocally;

			return retval;
		}

		public override bool Equals(object xsmSettingsPrinterExportData) {
			if (xsmSettingsPrinterExportData == null) {
				return (false);
			}

			// String != compares by value; two null names count as equal.
			if (this.FieldName != ((XsmSettingsPrinterExportData)xsmSettingsPrinterExportData).FieldName) {
				return (false);
			}

			if (this.Send != ((XsmSettingsPrinterExportData)xsmSettingsPrinterExportData).Send) {
				return (false);
			}

			if (this.SendEnabledLocally != ((XsmSettingsPrinterExportData)xsmSettingsPrinterExportData).SendEnabledLocally) {
				return (false);
			}

			return (true);
		}

		public override int GetHashCode() {
			// A null FieldName throws here, although Equals accepts it.
			return this.FieldName.GetHashCode() ^ this.Send.GetHashCode() ^ this.SendEnabledLocally.GetHashCode();
		}

		#endregion Public Methods
	}
}
