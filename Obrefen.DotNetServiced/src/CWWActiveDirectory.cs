using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Obrefen.DotNetServiced
{
    /// <summary>
    /// Active Directory utility class
    /// </summary>
    /// 

    public class CWWActiveDirectory
    {
        /// <summary>
        /// Registry Key base
        /// </summary>
        public const String REGKEY_BASE = @"Software\Obrefen\CentreWare Web\";

        /// <summary>
        /// Active Directory server time limit
        /// </summary>
        public const string REGKEY_ACTIVE_DIRECTORY_SERVER_TIME_LIMIT = "ActiveDirectoryServerTimeLimit";

        /// <summary>
        /// Active Directory client timeout
        /// </summary>
        public const string REGKEY_ACTIVE_DIRECTORY_CLIENT_TIMEOUT = "ActiveDirectoryClientTimeout";

        /// <summary>
        /// Active Directory server default time limit
        /// </summary>
        public const int ACTIVE_DIRECTORY_SERVER_TIME_LIMIT_DEFAULT = 60;

        /// <summary>
        /// Active Directory client time out
        /// </summary>
        public const int ACTIVE_DIRECTORY_CLIENT_TIMEOUT_DEFAULT = 60;

        /// <summary>
        /// Active Directory page size
        /// </summary>
        public const int ACTIVE_DIRECTORY_PAGESIZE = 500;

        /// <summary>
        ///  Active Directory size limit
        /// </summary>
        public const int ACTIVE_DIRECTORY_SIZELIMIT = 500;


        /// <summary>
        /// AD class object
        /// </summary>
        protected ICWWActiveDirectory adObj = null;

        /// <summary>
        /// Initialize Active Directory utility class
        /// </summary>
        public CWWActiveDirectory()
        {
            // The backing implementation is chosen once, when the object is constructed. A later
            // change to RunInComPlus does not affect instances that already exist.
            if (ConfigFileManager.IsComponentInComPlus)
                adObj = new Obrefen.DotNetServiced.ComPlus.CWWActiveDirectory();
            else
                adObj = new Obrefen.DotNetServiced.NonComPlus.CWWActiveDirectory();
        }

        /// <summary>
        /// Check Active Directory availability
        /// </summary>
        /// <param name="strADName">Active Directory Name</param>
        /// <param name="strFQDN">FQDN</param>
        /// <param name="strWindowsName">Windows name</param>
        /// <param name="error">Error</param>
        /// <returns></returns>
        public int canContactActiveDirectory(string strADName, out string strFQDN, out string strWindowsName, out string error)
        {
            // All members of this class delegate to adObj. Results, out values and exceptions come
            // straight from whichever implementation was chosen at construction.
            return adObj.canContactActiveDirectory(strADName, out strFQDN, out strWindowsName, out error);
        }

        /// <summary>
        /// Get Active Derictory's Domain Controllers
        /// </summary>
        /// <param name="strADDistinguishedName">Complete Active Directory Domain Name</param>
        /// <returns>Comma-separated string containing complete Domain Controllers' Names</returns>
        public string getDomainControllers(String strADDistinguishedName)
        {
            return adObj.getDomainControllers(strADDistinguishedName);
        }

        /// <summary>
        /// Get Property from Active Directory
        /// </summary>
        /// <param name="strADName">Active Directory Name</param>
        /// <param name="strPropertyName">Property Name</param>
        /// <returns></returns>
        public string getProperty(String strADName, String strPropertyName)
        {
            return adObj.getProperty(strADName, strPropertyName);
        }

        /// <summary>
        /// Get Queue UNC Names
        /// </summary>
        /// <param name="strADName">Active Directory Name</param>
        /// <param name="arrlistQueueUNCs">The out parameter, contains the Queue UNC Names</param>
        /// <returns>true if there is no error, false otherwise</returns>
        public bool getQueueUNCNames(String strADName, out System.Collections.ArrayList arrlistQueueUNCs)
        {
            // arrlistQueueUNCs is filled by the implementation. The return value reports whether
            // any error occurred.
            return adObj.getQueueUNCNames(strADName, out arrlistQueueUNCs);
        }

        /// <summary>
        /// Test Credential from Active Directory
        /// </summary>
        /// <param name="path">LDAP Path</param>
        /// <returns></returns>
        public bool TestCredential(String path)
        {
            return adObj.TestCredential(path);
        }

        /// <summary>
        /// Get Domain Users from Active Directory
        /// </summary>
        /// <param name="path">Domain name</param>
        /// <param name="subtree">Using Subtree Search</param>
        /// <returns></returns>
        public System.Collections.Generic.List<DomainUser> GetDomainUsersAD(String path, bool subtree)
        {
            return adObj.GetDomainUsersAD(path, subtree);
        }

        /// <summary>
        /// Get Domain Group Users From Active Directory
        /// </summary>
        /// <param name="path">LDAP Path</param>
        /// <param name="subtree">Using Subtree Search</param>
        /// <param name="propertyName">Property Name</param>
        public System.Collections.Generic.List<DomainUser> GetDomainGroupUsersAD(String path, bool subtree, string propertyName)
        {
            return adObj.GetDomainGroupUsersAD(path, subtree, propertyName);
        }


        /// <summary>
        /// Get Domain Group Users Property from Active Directory
        /// </summary>
        /// <param name="path">LDAP Path</param>
        /// <param name="subtree">Using Subtree Search</param>

        public IList<IDictionary<string, string>> GetDomainGroupUsersPropertyAD(String path, bool subtree)
        {
            return adObj.GetDomainGroupUsersPropertyAD(path, subtree);
        }

        /// <summary>
        /// Get Domain Groups from Active Directory
        /// </summary>
        /// <param name="path">LDAP Path</param>
        /// <returns></returns>
        public System.Collections.Generic.List<DomainGroup> GetDomainGroupsAD(String path)
        {
            return adObj.GetDomainGroupsAD(path);
        }


        /// <summary>
        /// Get Active Directory Child Object
        /// </summary>
        /// <param name="path">LDAP Path</param>
        /// <param name="filter">LDAP Path</param>
        /// <returns></returns>
        public System.Collections.Generic.List<ActiveDirectoryEntity> GetActiveDirectoryObjects(String path, string filter)
        {
            return adObj.GetActiveDirectoryObjects(path, filter);
        }

        /// <summary>
        /// Get Domains from Active Directory
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.Dictionary<String, String> GetDomainsAD()
        {
            return adObj.GetDomainsAD();
        }

        /// <summary>
        /// Dispose method for clearing the resources...
        /// Although AD connection POOLING is enabled in .Net framework 2.0, it is our responsibility to Dispose the object after it is used.
        /// </summary>
        public void Dispose()
        {
            // Releases the underlying implementation. This class does not implement IDisposable,
            // so callers must call Dispose themselves, and a using block cannot be used.
            adObj.Dispose();
        }
    }

    /// <summary>
    /// User Credential Information
    /// </summary>
    [Serializable]
    public class UserCredInfo
    {
        /// <summary>
        /// Flag to Use COM Credentials
        /// </summary>
        public bool UseComCredentials;

        /// <summary>
        /// User Name
        /// </summary>
        public string UserName;

        /// <summary>
        /// User password
        /// </summary>
        public string codeword;
    }

    /// <summary>
    /// Active Directory Explict version 4.2 utility class
    /// </summary>
    public class CWWActiveDirectory42 : CWWActiveDirectory
    {
        /// <summary>
        /// Initialize Active Directory Explict version 4.2 utility class
        /// </summary>
        public CWWActiveDirectory42()
        {
            // The base constructor runs first and assigns a plain implementation to adObj. That
            // object is replaced here by the 4.2 variant without being disposed.
            if (ConfigFileManager.IsComponentInComPlus)
                adObj = new Obrefen.DotNetServiced.ComPlus.CWWActiveDirectory42();
            else
                adObj = new Obrefen.DotNetServiced.NonComPlus.CWWActiveDirectory42();
        }

        /// <summary>
        /// Flag to Use COM Credentials
        /// </summary>
        public bool UseComCredentials
        {
            // The credential properties are stored only on the underlying implementation. Set them
            // before calling the directory methods that should use them.
            get { return adObj.UseComCredentials; }
            set { adObj.UseComCredentials = value; }
        }

        /// <summary>
        /// User password
        /// </summary>
        public string UserCodeword
        {
            get { return adObj.UserCodeword; }
            set { adObj.UserCodeword = value; }
        }

        /// <summary>
        /// User Name
        /// </summary>
        public string UserName
        {
            get { return adObj.UserName; }
            set { adObj.UserName = value; }
        }
    }

    #region ActiveDirectory

    /// <summary>
    /// Domain Group
    /// </summary>
    [Serializable]
    public class DomainGroup
    {

        /// <summary>
        /// Domain Group Id
        /// </summary>
        public Guid DomainGroupID { get; set; }

        /// <summary>
        /// Domain Group Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Domain Group Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Domain Group Path
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Domain Group Domain
        /// </summary>
        public string Domain { get; set; }

        /// <summary>
        /// Domain Group Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Domain Group Type Scope
        /// </summary>
        public string TypeScope { get; set; }

        /// <summary>
        /// Domain Group Type
        /// </summary>
        public DomainGroupType Type { get; set; }

        /// <summary>
        /// Domain Group Scope
        /// </summary>
        public DomainGroupScope Scope { get; set; }

        /// <summary>
        /// Domain Group Date Last Edited
        /// </summary>
        public DateTime DateLastEdited { get; set; }
    }

    /// <summary>
    /// Domain User
    /// </summary>
    [Serializable]
    public class DomainUser
    {
        /// <summary>
        /// Domain User Name
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Domain Name
        /// </summary>
        public string DomainName { get; set; }

    }

    /// <summary>
    /// Active Directory Entity
    /// </summary>
    [Serializable]
    public class ActiveDirectoryEntity
    {

        /// <summary>
        /// Active Directory Entity Path
        /// </summary>
        public string EntityPath { get; set; }

        /// <summary>
        /// Active Directory Entity Name
        /// </summary>
        public string EntityName { get; set; }
    }
    #endregion
}
