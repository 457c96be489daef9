namespace Obrefen.DeviceManagement.Entities.MailServers
{
	/// <summary>
	/// Starts at 1, so a default zero matches no owner.
	/// </summary>
	public enum MailServerOwnerType
	{
		XDM = 1,
        MobilePrint = 2
	}
}
