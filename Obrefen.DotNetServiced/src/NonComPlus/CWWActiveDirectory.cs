using System;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using MimeZo.SecurityProvider;

namespace Obrefen.DotNetServiced.NonComPlus
{
   /// <summary>
   /// Directory lookups over LDAP that use the process identity; CWWActiveDirectory42 overrides
   /// entry creation to use explicit credentials.
   /// </summary>
   public class CWWActiveDirectory : ICWWActiveDirectory
   {
      /// <summary>
      /// Defaults of 60 seconds are kept when the registry values are absent; both feed only the
      /// searcher in getQueueUNCNames.
      /// </summary>
      private int m_activeDirectoryServerTimeLimit = 60; // Seconds
      private int m_activeDirectoryClientTimeout = 60; // Seconds

      private StringBuilder m_sb =  new StringBuilder();

      public CWWActiveDirectory()
      {
         CWWUtil cwwUtil = new CWWUtil();

         cwwUtil.GetIntFromRegistry("Software\\Obrefen\\CentreWare Web\\",
                                      "ActiveDirectoryServerTimeLimit",
                                      ref m_activeDirectoryServerTimeLimit);

         cwwUtil.GetIntFromRegistry("Software\\Obrefen\\CentreWare Web\\",
                                      "ActiveDirectoryClientTimeout",
                                      ref m_activeDirectoryClientTimeout);
      }

      /// <summary>
      /// Virtual so a subclass can attach credentials; every path passes through ValidateLDAPpath
      /// first.
      /// </summary>
      protected virtual DirectoryEntry CreateDirectoryEntry(string ADAntryName)
      {
         ADAntryName = SecurityCommon.ValidateLDAPpath(ADAntryName);
         return new DirectoryEntry(ADAntryName);
      }

      protected virtual DirectoryEntry CreateDirectoryEntryWithFastBind(string ADAntryName, AuthenticationTypes authTypes)
      {
         ADAntryName = SecurityCommon.ValidateLDAPpath(ADAntryName);
         // Empty user name and password mean the bind carries no credentials, so the flags passed
         // in decide how it authenticates.
         return new DirectoryEntry(ADAntryName, "", string.Empty, authTypes);
      }

      /// <summary>
      /// Returns 1 when the domain's distinguishedName can be read, 2 on a bind or argument
      /// failure, and 3 when the name is missing or empty; any text collected in m_sb is handed
      /// back through error.
      /// </summary>
      public int canContactActiveDirectory(
                                                string strADName,
                                                out string strFQDN,
                                                out string strWindowsName,
                                                out string error)
      {
        // m_sb is an instance field shared with getProperty and getDomainControllers, so it is
        // cleared here to keep their text out of this error.
        m_sb.Length = 0;
        string distinguishedName = string.Empty;
        strFQDN = string.Empty;
        strWindowsName = string.Empty;
        DirectoryEntry directoryEntry = null;
        error = "";

        try
        {
           string strPath = "LDAP://" + strADName;
           strPath = SecurityCommon.ValidateLDAPpath(strPath);

           using (directoryEntry = this.CreateDirectoryEntry(strPath))
           {
              if (directoryEntry == null)
              {
                 m_sb.Append("Using NTLM authentication CreateDirectoryEntry returned NULL directoryEntry\n");
              }
              else
              {
                 // Reading Name forces the bind, so a bad path or a refused bind shows up here as
                 // a COMException and not later.
                 string name = directoryEntry.Name;
              }

              if (directoryEntry == null)
              {
                 // Something went wrong using NTLM. Try an anonymous fast bind.

                 string strPath2 = "LDAP://" + strADName;
                 strPath2 = SecurityCommon.ValidateLDAPpath(strPath2);

                 // This entry is opened outside the using block, so it is closed only by the
                 // finally block.
                 directoryEntry = this.CreateDirectoryEntryWithFastBind(strPath2, AuthenticationTypes.Anonymous | AuthenticationTypes.FastBind);
                 if (directoryEntry == null)
                 {
                    return (2);
                 }
                 else
                 {
                    string name = directoryEntry.Name;
                 }
              }

              if (directoryEntry != null &&
                  directoryEntry.Properties["distinguishedName"] != null &&
                  directoryEntry.Properties["distinguishedName"].Value != null)
              {
                 distinguishedName = directoryEntry.Properties["distinguishedName"].Value.ToString();
              }
              else
              {
                 m_sb.Append("distinguishedName not found");
                 return (3);
              }

              if (distinguishedName == null)
              {
                 return (3);
              }

              if (distinguishedName.Length == 0)
              {
                 return (3);
              }

              // DC=corp,DC=example,DC=com becomes corp.example.com; a name with no dot makes
              // IndexOf return -1 and Substring throw an ArgumentException, which is caught as a
              // return of 2.
              strFQDN = distinguishedName.Replace("DC=", "").Replace(",", "."); // from DC=corp,DC=example,DC=com to corp.example.com
              strWindowsName = strFQDN.Substring(0, strFQDN.IndexOf(".")); // Take the prefix, corp, from the FQDN, corp.example.com.
           }
             
        }
        catch (System.ArgumentException ex)
        {
            m_sb.Append("\n");
            m_sb.Append(ex.ToString());
            m_sb.Append("\n\n\n");
            CWWLog cwwLog = new CWWLog();
            cwwLog.logWarning(m_sb.ToString());
            return (2);
         }
         catch (System.Runtime.InteropServices.COMException ex)
         {
            m_sb.Append("\n");
            m_sb.Append(ex.Message.ToString());
            m_sb.Append("\n\n\n");
            CWWLog cwwLog = new CWWLog();
            cwwLog.logWarning(m_sb.ToString());
            return (2);
         }
         finally
         {
            // Close runs on every exit path, including the early returns of 2 and 3.
            if (null != directoryEntry)
            {
              directoryEntry.Close();
            }
            if (m_sb.Length > 0)
            {
               error = m_sb.ToString();
            }
         }

        return 1;
      }


