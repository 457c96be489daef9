namespace Obrefen.CWW.CWWLib.Entities {
	public class XsmSettingsPrinterExport {

		#region Public Constructors

		/// <summary>
		/// Schedule must not be null: Copy, Equals and GetHashCode all call into it.
		/// </summary>
		public XsmSettingsPrinterExport() {
			Schedule = new Schedule();
		}

		#endregion Public Constructors

		#region Public Properties

		public bool DeleteNonNetworkPrintersEnabled { get; set; }
		public bool JobDataExportEnabled { get; set; }
		public bool PowerUsageExportEnabled { get; set; }
		public Schedule Schedule { get; set; }
		public bool StatusAndAlertHistoryExportEnabled { get; set; }

		#endregion Public Properties

		#region Public Methods

		public XsmSettingsPrinterExport Copy() {
			XsmSettingsPrinterExport retval = new XsmSettingsPrinterExport();
			retval.DeleteNonNetworkPrintersEnabled = this.DeleteNonNetworkPrintersEnabled;
			retval.JobDataExportEnabled = this.JobDataExportEnabled;
			retval.PowerUsageExportEnabled = this.PowerUsageExportEnabled;
			retval.StatusAndAlertHistoryExportEnabled = this.StatusAndAlertHistoryExportEnabled;
			retval.Schedule = this.Schedule.Copy();

			return retval;
		}

		/// <summary>
		/// Compares the four flags and then the schedule; any other type passed in throws on the
		/// cast.
		/// </summary>
		public override bool Equals(object xsmSettingsPrinterExport) {
			if (xsmSettingsPrinterExport == null) {
				return(false);
			}

			if (this.DeleteNonNetworkPrintersEnabled != ((XsmSettingsPrinterExport)xsmSettingsPrinterExport).DeleteNonNetworkPrintersEnabled) {
				return (false);
			}

			if (this.JobDataExportEnabled != ((XsmSettingsPrinterExport)xsmSettingsPrinterExport).JobDataExportEnabled) {
				return (false);
			}

			if (this.PowerUsageExportEnabled != ((XsmSettingsPrinterExport)xsmSettingsPrinterExport).PowerUsageExportEnabled) {
				return (false);
			}

			if (this.StatusAndAlertHistoryExportEnabled != ((XsmSettingsPrinterExport)xsmSettingsPrinterExport).StatusAndAlertHistoryExportEnabled) {
				return (false);
			}

			if (!this.Schedule.Equals(((XsmSettingsPrinterExport)xsmSettingsPrinterExport).Schedule)) {
				return (false);
			}

			return (true);
		}

		public override int GetHashCode() {
			// PowerUsageExportEnabled is compared in Equals but is not part of the hash.
			return this.DeleteNonNetworkPrintersEnabled.GetHashCode() ^ this.JobDataExportEnabled.GetHashCode() ^ this.StatusAndAlertHistoryExportEnabled.GetHashCode() ^ this.Schedule.GetHashCode();
		}

		#endregion Public Methods
	}
}
