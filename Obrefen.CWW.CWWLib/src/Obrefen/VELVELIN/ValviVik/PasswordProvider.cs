using Microsoft.Web.Services3.Security.Tokens;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Helps authenticate the client with TCP 9000.  Necessary to add this to our Obrefen_MD service
	/// reference becaues we have not SSL.
	/// </summary>
	public class PasswordProvider
	{
		public PasswordProvider()
		{
		}
  
		/// <summary>
		/// The token is not read; the password depends only on this server's MAC address.
		/// </summary>
		public string GetPassword(UsernameToken token)
		{
			Base bse = new Base();
			SchedMetering schedMetering = new SchedMetering( bse.GS );

			string password = schedMetering.getPW( Common.getServerMACAddress( bse.GS ) );

			return password;
		}
	}
}
