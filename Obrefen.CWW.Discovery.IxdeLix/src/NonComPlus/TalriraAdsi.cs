using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Collections.Specialized;
using System.Net.Sockets;
using System.Net;

using MimeZo.Services.API.Client.SecurityProvider;
using Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects;

namespace Obrefen.CWW.Discovery.IxdeLix.NonComPlus
{
    /// <summary>
    /// Directory access through System.DirectoryServices in the calling process; the protocol
    /// prefix and credentials set on this object apply to every entry it opens.
    /// </summary>
    public class TalriraAdsi : ITalriraAdsi
    {
        static private TraceSwitch m_traceLevel = new TraceSwitch("DiscoveryTraceSwitch", "Controls trace logging levels for this class");

        /// <summary>
        /// Shared scratch builder for trace text; the class is therefore not safe for concurrent
        /// calls on one instance.
        /// </summary>
        private StringBuilder m_sb = new StringBuilder();
        private TalriraEventLog m_log = new TalriraEventLog();
        private String mProtocolPrefix = "LDAP://";

        private DirectoryEntry mDirectoryEntry;
        private DirectorySearcher mDirectorySearcher;
        private SearchResultCollection mSearchResults;
        private int mPageSize;

        private AuthenticationTypes mAuthenticationType = AuthenticationTypes.Secure;
        private string mUsername;
        private string mPassword;
        private bool mUseLdaps;

        /// <summary>
        /// The configured authentication type for credentialed binds, with SecureSocketsLayer
        /// added where LDAPS is on.
        /// </summary>
        private AuthenticationTypes CredentialedAuthenticationType
        {
            get { return mAuthenticationType | (mUseLdaps ? AuthenticationTypes.SecureSocketsLayer : AuthenticationTypes.None); }
        }

        protected virtual DirectoryEntry GetActiveDirectoryEntry(string domainName)
        {
            // Anonymous fast bind ignores the configured credentials and authentication type; used
            // only for the directory probe.
            return new DirectoryEntry(mProtocolPrefix + domainName, "", "", AuthenticationTypes.Anonymous | AuthenticationTypes.FastBind);
        }

        protected virtual DirectoryEntry GetActiveDirectoryEntry(string activeDirectoryName, string baseDistinguishedName,
                                                                 bool useAnonymousFastBind)
        {
            String ldapURL = String.Format(mProtocolPrefix + "{0}/{1}", activeDirectoryName, baseDistinguishedName);
            ldapURL = ldapURL.TrimEnd('/');

            if (useAnonymousFastBind)
            {
                return new DirectoryEntry(ldapURL, String.Empty, String.Empty,
                                          AuthenticationTypes.Anonymous | AuthenticationTypes.FastBind);
            }
            // Binds with the configured user name, password and authentication type.
            return new DirectoryEntry(ldapURL, mUsername, mPassword, CredentialedAuthenticationType);
        }

        protected virtual DirectoryEntry GetActiveDirectoryEntry1(string domainName)
        {
            return new DirectoryEntry(mProtocolPrefix + domainName, mUsername, mPassword, CredentialedAuthenticationType);
        }

