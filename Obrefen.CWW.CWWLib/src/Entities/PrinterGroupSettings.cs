namespace Obrefen.CWW.CWWLib.Entities {
	public class PrinterGroupSettings {

		#region Public Constructors

		/// <summary>
		/// All three members start as new objects, so a new instance has no nulls.
		/// </summary>
		public PrinterGroupSettings() {
			PrinterExtendedDataSchedule = new Schedule();
			SnmpSettingsTimeoutRetries = new SnmpSettingsTimeoutRetries();
			PrinterPowerUsageDataSchedule = new Schedule();
		}

		#endregion Public Constructors

		#region Public Properties

		public Schedule PrinterExtendedDataSchedule { get; set; }
		public SnmpSettingsTimeoutRetries SnmpSettingsTimeoutRetries { get; set; }
		public Schedule PrinterPowerUsageDataSchedule { get; set; }

		#endregion Public Properties
	}
}
