using System;
using System.Collections.Generic;
using System.DirectoryServices;
using LDAPServerType = Obrefen.CWW.CWWLib.ConfigurationSet.Protocol.ExternalServerLdap.LDAPServerType;
namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
	/// <summary>
	/// Wraps LdapProvider calls for directory-server tests and attribute-mapping lookups, turning
	/// exceptions into result objects instead of letting them reach the caller.
	/// </summary>
	public class LDAPManager
	{
		private GlobalSettings _gs = null;
		#region public - inner class declarations

		public LDAPManager(GlobalSettings gs)
		{
			_gs = gs;
		}

		public class TestConnectionResult
		{
			public string ErrorString = string.Empty;
			public bool passed = false;
			public TestConnectionResult()
			{
			}
		}

		/// <summary>
		/// Returns passed=true only when the provider reports Good; any other outcome leaves passed
		/// false with a fixed English message.
		/// </summary>
		public TestConnectionResult TestConnection(string server)
		{
			TestConnectionResult resultData = new TestConnectionResult();
			// Both checks run before returning, so when server and settings are both missing the
			// settings message wins because it is assigned last.
			if (string.IsNullOrEmpty(server))
				resultData.ErrorString = "Null or empty server parameter";
			if (_gs == null)
				resultData.ErrorString = "Null global settings";
			if (resultData.ErrorString.Length > 0)
				return resultData;
			LdapProvider ldap = new LdapProvider(server, _gs);
			try
			{
				switch (ldap.ActiveDirectoryTest())
				{
					// A result value outside the three cases leaves ErrorString empty and passed
					// false, so callers cannot tell it apart from an unreported failure.
					case ADTestResult.AccessDenied:
						resultData.ErrorString = "Access Denied";
						break;
					case ADTestResult.Bad:
						resultData.ErrorString = "Not Active Directory";
						break;
					case ADTestResult.Good:
						resultData.passed = true;
						break;
				}
			}
			catch(ArgumentNullException)
			{
				resultData.ErrorString = "ArgumentNullException";
			}
			catch(ArgumentOutOfRangeException)
			{
				resultData.ErrorString = "ArgumentOutOfRangeException";
			}
			catch(InvalidOperationException)
			{
				resultData.ErrorString = "InvalidOperationException";
			}
			return resultData;
		}

		public class RetrieveMappingsResult
		{
			public bool Exception = false;
			public string ErrorString = string.Empty;
			public string[] NamesList = null;
			public RetrieveMappingsResult()
			{
			}
		}

		/// <summary>
		/// serverType is cast straight to LDAPServerType, so a value with no matching case leaves
		/// the provider's default authentication type in place.
		/// </summary>
		public RetrieveMappingsResult RetrieveMappings(int serverType, string server, string searchDir, string searchName, 
												   string searchNameOrder, string loginName, string codeword,
												   bool useSecure, string langID)
		{
			RetrieveMappingsResult resultData = new RetrieveMappingsResult();
			// The localized message needs _gs, so it is looked up only when settings exist; with
			// null settings the fixed English text is used instead.
			if (string.IsNullOrEmpty(server) && _gs != null)
				resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_SERVER_NAME_CANNOT");
			if (_gs == null)
				resultData.ErrorString = "Null global settings";
			if (resultData.ErrorString.Length > 0)
				return resultData;
			List<string> listStrings = null;
			LdapProvider ldap = new LdapProvider(server, _gs);
			ldap.UseLdaps = useSecure;
			bool noUserPass = false;
			try
			{
				// Only two exact empty strings count as "no credentials"; a null login or codeword
				// still takes the credentialed path.
				noUserPass = (loginName == string.Empty) && (codeword == string.Empty);
				if (!noUserPass)
				{
					ldap.UserName = loginName;
					ldap.Password = codeword;
					switch ((LDAPServerType)serverType)
					{
						// Domino is the only type that authenticates without the Secure flag;
						// every other listed type uses Secure.
						case LDAPServerType.ADS:
							ldap.AuthenticationType = AuthenticationTypes.Secure;
							break;
						case LDAPServerType.Domino:
							ldap.AuthenticationType = AuthenticationTypes.None;
							break;
						case LDAPServerType.Exchange:
							ldap.AuthenticationType = AuthenticationTypes.Secure;
							break;
						case LDAPServerType.Netscape:
							ldap.AuthenticationType = AuthenticationTypes.Secure;
							break;
						case LDAPServerType.Netware:
							ldap.AuthenticationType = AuthenticationTypes.Secure;
							break;
					}
				}
				listStrings = ldap.GetLdapUserMappings(searchDir, searchName, searchNameOrder);
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				try
				{
					ldap.AuthenticationType = AuthenticationTypes.Anonymous;
					listStrings = ldap.GetLdapUserMappings(searchDir, searchName, searchNameOrder);
				}
				catch(System.Runtime.InteropServices.COMException)
				{
					// A failed retry marks Exception, which later keeps NamesList null and keeps
					// the failure message from being replaced by "no mappings".
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(OutOfMemoryException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(ArgumentNullException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(ArgumentOutOfRangeException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(InvalidOperationException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
			}
			catch(OutOfMemoryException)
			{
				try
				{
					ldap.AuthenticationType = AuthenticationTypes.Anonymous;
					listStrings = ldap.GetLdapUserMappings(searchDir, searchName, searchNameOrder);
				}
				catch(System.Runtime.InteropServices.COMException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(OutOfMemoryException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(ArgumentNullException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(ArgumentOutOfRangeException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(InvalidOperationException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
			}
			catch(ArgumentNullException)
			{
				try
				{
					ldap.AuthenticationType = AuthenticationTypes.Anonymous;
					listStrings = ldap.GetLdapUserMappings(searchDir, searchName, searchNameOrder);
				}
				catch(System.Runtime.InteropServices.COMException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(OutOfMemoryException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(ArgumentNullException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(ArgumentOutOfRangeException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(InvalidOperationException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
			}
			catch(ArgumentOutOfRangeException)
			{
				try
				{
					ldap.AuthenticationType = AuthenticationTypes.Anonymous;
					listStrings = ldap.GetLdapUserMappings(searchDir, searchName, searchNameOrder);
				}
				catch(System.Runtime.InteropServices.COMException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(OutOfMemoryException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(ArgumentNullException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(ArgumentOutOfRangeException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(InvalidOperationException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
			}
			catch(InvalidOperationException)
			{
				try
				{
					ldap.AuthenticationType = AuthenticationTypes.Anonymous;
					listStrings = ldap.GetLdapUserMappings(searchDir, searchName, searchNameOrder);
				}
				catch(System.Runtime.InteropServices.COMException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(OutOfMemoryException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(ArgumentNullException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(ArgumentOutOfRangeException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
				catch(InvalidOperationException)
				{
					listStrings = null;
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_RETRIEVE_MAPPINGS_FAILED");
					resultData.Exception = true;
				}
			}
			// A null list without an exception means the lookup ran but returned nothing, which is
			// reported with the no-mappings message.
			if ((listStrings != null) && (!resultData.Exception))
			{
				resultData.NamesList = new string[listStrings.Count];
				// ToArray allocates its own array, so the sized array from the line above is
				// discarded.
				resultData.NamesList = listStrings.ToArray();
			}
			else
			{
				resultData.NamesList = null;
				if (!resultData.Exception)
					resultData.ErrorString = _gs.LangObject.getString(langID, "SDE_NO_MAPPINGS_AVAILABLE");
			}
			return resultData;
		}

		#endregion public - inner class declarations
	}
}
