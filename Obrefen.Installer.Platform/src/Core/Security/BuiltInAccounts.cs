namespace Obrefen.Installer.Platform.Core.Security
{
	/// <summary>
	/// Remarks:
	/// The well-known SIDs are:
	/// S-1-5-32-544 ADMINISTRATORS
	/// S-1-5-7 ANONYMOUS LOGON
	/// S-1-5-11 AUTHENTICATED USERS
	/// S-1-5-32-551 Backup Operators
	/// S-1-5-3 BATCH
	/// S-1-5-32 BUILTIN
	/// S-1-3-1 CREATOR GROUP
	/// S-1-3-3 CREATOR GROUP SERVER
	/// S-1-3-0 CREATOR OWNER
	/// S-1-3-2 CREATOR OWNER SERVER
	/// S-1-5-32-546 Guests
	/// S-1-5-1 DIALUP
	/// S-1-5-9 ENTERPRISE DOMAIN CONTROLLERS
	/// S-1-5-4 INTERACTIVE
	/// S-1-2-0 LOCAL
	/// S-1-5-19 LOCAL SERVICE
	/// S-1-5-2 NETWORK
	/// S-1-5-32-556 Network Configuration Operators
	/// S-1-5-20 NETWORK SERVICE
	/// S-1-5-32-547 Power Users
	/// S-1-5-8 PROXY
	/// S-1-5-32-555 Remote Desktop Users
	/// S-1-5-14 REMOTE INTERACTIVE LOGON
	/// S-1-5-32-552 Replicator
	/// S-1-5-12 RESTRICTED
	/// S-1-5-10 SELF
	/// S-1-5-6 SERVICE
	/// S-1-5-18 SYSTEM
	/// S-1-5-13 TERMINAL SERVER USER
	/// S-1-5-32-545 Users
	/// </summary>
	public class BuiltInAccounts{
		//http://technet.microsoft.com/en-us/library/cc780850.aspx
		public const string Administrators = "S-1-5-32-544";
		/// <summary>
		/// Each constant holds a SID string rather than an account name, so it stays the same
		/// whatever the display language, where names such as Administrators are translated.
		/// </summary>
		public const string ANONYMOUS_LOGON = "S-1-5-7";
		public const string Authenticated_Users = "S-1-5-11";
		public const string Backup_Operators = "S-1-5-32-551";
		public const string BATCH = "S-1-5-3";
		/// <summary>
		/// This is the authority prefix shared by the S-1-5-32-xxx alias SIDs, not an account of
		/// its own.
		/// </summary>
		public const string BUILTIN = "S-1-5-32";
		public const string CREATOR_GROUP = "S-1-3-1";
		public const string CREATOR_GROUP_SERVER = "S-1-3-3";
		public const string CREATOR_OWNER = "S-1-3-0";
		public const string CREATOR_OWNER_SERVER = "S-1-3-2";
		public const string DIALUP = "S-1-5-1";
		public const string ENTERPRISE_DOMAIN_CONTROLLERS = "S-1-5-9";
		/// <summary>
		/// Everyone is not in the summary list above; it is the single member of the S-1-1
		/// authority.
		/// </summary>
		public const string Everyone = "S-1-1-0";
		public const string Guests = "S-1-5-32-546";
		public const string INTERACTIVE = "S-1-5-4";
		public const string LOCAL = "S-1-2-0";
		public const string LOCAL_SERVICE = "S-1-5-19";
		public const string NETWORK = "S-1-5-2";
		public const string Network_Configuration_Operators = "S-1-5-32-556";
		public const string NETWORK_SERVICE = "S-1-5-20";
		public const string Power_Users = "S-1-5-32-547";
		public const string PROXY = "S-1-5-8";
		public const string Remote_Desktop_Users = "S-1-5-32-555";
		public const string REMOTE_INTERACTIVE_LOGON = "S-1-5-14";
		public const string Replicator = "S-1-5-32-552";
		public const string RESTRICTED = "S-1-5-12";
		public const string SELF = "S-1-5-10";
		public const string SERVICE = "S-1-5-6";
		public const string SYSTEM = "S-1-5-18";
		public const string TERMINAL_SERVER_USER = "S-1-5-13";
		public const string Users = "S-1-5-32-545";
		/// <summary>
		/// IIS_IUSRS is not in the summary list above; it is a BUILTIN alias, hence the S-1-5-32
		/// prefix.
		/// </summary>
		public const string IIS_IUSRS = "S-1-5-32-568";

	}
}
