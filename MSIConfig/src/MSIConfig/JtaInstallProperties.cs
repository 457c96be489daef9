namespace MSIConfig
{
	/// <summary>
	/// Summary description for JtaInstallProperties.
	/// </summary>
	public class JtaInstallProperties
	{
		public string	InstalledVersion	= string.Empty;
		public string	URL					= string.Empty;
		public string	ReportImmediate		= "1";
		public string	ReportingTimeHour	= "0";
		public string	ReportingTimeInterval = "0";
		public string	SSLEnabled			= "0";
		public string	HandShakeInterval	= "720";
		public string	RemovalDate			= "null";
		public string	FailureRemovalTimeOut = "60";
		public string	AttribJobNameEnabled = "1";
		public string	AttribUserNameEnabled = "1";
		public string	AttribClientMachineNameEnabled = "1";
		public string	AttribPrintServerNameEnabled = "1";
		public string	EmailAlertsEnabled = "0";
		public string	CommunicationFailureTimeout = "10080";

		public JtaInstallProperties()
		{
		}
	}
}
