namespace Obrefen.DeviceManagement.Entities.MailServers
{
	/// <summary>
	/// Starts at 1, so a default zero matches no account type.
	/// </summary>
	public enum IncomingAccountType
	{
		POP3		= 1,
		IMAP		= 2
	}
}