      /// <summary>
      /// Returns false if the domain cannot be reached or if reading the results fails; any UNC
      /// names gathered before the failure stay in the list.
      /// </summary>
      public bool getQueueUNCNames(string strADName, out ArrayList arrlistQueueUNCs)
      {
         bool returnValue = true;

         CWWLog cwwLog = new CWWLog();
         string strCaller = "\nCWWActiveDirectory.cs: getQueueUNCNames(): AD=" + strADName + " ";
         arrlistQueueUNCs = new ArrayList();

         string strFQDN, strWindowsName, error;
         if (1 != canContactActiveDirectory(strADName, out strFQDN, out strWindowsName, out error))
         {
           return false;
         }

         string strPath = "LDAP://" + strADName;
         strPath = SecurityCommon.ValidateLDAPpath(strPath);

         using (DirectoryEntry directoryEntry = CreateDirectoryEntry(strPath))
         {
            using (DirectorySearcher directorySearcher = new DirectorySearcher())
            {
               directorySearcher.SearchRoot = directoryEntry;
               directorySearcher.ServerTimeLimit = new TimeSpan(0, 0, m_activeDirectoryServerTimeLimit);
               directorySearcher.ClientTimeout = new TimeSpan(0, 0, m_activeDirectoryClientTimeout);
               directorySearcher.PageSize = 500;
               // SizeLimit caps the search at 500 queues, so a larger directory returns only the
               // first 500.
               directorySearcher.SizeLimit = 500;
               directorySearcher.Filter = "(objectClass=printQueue)";
               directorySearcher.PropertiesToLoad.Add("uNCName");

               SearchResultCollection searchResultCollection = null;

               // FindAll is outside the try, so a failure while building the collection reaches
               // the caller and is not logged here.
               searchResultCollection = directorySearcher.FindAll();

               try
               {
                  int count2 = searchResultCollection.Count;
                  cwwLog.logInfo("directorySearcher.FindAll collection.Count=" + count2);

                  SearchResult searchResult;
                  StringBuilder stringBuilder = new StringBuilder();

                  int j = 0;
                  for (int i = 0; i < count2; i++, j++)
                  {
                     searchResult = searchResultCollection[i];
                     // Properties["uNCName"][0] throws for a queue with no uNCName, and that
                     // exception ends the whole loop.
                     string uncName = searchResult.Properties["uNCName"][0].ToString();
                     if (uncName != null && uncName.Length != 0)
                     {
                        arrlistQueueUNCs.Add(uncName);
                        stringBuilder.AppendFormat("{0}\n", uncName);
                     }
                     // Writes the log in batches of about 100 lines, so one entry does not grow
                     // without bound.
                     if (j > 100)
                     {
                        cwwLog.logInfo(stringBuilder.ToString());
                        j = 0;
                        stringBuilder.Length = 0;
                     }
                  }

                  // Logs whatever is left after the last full batch.
                  if (j > 0)
                  {
                     cwwLog.logInfo(stringBuilder.ToString());
                  }
               }
               catch (System.Runtime.InteropServices.COMException ex)
               {
                  returnValue = false;
                  cwwLog.logError("m_activeDirectoryServerTimeLimit=" + m_activeDirectoryServerTimeLimit.ToString() + " m_activeDirectoryClientTimeout=" + m_activeDirectoryClientTimeout.ToString() + strCaller + "COMException: " + ex.ErrorCode + " " + ex.ToString());
               }
               catch (System.ArgumentException ex)
               {
                  returnValue = false;
                  cwwLog.logError("m_activeDirectoryServerTimeLimit=" + m_activeDirectoryServerTimeLimit.ToString() + " m_activeDirectoryClientTimeout=" + m_activeDirectoryClientTimeout.ToString() + strCaller + " " + ex.ToString());
               }
               catch (System.FormatException ex)
               {
                  returnValue = false;
                  cwwLog.logError("m_activeDirectoryServerTimeLimit=" + m_activeDirectoryServerTimeLimit.ToString() + " m_activeDirectoryClientTimeout=" + m_activeDirectoryClientTimeout.ToString() + strCaller + " " + ex.ToString());
               }
               catch (System.NotSupportedException ex)
               {
                  returnValue = false;
                  cwwLog.logError("m_activeDirectoryServerTimeLimit=" + m_activeDirectoryServerTimeLimit.ToString() + " m_activeDirectoryClientTimeout=" + m_activeDirectoryClientTimeout.ToString() + strCaller + " " + ex.ToString());
               }

               searchResultCollection.Dispose();

               directoryEntry.Close();
               return returnValue;
            }
         }
      }

