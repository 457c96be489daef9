namespace Obrefen.CWW.CWWLib.Entities {
	public class XsmSettingsRemoteAccess {

		#region Public Constructors

		public XsmSettingsRemoteAccess() {
			// CommandSchedule is created here because Copy calls CommandSchedule.Copy().
			CommandSchedule = new Schedule();
		}

		#endregion Public Constructors

		#region Public Properties

		public bool CommandDeleteDeviceEnabled { get; set; }
		public bool CommandDeviceExportEnabled { get; set; }
		public bool CommandDiscoveriesEnabled { get; set; }
		public bool CommandGetDeviceStatusEnabled { get; set; }
		/// <summary>
		/// Always reads true; the empty private setter discards any value, so Copy and any
		/// deserializer cannot turn this command off.
		/// </summary>
		public bool CommandGetSettingsEnabled { get { return (true); } private set { } }
		public bool CommandNetworkSettingsEnabled { get; set; }
		public bool CommandPrintTestPageEnabled { get; set; }
		public bool CommandRebootDeviceEnabled { get; set; }
		public bool CommandMoveAccountRegistrationEnabled { get; set; }
		public Schedule CommandSchedule { get; set; }
		public bool CommandSetLicenseEnabled { get; set; }
		public bool CommandStartStopManagingDeviceEnabled { get; set; }
		public bool CommandTroubleshootDeviceEnabled { get; set; }
		public bool CommandUpgradeDeviceEnabled { get; set; }
		public bool WebRequestsEnabled { get; set; }

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Makes a separate copy of every command flag and the schedule.
		/// </summary>
		public XsmSettingsRemoteAccess Copy() {
			XsmSettingsRemoteAccess retval = new XsmSettingsRemoteAccess();
			retval.CommandDeleteDeviceEnabled = this.CommandDeleteDeviceEnabled;
			retval.CommandDeviceExportEnabled = this.CommandDeviceExportEnabled;
			retval.CommandDiscoveriesEnabled = this.CommandDiscoveriesEnabled;
			retval.CommandGetDeviceStatusEnabled = this.CommandGetDeviceStatusEnabled;
			retval.CommandGetSettingsEnabled = this.CommandGetSettingsEnabled;
			retval.CommandMoveAccountRegistrationEnabled = this.CommandMoveAccountRegistrationEnabled;
			retval.CommandNetworkSettingsEnabled = this.CommandNetworkSettingsEnabled;
			retval.CommandPrintTestPageEnabled = this.CommandPrintTestPageEnabled;
			retval.CommandRebootDeviceEnabled = this.CommandRebootDeviceEnabled;
			retval.CommandSetLicenseEnabled = this.CommandSetLicenseEnabled;
			retval.CommandSchedule = this.CommandSchedule.Copy();
			retval.CommandStartStopManagingDeviceEnabled = this.CommandStartStopManagingDeviceEnabled;
			retval.CommandTroubleshootDeviceEnabled = this.CommandTroubleshootDeviceEnabled;
			retval.CommandUpgradeDeviceEnabled = this.CommandUpgradeDeviceEnabled;
			// WebRequestsEnabled is not carried over: a copy always starts with it false, whatever
			// the source had.
			retval.WebRequestsEnabled = false;
			return retval;
		}

		#endregion Public Methods
	}
}
