namespace Obrefen.CWW
{
	/// <summary>
	/// Menu ids (TreeMenu.ParentId of the settings search results) of the config-set editor's security
	/// sub-tabs, as NextDMConfigSetBaseCtrl opens the panels a search hit. The editor's other tabs use
	/// their ids as numbers (16 to 31 general and protocol, 32 to 41 scan, 52 to 54 accounting); the ten
	/// security sub-tabs take 42 to 51, in the order the editor lists them.
	/// </summary>
	public enum TreeMenuParentMenuIds
	{
		SecurityAdminAccessSetting = 42,
		SNMP = 43,
		LockDownSecurity = 44,
		UserAuthentication = 45,
		AccessControl = 46,
		DataErase = 47,
		DigitalCertificates = 48,
		SystemTimeout = 49,
		McAfeeEmbeddedID = 50,
		USBPortSecurity = 51
	}
}