     /// <summary>
     /// Reads a single property value of the given domain entry.
     /// </summary>
     /// <param name="strADName">string containing the domain name
     ///                         such as CORP.EXAMPLE.COM</param>
     /// <param name="strPropertyName">Property name such as maxresult to search 
     ///                               for in AD</param>
     /// <returns>The found Property Name from AD</returns>
     public string getProperty(string strADName, string strPropertyName)
      {
         string strPropertyValue = "";

         if (!string.IsNullOrWhiteSpace(strADName) && !string.IsNullOrWhiteSpace(strPropertyName))
         {
            strADName = SecurityCommon.ValidateLDAPpath(strADName);
            string strPath = "LDAP://" + strADName;
            DirectoryEntry directoryEntry = CreateDirectoryEntry(strPath);
            try
            {
               // A missing property gives a null Value, which Convert.ToString turns into an
               // empty string.
               strPropertyValue = Convert.ToString(directoryEntry.Properties[strPropertyName].Value);
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
               // Appends to the shared m_sb without clearing it, so earlier text is logged again.
               m_sb.Append("\n");
               m_sb.Append(ex.ToString());
               m_sb.Append("\n\n\n");
               CWWLog cwwLog = new CWWLog();
               cwwLog.logWarning(m_sb.ToString());
            }
            
            finally
            {
               directoryEntry.Close();
            }
          }

         return strPropertyValue;
      }
  

