using System;
using System.Collections;
using System.Collections.Generic;
using System.EnterpriseServices;

namespace Obrefen.DotNetServiced.ComPlus
{
    /// <summary>Active Directory queries hosted as a COM+ serviced component.</summary>
    [Transaction(TransactionOption.Disabled)]
    public class CWWActiveDirectory : ServicedComponent, ICWWActiveDirectory
    {
        private readonly NonComPlus.CWWActiveDirectory ad;

        public CWWActiveDirectory() : this(new NonComPlus.CWWActiveDirectory()) { }

        protected CWWActiveDirectory(NonComPlus.CWWActiveDirectory implementation)
        {
            ad = implementation;
        }

        public int canContactActiveDirectory(string strADName, out string strFQDN, out string strWindowsName, out string error) { return ad.canContactActiveDirectory(strADName, out strFQDN, out strWindowsName, out error); }
        public string getDomainControllers(String strADDistinguishedName) { return ad.getDomainControllers(strADDistinguishedName); }
        public string getProperty(String strADName, String strPropertyName) { return ad.getProperty(strADName, strPropertyName); }
        public bool getQueueUNCNames(String strADName, out ArrayList arrlistQueueUNCs) { return ad.getQueueUNCNames(strADName, out arrlistQueueUNCs); }
        public bool TestCredential(String path) { return ad.TestCredential(path); }
        public List<DomainUser> GetDomainUsersAD(String path, bool subtree) { return ad.GetDomainUsersAD(path, subtree); }
        public List<DomainUser> GetDomainGroupUsersAD(String path, bool subtree, string propertyName) { return ad.GetDomainGroupUsersAD(path, subtree, propertyName); }
        public IList<IDictionary<string, string>> GetDomainGroupUsersPropertyAD(String path, bool subtree) { return ad.GetDomainGroupUsersPropertyAD(path, subtree); }
        public List<DomainGroup> GetDomainGroupsAD(String path) { return ad.GetDomainGroupsAD(path); }
        public List<ActiveDirectoryEntity> GetActiveDirectoryObjects(String path, string filter) { return ad.GetActiveDirectoryObjects(path, filter); }
        public Dictionary<String, String> GetDomainsAD() { return ad.GetDomainsAD(); }
        public new void Dispose() { ad.Dispose(); base.Dispose(); }
        public bool UseComCredentials { get { return ad.UseComCredentials; } set { ad.UseComCredentials = value; } }
        public string UserCodeword { get { return ad.UserCodeword; } set { ad.UserCodeword = value; } }
        public string UserName { get { return ad.UserName; } set { ad.UserName = value; } }
    }

    /// <summary>The 4.2 variant that binds with explicit credentials, as a COM+ serviced component.</summary>
    [Transaction(TransactionOption.Disabled)]
    public class CWWActiveDirectory42 : CWWActiveDirectory
    {
        public CWWActiveDirectory42() : base(new NonComPlus.CWWActiveDirectory42()) { }
    }
}
