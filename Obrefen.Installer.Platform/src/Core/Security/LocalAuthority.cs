using System;

using Obrefen.Installer.Platform.InfoLogging;
using System.Security.AccessControl;
using Obrefen.Installer.Platform.Core.Security.Lsa;


namespace Obrefen.Installer.Platform.Core.Security
{
    /// <summary>
    /// Local Security Authority
    /// </summary>
    public class LocalAuthority : LoggingClass
    {
        /// <summary>
        /// GPO Account Rights Names
        /// </summary>
        public static class AccountRightsNames
        {
            public static string AllowLogonAsService = "SeServiceLogonRight";
            public static string DenyLogonAsService = "SeDenyServiceLogonRight";
        }

        /// Set Account Rights
        /// \param accountName The account
        /// \param accountRightName
        public static void SetAccountRights(string accountName, string accountRightName)
        {
            LoggingClass.logger.Output("[SetAccountRights]");
            LoggingClass.logger.Output("accountName = " + accountName);
            LoggingClass.logger.Output("accountRightName = " + accountRightName);

            //Check params
            if (string.IsNullOrWhiteSpace(accountName))
            {
                LoggingClass.logger.OutputError("Account name not specified");
                throw new ArgumentNullException("accountName", "Can't add account rights without an account name");
            }

            if (string.IsNullOrWhiteSpace(accountRightName))
            {
                LoggingClass.logger.OutputError("Account right name not specified");
                throw new ArgumentNullException("accountRightName", "Can't add account rights without an account right name to add");
            }

            //Ensure MachineName is used for target machine, not local one
            if (accountName.IndexOf("\\", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                accountName = Environment.MachineName + @"\" + accountName;  //Use local machine domain if not supplied
                LoggingClass.logger.OutputWarning("No domain specified, account name updated to: " + accountName);
            }


            try
            {
                // The wrapper is disposed even when SetPrivilege throws; the exception is logged
                // and rethrown.
                using (LsaWrapper lsaUtility = new LsaWrapper())
                {
                    //Add new right
                    lsaUtility.SetPrivilege(accountName, accountRightName);

                    LoggingClass.logger.Output("Success: account rights added to local security authority");
                }
            }
            catch (Exception e)
            {
                LoggingClass.logger.OutputError(String.Format("Failed to add account rights [exception] {0}", e));
                throw;
            }
        }

        /// Set Account Rights
        /// \param accountName The account
        /// \param accountRightName
        /// \return True if successful, otherwise false
        public static bool TrySetAccountRights(string accountName, string accountRightName)
        {
            try
            {
                SetAccountRights(accountName, accountRightName);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