     public string getDomainControllers(string strADDistinguishedName)
      {
         string domainControllers = "";
         try
         {
            // The computers are looked up under the Domain Controllers OU of the given
            // distinguished name, for example DC=corp,DC=example,DC=com.
            string strPath = "LDAP://OU=Domain Controllers," + strADDistinguishedName;
           strPath = SecurityCommon.ValidateLDAPpath(strPath);

           DirectoryEntry directoryEntry = CreateDirectoryEntry(strPath);

            using (DirectorySearcher directorySearcher = new DirectorySearcher())
            {
               directorySearcher.SearchRoot = directoryEntry;
               directorySearcher.Filter = "(objectClass=computer)";
               directorySearcher.PropertiesToLoad.Add("Name");

               foreach (SearchResult searchResult in directorySearcher.FindAll())
               {
                  try
                  {
                     if (domainControllers.Length > 0)
                     {
                        domainControllers += ",";
                     }

                     // Names come back in lower case and joined by commas, for example "dc1,dc2".
                     domainControllers += searchResult.Properties["Name"][0].ToString().ToLower();
                  }
                  catch (System.DirectoryServices.DirectoryServicesCOMException ex)
                  {
                     m_sb.Append("\n");
                     m_sb.Append(ex.ToString());
                     m_sb.Append("\n\n\n");
                     CWWLog cwwLog = new CWWLog();
                     cwwLog.logWarning(m_sb.ToString());
                  }
                }
                // Not reached when FindAll throws, so the entry is then left open until it is
                // collected.
                directoryEntry.Close();
            }
         }
         catch (System.ArgumentException e1)
         {
            CWWLog cwwLog = new CWWLog();
            cwwLog.logError(e1.ToString());
         }
         catch (System.InvalidOperationException e2)
         {
            CWWLog cwwLog = new CWWLog();
            cwwLog.logError(e2.ToString());
         }
         catch (System.NotSupportedException e3)
         {
            CWWLog cwwLog = new CWWLog();
            cwwLog.logError(e3.ToString());
         }
         catch (System.DirectoryServices.DirectoryServicesCOMException ex3) 
         {
            CWWLog cwwLog = new CWWLog();
            cwwLog.logError(ex3.ToString());
         }

         return domainControllers;
      }

      public virtual string UserName
      {
         get
         {
            throw (new System.ApplicationException("UserName property is not implemented in CWWActiveDirectory class."));
         }

         set
         {
            throw (new System.ApplicationException("UserName property is not implemented in CWWActiveDirectory class."));
         }
      }
      public virtual string UserCodeword
      {
         get
         {
            throw (new System.ApplicationException("UserPassword property is not implemented in CWWActiveDirectory class."));
         }

         set
         {
            throw (new System.ApplicationException("UserPassword property is not implemented in CWWActiveDirectory class."));
         }
      }
      public virtual bool UseComCredentials
      {
         get
         {
            throw (new System.ApplicationException("UseComCredentials property is not implemented in CWWActiveDirectory class."));
         }

         set
         {
            throw (new System.ApplicationException("UseComCredentials property is not implemented in CWWActiveDirectory class."));
         }
      }

      /// <summary>
      /// True only when at least one group can be found under the path; an empty path searches the
      /// current domain through the default entry.
      /// </summary>
      public bool TestCredential(string path)
      {
         bool valid = true;
         string strPath = string.Empty;
         DirectoryEntry directoryEntry;
         

         if (string.IsNullOrEmpty(path))
         {
            directoryEntry = CreateDirectoryEntry(string.Empty);
            // The domain name is taken only for path; the default entry is what is searched.
            path = GetDomainDefault();
         }
         else
         {
            strPath = "LDAP://" + path;
            strPath = SecurityCommon.ValidateLDAPpath(strPath);
            directoryEntry = CreateDirectoryEntry(strPath);
         }
       
         using (directoryEntry)
         {
            using (DirectorySearcher directorySearcher = new DirectorySearcher(directoryEntry, "(objectCategory=group)"))
            {
            
              directorySearcher.PageSize = 50;

              try
              {
                SearchResult domainAvailable = directorySearcher.FindOne();
                  
                if (domainAvailable == null)
                {
                  valid = false;
                }
              }
              catch (System.DirectoryServices.DirectoryServicesCOMException)
              {
                valid = false;
              }
              
              return valid;
            }
         }
      }

      public List<DomainUser> GetDomainUsersAD(string path, bool subtree)
      {
         return GetDomainGroupUsersAD(path, subtree, "sAMAccountName");
      }
      
