namespace Config_Utility.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Diagnostics;
    using System.Security.Principal;
    using System.DirectoryServices;
    using Dialogs;
    using AppContext = Config_Utility.AppContext;
    using System.Threading;
    using React = Obrefen.GARDETRA.WinFormsControls.BaseAppContext;
    using System.IO;
    using System.Security.Cryptography;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Security;

    /// <summary>
    /// CWWAccount is an object representing the business entity of the
    /// account CentreWare Web runs under.
    /// </summary>
    public sealed class CWWAccount
    {
        /// <summary>
        /// Constant for Applications.
        /// </summary>
        private const string APPS = "Applications";

        /// <summary>
        /// Constant for Identity.
        /// </summary>
        private const string ID = "Identity";

        /// <summary>
        /// Constant for Password.
        /// </summary>
        private const string PASS = "Password";

        /// <summary>
        /// Constant for SetPassword.
        /// </summary>
        private const string PASSWORD_PROPERTY = "SetPassword";

        /// <summary>
        /// Constant for user.
        /// </summary>
        private const string USER = "user";

        /// <summary>
        /// Constant for protocol.
        /// </summary>
        private const string PROTOCOL = "WinNT://";

        /// <summary>
        /// Constant for computer.
        /// </summary>
        private const string COMPUTER = "computer";

        /// <summary>
        /// Constant for userFlags.
        /// </summary>
        private const string USER_FLAGS = "userFlags";

        /// <summary>
        /// Constant for put named method.
        /// </summary>
        private const string PUT = "put";

        /// <summary>
        /// Constant for Description.
        /// </summary>
        private const string DESCRIPTION = "Description";

        /// <summary>
        /// Constant for group.
        /// </summary>
        private const string GROUP = "group";

        /// <summary>
        /// Constant for Add.
        /// </summary>
        private const string ADD = "Add";

        /// <summary>
        /// Constant for UF DON'T EXPIRE PASSWORD.
        /// </summary>
        private const int UF_DONT_EXPIRE_PASSWD = 0x00010000;

        /// <summary>
        /// Constant for CWW User Description.
        /// </summary>
        private const string USER_DESCRIPTION = "Account used for CentreWare Web Authentication";

        /// <summary>
        /// Constant for Administrators Group.
        /// </summary>
        private const string ADMIN_GROUP = "Administrators";

        /// <summary>
        /// Instance variable that makes CWWAccount a singleton.
        /// </summary>
        private static CWWAccount m_cwwaccount;

        /// <summary>
        /// The user name of the account.
        /// </summary>
        private String m_userName;

        /// <summary>
        /// The domain of the account.
        /// </summary>
        private String m_domain;

        /// <summary>
        /// The catalog object for CentreWare Web.
        /// </summary>
        private COMAdmin.ICatalogObject m_application;

        /// <summary>
        /// The application collection.
        /// </summary>
        private COMAdmin.ICatalogCollection m_applicationCollection;

        /// <summary>
        /// the COM admin catalog.
        /// </summary>
        private COMAdmin.ICOMAdminCatalog m_catalog;

        /// <summary>
        /// The progress dialog for the application.
        /// </summary>
        private Progress pg;

        /// <summary>
        /// Delegate used to run changeUserThread in the background.
        /// </summary>
        private delegate void changeUserThreadDelegate(string userName, string password);

        /// <summary>
        /// Default Constructor.
        /// </summary>
        private CWWAccount()
        {
            // Reads the account from the COM+ catalog once, when the single instance is built.
            // changeUser reads it again after a successful change.
            setClassVariables();
            // One progress dialog is shared by every operation. Each operation sets its message
            // and shows it modally, and the background work closes it by setting DialogResult.
            pg = new Progress(String.Empty);
        }

        /// <summary>
        /// Gets the single instance of CWWAccount.
        /// </summary>
        /// <returns>the CWWAccount instance</returns>
        public static CWWAccount getInstance()
        {
            // The instance is created on the first call and reused after that, so the catalog
            // lookup in the constructor runs only once.
            if (m_cwwaccount == null)
                m_cwwaccount = new CWWAccount();
            return m_cwwaccount;
        }

        /// <summary>
        /// sets the class variables used to determine who the account
        /// is that is running CentreWare Web.
        /// </summary>
        private void setClassVariables()
        {
            COMAdmin.ICOMAdminCatalog cat=null;
            COMAdmin.ICatalogCollection apps = null;
            COMAdmin.ICatalogObject application = null;
            int numberOfApps;
            int i;

            try
            {
                //Retrieve COM+ components.
                // The catalog coclass is created through the COMAdmin library (CLSID F618C514-DFB8-11D1-A2CF-00805FC79235).
                cat = new COMAdmin.COMAdminCatalog();
                //retrieve a collection of the applications installed on the local machine

                apps = (COMAdmin.ICatalogCollection)(cat.GetCollection(APPS));
                // populate the collection from the underlying data returned by the GetCollection method
                apps.Populate(); 
                numberOfApps = apps.Count;
                //look for CentreWare Web in the list of apps.
                for (i = 0; i < numberOfApps; i++)
                {
                    application = (COMAdmin.ICatalogObject)apps[i];
                    // The match is an exact, case-sensitive comparison with the configured
                    // component name, and only the first match is used.
                    if (application.Name.ToString().Equals(AppContext.ComComponentName))
                    {
                        // These fields are assigned only when a matching application is found. If
                        // none matches, they keep their earlier values, which are null on first
                        // construction.
                        m_application = application;
                        m_applicationCollection = apps;
                        m_catalog = cat;
                        String userRaw = (String)application[ID];
                        // The identity is split at the last backslash. For example, "CORP\alice"
                        // gives breakpoint 4, user "alice" and domain "CORP". If there is no
                        // backslash (-1) or it is the first character (0), the whole string
                        // becomes the user name and the domain is empty.
                        int breakpoint = userRaw.LastIndexOf(@"\");
                        if (breakpoint > 0)
                        {
                            m_userName = userRaw.Substring(breakpoint + 1);
                            m_domain = userRaw.Substring(0, breakpoint);
                        }
                        else
                        {
                            m_userName = userRaw;
                            m_domain = String.Empty;
                        }
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The user name of the CentreWare Web account.
        /// </summary>
        public String UserName
        {
            get
            {
                return m_userName;
            }
        }

        /// <summary>
        /// Domain the CentreWare Web account is in. 
        /// </summary>
        public String Domain
        {
            get
            {
                return m_domain;
            }
        }

        /// <summary>
        /// Is CentreWare Web running under Local System, if so then isLocal is true.
        /// If not, this return false.
        /// </summary>
        public Boolean isLocal
        {
            get
            {
                bool result = false;
                // This is an exact, case-sensitive comparison against the default account name.
                // Any other spelling or casing counts as not local.
                if (m_userName == AppContext.DefaultCWWUserName)
                {
                    result = true;
                }
                return result;
            }
        }

        /// <summary>
        /// Change the password of an account. This method is used whenever any change happens
        /// to an account. 
        /// </summary>
        /// <param name="domain">Account's domain.</param>
        /// <param name="userName">Account's user name.</param>
        /// <param name="newPassword">Password account is being changed to.</param>
        /// <returns>true if the method succeeds, false otherwise.</returns>
        public bool changePassword(String domain, String userName, String newPassword)
        {

            bool result = false;
            // ParameterizedThreadStart passes a single object, so the arguments are packed into an
            // array. Their order must match the unpacking in changePasswordThread.
            object[] o = new object[3] { domain, userName, newPassword };
            pg.setMessage(React.GetString("SDE_CHANGING_PASSWORD"));
            Thread thread = new Thread(new ParameterizedThreadStart(this.changePasswordThread));
            // The thread starts once the dialog is shown, so ShowDialog cannot reset the result it
            // sets. ShowDialog blocks until the background thread sets pg.DialogResult. Setting it
            // on the modal dialog closes the dialog, and the value set decides the result here.
            if (pg.ShowDialogAndStart(() => thread.Start(o)) == DialogResult.OK)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// The background thread for the ChangeProssword method call.  This method
        /// operates just like ChangePassword, but returns before changes take effect
        /// </summary>
        /// <param name="data">Object representing invocation parameters in ChangePassword.</param>
        public void changePasswordThread(Object data)
        {
            // The indexes follow the packing order in changePassword: 0 is the domain, 1 the user
            // name, 2 the new password.
            object[] dataArray = (object[])data;
            string domain = (string)dataArray[0];
            string userName = (string)dataArray[1];
            string newPassword = (string)dataArray[2];
            try
            {
                // The WinNT provider binds to the named machine or domain. The account is then
                // looked up beneath it by name and the "user" class.
                using (DirectoryEntry localMachine = new DirectoryEntry(PROTOCOL + domain))
                {
                    DirectoryEntry account = localMachine.Children.Find(userName, USER);
                    // The ADSI SetPassword method takes only the new password and does not need
                    // the old one.
                    account.Invoke(PASSWORD_PROPERTY, new object[] { newPassword });
                    account.CommitChanges();
                }
                pg.DialogResult = DialogResult.OK;
            }
            catch (ArgumentException)
            {
                pg.DialogResult = DialogResult.Cancel;
                AppContext.error(React.GetString("SDE_IDENTITY_PASSWORD_SET"));
            }
            catch (InvalidOperationException)
            {
                pg.DialogResult = DialogResult.Cancel;
                AppContext.error(React.GetString("SDE_IDENTITY_PASSWORD_SET"));
            }
            catch (FormatException)
            {
                pg.DialogResult = DialogResult.Cancel;
                AppContext.error(React.GetString("SDE_IDENTITY_PASSWORD_SET"));
            }
        }

        /// <summary>
        /// Change the user, selecting a different domain user, or domain user and password. 
        /// This method changes the a prior value regardless of whether it's the same 
        /// userName or a different one.
        /// Use ChangePassword to just change a password setting. Use this
        /// method to change the username only.
        /// </summary>
        /// <param name="userName">domain\username</param>
        /// <param name="password">password</param>
        /// <returns>true if the method succeeded, false if it did not</returns>
        public bool changeUser(String userName, String password)
        {
            bool result = false;
            pg.setMessage(React.GetString("SDE_CHANGING_RUN_ACCOUNT"));
            // The change runs on a thread-pool thread through the delegate, so the modal progress
            // dialog below can stay responsive while the COM+ catalog is updated.
            // It starts once the dialog is shown, so ShowDialog cannot reset the result it sets.
            if (pg.ShowDialogAndStart(() => new changeUserThreadDelegate(this.changeUserThread).BeginInvoke(userName, password, null, null)) == DialogResult.OK)
            {
                result = true;
                // The stored user name and domain are read again so UserName, Domain and isLocal
                // reflect the new identity.
                setClassVariables();
            }
            return result;
        }



        /// <summary>
        /// changeUser but this occurs on a background thread.
        /// This method is identical to change user with the sole difference being that
        /// it returns before the change actually takes place.
        /// </summary>
        /// <param name="userName">domain\username</param>
        /// <param name="password">password</param>
        private void changeUserThread(String userName, String password)
        {
            COMAdmin.ICOMAdminCatalog cat = null;
            COMAdmin.ICatalogCollection apps = null;
            COMAdmin.ICatalogObject application = null;

            //before we attempt to do a change, make sure the user is an admin
            //as you will not be able to make this change if the user is not
            pg.setMessage(React.GetString("SDE_CHECKING_ADMINISTRATOR_PRIVILEGES"));
            bool failedLogon = false;
            // The new credentials are checked before the catalog is touched. failedLogon separates
            // a logon that could not run from an account that ran but is not an administrator.
            if (isAdmin(userName, password, out failedLogon))
            {
                int numberOfApps;
                int i;

                try
                {
                    //Retrieve COM+ components.
                    // The catalog coclass is created through the COMAdmin library (CLSID F618C514-DFB8-11D1-A2CF-00805FC79235).
                    cat = new COMAdmin.COMAdminCatalog();
                    //retrieve a collection of the applications installed on the local machine

                    apps = (COMAdmin.ICatalogCollection)(cat.GetCollection(APPS));
                    // populate the collection from the underlying data returned by the GetCollection method
                    apps.Populate();
                    numberOfApps = apps.Count;
                    //look for CentreWare Web in the list of apps.
                    for (i = 0; i < numberOfApps; i++)
                    {
                        application = (COMAdmin.ICatalogObject)apps[i];
                        // Shows a 1-based position and name for each application scanned, for
                        // example "3. System Application".
                        pg.setMessage(String.Concat((i + 1).ToString(), ". ", application.Name.ToString()));
                        if (application.Name.ToString().Equals(AppContext.ComComponentName))
                        {
                            // Identity and Password are both set before SaveChanges, so the
                            // catalog stores them together.
                            application[ID] = userName;
                            application[PASS] = password;
                            pg.setMessage(React.GetString("SDE_SAVING_CHANGES"));
                            // SaveChanges writes the changed properties of this collection to the
                            // catalog.
                            apps.SaveChanges();
                            // The application is shut down and started again so the running
                            // process picks up the new identity. The loop does not stop here, so
                            // every application with the matching name is updated.
                            cat.ShutdownApplication(application.Name.ToString());
                            cat.StartApplication(application.Name.ToString());
                        }
                    }
                    pg.DialogResult = DialogResult.OK;
                }
                catch (System.ArgumentNullException)
                {
                    pg.onError();
                    AppContext.error(React.GetString("SDE_IDENTITY_PASSWORD_SET"));
                    pg.DialogResult = DialogResult.Cancel;
                }
                catch (System.ArgumentException)
                {
                    pg.onError();
                    AppContext.error(React.GetString("SDE_IDENTITY_PASSWORD_SET"));
                    pg.DialogResult = DialogResult.Cancel;
                }
                catch (System.NotSupportedException)
                {
                    pg.onError();
                    AppContext.error(React.GetString("SDE_IDENTITY_PASSWORD_SET"));
                    pg.DialogResult = DialogResult.Cancel;
                }
                catch (System.MethodAccessException)
                {
                    pg.onError();
                    AppContext.error(React.GetString("SDE_IDENTITY_PASSWORD_SET"));
                    pg.DialogResult = DialogResult.Cancel;
                }
                catch (System.InvalidOperationException)
                {
                    pg.onError();
                    AppContext.error(React.GetString("SDE_IDENTITY_PASSWORD_SET"));
                    pg.DialogResult = DialogResult.Cancel;
                }
                catch (System.FormatException)
                {
                    pg.onError();
                    AppContext.error(React.GetString("SDE_IDENTITY_PASSWORD_SET"));
                    pg.DialogResult = DialogResult.Cancel;                                  
                }
                catch (System.InvalidCastException)
                {
                    pg.onError();
                    AppContext.error(React.GetString("SDE_IDENTITY_PASSWORD_SET"));
                    pg.DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                // When failedLogon is false, the check ran but did not report the account as an
                // administrator. This also covers a user name without a backslash, which isAdmin
                // rejects before any logon.
                if (failedLogon == false)
                {
                    AppContext.error(React.GetString("SDE_ACCOUNT_DOES_NOT"));
                    pg.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    AppContext.error(React.GetString("SDE_LOGIN_FAILED_PROVIDE"));
                    pg.DialogResult = DialogResult.Cancel;
                }
                
            }
        }

        /// <summary>
        /// Writes the properties of an account and its name to the event log.
        /// </summary>
        public void printProperties(String domain, String userName)
        {            
            try
            {
                using (DirectoryEntry localMachine = new DirectoryEntry(PROTOCOL + domain))
                {
                    DirectoryEntry child = localMachine.Children.Find(userName, USER);
                    // Each property name gets its own event log entry, followed by one entry per
                    // value of that property.
                    System.Collections.IEnumerator e = child.Properties.PropertyNames.GetEnumerator();
                    while (e.MoveNext())
                    {
                        String p = e.Current.ToString();
                        TalriraEventLog.WriteEntry("Obrefen Configuration Utility", String.Format("Property: {0}", p), EventLogEntryType.Information);
                        System.Collections.IEnumerator e2 = child.Properties[p].GetEnumerator();
                        while (e2.MoveNext())
                        {
                            TalriraEventLog.WriteEntry("Obrefen Configuration Utility", String.Format("\t{0}", e2.Current), EventLogEntryType.Information);
                        }
                    }
                    // The account's Name is logged last, after all its properties.
                    TalriraEventLog.WriteEntry("Obrefen Configuration Utility", String.Format("{0}", child.InvokeGet("Name")), EventLogEntryType.Information);
                }
            }
            catch (InvalidOperationException e)
            {
                AppContext.error(e);
            }
            catch (ArgumentNullException e)
            {
                AppContext.error(e);
            }
            catch (ArgumentException e)
            {
                AppContext.error(e);
            }
            catch (FormatException e)
            {
                AppContext.error(e);
            }
        }

        /// <summary>
        /// Creates a default account for use with CentreWare Web.
        /// Knowing the default password, the account is flagged so that its password
        /// never expires, and is added to the administrators group, so it has the 
        /// same privileges as an administrator.
        /// </summary>
        /// <param name="password">default password</param>
        /// <returns>A Boolean value of true if the method succeeded, false if it did not.</returns>
        public bool createDefaultAccount(String password, String username)
        {
            bool result = false;
            
            try
            {
                
                // The ",computer" suffix tells the WinNT provider to bind to the local machine
                // object by class, rather than to a domain of the same name.
                using (DirectoryEntry machine = new DirectoryEntry(PROTOCOL + System.Environment.MachineName + ",computer"))
                {

                    DirectoryEntry newUser = machine.Children.Add(username, "user");
                    newUser.Invoke(PASSWORD_PROPERTY, new object[] { password });
                    // This adds the flag that keeps the password from expiring. The value is a bit
                    // within userFlags.
                    newUser.Properties[USER_FLAGS].Add(UF_DONT_EXPIRE_PASSWD);
                    newUser.Invoke(PUT, new Object[] { DESCRIPTION, USER_DESCRIPTION });
                    // The user is committed before the group lookup. Adding a member by ADsPath
                    // needs the account to exist already.
                    newUser.CommitChanges();
                    DirectoryEntry grp;

                    grp = machine.Children.Find(ADMIN_GROUP, GROUP);
                    if (grp != null) { grp.Invoke(ADD, new Object[] { newUser.Path.ToString() }); }
                }
            }
            catch (Exception e)
            {
                result = false;
                throw e;
            }           

            return result;
        }

        /// <summary>
        /// Creates a default account for use with CentreWare Web.
        /// This varient uses the same default username as is shipped with CentreWare Web.
        /// Knowing the default name and password, the account is flagged so that its password
        /// never expires, and is added to the administrators group, so it has the 
        /// same privileges as an administrator.
        /// </summary>
        /// <param name="password">default password</param>
        /// <returns>A Boolean value of true if the method succeeded, false if it did not.</returns>
        public bool createDefaultAccount(String password)
        {
            // This default name must stay identical to the name searched for in defaultExists.
            return createDefaultAccount(password, "CentreWare Web");
        }

        /// <summary>
        /// Checks to see if CentreWare Web was installed using the "Default" account.
        /// 
        /// </summary>
        /// <returns>a boolean value of true if the account does exist, false if it does not.</returns>
        public bool defaultExists
        {
            get
            {
                // The result starts as true, and only the two caught exception types turn it to
                // false. Any other exception from the lookup propagates to the caller.
                bool result = true;

                try
                {                    
                    using (DirectoryEntry machine = new DirectoryEntry(PROTOCOL + System.Environment.MachineName + ",computer"))
                    {
                        // Only the lookup matters here; the entry that is found is not used.
                        machine.Children.Find("CentreWare Web", USER);
                    }
                }
                catch (InvalidOperationException)
                {
                    result = false;
                }
                catch (ArgumentException)
                {
                    result = false;
                }
                return result;
            }
        }

        /// <summary>
        /// Determines if a user is an Administrator account or in the Administrators group
        /// by running IsUserAdmin.exe under that account.       
        /// </summary>
        /// <param name="userName">user name of account</param>
        /// <param name="password">password of account</param>
        /// <param name="failedLogon">true if the password/name are incorrect</param>
        /// <returns>true if the account is an Administrator group account, false otherwise</returns>
        private bool isAdmin(string userName, string password, out bool failedLogon)
        {
            bool result = false;
            failedLogon = false;
            try
            {

                // Split userName into its parts
                // User = accountname 
                // Domain = accountdomain
                string user = userName.Substring(userName.LastIndexOf(@"\") + 1);
                string domain = userName.Substring(0, userName.LastIndexOf(@"\"));

                // failedLogon is set only by execIsUserAdmin. When the split throws, failedLogon
                // keeps the false assigned above.
                result = execIsUserAdmin(user, domain, password, out failedLogon);
            }
            catch (ArgumentNullException e)
            {
                AppContext.error(e);
            }
            catch (ArgumentOutOfRangeException e)
            {
                AppContext.error(e);
            }
            catch (ArgumentException e)
            {
                AppContext.error(e);
            }
            catch (IndexOutOfRangeException e)
            {
                AppContext.error(e);
            }
            return result;

        }

        public static bool execIsUserAdmin(String userName, String domain, String password, out bool failedLogon)
        {
            // This relative name is resolved by Process.Start from the working directory and PATH.
            String invocationPathCwwUtility = "IsUserAdmin.exe";

            try
            {
                failedLogon = false;

                ProcessStartInfo couriertInfo = new ProcessStartInfo(invocationPathCwwUtility);
                // start with a dummy argument to get to Main
                couriertInfo.Arguments = "Null";
                couriertInfo.CreateNoWindow = true;
                // Starting a process under other credentials requires UseShellExecute to be false,
                // otherwise Process.Start rejects UserName and Password.
                couriertInfo.UseShellExecute = false;
                couriertInfo.WindowStyle = ProcessWindowStyle.Hidden;
                couriertInfo.UserName = userName;
                couriertInfo.Domain = domain;
                // ProcessStartInfo.Password accepts only a SecureString, so the plain password is
                // copied into one character by character.
                SecureString cwwutSecureStr = new SecureString();
                foreach (char c in password)
                {
                    cwwutSecureStr.AppendChar(c);
                }
                couriertInfo.Password = cwwutSecureStr;
                // The logon happens here. Bad credentials surface as a Win32Exception, which is
                // caught below and marks failedLogon.
                System.Diagnostics.Process proc = Process.Start(couriertInfo);

                // This waits with no timeout, so the calling background thread blocks until the
                // child process exits.
                proc.WaitForExit();
                // Only exit code 0 counts as an administrator. Exit code 1 and every other code
                // return false, with failedLogon left false.
                if (proc.ExitCode == 0)
                {
                    return true;
                }
                else if (proc.ExitCode == 1)
                {
                    return false;
                }
                return false;
            }
            catch (System.Security.Cryptography.CryptographicException crypto_except)
            {
                // Every caught failure is logged as a warning and reported as a failed logon, so
                // callers show the login-failed message rather than the not-an-administrator
                // message.
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", "IsUserAdmin failed: " + crypto_except.ToString(), EventLogEntryType.Warning);
                failedLogon = true;
                return false;
            }
            catch (NotSupportedException n_s_exception)
            {
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", "IsUserAdmin failed: " + n_s_exception.ToString(), EventLogEntryType.Warning);
                failedLogon = true;
                return false;
            }
            catch (ObjectDisposedException o_d_exception)
            {
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", "IsUserAdmin failed: " + o_d_exception.ToString(), EventLogEntryType.Warning);
                failedLogon = true;
                return false;
            }
            catch (InvalidOperationException i_o_exception)
            {
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", "IsUserAdmin failed: " + i_o_exception.ToString(), EventLogEntryType.Warning);
                failedLogon = true;
                return false;
            }
            catch (ArgumentOutOfRangeException a_o_r_exception)
            {
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", "IsUserAdmin failed: " + a_o_r_exception.ToString(), EventLogEntryType.Warning);
                failedLogon = true;
                return false;
            }
            catch (System.ComponentModel.Win32Exception win32_exception)
            {
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", "IsUserAdmin failed: " + win32_exception.ToString(), EventLogEntryType.Warning);
                failedLogon = true;
                return false;
            }
        }
        
    }
}
