using Obrefen.DeviceManagement.Entities.UserAccounts;

namespace Obrefen.CWW.CWWLib
{
    public class LdapPagedUserEnumerator
    {
        /// <summary>
        /// The provider is stored as given, and a null value is not rejected.
        /// </summary>
        private LdapProvider ldapProvider;

        public LdapPagedUserEnumerator(LdapProvider theLdapProvider)
        {
            ldapProvider = theLdapProvider;
        }
    }
}
