using System;
using System.Linq;
using System.IO;
using System.DirectoryServices;
using Microsoft.Web.Administration;
using Obrefen.Installer.Platform.Core.Security;
using System.Security.Principal;
using System.Data.SqlClient;
using System.Security.AccessControl;
using System.Xml.XPath;
using Obrefen.Installer.Platform.InfoLogging;



namespace CustomActionsShared
{
    /// <summary>
    /// Installer step that sets NTFS permissions under the install directory. SetAccts must run
    /// before any SetACL call, because SetACL reads the Accounts array it stores.
    /// </summary>
    public class XDMSecurity : LoggingClass
    {

        public string INSTALLDIR = string.Empty;
        public AccountPermission[] Accounts;


        /// <summary>
        /// A null Installdir throws here. The trailing separator is required because later paths
        /// are built by plain concatenation, so "C:\X" becomes "C:\X\" and "bin" then resolves to
        /// "C:\X\bin".
        /// </summary>
        public XDMSecurity(string Installdir)
        {
            if (Installdir.EndsWith(@"\"))
            {
                INSTALLDIR = Installdir;
            }
            else
            {
                INSTALLDIR = Installdir + Path.DirectorySeparatorChar;
            }
        }

        private XDMSecurity()
        {
        }

        #region RestrictAccessObject
        /// <summary>
        /// Pairs a path with the account whose access is to be restricted on it.
        /// </summary>
        internal class RestrictAccessObject
        {
            public string fileName;

            public AccountPermission myAccPerm;

            public RestrictAccessObject(string fName, AccountPermission aPermission)
            {
                fileName = fName;
                myAccPerm = aPermission;
            }
        }
        #endregion


        ///<summary>
        ///Set the NTFS permissions for the web install
        ///1. Loads the file "ObrefenSharedXDM\InstallerSupport\RestrictCWW Power Users.txt" file to get directories that are not supposed
        ///   to have CWW Power Users.
        ///2. Looks for the file "ObrefenSharedXDM\InstallerSupport\RestrictAnonymous.txt" reads in a file line by line of:
        ///   path and file name relative to the web directory.  
        ///   Example: data\Master_Global.mdf  
        ///   This is all that can be used further re-working of the code is needed if additional support is required
        /// </summary>
        public void SetNTFSSecurity(string INSTALLDIR)
        {
            // Any failure in here ends up in the outer catch. That catch rethrows it as a plain
            // Exception that carries
            // only the message.
            try
            {
                logger.Output("SetNTFSSecurity", null, 3);

                AccountPermission AnonymousUser = null;
                AccountPermission WamUser = null;

                // The web server's anonymous and worker account names are read from the W3svc
                // metabase node of the local machine. A missing property throws on ToString and
                // aborts the whole step.
                DirectoryEntry LocalMachine = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3svc");
                string iAnonymousUserName = LocalMachine.Properties["AnonymousUserName"].Value.ToString();
                logger.Output("iAnonymousUserName=" + iAnonymousUserName, null, 3);

                string iWamUserName = LocalMachine.Properties["WAMUserName"].Value.ToString();
                logger.Output("iWamUserName" + iWamUserName, null, 3);

                AnonymousUser = new AccountPermission();
                AnonymousUser.Trustee = iAnonymousUserName;
                AnonymousUser.GetSID();
                logger.Output("AnonymousUser.GetSID=" + AnonymousUser.SID, null, 3);
                AnonymousUser.AccessFlags = 1179785;

                WamUser = new AccountPermission();
                WamUser.Trustee = iWamUserName;
                WamUser.GetSID();
                logger.Output("WamUser.GetSID=" + WamUser.SID, null, 3);
                WamUser.AccessFlags = 1179785;

                AccountPermission Administrators = new AccountPermission();
                // Well-known SIDs are resolved to local names so the step works regardless of the
                // OS language.
                Administrators.SID = "S-1-5-32-544";
                Administrators.GetAccoutName();
                logger.Output("Administrators: " + Administrators.Trustee, null, 3);
                Administrators.AccessFlags = 2032127;

                AccountPermission Users = new AccountPermission();
                Users.SID = "S-1-5-32-545";
                Users.GetAccoutName();
                logger.Output("Users: " + Users.Trustee, null, 3);

                AccountPermission CWWAdmins = new AccountPermission();
                CWWAdmins.Trustee = "CWW Administrators";

                // Each product group is optional. A group that cannot be resolved is set to null,
                // and SetACL leaves a null slot's flags untouched.
                try
                {
                    CWWAdmins.GetSID();
                    logger.Output("CWWAdmins.SID=" + CWWAdmins.SID, null, 3);
                }
                catch
                {
                    logger.OutputWarning("CWWAdmins does not exist", null, 3);
                    CWWAdmins = null;
                }
                
                AccountPermission CWWPowerUsers = new AccountPermission();
                CWWPowerUsers.Trustee = "CWW Power Users";

                try
                {
                    CWWPowerUsers.GetSID();
                    logger.Output("CWWPowerUsers.SID=" + CWWPowerUsers.SID, null, 3);
                }
                catch
                {
                    logger.OutputWarning("CWWPowerUsers does not exist", null, 3);
                    CWWPowerUsers = null;
                }
                
                AccountPermission CWWSQLUsers = new AccountPermission();
                CWWSQLUsers.Trustee = "CWW SQL Users";

                try
                {
                    CWWSQLUsers.GetSID();
                    logger.Output("CWWSQLUsers.SID: " + CWWSQLUsers.SID, null, 3);
                }
                catch
                {
                    logger.OutputWarning("CWWSQLUsers does not exist", null, 3);
                    CWWSQLUsers = null;
                }
                
                AccountPermission CWWCustAdmins = new AccountPermission();
                CWWCustAdmins.Trustee = "CWW Customer Administrators";

                try
                {
                    CWWCustAdmins.GetSID();
                    logger.Output("CWWCustAdmins.SID: " + CWWCustAdmins.SID, null, 3);
                }
                catch
                {
                    logger.OutputWarning("CWWCustAdmins does not exist", null, 3);
                    CWWCustAdmins = null;
                }
                
                AccountPermission CWWCustomer = new AccountPermission();
                CWWCustomer.Trustee = "CWW Customer";

                try
                {
                    CWWCustomer.GetSID();
                    logger.Output("CWWCustomer.SID: " + CWWCustomer.SID, null, 3);
                }
                catch
                {
                    logger.OutputWarning("CWWCustomer does not exist", null, 3);
                    CWWCustomer = null;
                }
                
                AccountPermission CWWReportUser = new AccountPermission();
                CWWReportUser.Trustee = "CWW Report User";

                try
                {
                    CWWReportUser.GetSID();
                    logger.Output("CWWReportUser.SID: " + CWWReportUser.SID, null, 3);
                }
                catch
                {
                    logger.OutputWarning("CWW Report User does not exist", null, 3);
                    CWWReportUser = null;
                }
                
                AccountPermission CWWCustomerReportUser = new AccountPermission();
                CWWCustomerReportUser.Trustee = "CWW Customer Report User";

                try
                {
                    CWWCustomerReportUser.GetSID();
                    logger.Output("CWWCustomerReportUser.SID: " + CWWCustomerReportUser.SID, null, 3);
                }
                catch
                {
                    logger.OutputWarning("Customer Report User does not exist", null, 3);
                    CWWCustomerReportUser = null;
                }
                
                AccountPermission CWWUsers = new AccountPermission();
                CWWUsers.Trustee = "CWW Users";

                try
                {
                    CWWUsers.GetSID();
                    logger.Output("CWWUsers.SID: " + CWWUsers.SID, null, 3);
                }
                catch
                {
                    logger.OutputWarning("CWWUsers does not exist", null, 3);
                    CWWUsers = null;
                }
                
                AccountPermission CWWEditDeviceAdmin = new AccountPermission();
                CWWEditDeviceAdmin.Trustee = "CWW Edit Device Admin";

                try
                {
                    CWWEditDeviceAdmin.GetSID();
                    logger.Output("CWWEditDevice.SID: " + CWWEditDeviceAdmin.SID, null, 3);
                }
                catch
                {
                    logger.OutputWarning("CWWEditDevice does not exist", null, 3);
                    CWWEditDeviceAdmin = null;
                }
                
                AccountPermission CWWConfigSet = new AccountPermission();
                CWWConfigSet.Trustee = "CWW Configuration Set Admin";

                try
                {
                    CWWConfigSet.GetSID();
                    logger.Output("CWWConfigSet.SID: " + CWWConfigSet.SID, null, 3);
                }
                catch
                {
                    logger.OutputWarning("CWWConfigSet does not exist", null, 3);
                    CWWConfigSet = null;
                }
                
                AccountPermission CWWReportAdmin = new AccountPermission();
                CWWReportAdmin.Trustee = "CWW Report Admin";

                try
                {
                    CWWReportAdmin.GetSID();
                    logger.Output("CWWReportAdmin.SID: " + CWWReportAdmin.SID, null, 3);
                }
                catch
                {
                    logger.OutputWarning("CWW Report Admin does not exist", null, 3);
                    CWWReportAdmin = null;
                }
                
                
                // Network Service is resolved from its well-known SID, like Administrators and
                // Users.
                AccountPermission NETSERVICES = null;

                NETSERVICES = new AccountPermission();
                NETSERVICES.SID = "S-1-5-20";
                NETSERVICES.GetAccoutName();
                logger.Output("NETSERVICES.Trustee: " + NETSERVICES.Trustee, null, 3);

                // Position matters here. Every SetACL call below passes exactly 13 flags, and flag
                // i is applied to account i in this order. Adding, removing or reordering an
                // account means updating every SetACL call, otherwise SetACL throws on the length
                // check.
                SetAccts(
                    Administrators,
                    AnonymousUser,
                    WamUser,
                    CWWAdmins,
                    CWWPowerUsers,
                    CWWSQLUsers,
                    NETSERVICES,
                    Users,
                    CWWUsers,
                    CWWEditDeviceAdmin,
                    CWWConfigSet,
                    CWWReportUser,
                    CWWReportAdmin
                    );

                // The empty relative path targets INSTALLDIR itself.
                SetACL("",//ObrefenSharedXDM
                    2032127,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    1179817,
                    1179817,
                    1179785,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                SetACL("EIP",
                    2032127,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    1179817,
                    1179817,
                    0,
                    0,
                    1179785,
                    1179785,
                    0,
                    0
                    );

                //Remove write from IIS, add full control net services ObrefenSharedXDM\data
                SetACL(@"data",
                    2032127,
                    1179785,
                    1179785,
                    1179785,
                    1179785,
                    2032127,
                    2032127,
                    0,
                    0,
                    0,
                    0,
                    1179785,
                    1179785
                    );

                //Remove write from IIS, add full control net services ObrefenSharedXDM\bin
                SetACL(@"bin",
                    2032127,
                    0,
                    0,
                    1179817,
                    1179817,
                    2032127,
                    2032127,
                    0,
                    1179785,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\dbscripts
                SetACL(@"dbscripts",
                    2032127,
                    1179785,
                    1179785,
                    1179785,
                    1179785,
                    2032127,
                    2032127,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\Drivers, no access for IIS_WPG and Anonymous, add Full control "NETSERVICES"
                SetACL("drivers",
                    2032127,
                    0,
                    0,
                    1245631,
                    1245631,
                    2032127,
                    2032127,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\upgrades, same as before
                SetACL("upgrades",
                    2032127,
                    0,
                    0,
                    1245631,
                    1245631,
                    2032127,
                    2032127,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\Administration
                SetACL(@"Administration",
                    2032127,
                    0,
                    0,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\Wizards
                SetACL(@"Wizards",
                    2032127,
                    0,
                    0,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\Reports
                SetACL(@"Reports",
                    2032127,
                    0,
                    0,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\Devices\ConfigSets
                SetACL(@"Devices\ConfigSets",
                    2032127,
                    0,
                    0,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                //Remove write from IIS, add readandexecute for NETSERVICES
                //ObrefenSharedXDM\Devices\Queues
                SetACL(@"Devices\Queues",
                    2032127,
                    0,
                    0,
                    1179785,
                    1179785,
                    0,
                    1179817,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );


                //Remove write from IIS, add readandexecute for NETSERVICES
                //ObrefenSharedXDM\Devices\Computers

                SetACL(@"Devices\Computers",
                    2032127,
                    0,
                    0,
                    1179785,
                    1179785,
                    0,
                    1179817,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\Assets
                SetACL(@"Assets",
                    2032127,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    2032127,
                    2032127,
                    0,
                    1179785,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\Controls
                SetACL(@"Controls",
                    2032127,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    2032127,
                    2032127,
                    0,
                    1179785,
                    0,
                    0,
                    0,
                    0
                    );


                //ObrefenSharedXDM\css
                SetACL(@"css",
                    2032127,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    2032127,
                    2032127,
                    0,
                    1179785,
                    0,
                    0,
                    1179785,
                    1179785
                    );

                //ObrefenSharedXDM\Devices
                SetACL(@"Devices",
                    2032127,
                    0,
                    1179785,
                    1179817,
                    1179817,
                    2032127,
                    2032127,
                    0,
                    1179785,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\Help
                SetACL(@"Help",
                    2032127,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    2032127,
                    2032127,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\images
                SetACL(@"images",
                    2032127,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    2032127,
                    2032127,
                    0,
                    1179785,
                    0,
                    0,
                    1179785,
                    1179785
                    );

                //ObrefenSharedXDM\InstallerSupport
                SetACL(@"InstallerSupport",
                    2032127,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    2032127,
                    2032127,
                    0,
                    1179785,
                    0,
                    0,
                    0,
                    0
                    );

                SetACL(@"Javascript",
                    2032127,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    2032127,
                    2032127,
                    0,
                    1179785,
                    0,
                    0,
                    1179785,
                    1179785
                    );

                //ObrefenSharedXDM\masterpages
                SetACL(@"MasterPages",
                    2032127,
                    1179785,
                    1179785,
                    1179817,
                    1179817,
                    2032127,
                    2032127,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\Printer Install
                SetACL(@"Printer Install",
                    2032127,
                    0,
                    0,
                    1179817,
                    1179817,
                    0,
                    1179817,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                    );

                //ObrefenSharedXDM\wizards\troubleshoot
                SetACL(@"Wizards\Troubleshoot",
                    2032127,
                    0,
                    0,
                    1179785,
                    1179785,
                    0,
                    1179817,
                    0,
                    0,
                    1179785,
                    1179785,
                    0,
                    0
                    );

                // This folder is checked here for logging only. SetACL would otherwise just warn
                // and skip a missing path.
                if (Directory.Exists(Path.Combine(INSTALLDIR, @"Devices\Printers\AccessControl")) == true)
                {
                    logger.Output("Directory exists: Devices\\Printers\\AccessControl", null, 3);

                    SetACL(@"Devices\Printers\AccessControl",
                        2032127,
                        0,
                        0,
                        1179817,
                        1179817,
                        0,
                        1179785,
                        0,
                        0,
                        0,
                        0,
                        0,
                        0);

                }
                else
                {
                    logger.OutputError("Please supply directory at build time: Devices\\Printers\\AccessControl", null, 3);
                }

                //Restrict the power users from the paths and files

                string restrictedPPath = INSTALLDIR + @"InstallerSupport" + Path.DirectorySeparatorChar + @"RestrictCWW Power Users.txt";
                logger.Output("Path to Restricted CWW Users file: " + restrictedPPath, null, 3);

                // Lines must be separated by CR or CRLF. Line feeds are stripped before splitting
                // on CR, so each entry is trimmed, blank entries are skipped, and each entry is
                // appended directly to INSTALLDIR. These two support files are located through the
                // method parameter, while SetACL uses the field set by the constructor.
                string[] aclExFile = File.ReadAllText(restrictedPPath).Replace("\n", "").Split('\r');

                for (int aclExNum = 0; aclExNum < aclExFile.Length; aclExNum++)
                {
                    try
                    {
                        if (aclExFile[aclExNum].Trim().Length <= 0)
                            continue;

                        string aclExFileName = INSTALLDIR + aclExFile[aclExNum].Trim();
                        logger.Output("aclExFileName[" + aclExNum + "]" + aclExFileName, null, 3);
                        // If the power-users group was not found, CWWPowerUsers is null and
                        // there is no access of that group to remove.
                        if (CWWPowerUsers != null)
                            ACL.RemoveAllACLS(Environment.MachineName, aclExFileName, CWWPowerUsers.Trustee, false);

                    }
                    catch (Exception ex1)
                    {
                        logger.OutputError(ex1.Message, null, 3);
                        throw(ex1);
                    }

                }

                //Restrict the anonymous users from the paths and files


                string restrictedFileName = INSTALLDIR + @"InstallerSupport" + Path.DirectorySeparatorChar + @"RestrictAnonymous.txt";
                logger.Output("restrictedFileName=" + restrictedFileName, null, 3);
                logger.Output("AnonymousUser.Trustee=" + AnonymousUser.Trustee.ToString(), null, 3);

                // This file is parsed the same way as the power-users list: split on CR, trimmed,
                // blanks skipped, relative to INSTALLDIR.
                string[] readText = File.ReadAllText(restrictedFileName).Replace("\n", "").Split('\r');

                for (int aclNum = 0; aclNum < readText.Length; aclNum++)
                {
                    string aclExFileName = "";

                    try
                    {
                        if (readText[aclNum].Trim().Length <= 0)
                            continue;

                        aclExFileName = INSTALLDIR + readText[aclNum].Trim();
                        logger.Output("aclExFileName[" + aclNum + "]=" + aclExFileName, null, 3);
                        ACL.RemoveAllACLS(Environment.MachineName, aclExFileName, AnonymousUser.Trustee, false);
                    }
                    catch (Exception ex)
                    {
                        // aclExFileName is declared outside the try so that the failing path can
                        // be logged.
                        logger.OutputError("SetNTFSSecurity -1 [Exception]:" + ex.Message + "On File: " + aclExFileName, null, 3);
                        throw(ex);
                    }

                }

                logger.Output("SetNTFSSecurity Complete", null, 3);
            }
            catch (Exception ex)
            {
                logger.OutputError("SetNTFSSecurity -1 [Exception]:" + ex.Message, null, 3);
                throw new Exception("SetNTFSSecurity[Exception]:" + ex.Message);
            }
        }

        /// <summary>
        /// Sets permissions for each of the accounts in the Accounts variable. (See the SetAccts method)
        /// Path provided is relative to the install directory- for example "bin"
        /// </summary>
        /// <param name="relPath"></param>
        /// <param name="pvflags"></param>
        public void SetACL(string relPath, params uint[] pvflags)
        {
            try
            {
                logger.OutputWarning("[SetACL]", null, 3);
                logger.OutputWarning("relPath=" + relPath, null, 3);

                // This guards the positional pairing with SetAccts. Any count mismatch throws
                // before any permission is changed.
                if (Accounts.Length != pvflags.Length)
                {
                    throw new Exception("Accounts.Length!=pvflags.Length");
                }

                // The flags are written into the shared AccountPermission objects, so each call
                // overwrites the values left by the previous one.
                for (int i = 0; i < pvflags.Length; i++)
                {
                    if (Accounts[i] != null)
                    {
                        Accounts[i].AccessFlags = pvflags[i];
                    }
                }


                // A missing directory is only logged as a warning and does not fail the install.
                if (!Directory.Exists(INSTALLDIR + relPath))
                {
                    logger.OutputWarning("Path does not exist", null, 3);
                }
                else
                {
                    ACL.RepACLList(Environment.MachineName, INSTALLDIR + relPath, Environment.MachineName, Accounts);
                }
            }
            catch (Exception htex)
            {
                logger.OutputError("SetACL[Exception]:" + htex.Message, null, 3);
                throw htex;
            }

            logger.Output("SetACL[success]", null, 3);

        }

        public void SetAccts(params AccountPermission[] pvAccounts)
        {
            Accounts = pvAccounts;
        }
    }
}