      public List<DomainUser> GetDomainGroupUsersAD(string path, bool subtree, string propertyName)
      {
         return GetDomainGroupUsersAD(path, subtree, propertyName, new HashSet<string>(StringComparer.OrdinalIgnoreCase));
      }

      private List<DomainUser> GetDomainGroupUsersAD(string path, bool subtree, string propertyName, HashSet<string> groupsInProgress)
      {
         path = SecurityCommon.ValidateLDAPpath(path);
         groupsInProgress.Add(path);
         using (DirectoryEntry gEntry = new DirectoryEntry(path))
         {
            // Calls the native Members method, which returns the direct members as COM objects.
            IEnumerable members = (IEnumerable) gEntry.Invoke("Members", null);
            List<DomainUser> domainUsers = new List<DomainUser>();
            string domainName = getDomainName(path);
            foreach (object member in members)
            {
               try
               {
                  using (DirectoryEntry memberEntry = new DirectoryEntry(member))
                  {
                     // Nested groups are expanded in place when subtree is true; a group already
                     // being expanded further up is skipped, so groups that contain each other end.
                     if (subtree && memberEntry.SchemaClassName == "group")
                     {
                        if (groupsInProgress.Add(memberEntry.Path))
                        {
                           domainUsers.AddRange(GetDomainGroupUsersAD(memberEntry.Path, subtree, propertyName, groupsInProgress));
                           groupsInProgress.Remove(memberEntry.Path);
                        }
                     }
                     else
                     {
                        // A member without the requested property throws and is skipped by the
                        // catches below, so the result can be shorter than the member list.
                        domainUsers.Add(new DomainUser()
                        {
                            UserName = memberEntry.Properties[propertyName][0].ToString(),
                            DomainName = domainName
                        });
                     }
                  }
               }
               catch(System.ArgumentException)
               {
                  // ignore
               }
               catch(System.DirectoryServices.DirectoryServicesCOMException)
               {
                  // ignore;
               }
               catch (System.Reflection.TargetInvocationException)
               {
                  // ignore;
               }
            }
            return domainUsers;
         }
      }

      public IList<IDictionary<string, string>> GetDomainGroupUsersPropertyAD(string path, bool subtree)
      {
         return GetDomainGroupUsersPropertyAD(path, subtree, new HashSet<string>(StringComparer.OrdinalIgnoreCase));
      }

      private IList<IDictionary<string, string>> GetDomainGroupUsersPropertyAD(string path, bool subtree, HashSet<string> groupsInProgress)
      {
         path = SecurityCommon.ValidateLDAPpath(path);
         groupsInProgress.Add(path);
         using (DirectoryEntry gEntry = new DirectoryEntry(path))
         {
            IEnumerable members = (IEnumerable)gEntry.Invoke("Members", null);
            List < IDictionary<string, string>> domainUsersProperty = new List<IDictionary<string, string>>();
            string domainName = getDomainName(path);
            foreach (object member in members)
            {
               try
               {
                  using (DirectoryEntry memberEntry = new DirectoryEntry(member))
                  {
                     if (subtree && memberEntry.SchemaClassName == "group")
                     {
                        if (groupsInProgress.Add(memberEntry.Path))
                        {
                           domainUsersProperty.AddRange(GetDomainGroupUsersPropertyAD(memberEntry.Path, subtree, groupsInProgress));
                           groupsInProgress.Remove(memberEntry.Path);
                        }
                     }
                     else
                     {
                        // Gets one dictionary for each member, holding every property with only
                        // its first value.
                        domainUsersProperty.Add(getProperties(memberEntry.Properties));
                     }
                  }
               }
               catch (System.ArgumentException)
               {
                  // ignore
               }
               catch (System.DirectoryServices.DirectoryServicesCOMException)
               {
                  // ignore;
               }
               catch (System.Reflection.TargetInvocationException)
               {
                  // ignore;
               }
            }
            return domainUsersProperty;
         }
      }

