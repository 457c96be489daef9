using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;

namespace Obrefen.CWW
{
	/// <summary>The credentials the device logs in to the LDAP server with (ExternalServerLdap.ServerLoginCredentialsValue).</summary>
	public enum EnumDisplayedName
	{
		NONE = 0,
		AUTHENTICATED = 1,
		SYSTEM = 2,
	}

	/// <summary>The LDAP server's type (ExternalServerLdap.LDAPServerType).</summary>
	public enum EnumNDSType
	{
		EXCHANGE = (int)ExternalServerLdap.LDAPServerType.Exchange,
		DOMINO = (int)ExternalServerLdap.LDAPServerType.Domino,
		NOVELL = (int)ExternalServerLdap.LDAPServerType.Netware,
		ACTIVEDIR = (int)ExternalServerLdap.LDAPServerType.ADS,
		NETSCAPE = (int)ExternalServerLdap.LDAPServerType.Netscape,
	}

	/// <summary>The mapped field the LDAP search results are sorted by (ExternalServerLdap.LDAPSortResultsBy).</summary>
	public enum EnumSortResult
	{
		NAME = (int)ExternalServerLdap.LDAPSortResultsBy.Name,
		SURNAME_GIVEN = (int)ExternalServerLdap.LDAPSortResultsBy.SurnameAndGivenName,
		DISPLAY = (int)ExternalServerLdap.LDAPSortResultsBy.DisplayName,
	}
}
