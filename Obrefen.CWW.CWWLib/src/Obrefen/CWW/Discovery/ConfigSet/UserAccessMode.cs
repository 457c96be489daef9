namespace Obrefen.CWW.Discovery.ConfigSet
{
	/// <summary>
	/// How a config set or task applies the SNMP access credentials, stored as an int in
	/// SNMPAccess.UserAccessMode and set by the web's SNMPAccessCtrl and config-set task pages:
	/// keep the config set's own (0, a clean load's "no change"), use the entered settings,
	/// commit them to the device, or no access to the printer (the task credential step).
	/// </summary>
	public enum UserAccessMode
	{
		As_Config_Set = 0,
		Use_These_Settings = 1,
		Commit = 2,
		NoAccessToPrinter = 3
	}
}
