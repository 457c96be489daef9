namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_Task_CredentialCtrl
	{
		protected Devices_ConfigSets_Security_AdminAccessCtrl AdminAccessCtrl1;
		protected Devices_ConfigSets_Security_SNMPAccessCtrl SNMPAccessCtrl1;
	}
}