      public List<DomainGroup> GetDomainGroupsAD(string path)
      {
         DirectoryEntry directoryEntry;
         

         if (string.IsNullOrEmpty(path))
         {
            directoryEntry = new DirectoryEntry();
            path = GetDomainDefault();
         }
         else
         {
            string strPath = "LDAP://" + path;
            strPath = SecurityCommon.ValidateLDAPpath(strPath);
            directoryEntry = new DirectoryEntry(strPath);
         }
       
         using (directoryEntry)
         {
            using (DirectorySearcher directorySearcher = new DirectorySearcher(directoryEntry, "(objectCategory=group)"))
            {
             
              // A page size turns on paging, so results are not held to the server's single-page
              // limit.
              directorySearcher.PageSize = 1000;
               SearchResultCollection searchResultCollection = directorySearcher.FindAll();
               List<DomainGroup> domainGroups = new List<DomainGroup>();
               foreach (SearchResult searchResult in searchResultCollection)
               {
                  try
                  {
                     if (searchResult.Properties != null)
                     {
                         string description    = string.Empty;
                         string strTypeScope   = string.Empty;
                         // A group without name, or without whenchanged further down, throws and
                         // is skipped by the catches below.
                         string strName        = searchResult.Properties["name"][0].ToString();
                         DomainGroupType type  = DomainGroupType.Unknown;
                         DomainGroupScope scope = DomainGroupScope.Unknown;

                        if (searchResult.Properties.Contains("description"))                       
                            description = searchResult.Properties["description"][0].ToString();
                            
                        if (searchResult.Properties.Contains("grouptype"))
                        {
                           // The grouptype number is kept as its decimal string, for example
                           // "-2147483646", which the three helpers below match.
                           strTypeScope = getTypeScope(searchResult.Properties["grouptype"][0].ToString());
                           type = getType(searchResult.Properties["grouptype"][0].ToString());
                           scope = getScope(searchResult.Properties["grouptype"][0].ToString());
                        }
                       
                        domainGroups.Add(new DomainGroup()
                        {
                            DomainGroupID = searchResult.GetDirectoryEntry().Guid,
                            Name = strName,
                            Description = description,
                            Path = searchResult.Path,
                            Location = getLocation(searchResult.Path),
                            TypeScope = strTypeScope,
                            Type = type,
                            Scope = scope,
                            Domain = path,
                            DateLastEdited = Convert.ToDateTime(searchResult.Properties["whenchanged"][0])
                        });
                     }
                  }
                  catch(System.FormatException)
                  {
                     // ignore
                  }
                  catch(System.ArgumentException)
                  {
                     // ignore
                  }
                  catch(System.InvalidCastException)
                  {
                     // ignore
                  }
                  catch(System.DirectoryServices.DirectoryServicesCOMException)
                  {
                     // ignore
                  }
                  catch (System.Reflection.TargetInvocationException)
                  {
                     // ignore;
                  }
               }
               return domainGroups;
            }
         }
      }

      public Dictionary<string, string> GetDomainsAD()
      {
         // Searches the default naming context of the current domain for trustedDomain objects.
         using (DirectorySearcher directorySearcher = new DirectorySearcher(new DirectoryEntry()))
         {
            directorySearcher.Filter = "(objectClass=trustedDomain)";
            directorySearcher.SearchScope = SearchScope.Subtree;
            SearchResultCollection searchResultCollection = directorySearcher.FindAll();
            Dictionary<string, string> domains = new Dictionary<string, string>();
            string name = string.Empty;
            
            foreach (SearchResult searchResult in searchResultCollection)
            {
               string strCn = searchResult.GetDirectoryEntry().Name.ToString();
               // A trust without flatname makes Value null and throws; that is not caught, so the
               // whole method fails.
               name = searchResult.GetDirectoryEntry().Properties["flatname"].Value.ToString();
               // Keys are the CN of the trust object; a repeated key throws from Add.
               domains.Add(strCn.Replace("CN=", ""), name);
            }

            // The list above doesn't give any 2nd, 3rd level, or similar domains
            // from here on up.

            using (DirectoryEntry rootDse = new DirectoryEntry("LDAP://rootDSE"))
            {
               string configurationNamingContext = rootDse.Properties["configurationNamingContext"].Value.ToString();

               using (DirectoryEntry partitions = new DirectoryEntry("LDAP://" + configurationNamingContext))
               {
                  using (DirectorySearcher partitionSearcher = new DirectorySearcher(partitions))
                  {
                     // Request only partitions which have NetBIOS information and are domains
                     partitionSearcher.Filter = "(NETBIOSName=*)";
                     partitionSearcher.PropertiesToLoad.Add("dnsroot");
                     partitionSearcher.PropertiesToLoad.Add("ncname");
                     partitionSearcher.PropertiesToLoad.Add("cn");
                     SearchResultCollection searchPartitionResultCollection = partitionSearcher.FindAll();
                     foreach (SearchResult searchResult in searchPartitionResultCollection)
                     {
                        string strLDAP = searchResult.Properties["dnsroot"][0].ToString();
                        string strDistinguishedName = searchResult.Properties["ncname"][0].ToString();
                        try
                        {
                           if(searchResult.Properties["cn"][0] != null)
                           {              
                              name = searchResult.Properties["cn"][0].ToString();
                           }
                           else
                           {
                              name = strLDAP;
                           }
                        }
                        catch (System.DirectoryServices.DirectoryServicesCOMException)
                        {
                           name = strLDAP;
                        }
                        // A domain already listed as a trust keeps the name it was given there.
                        if (!domains.ContainsKey(strLDAP))
                          domains.Add(strLDAP, name);
                    }

                     return domains;
                  }
               }
            }
         }
      }

