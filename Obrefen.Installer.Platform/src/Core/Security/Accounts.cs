using System;
using System.DirectoryServices.AccountManagement;

namespace Obrefen.Installer.Platform.Core.Security
{
    public static class Accounts
    {
        /// <summary>
        /// Checks a new local account: -1 when the account already exists, 1 when the password
        /// does not meet the machine's password policy, 0 when it can be created.
        /// </summary>
        public static int ValidateNewUser(string accountName, string password)
        {
            using (PrincipalContext context = new PrincipalContext(ContextType.Machine))
            {
                if (UserPrincipal.FindByIdentity(context, accountName) != null) return -1;
                using (UserPrincipal probe = new UserPrincipal(context))
                {
                    try
                    {
                        probe.SetPassword(password);
                        return 0;
                    }
                    catch (PasswordException)
                    {
                        return 1;
                    }
                }
            }
        }
    }
}