        /// <summary>
        /// Probes whether the domain answers as a directory and tries to derive its dotted name;
        /// failures leave ADEnabled false instead of throwing.
        /// </summary>
        public Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi.AdEnabledData ActiveDirectoryTest(string domainName)
        {
            Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi.AdEnabledData data;
            data = new Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi.AdEnabledData();
            try
            {
                data.ADEnabled = false;

                DirectoryEntry entry = null;

                try
                {
                    entry = GetActiveDirectoryEntry(domainName);
                    // Reading Parent forces the bind; if it throws ArgumentException, ADEnabled
                    // stays false.
                    String parentPath = entry.Parent.Path.ToString().ToLower();
                    data.ADEnabled = true;

                    // parse for active directory name
                    string ad = parentPath.Replace(",dc=", ".");
                    bool foundInPath = false;
                    bool foundByDns = false;
                    int pos = ad.IndexOf("/dc=");

                    if (-1 != pos)
                    {
                        // Skips the four characters of "/dc=" so pos points at the name itself.
                        pos += 4;
                        foundInPath = true;
                    }

                    // Falls back to DNS only when the parent path holds no "/dc=" component; the
                    // host name found there wins over any later parse.
                    if (!foundInPath)
                    {
                        try
                        {
                            IPHostEntry hostEntry = Dns.GetHostEntry(domainName);
                            if (hostEntry.HostName != null &&
                                hostEntry.HostName.Length > 0)
                            {
                                // we should find a . 
                                //Assumptions :DNS server HostName is fully qualified
                                data.DistinguishedName = hostEntry.HostName;
                                foundByDns = true;
                            }
                        }
                        catch (ArgumentException)
                        {
                            if (m_traceLevel.TraceInfo)
                            {
                                m_sb.Length = 0;
                                m_sb.Append(this);
                                m_sb.Append(".");
                                m_sb.Append(MethodInfo.GetCurrentMethod().Name);
                                m_sb.Append(" ");
                                m_sb.Append("domainName =");
                                m_sb.Append(domainName);
                                m_sb.Append(" DNS query to retrieve AD name failed");
                                m_log.Log(m_sb.ToString());
                            }
                        }
                        catch (SocketException)
                        {
                            if (m_traceLevel.TraceInfo)
                            {
                                m_sb.Length = 0;
                                m_sb.Append(this);
                                m_sb.Append(".");
                                m_sb.Append(MethodInfo.GetCurrentMethod().Name);
                                m_sb.Append(" ");
                                m_sb.Append("domainName =");
                                m_sb.Append(domainName);
                                m_sb.Append(" DNS query to retrieve AD name failed");
                                m_log.Log(m_sb.ToString());
                            }
                        }
                    }


                    if (!foundInPath)
                    {
                        pos = ad.IndexOf(mProtocolPrefix.ToLower());
                        if (pos != -1)
                        {
                            pos += 7;
                            foundInPath = true;
                        }

                    }

                    // Builds the name from the entry's own RDN plus the parsed suffix, e.g. name
                    // "corp" and suffix "example" give "corp.example".
                    if (foundInPath && !foundByDns)
                    {
                        string xDom = ad.Substring(pos, ad.Length - pos);
                        string name = entry.Name.ToLower();
                        name = name.Replace("dc=", "");
                        name = name.Replace("ou=", "");
                        name = name.Replace("o=", "");
                        data.DistinguishedName = name + "." + xDom;
                    }

                    if (m_traceLevel.TraceInfo)
                    {
                        m_sb.Length = 0;
                        m_sb.Append(this);
                        m_sb.Append(".");
                        m_sb.Append(MethodInfo.GetCurrentMethod().Name);
                        m_sb.Append(" ");
                        m_sb.Append("domainName =");
                        m_sb.Append(domainName);
                        m_sb.Append(" ");
                        m_sb.Append(data.DistinguishedName);
                        m_log.Log(m_sb.ToString());
                    }
                }
                catch (ArgumentException exc)
                {
                    if (m_traceLevel.TraceVerbose)
                    {
                        m_log.Log(exc.ToString());
                    }

                }
                catch (System.Runtime.InteropServices.COMException exc)
                {
                    if (m_traceLevel.TraceVerbose)
                    {
                        m_log.Log(exc.ToString());
                    }
                }

                try
                {
                    // If the initial GetActiveDirectoryEntry threw, entry is null here and Close
                    // raises NullReferenceException, which no handler below catches.
                    entry.Close();
                }
                catch (UnauthorizedAccessException uae)
                {
                    m_log.Log(uae.Message.ToString(), EventLogEntryType.Error);
                }
                catch (System.Runtime.InteropServices.COMException ce)
                {
                    m_log.Log(ce.Message.ToString(), EventLogEntryType.Error);
                }
                finally
                {
                    if (entry != null)
                    {
                        entry.Dispose();
                    }
                }
            }
            catch (ArgumentException exc)
            {
                m_log.Log(exc.ToString(), EventLogEntryType.Error);
            }

            return data;
        }