            /// <summary>
            /// Lists only the direct children of path that match the filter, and returns null for
            /// any failure it catches, not an empty list.
            /// </summary>
            public List<ActiveDirectoryEntity> GetActiveDirectoryObjects(string path, string filter)
      {
          List<ActiveDirectoryEntity> activeDirectoryEntities = new List<ActiveDirectoryEntity>();
         try
         {
             path = SecurityCommon.ValidateLDAPpath(path);
             string strFilter;
            using (DirectoryEntry directoryEntry = new DirectoryEntry(path))
            {
               using (DirectorySearcher directorySearcher = new DirectorySearcher(directoryEntry))
               {
                  directorySearcher.PageSize = 1000;
                  directorySearcher.SearchScope = SearchScope.OneLevel;

                  // The filter is used only through the checked copy returned by
                  // ValidateLDAPSearchFilter.
                  SecurityCommon.ValidateLDAPSearchFilter(out strFilter, filter);
                  directorySearcher.Filter = strFilter;

                  foreach (SearchResult searchResult in directorySearcher.FindAll())
                  {
                     activeDirectoryEntities.Add(new ActiveDirectoryEntity()
                     {
                        EntityName = searchResult.Properties["name"][0].ToString(),
                        EntityPath = searchResult.Path

                     });
                  }
               }
            }
           
         }
        catch (System.ArgumentException)
        {
            return null;
        }
        catch (System.InvalidOperationException)
        {
            return null;
        }
        catch (System.NotSupportedException)
        {
            return null;
        }
        catch (System.DirectoryServices.DirectoryServicesCOMException)
        {
            return null;
        }
        return activeDirectoryEntities;
      }
      
      public void Dispose()
      {
      }

      private string GetDomainDefault()
      {
         return Domain.GetCurrentDomain().Name;
      }
      /// <summary>
      /// Maps groupType, a signed 32-bit value, to "kind;scope". The security bit 0x80000000 is
      /// added to the scope bits 2, 4 and 8, so global is -2147483646 and universal is -2147483640.
      /// -2147483643 also has bit 1 set, and it maps to local. Any other value gives an empty
      /// string.
      /// </summary>
      private string getTypeScope(string combinedType)
      {
         string typeScope = string.Empty;
         switch (combinedType.ToString())
         {
            case "-2147483646": typeScope = "Security;Global";
               break;
            case "-2147483644": typeScope = "Security;Local";
               break;
            case "-2147483643": typeScope = "Security;Local";
               break;
            case "-2147483640": typeScope = "Security;Universal";
               break;
            case "2": typeScope = "Distribution;Global";
               break;
            case "4": typeScope = "Distribution;Local";
               break;
            case "8": typeScope = "Distribution;Universal";
               break;
         }
         return typeScope;
      }

