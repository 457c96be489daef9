/*
 * Wraps the TalriraAdsi helper to answer directory questions about one LDAP server: whether a
 * server is Active Directory, its NetBIOS domain name, attribute names from the schema or from
 * sample entries, user searches and a credential check. Connection settings are stored in fields
 * and also forwarded to the helper, which is created lazily on first use and shared by every
 * method. Search results come back as TalriraSearchResultCollection objects and are turned into
 * sorted name lists or StringDictionary rows. GetUsers drives the helper's paged search in a fixed
 * order of setup, repeated fetches and a final cleanup, and AuthenticateUser builds on GetUsers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using Obrefen.GARDETRA.XDM.Utils;
using Obrefen.CWW.Discovery.IxdeLix;
using Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects;
using System.DirectoryServices;



namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Provides access to LDAP/Active Directory data.
    /// </summary>
    public class LdapProviderDb
    {
        /// <summary>
        /// Shared helper behind every query; it stays null until the ActiveDirectory property first
        /// creates it, so settings forwarded by the setters and later searches all reach the same
        /// instance.
        /// </summary>
        private Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi mAD = null;

        /// <summary>
        /// Server passed to every search; GetNetBiosDomainName uses only the part before its first
        /// '/'.
        /// </summary>
        private string mLdapServer;
        private string mUsername;
        private string mPassword;
        private bool mUseLdaps;




        #region Properties

        /// <summary>
        /// Gets the Active Directory utility class.
        /// </summary>
        private Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi ActiveDirectory
        {
            get
            {
               // Created on first access, so a constructor that only stores the server name never
               // creates the helper.
               if (mAD == null)
                {
                    mAD = new Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi();
                }
                return mAD;
            }
        }

        /// <summary>
        /// Only this field holds the Secure default; the helper receives an authentication type
        /// only when the AuthenticationType setter runs.
        /// </summary>
        private AuthenticationTypes mAuthenticationType = AuthenticationTypes.Secure;
        /// <summary>
        /// The authentication type to be used for AD/LDAP searches
        /// </summary>
        public AuthenticationTypes AuthenticationType
        {
            get
            {
                return mAuthenticationType;
            }
            set
            {
                // Only the exact values Anonymous and Secure are accepted; a combined flag value
                // such as Secure | Sealing fails this test and throws.
                if (value == AuthenticationTypes.Anonymous || value == AuthenticationTypes.Secure)
                {
                    mAuthenticationType = value;
                    // The helper takes the flag value as a plain int.
                    ActiveDirectory.AuthenticationType = (int)mAuthenticationType;
                }
                else
                {
                    throw new System.ArgumentException("Invalid value.  Valid values are Anonymous and Secure.", "value");
                }
            }
        }

        /// <summary>
        /// The username to be used for AD/LDAP searches.
        /// </summary>
        public string UserName
        {
            get
            {
                return mUsername;
            }
            set
            {
                mUsername = value;
                // The value is kept locally for the getter and also forwarded, so the helper's
                // later searches use it.
                ActiveDirectory.UserName = value;
            }
        }
        /// <summary>
        /// The password to be used for AD/LDAP searches.
        /// </summary>
        public string Password
        {
            get
            {
                return mPassword;
            }
            set
            {
                mPassword = value;
                // Kept locally and forwarded to the helper, as with UserName.
                ActiveDirectory.Password = value;
            }
        }

        /// <summary>
        /// Sets whether to use LDAPS or not.  Default is 'False'
        /// </summary>
        public bool UseLdaps
        {
            get
            {
                return mUseLdaps;
            }
            set
            {
                mUseLdaps = value;
                ActiveDirectory.UseLdaps = value;
            }
        }
        #endregion


        #region Constructors

        /// <summary>
        /// Default constructor is not implemented.
        /// </summary>
        private LdapProviderDb()
        {
            // Throwing here means every instance must come from a public constructor that supplies
            // a server.
            throw new DMException("The parameterless default constructor is not implemented for this class: LdapProviderDb().");
        }

        /// <summary>
        /// Constructor telling AD to use a specific domain controller.
        /// </summary>
        public LdapProviderDb(string ldapServer)
        {
            // Only the server is stored; authentication type, user name and password stay unset on
            // the helper until their setters are called.
            this.mLdapServer = ldapServer;
        }

        /// <summary>
        /// Constructor telling AD to use a specific domain controller
        /// and setting the AuthenticationType to be used for the searches.
        /// </summary>
        public LdapProviderDb(string ldapServer, AuthenticationTypes authenticationType)
        {
            this.mLdapServer = ldapServer;
            // Goes through the property so an invalid authentication type throws ArgumentException
            // from the constructor.
            AuthenticationType = authenticationType;
        }

        /// <summary>
        /// Constructor telling AD to use a specific domain controller,
        /// setting the AuthenticationType to be used for the searches, and also to use
        /// a given username and password for the authentication.
        /// </summary>
        public LdapProviderDb(string ldapServer, AuthenticationTypes authenticationType, string username, string password)
        {
            mLdapServer = ldapServer;
            AuthenticationType = authenticationType;
            UserName = username;
            Password = password;
        }

        /// <summary>
        /// Constructor telling AD to use a specific domain controller,
        /// setting the AuthenticationType to be used for the searches, and also to use
        /// a given username and password for the authentication.
        /// </summary>
        public LdapProviderDb(string ldapServer, AuthenticationTypes authenticationType, string username, string password, bool useLdaps)
        {
            mLdapServer = ldapServer;
            AuthenticationType = authenticationType;
            UserName = username;
            Password = password;
            // All settings go through their setters, which forwards each one to the helper in this
            // order.
            UseLdaps = useLdaps;
        }
        #endregion




        #region Public Methods

            /// <summary>
            /// Determines whether a given server is an Active Directory server.
            /// </summary>
            public ADTestResult ActiveDirectoryTest(string serverName)
            {
                // A null or empty name is rejected without contacting any server.
                if (string.IsNullOrEmpty(serverName)) return ADTestResult.NotActiveDirectory;
                if (!ActiveDirectory.ActiveDirectoryTest(serverName).ADEnabled)
                {
                    return ADTestResult.NotActiveDirectory;
                }
                TalriraResultPropertyCollection results = null;
                try
                {
                    // A readable rootDSE with at least one property is what separates Verified
                    // from AccessDenied; the three caught exceptions are only logged and leave
                    // results null.
                    results = ActiveDirectory.GetDirectoryEntryProperties(serverName, "rootDSE");
                }
                catch (System.ArgumentNullException ane)
                {
                    ErrorLog.getInstance().logInfo(ane.Message);
                }
                catch(System.ArgumentException ae)
                {
                    ErrorLog.getInstance().logInfo(ae.Message);
                }
                catch (System.Runtime.InteropServices.COMException ce)
                {
                    ErrorLog.getInstance().logInfo(ce.Message);
                }

                // Both a failed read (null) and an empty property set count as AccessDenied, not
                // NotActiveDirectory.
                if (results == null)
                {
                    return ADTestResult.AccessDenied;
                }
                else
                {
                    if (results.Count == 0)
                    {
                        return ADTestResult.AccessDenied;
                    }
                    else
                    {
                        return ADTestResult.Verified;
                    }
                }
            }



            /// <summary>
            /// Gets the AD NetBIOS domain name.
            /// </summary>
            /// <returns>the NetBIOS domain name if found, otherwise returns null.</returns>
            public string GetNetBiosDomainName()
            {
                string adNetBiosDomain = null;
                string domainController = mLdapServer;
                // Keeps only the host part, e.g. "dc1/DC=corp,DC=local" becomes "dc1", because
                // rootDSE is read from the server itself.
                if (domainController.IndexOf('/') > -1)
                {
                    domainController = domainController.Substring(0, domainController.IndexOf('/'));
                }

                //Get the domain root DN and the Root Domain Naming Context
                TalriraResultPropertyCollection rootDSEProps = ActiveDirectory.GetDirectoryEntryProperties(domainController, "rootDSE");
                string rootDomainNamingContextDN = "";
                string defaultNamingContextDN = "";
                // Only the first value of each attribute is used, and an absent or empty attribute
                // leaves the DN as "".
                if (rootDSEProps.ContainsKey("rootDomainNamingContext") && rootDSEProps["rootDomainNamingContext"].Count > 0)
                {
                    rootDomainNamingContextDN = rootDSEProps["rootDomainNamingContext"][0];
                }
                if (rootDSEProps.ContainsKey("defaultNamingContext") && rootDSEProps["defaultNamingContext"].Count > 0)
                {
                    defaultNamingContextDN = rootDSEProps["defaultNamingContext"][0];
                }

                // Both DNs are needed: the root one locates the configuration partition, the
                // default one identifies this domain; if either is missing the method returns
                // null.
                if (!string.IsNullOrEmpty(rootDomainNamingContextDN) && !string.IsNullOrEmpty(defaultNamingContextDN))
                {
                    //Now do a search for the crossreference.
                    string searchDir = string.Format("CN=Partitions,CN=Configuration,{0}", rootDomainNamingContextDN);
                    // In Active Directory the crossRef object whose nCName equals the domain DN
                    // carries that domain's NetBIOSName; the search runs under CN=Partitions with
                    // a size limit of 1.
                    string searchFilter = string.Format("(nCName={0})", defaultNamingContextDN);
                    string[] props = new string[] { "NetBIOSName" };
                    TalriraSearchResultCollection searchResults = ActiveDirectory.Search(domainController, searchDir, searchFilter, props, (int)SearchScope.Subtree, 1);
                    if (searchResults != null && searchResults.Count > 0)
                    {
                        // Result property keys are looked up in lowercase here and throughout this
                        // class, so "NetBIOSName" is read as "netbiosname".
                        if (searchResults[0].Properties.ContainsKey("netbiosname") && searchResults[0].Properties["netbiosname"].Count > 0)
                        {
                            adNetBiosDomain = searchResults[0].Properties["netbiosname"][0];
                        }
                    }
                }
                return adNetBiosDomain;
            }


            /// <summary>
            /// Gets a list of attribute names mapped by this LDAP server.
            /// </summary>
            /// <returns></returns>
            public List<string> GetLdapSchemaPropertyNames()
            {
                List<string> allAttribNames = new List<string>();

                string[] props = new string[] { "subschemaSubentry" };
                // Base-scope read at the server root with an empty filter and a null directory,
                // asking only for subschemaSubentry, which gives the DN of the schema entry.
                TalriraSearchResultCollection rcoll = ActiveDirectory.Search(mLdapServer, null, "", props, (int)SearchScope.Base, 0);
                if (rcoll != null && rcoll.Count > 0)
                {
                    foreach (string schemaDN in rcoll[0].Properties["subschemasubentry"])
                    {
                        TalriraSearchResultCollection rcoll2 = ActiveDirectory.Search(mLdapServer, schemaDN, "(objectclass=subSchema)", new string[] { "attributeTypes" }, (int)SearchScope.Base, 0);
                        // If a schema entry yields no result, the names gathered so far are
                        // returned at once, unsorted.
                        if (rcoll2 == null || rcoll2.Count == 0) return allAttribNames;

                        foreach (string attribType in rcoll2[0].Properties["attributetypes"])
                        {
                            string s = attribType;
                            // For a value like "( ... NAME 'cn' ... )" the text after the first
                            // quote following NAME is kept, and the next line cuts at the closing
                            // quote, giving "cn"; with NAME ( 'cn' 'commonName' ) only "cn" is
                            // taken.
                            s = s.Substring(s.IndexOf('\'', s.IndexOf("NAME", 0)) + 1);	// this extracts the (first) name in single quotes in the attribute description.
                            s = s.Substring(0, s.IndexOf('\''));
                            allAttribNames.Add(s);
                        }
                    }
                }
                // Sorted with the default string comparer so callers get a stable, ordered list.
                allAttribNames.Sort();
                return allAttribNames;
            }




            /// <summary>
            /// Gets a list of attribute names mapped by this LDAP server.
            /// </summary>
            /// <returns></returns>
            public List<string> GetLdapSchemaPropertyNamesRestricted()
            {
                List<string> allAttribNames = new List<string>();

                // Takes a single person entry from a subtree search and uses its returned
                // attribute names as the list, so names this entry does not return are absent.
                TalriraSearchResultCollection rcoll = ActiveDirectory.Search(mLdapServer, null, "(objectCategory=person)", null, (int)SearchScope.Subtree, 1);
                if (rcoll == null || rcoll.Count == 0) return allAttribNames;

                // Keys come from the result's property collection as stored there, in the same
                // lowercase form the other lookups use.
                foreach (string s in rcoll[0].Properties.Keys)
                {
                    allAttribNames.Add(s);
                }
                allAttribNames.Sort();
                return allAttribNames;
            }
            

            /// <summary>
            /// Gets a list of mappings for an LDAP server.  Mappings are basically which properties are being used by which 'users'.
            /// </summary>
            /// <param name="searchDir"></param>
            /// <param name="searchName"></param>
            /// <param name="searchNameOrder"></param>
            /// <returns></returns>
            public List<string> GetLdapUserMappings(string searchDir, string searchName, string searchNameOrder)
            {

                List<string> allAttribNames = new List<string>();
                // Turns the caller's simple name into an LDAP filter; the size limit of 0 is
                // passed with it, yet only the first result is read below.
                string filter = CreateLdapSearchString(searchName, searchNameOrder);
                TalriraSearchResultCollection rcoll = ActiveDirectory.Search(mLdapServer, searchDir, filter, null, (int)SearchScope.Subtree, 0);
                if (rcoll == null || rcoll.Count == 0) return allAttribNames;

                foreach (KeyValuePair<string, TalriraResultPropertyValueCollection> prop in rcoll[0].Properties)
                {
                    try
                    {
                        // Any key containing "adspath" is dropped; the caught exceptions are only
                        // logged and that key is skipped.
                        if (!prop.Key.ToString().Contains("adspath")) allAttribNames.Add(prop.Key.ToString());
                    }
                    catch (ArgumentNullException ane)
                    {
                        ErrorLog.getInstance().logInfo(ane.Message);
                    }
                    catch (InvalidOperationException ioe)
                    {
                        ErrorLog.getInstance().logInfo(ioe.Message);
                    }
                }

                allAttribNames.Sort();
                return allAttribNames;
            }


            /// <summary>
            /// Transforms a simple 'search' string into one of proper LDAP syntax.  Not that sophisticated right now, as this was originally in Perl and
            ///     the Perl Net::LDAP library had those functions built-in, and is just here to duplicate the Perl Net::LDAP settings.
            /// </summary>
            private string CreateLdapSearchString(string searchName, string searchNameOrder)
            {
                string ret = "";

                // Examples: "" or "*" gives ""; order "cn" with "Jo" gives "(cn=Jo*)"; "Jo"
                // otherwise gives "(|(sn=Jo*)(cn=Jo*))".
                if (searchName == "" || searchName == "*")
                {
                    return ret;
                }
                else if (searchNameOrder == "cn")
                {
                    return string.Format("({0}={1}*)", searchNameOrder, searchName);
                }
                else if (!searchName.Contains(","))
                {
                    return string.Format("(|(sn={0}*)(cn={0}*))", searchName);
                }
                else
                {
                    string[] splits = searchName.Split(',');
                    // "Smith, John" gives "(|(sn=Smith)(givenname=John*)(cn=Smith, John*))", and
                    // "Smith," gives "(|(sn=Smith)(cn=Smith,*))"; with more than one comma the
                    // split has over two parts and "" is returned.
                    if (splits.Length == 2)
                    {
                        if (splits[1].Trim().Length > 0)
                        {
                            ret = string.Format("(|(sn={0})(givenname={1}*)(cn={2}*))", splits[0].Trim(), splits[1].Trim(), searchName.Trim());
                        }
                        else
                        {
                            ret = string.Format("(|(sn={0})(cn={1}*))", splits[0].Trim(), searchName.Trim());
                        }

                    }
                    return ret;
                }
            }



            /// <summary>
            /// Gets a list of StringDictionaries that each contain Name/Value pairs of the properties retreived.
            /// </summary>
            /// <param name="serverType">Which type of ldap server we are talking to.</param>
            /// <param name="propertiesToLoad">Which properties to load and return</param>
            /// <param name="filter">The filter to use in addition to 'Users'</param>
            /// <param name="maxUserCount">The maximum number of users to retrieve</param>
            /// <param name="searchPageSize">The number of users to retrieve per query interation.  This value must be between 1 and 1000 inclusive.</param>
            /// <returns></returns>
            public List<StringDictionary> GetUsers(LdapServerType serverType, string[] propertiesToLoad, string filter, int maxUserCount, int searchPageSize)
            {
                System.Collections.Generic.List<System.Collections.Specialized.StringDictionary> users = new System.Collections.Generic.List<System.Collections.Specialized.StringDictionary>();
                int count = 0;
                string ldapFilter = "";
                // A null extra filter is treated as empty, so the combined filter stays well
                // formed.
                if (filter == null) filter = "";

                // The caller's filter is appended inside the AND, e.g. "(SAMAccountName=jdoe)"
                // becomes
                // "(&(objectclass=user)(objectclass=person)(!objectclass=computer)(SAMAccountName=jdoe))".
                if (serverType == LdapServerType.ActiveDirectory)
                {
                    ldapFilter = "(&(objectclass=user)(objectclass=person)(!objectclass=computer)" + filter + ")";
                }
                else
                {
                    ldapFilter = "(&(objectclass=*)(!objectclass=computer)" + filter + ")";
                }

                try
                {
                    // Setup must run before PagedSearch_GetNextResults; it also receives
                    // maxUserCount and the page size, and the finally block always calls
                    // PagedSearch_Cleanup after it.
                    ActiveDirectory.PagedSearch_Setup(mLdapServer, null, ldapFilter, propertiesToLoad, (int)System.DirectoryServices.SearchScope.Subtree, maxUserCount, searchPageSize, false);
                    TalriraSearchResultCollection results = null;

                    // The loop checks the limit only after adding a whole page, so with
                    // maxUserCount 250 and page size 100 it stops after three pages; a
                    // maxUserCount of 0 means it runs until a page comes back empty.
                    do
                    {
                        results = ActiveDirectory.PagedSearch_GetNextResults();
                        count = results.Count;
                        // An empty page ends the loop before anything is added.
                        if (count == 0) break;

                        users.AddRange(ConvertUserResults(results, propertiesToLoad));
                        // Cleared after copying, because ConvertUserResults has already turned
                        // each entry into its own StringDictionary.
                        results.Clear();

                    } while (count > 0 && (maxUserCount == 0 || users.Count < maxUserCount));
                }
                catch (ArgumentNullException anexcp)
                {
                    // The four caught exception types are only logged; the users gathered before
                    // the failure are still returned.
                    ErrorLog.getInstance().logInfo(anexcp.Message);
                }
                catch (ArgumentOutOfRangeException aorexcp)
                {
                    ErrorLog.getInstance().logInfo(aorexcp.Message);
                }
                catch (System.IO.IOException ioexcp)
                {
                    ErrorLog.getInstance().logInfo(ioexcp.Message);
                }
                catch (System.Runtime.InteropServices.COMException csexcp)
                {
                    ErrorLog.getInstance().logInfo(csexcp.Message);
                }
                finally
                {
                    // Runs whether the loop ended normally, by a caught exception or by one that
                    // propagates.
                    ActiveDirectory.PagedSearch_Cleanup();
                }

                return users;
            }

        #endregion

        #region Other/Helper Methods

            /// <summary>
            ///  Authenticates the user via AD and gets a list of Name/Value pairs of the properties retrieved.
            /// </summary>
            /// <param name="domainName">Domain/Group name</param>
            /// <param name="userName">User name used to notify log on failed attempt</param>
            /// <param name="password">password</param>
            /// <param name="propertiesToLoad">which properties</param>
            /// <returns></returns>
            public bool AuthenticateUser(string domainName, string userName, string password, string[] propertiesToLoad, out StringDictionary results)
            {
                results = null;
                try
                {
                    // These setters change the instance's own settings, so later searches on this
                    // object keep using this user's credentials and Secure authentication.
                    AuthenticationType = AuthenticationTypes.Secure;
                    UserName = userName;
                    Password = password;

                    // The user name is escaped so characters such as '*' or ')' are matched
                    // literally and cannot alter the filter's structure.
                    string filter = "(SAMAccountName=" + EscapeLdapFilterValue(userName) + ")";
                    // One user with a page size of 1 is enough; true is returned only if that
                    // search finds an entry, and errors GetUsers logs itself also end up as an
                    // empty list and false.
                    var users = GetUsers(LdapServerType.ActiveDirectory, propertiesToLoad, filter, 1, 1);
                    if ((users != null) && (users.Count > 0))
                    {
                        results = users[0];
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (System.ArgumentException)
                {
                    return false;
                }
                catch (System.IndexOutOfRangeException)
                {
                    return false;
                }
                catch (System.NotImplementedException)
                {
                    return false;
                }
                catch (System.NotSupportedException)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Escapes the characters that have a special meaning in an LDAP filter value.
            /// </summary>
            private static string EscapeLdapFilterValue(string value)
            {
                // Null and empty values are returned unchanged, so the filter becomes
                // "(SAMAccountName=)".
                if (string.IsNullOrEmpty(value)) return value;
                StringBuilder sb = new StringBuilder(value.Length);
                foreach (char c in value)
                {
                    switch (c)
                    {
                        // Each special character becomes a backslash and its two-digit hex code,
                        // as LDAP filter syntax requires; e.g. "a*b" becomes "a\2ab".
                        case '\\': sb.Append("\\5c"); break;
                        case '*': sb.Append("\\2a"); break;
                        case '(': sb.Append("\\28"); break;
                        case ')': sb.Append("\\29"); break;
                        case '\0': sb.Append("\\00"); break;
                        default: sb.Append(c); break;
                    }
                }
                return sb.ToString();
            }

            #region ConvertAllUserResults
            private List<StringDictionary> ConvertUserResults(TalriraSearchResultCollection resultsToConvert, string[] propertiesToLoad)
            {
                // Capacity is set from the page size; one dictionary is produced per entry, in
                // result order.
                List<StringDictionary> userList = new List<StringDictionary>(resultsToConvert.Count);
                foreach (var prop in resultsToConvert)
                {
                    userList.Add(ConvertUserResults(prop, propertiesToLoad));
                }
                return userList;
            }

            private StringDictionary ConvertUserResults(TalriraSearchResult resultsToConvert, string[] propertiesToLoad)
            {
                StringDictionary dict = new StringDictionary();
                foreach (var prop in propertiesToLoad)
                {
                    // The caller's spelling is kept as the dictionary key while the lookup uses
                    // the lowercase form.
                    string lowercased = prop.ToLowerInvariant();
                    if (resultsToConvert.Properties.ContainsKey(lowercased))
                    {
                        // Attributes missing from an entry are simply left out; StringDictionary
                        // keys ignore case, so the same name listed twice, in any casing, makes
                        // Add throw ArgumentException.
                        dict.Add(prop, GetPropertyStringValue(resultsToConvert.Properties, lowercased));
                    }
                }
                return dict;
            }

            private string GetPropertyStringValue(TalriraResultPropertyCollection props, string propName)
            {
                // Returns null when the property is absent, its value collection is null, or it
                // holds no values.
                if (!props.ContainsKey(propName)) return null;
                TalriraResultPropertyValueCollection values = props[propName];
                if (values != null)
                {
                    if (values.Count > 0)
                    {
                        // Only the first value is returned, so further values of a multi-valued
                        // attribute are not included.
                        return System.Convert.ToString(values[0]);
                    }
                }
                return null;
            }

            #endregion

        #endregion
    }
}
