using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Entities {
	public class XsmSettingsDataSync {

		#region Public Constructors

		/// <summary>
		/// Every reference member is created here, which Copy depends on before it copies each one.
		/// </summary>
		public XsmSettingsDataSync() {
			DataSyncSchedule = new Schedule();
			ManagedPrintersExportSettings = new XsmSettingsPrinterExport();
			ManagedPrintersStatusRetrievalSettings = new PrinterStatusRetrievalSettings();
			PrinterExportDataFields = new List<XsmSettingsPrinterExportData>();
			ReportApplicationStatusSchedule = new Schedule();
			UnmanagedPrintersExportSettings = new XsmSettingsPrinterExport();
			UnmanagedPrintersStatusRetrievalSettings = new PrinterStatusRetrievalSettings();
			SecurityCompDataExportScheule = new Schedule();
		}

		#endregion Public Constructors

		#region Public Properties

		public bool CopyPrinterAssetNumberToPrinter { get; set; }
		public bool CopyPrinterLocationToPrinter { get; set; }
		public bool CopyPrinterLocationToPrinterQueue { get; set; }
		public XsmSettingsDataSyncCustomersAndChargebackCodesSources CustomersAndChargebackCodesSource { get; set; }
		public Schedule DataSyncSchedule { get; set; }
		public XsmSettingsPrinterExport ManagedPrintersExportSettings { get; set; }
		public PrinterStatusRetrievalSettings ManagedPrintersStatusRetrievalSettings { get; set; }
		public List<XsmSettingsPrinterExportData> PrinterExportDataFields { get; set; }
		public string PrinterPropertyLanguage { get; set; }
		public XsmSettingsDataSyncPrinterPropertySources PrinterPropertySource { get; set; }
		public Schedule ReportApplicationStatusSchedule { get; set; }
		public XsmSettingsDataSyncSecurityModes SecurityMode { get; set; }
		public bool ExportAuditLog { get; set; }
		public XsmSettingsPrinterExport UnmanagedPrintersExportSettings { get; set; }
		public PrinterStatusRetrievalSettings UnmanagedPrintersStatusRetrievalSettings { get; set; }
		public Schedule SecurityCompDataExportScheule { get; set; }

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Schedules, export settings and export fields are copied as new objects.
		/// </summary>
		public XsmSettingsDataSync Copy() {
			XsmSettingsDataSync retval = new XsmSettingsDataSync();
			retval.CopyPrinterAssetNumberToPrinter = this.CopyPrinterAssetNumberToPrinter;
			retval.CopyPrinterLocationToPrinter = this.CopyPrinterLocationToPrinter;
			retval.CopyPrinterLocationToPrinterQueue = this.CopyPrinterLocationToPrinterQueue;
			retval.CustomersAndChargebackCodesSource = this.CustomersAndChargebackCodesSource;
			retval.DataSyncSchedule = this.DataSyncSchedule.Copy();
			retval.ManagedPrintersExportSettings = this.ManagedPrintersExportSettings.Copy();
			retval.ManagedPrintersStatusRetrievalSettings = this.ManagedPrintersStatusRetrievalSettings.Copy();
			retval.PrinterPropertyLanguage = this.PrinterPropertyLanguage;
			retval.PrinterPropertySource = this.PrinterPropertySource;
			retval.ReportApplicationStatusSchedule = this.ReportApplicationStatusSchedule.Copy();
			retval.SecurityMode = this.SecurityMode;
			retval.UnmanagedPrintersExportSettings = this.UnmanagedPrintersExportSettings.Copy();
			// UnmanagedPrintersStatusRetrievalSettings is copied through Copy, so the copy and the
			// original do not share that object, and a change made through one does not show
			// in the other.
			retval.UnmanagedPrintersStatusRetrievalSettings = this.UnmanagedPrintersStatusRetrievalSettings.Copy();
			retval.ExportAuditLog = this.ExportAuditLog;
			retval.SecurityCompDataExportScheule = this.SecurityCompDataExportScheule.Copy();

			// The list is rebuilt and each field is copied, so editing the copy's fields leaves
			// the original unchanged; a null PrinterExportDataFields throws in the loop.
			retval.PrinterExportDataFields = new List<XsmSettingsPrinterExportData>();
			foreach (XsmSettingsPrinterExportData xsmSettingsPrinterExportData in PrinterExportDataFields) {
				retval.PrinterExportDataFields.Add(xsmSettingsPrinterExportData.Copy());
			}

			return retval;
		}

		#endregion Public Methods
	}
}