      /// <summary>
      /// Uses the same codes as getTypeScope; any value not listed gives Unknown.
      /// </summary>
      private DomainGroupType getType(string combinedType)
      {
         DomainGroupType type = DomainGroupType.Unknown;
         switch (combinedType.ToString())
         {
            case "-2147483646":
            case "-2147483644":
            case "-2147483643":
            case "-2147483640": type = DomainGroupType.Security;
               break;
            case "2":
            case "4":
            case "8": type = DomainGroupType.Distributions;
               break;
         }
         return type;
      }
      /// <summary>
      /// Uses the same codes; both local values map to DomainLocal.
      /// </summary>
      private DomainGroupScope getScope(string combinedType)
      {
         DomainGroupScope scope = DomainGroupScope.Unknown;
         switch (combinedType.ToString())
         {
            case "-2147483646":
            case "2":
               scope = DomainGroupScope.Global;
               break;
            case "-2147483644":
            case "-2147483643":
            case "4":
               scope = DomainGroupScope.DomainLocal;
               break;
            case "-2147483640":
            case "8":
               scope = DomainGroupScope.Universal;
               break;
         }
         return scope;
      }

      private string getLocation(string path)
      {
         int index = path.IndexOf(",") + 1;
         path = path.Substring(index, path.IndexOf("DC=") - index - 1);
         path = path.Replace("CN=", "").Replace("OU=", "");

         string[] items = path.Split(',');
         StringBuilder sb = new StringBuilder();
         string separator = "";
         for (int i = items.Length - 1; i > -1; i--)
         {
            sb.Append(separator);
            sb.Append(items[i]);
            separator = "/";
         }
         return sb.ToString();
      }
      /// <summary>
      /// Keeps everything after the first DC= and joins with dots, so ...,DC=corp,DC=com becomes
      /// corp.com. With no DC=, IndexOf gives -1, so the substring starts at index 2 and no
      /// exception is raised.
      /// </summary>
      private string getDomainName(string path)
      {
         try
         {
            return path.Substring(path.IndexOf("DC=") + 3).Replace(",DC=", ".");
         }
         catch(System.ArgumentException)
         {
            return string.Empty;
         }
      }

      /// <summary>
      /// Keeps only the first value of multi-valued properties.
      /// </summary>
      private IDictionary<string, string> getProperties(PropertyCollection properties)
      {
         IDictionary<string, string> propertyDictionary = new Dictionary<string, string>();
         foreach (string propertName in properties.PropertyNames)
         {
            propertyDictionary.Add(propertName, properties[propertName][0].ToString());
         }
         return propertyDictionary;
      }

    }// CWWActiveDirectory

   /// <summary>
   /// Binds with the user name and codeword set on this object unless UseComCredentials is true;
   /// null values leave the bind to the defaults of DirectoryEntry.
   /// </summary>
   public class CWWActiveDirectory42 : CWWActiveDirectory
   {
      private bool m_UseComCredentials = false;
      private string m_UserName = null;
      private string m_UserCodeword = null;

      #region Properties
      public override bool UseComCredentials
      {
         get { return m_UseComCredentials; }
         set { m_UseComCredentials = value; }
      }

      public override string UserName
      {
         get { return m_UserName; }
         set { m_UserName = value; }
      }
      public override string UserCodeword
      {
         get { return m_UserCodeword; }
         set { m_UserCodeword = value; }
      }
      #endregion Properties

      protected override DirectoryEntry CreateDirectoryEntry(string ADAntryName)
      {
         ADAntryName = SecurityCommon.ValidateLDAPpath(ADAntryName);

         // When true, the base class binds with no explicit credentials.
         if (true == m_UseComCredentials)
         {
            return base.CreateDirectoryEntry(ADAntryName);
         }
         else
         {
            return new DirectoryEntry(ADAntryName, m_UserName, m_UserCodeword);
         }
      }

      protected override DirectoryEntry CreateDirectoryEntryWithFastBind(string ADAntryName, AuthenticationTypes authTypes)
      {
         
         // This override does not validate the path; both callers in the base class validate it
         // first.
         if (true == m_UseComCredentials)
            return base.CreateDirectoryEntryWithFastBind(ADAntryName,authTypes);
         else
         {
            return new DirectoryEntry(ADAntryName, m_UserName, m_UserCodeword, authTypes);
         }
      }
   }
   // CWWActiveDirectory42
}