        /// <summary>
        /// Returns the common names of all computer objects below the domain, or null if the search
        /// fails with one of the caught exceptions.
        /// </summary>
        public String[] GetLDAPDomainNames(string domainName)
        {
            String[] names = null;
            try
            {
                System.Collections.Specialized.StringCollection collection
                    = new System.Collections.Specialized.StringCollection();

                using (DirectoryEntry entry = GetActiveDirectoryEntry1(domainName))
                {
                    using (DirectorySearcher search = new DirectorySearcher())
                    {
                        search.SearchRoot = entry;
                        // Lets the server spend up to five minutes on the search.
                        search.ServerTimeLimit = new TimeSpan(0, 5, 0);
                        search.Filter = "(objectClass=computer)";

                        using (SearchResultCollection results = search.FindAll())
                        foreach (SearchResult sr in results)
                        {
                            // Drops the first three characters of the RDN, i.e. the "CN=" prefix.
                            String name = sr.GetDirectoryEntry().Name.ToString().Remove(0, 3);

                            if (m_traceLevel.TraceVerbose)
                            {
                                m_log.Log(MethodInfo.GetCurrentMethod().Name + " " + name);
                            }
                            collection.Add(name);
                        }
                    }
                }

                names = new String[collection.Count];
                collection.CopyTo(names, 0);
            }
            catch (ArgumentException exc)
            {
                m_log.Log(exc.ToString());
                return names;
            }
            catch (InvalidOperationException exc)
            {
                m_log.Log(exc.ToString());
                return names;
            }
            catch (NotSupportedException exc)
            {
                m_log.Log(exc.ToString());
                return names;
            }
            catch (System.Reflection.TargetException exc)
            {
                m_log.Log(exc.ToString());
                return names;
            }
            return names;
        }
        /// <summary>
        /// Looks up operating system details per computer, pairing computerNames[i] with
        /// domainNames[i]; entries with a null name in either array are left at their default
        /// values.
        /// </summary>
        public Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi.ActDirData[] GetActDirData(string[] computerNames, string[] domainNames)
        {
            // Allocated before the length check, so on a mismatch the caller gets an array of
            // defaults, and the thrown System.Exception is not caught here and escapes.
            Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi.ActDirData[] data = new Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi.ActDirData[computerNames.Length];
            try
            {
                if (computerNames.Length != domainNames.Length)
                {
                    throw new System.Exception(MethodInfo.GetCurrentMethod().Name + " computerNames.Length != domainNames.Length");
                }

                // Splits values like "10.0 (19045)" into version "10.0" and build "19045"; a value
                // without parentheses gives an empty build.
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"(?<src>[\d|\.]+)\s*\(*(?<src2>\d*)\)*");
                System.Text.RegularExpressions.Match m = null;
                for (int loop = 0; loop < computerNames.Length && loop < domainNames.Length; loop++)
                {
                    if (domainNames[loop] != null && computerNames[loop] != null)
                    {
                        // data is indexed and assigned in place, which works only if ActDirData is
                        // a value type held in the array.
                        data[loop].ComputerName = computerNames[loop];

                        if (m_traceLevel.TraceInfo)
                        {
                            m_sb.Length = 0;
                            m_sb.Append(MethodInfo.GetCurrentMethod().Name);
                            m_sb.Append(" ComputerName = ");
                            m_sb.Append(data[loop].ComputerName);
                            m_sb.Append("\n");
                        }
                        DirectoryEntry entry = null;
                        DirectorySearcher searcher = null;
                        SearchResultCollection results = null;
                        SearchResult srl = null;

                        try
                        {
                            entry = GetActiveDirectoryEntry1(domainNames[loop]);
                            searcher = new DirectorySearcher(entry);

                            string escapedComputerName = String.Empty;
                            // The computer name is escaped before being placed in the filter; a
                            // rejected name throws ArgumentException, which the per-item handler
                            // logs so the loop moves to the next computer.
                            if (!SecurityCommonClient.ValidateLDAPSearchFilter(out escapedComputerName, computerNames[loop]))
                            {
                                throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", computerNames[loop]));
                            }

                            // Matches only a computer object whose cn equals the escaped name;
                            // only the first result is used.
                            searcher.Filter = "(&(objectClass=computer)(cn=" + escapedComputerName + "))";
                            searcher.PropertiesToLoad.Add("cn");
                            searcher.PropertiesToLoad.Add("operatingSystem");
                            searcher.PropertiesToLoad.Add("operatingSystemVersion");
                            searcher.PropertiesToLoad.Add("operatingSystemServicePack");
                            searcher.PropertiesToLoad.Add("distinguishedName");

                            // Send the search result back in pages of 900 objects at a time.
                            // This prevents only 1000 objects from getting read when we're
                            // got more due to the maxPageSize setting in the AD side.
                            searcher.PageSize = 900;


                            results = searcher.FindAll();
                            srl = null;
                            if (results.Count > 0)
                            {
                                srl = results[0];

                                if (srl.Properties.Contains("distinguishedName"))
                                {
                                    if (srl.Properties["distinguishedName"].Count > 0)
                                    {
                                        data[loop].DistinguishedName = srl.Properties["distinguishedName"][0].ToString();

                                        if (m_traceLevel.TraceInfo)
                                        {
                                            m_sb.Append("DistinguishedName=" + data[loop].DistinguishedName);
                                            m_sb.Append("\n");
                                        }
                                    }
                                }
                                else
                                {
                                    m_sb.Append("No DistinguishedName data\n");
                                }


                                if (srl.Properties.Contains("operatingSystem"))
                                {
                                    if (srl.Properties["operatingSystem"].Count > 0)
                                    {
                                        data[loop].OperatingSystem = srl.Properties["operatingSystem"][0].ToString();

                                        if (m_traceLevel.TraceInfo)
                                        {
                                            m_sb.Append("OperatingSystem=" + data[loop].OperatingSystem);
                                            m_sb.Append("\n");
                                        }
                                    }
                                }
                                else if (m_traceLevel.TraceInfo)
                                {
                                    m_sb.Append("No operatingSystem data\n");
                                }

                                if (srl.Properties.Contains("operatingSystemVersion"))
                                {
                                    if (srl.Properties["operatingSystemVersion"].Count > 0)
                                    {
                                        string src = srl.Properties["operatingSystemVersion"][0].ToString();
                                        m = r.Match(src);
                                        if (m.Length > 0)
                                        {
                                            data[loop].OsVersion = m.Groups["src"].ToString();
                                            data[loop].OsBuildNumber = m.Groups["src2"].ToString();

                                            if (m_traceLevel.TraceInfo)
                                            {
                                                m_sb.Append("OsVersion=" + data[loop].OsVersion);
                                                m_sb.Append("\n");
                                                m_sb.Append("OsBuildNumber=" + data[loop].OsBuildNumber);
                                                m_sb.Append("\n");
                                            }
                                        }
                                        else if (m_traceLevel.TraceInfo)
                                        {
                                            m_sb.Append("No match operatingSystemVersion data\n");
                                        }
                                    }
                                    else if (m_traceLevel.TraceInfo)
                                    {
                                        m_sb.Append("No count operatingSystemVersion data\n");
                                    }
                                }
                                else if (m_traceLevel.TraceInfo)
                                {
                                    m_sb.Append("No operatingSystemVersion data\n");
                                }

                                if (srl.Properties.Contains("operatingSystemServicePack"))
                                {
                                    // Checks the count of operatingSystemVersion, not
                                    // operatingSystemServicePack, so a service pack value is read
                                    // whenever a version value exists.
                                    if (srl.Properties["operatingSystemVersion"].Count > 0)
                                    {
                                        data[loop].OsServicePackLevel = srl.Properties["operatingSystemServicePack"][0].ToString();

                                        if (m_traceLevel.TraceInfo)
                                        {
                                            m_sb.Append("OsServicePackLevel=" + data[loop].OsServicePackLevel);
                                            m_sb.Append("\n");
                                        }
                                    }
                                    else if (m_traceLevel.TraceInfo)
                                    {
                                        m_sb.Append("No count operatingSystemServicePack data\n");
                                    }
                                }
                                else if (m_traceLevel.TraceInfo)
                                {
                                    m_sb.Append("No operatingSystemServicePack data\n");
                                }
                            }
                        }
                        catch (ArgumentException exc)
                        {
                            if (m_traceLevel.TraceInfo)
                            {
                                m_sb.Length = 0;
                                m_sb.Append(MethodInfo.GetCurrentMethod().Name);
                                m_sb.Append(" ");
                                m_sb.Append(domainNames[loop]);
                                m_sb.Append("\nIf the domain is not LDAP enabled it will throw an exception\n");
                                m_sb.Append(exc.ToString());
                                m_log.Log(m_sb.ToString());
                            }
                        }
                        catch (InvalidOperationException exc)
                        {
                            if (m_traceLevel.TraceInfo)
                            {
                                m_sb.Length = 0;
                                m_sb.Append(MethodInfo.GetCurrentMethod().Name);
                                m_sb.Append(" ");
                                m_sb.Append(domainNames[loop]);
                                m_sb.Append("\nIf the domain is not LDAP enabled it will throw an exception\n");
                                m_sb.Append(exc.ToString());
                                m_log.Log(m_sb.ToString());
                            }
                        }
                        catch (NotSupportedException exc)
                        {
                            if (m_traceLevel.TraceInfo)
                            {
                                m_sb.Length = 0;
                                m_sb.Append(MethodInfo.GetCurrentMethod().Name);
                                m_sb.Append(" ");
                                m_sb.Append(domainNames[loop]);
                                m_sb.Append("\nIf the domain is not LDAP enabled it will throw an exception\n");
                                m_sb.Append(exc.ToString());
                                m_log.Log(m_sb.ToString());
                            }
                        }
                        catch (System.Runtime.InteropServices.COMException exc)
                        {
                            if (m_traceLevel.TraceInfo)
                            {
                                m_sb.Length = 0;
                                m_sb.Append(MethodInfo.GetCurrentMethod().Name);
                                m_sb.Append(" ");
                                m_sb.Append(domainNames[loop]);
                                m_sb.Append("\nIf the domain is not LDAP enabled it will throw an exception\n");
                                m_sb.Append(exc.ToString());
                                m_log.Log(m_sb.ToString());
                            }
                        }
                        // Cleanup runs after the handlers, so each iteration releases its search
                        // objects; an exception type not caught above skips it.
                        if (results != null)
                        {
                            results.Dispose();
                        }
                        if (searcher != null)
                        {
                            searcher.Dispose();
                        }
                        if (entry != null)
                        {
                            entry.Close();
                        }
                        srl = null;

                    }//end if (computerNames[loop]!= null && domainNames[loop] != null)
                    // Trace text accumulates across the property reads and is written once per
                    // computer.
                    if (m_traceLevel.TraceInfo && m_sb.Length > 0)
                    {
                        m_log.Log(m_sb.ToString());
                    }

                }//end for (int loop = 0 ...
            }
            catch (System.Reflection.TargetException exc)
            {
                m_log.Log(exc.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentException exc)
            {
                m_log.Log(exc.ToString(), EventLogEntryType.Error);
            }
            return data;
        }

        /// <summary>
        /// Same computer-name enumeration as GetLDAPDomainNames but always logs each name, and
        /// closes the search root in a finally block.
        /// </summary>
        public String[] GetWinNtDomainNames(string domainName)
        {
            String[] names = null;
            try
            {
                DirectoryEntry searchRoot = null;
                try
                {
                    System.Collections.Specialized.StringCollection collection
                        = new System.Collections.Specialized.StringCollection();

                    searchRoot = GetActiveDirectoryEntry1(domainName);

                    using (DirectorySearcher search = new DirectorySearcher())
                    {
                        search.SearchRoot = searchRoot;
                        search.ServerTimeLimit = new TimeSpan(0, 5, 0);
                        search.Filter = "(objectClass=computer)";

                        using (SearchResultCollection results = search.FindAll())
                        foreach (SearchResult sr in results)
                        {
                            String name = sr.GetDirectoryEntry().Name.ToString().Remove(0, 3);

                            m_log.Log(MethodInfo.GetCurrentMethod().Name + " " + name);

                            collection.Add(name);
                        }
                        // Filled only after the whole enumeration succeeds; a failure part way
                        // through returns null, not a partial list.
                        names = new String[collection.Count];
                        collection.CopyTo(names, 0);
                    }
                }
                catch (ArgumentException exc)
                {
                    m_log.Log(exc.ToString());
                    return names;
                }
                catch (InvalidOperationException exc)
                {
                    m_log.Log(exc.ToString());
                    return names;
                }
                catch (NotSupportedException exc)
                {
                    m_log.Log(exc.ToString());
                    return names;
                }
                catch (System.Reflection.TargetException exc)
                {
                    m_log.Log(exc.ToString());
                    return names;
                }
                catch (InvalidCastException exc)
                {
                    m_log.Log(exc.ToString());
                    return names;
                }
                finally
                {
                    if (searchRoot != null)
                    {
                        searchRoot.Close();
                    }
                }
            }
            catch (ArgumentException exc)
            {
                m_log.Log(exc.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException exc)
            {
                m_log.Log(exc.ToString(), EventLogEntryType.Error);
            }
            catch (NotSupportedException exc)
            {
                m_log.Log(exc.ToString(), EventLogEntryType.Error);
            }
            catch (System.Reflection.TargetException exc)
            {
                m_log.Log(exc.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidCastException exc)
            {
                m_log.Log(exc.ToString(), EventLogEntryType.Error);
            }

            return names;
        }

        public TalriraSearchResultCollection Search(string activeDirectoryName,
                                                string baseDistinguishedName,
                                                string searchFilter,
                                                string[] propertiesToLoad,
                                                int scope,
                                                int sizeLimit)
        {

            // Default page size of 1000 for callers that do not set one.
            return Search(activeDirectoryName, baseDistinguishedName, searchFilter, propertiesToLoad, scope, sizeLimit, 1000);
        }

        public TalriraSearchResultCollection Search(string activeDirectoryName,
                                                string baseDistinguishedName,
                                                string searchFilter,
                                                string[] propertiesToLoad,
                                                int scope,
                                                int sizeLimit,
                                                int pageSize)
        {
            using (DirectoryEntry directoryEntry = GetActiveDirectoryEntry(activeDirectoryName, baseDistinguishedName, false))
            {
                // Adds ReadonlyServer so the bind may be served by a read-only domain controller.
                directoryEntry.AuthenticationType = directoryEntry.AuthenticationType | AuthenticationTypes.ReadonlyServer;

                using (DirectorySearcher search = new DirectorySearcher(directoryEntry))
                {
                    string escapedSearchFilter = String.Empty;
                    // The filter is escaped and validated before use; rejection throws
                    // ArgumentException to the caller, unlike the lookup methods which log.
                    if (!SecurityCommonClient.ValidateLDAPSearchFilter(out escapedSearchFilter, searchFilter))
                    {
                        throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", searchFilter));
                    }
                    search.Filter = escapedSearchFilter;
                    search.SearchScope = (SearchScope)scope;
                    search.SizeLimit = sizeLimit;
                    search.PageSize = pageSize;

                    if (propertiesToLoad != null)
                    {
                        search.PropertiesToLoad.AddRange(propertiesToLoad);
                    }

                    using (SearchResultCollection searchResults = search.FindAll())
                    {
                        // Results are copied into the returned collection before the underlying
                        // SearchResultCollection is disposed by the using block.
                        return new TalriraSearchResultCollection(searchResults);
                    }
                }
            }
        }

        /// <summary>
        /// Starts a paged search whose objects stay open in fields until PagedSearch_Cleanup or the
        /// next setup releases them.
        /// </summary>
        public void PagedSearch_Setup(string activeDirectoryName,
                                      string baseDistinguishedName,
                                      string searchFilter,
                                      string[] propertiesToLoad,
                                      int scope,
                                      int sizeLimit,
                                      int pageSize,
                                      bool cacheResults)
        {
            mPageSize = pageSize;
            // Releases the objects of any earlier paged search before replacing the fields.
            DisposePagingObjects();

            mDirectoryEntry = GetActiveDirectoryEntry(activeDirectoryName,
                                                      baseDistinguishedName,
                                                      false);

            mDirectoryEntry.AuthenticationType =
                mDirectoryEntry.AuthenticationType | AuthenticationTypes.ReadonlyServer;

            mDirectorySearcher = new DirectorySearcher(mDirectoryEntry);

            string escapedSearchFilter = String.Empty;
            if (!SecurityCommonClient.ValidateLDAPSearchFilter(out escapedSearchFilter, searchFilter))
            {
                throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", searchFilter));
            }
            mDirectorySearcher.Filter = escapedSearchFilter;
            mDirectorySearcher.SearchScope = (SearchScope)scope;
            mDirectorySearcher.SizeLimit = sizeLimit;
            mDirectorySearcher.PageSize = pageSize;
            mDirectorySearcher.CacheResults = cacheResults;

            if (propertiesToLoad != null)
            {
                mDirectorySearcher.PropertiesToLoad.AddRange(propertiesToLoad);
            }

            mSearchResults = mDirectorySearcher.FindAll();
        }

        public TalriraSearchResultCollection PagedSearch_GetNextResults()
        {
            // Each call wraps the same open result set with the stored page size; the fields must
            // still be alive, so call this only between setup and cleanup.
            return new TalriraSearchResultCollection(mSearchResults, mPageSize);
        }

        public void PagedSearch_Cleanup()
        {
            DisposePagingObjects();
        }

        /// <summary>
        /// Fields are not set to null after disposal, so a second call disposes the same objects
        /// again.
        /// </summary>
        private void DisposePagingObjects()
        {
            if (mSearchResults != null)
            {
                mSearchResults.Dispose();
            }
            if (mDirectorySearcher != null)
            {
                mDirectorySearcher.Dispose();
            }
            if (mDirectoryEntry != null)
            {
                mDirectoryEntry.Dispose();
            }
        }

        /// <summary>
        /// Iterator method: nothing binds or searches until enumeration starts, and the entry,
        /// searcher and results stay open until enumeration ends or the enumerator is disposed.
        /// </summary>
        public IEnumerable<TalriraSearchResult> Search(string activeDirectoryName,
                                                   string baseDistinguishedName,
                                                   string searchFilter,
                                                   string[] propertiesToLoad,
                                                   int scope,
                                                   int sizeLimit,
                                                   int pageSize,
                                                   bool cacheResults)
        {
            using (DirectoryEntry directoryEntry = GetActiveDirectoryEntry(activeDirectoryName, baseDistinguishedName, false))
            {
                directoryEntry.AuthenticationType = directoryEntry.AuthenticationType | AuthenticationTypes.ReadonlyServer;

                using (DirectorySearcher searcher = new DirectorySearcher(directoryEntry))
                {
                    string escapedSearchFilter = String.Empty;
                    if (!SecurityCommonClient.ValidateLDAPSearchFilter(out escapedSearchFilter, searchFilter))
                    {
                        throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", searchFilter));
                    }
                    searcher.Filter = escapedSearchFilter;
                    searcher.SearchScope = (SearchScope)scope;
                    searcher.SizeLimit = sizeLimit;
                    searcher.PageSize = pageSize;
                    searcher.CacheResults = cacheResults;

                    if (propertiesToLoad != null)
                    {
                        searcher.PropertiesToLoad.AddRange(propertiesToLoad);
                    }

                    using (SearchResultCollection adResults = searcher.FindAll())
                    {
                        foreach (SearchResult result in adResults)
                        {
                            yield return new TalriraSearchResult(result);
                        }
                    }
                }
            }
        }

        public TalriraResultPropertyCollection GetDirectoryEntryProperties
            (string activeDirectoryName, string baseDistinguishedName)
        {
            using (DirectoryEntry entry = GetActiveDirectoryEntry(activeDirectoryName, baseDistinguishedName, false))
            {
                // DirectoryEntry's constructor does not return null, so this branch is not reached
                // from the call above.
                if (entry == null)
                {
                    return null;
                }

                TalriraResultPropertyCollection properties = new TalriraResultPropertyCollection();

                // Copies every property of the entry into a dictionary keyed by property name
                // before the entry is disposed.
                foreach (PropertyValueCollection property in entry.Properties)
                {
                    properties.Add(property.PropertyName,
                                   new TalriraResultPropertyValueCollection(property));
                }

                return properties;
            }
        }

        /// <summary>
        /// This is a helper property for testing purposes only.  Allows the 
        /// user to set the trace level without having to edit the config file.
        /// </summary>
        public int TraceLevelProperty
        {
            get { return (int)m_traceLevel.Level; }
            // Any integer is cast to TraceLevel without range checking.
            set { m_traceLevel.Level = (TraceLevel)value; }
        }

        public int AuthenticationType
        {
            get { return (int)mAuthenticationType; }
            set
            {
                // Only single flags are accepted; combinations such as Secure | Encryption are
                // rejected.
                AuthenticationTypes type = (AuthenticationTypes)value;

                // The following makes sure the user is only selecting values from the 
                // AuthenticationTypes class. 
                if (!(type == AuthenticationTypes.Anonymous
                    || type == AuthenticationTypes.None
                    || type == AuthenticationTypes.Secure
                    || type == AuthenticationTypes.Encryption))
                {
                    throw new ArgumentException("Invalid value.  Valid values are Anonymous, None, Secure, SecureSocketsLayer.", "value");
                }
                mAuthenticationType = type;
            }
        }

        public string UserName
        {
            get { return mUsername; }
            set { mUsername = value; }
        }

        public string Password
        {
            get { return mPassword; }
            set { mPassword = value; }
        }

        public bool UseLdaps
        {
            get { return mUseLdaps; }
            set
            {
                // LDAPS is LDAP:// with the SecureSocketsLayer flag on credentialed binds. It
                // affects only entries opened afterwards, not the paged search already set up.
                mUseLdaps = value;
            }
        }
    }
}
