using System;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;
using System.DirectoryServices;
using System.Security.AccessControl;
using System.Security.Principal;

using AlveLin.Business.WIX;

namespace AlveLin
{
    /// <summary>
    /// Provides the methods for setting the Windows security access for the aspnet account, network service, and
    /// the CWW administrators and Power Users groups.
    /// </summary>
    public class SetRegistryPermission : InstallTask
    {
        // The Obrefen CentreWare Web registry path.
        public const string HKLM_OBREFEN_CWW = @"SOFTWARE\Obrefen\CentreWare Web";

        // The NetworkManager section of the registry.
        private const string REG_NETMAN = @"HKEY_LOCAL_MACHINE\Software\Classes\AppID\{27AF75ED-20D9-11D1-B1CE-00805FC1270E}";

        // Used for logging.
        private static Log log = new Log();

        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="inputParams_">The input parameters containing diagnostic data.
        /// See <see cref="BRAVEBEX.BRAVEBEXParamters"/> for a list of parameters.
        /// </param>
        public SetRegistryPermission(BRAVEBEX.BRAVEBEXParamters inputParams_)
            : base(inputParams_)
        {
        }

        /// <summary>
        /// Executes the code contained in this method.
        /// </summary>
        /// <returns>True if the method is successful.</returns>
        public override bool PerformTask()
        {
            // Only install and upgrade change permissions; every other operation type skips the
            // work and still reports success.
            if (inputParams.operationType == BRAVEBEX.OperationType.Install ||
                inputParams.operationType == BRAVEBEX.OperationType.Upgrade)
            {
                // Any failure here fails the whole task, but GrantRegistryPermission swallows the
                // same exception types around the ACL write itself, so these catches see only
                // failures from opening the key or from the account lookup.
                try
                {
                    GrantRegistryPermission(HKLM_OBREFEN_CWW, "ASPNET", true);
                    GrantRegistryPermission(HKLM_OBREFEN_CWW, "CWW Administrators", true);
                    GrantRegistryPermission(HKLM_OBREFEN_CWW, "CWW Power Users", true);
                    GrantRegistryPermission(HKLM_OBREFEN_CWW, "NETWORK SERVICE", false);
                }
                catch (ArgumentException a)
                {
                    if (inputParams.DisplayException)
                    {
                        MessageBox.Show(a.ToString());
                    }
                    log.WriteLogError("SetRegistryPermission failed with  " + a.ToString());
                    return false;
                }
                catch (ObjectDisposedException od)
                {
                    if (inputParams.DisplayException)
                    {
                        MessageBox.Show(od.ToString());
                    }
                    log.WriteLogError("SetRegistryPermission failed with  " + od.ToString());
                    return false;
                }
                catch (System.Security.SecurityException s)
                {
                    if (inputParams.DisplayException)
                    {
                        MessageBox.Show(s.ToString());
                    }
                    log.WriteLogError("SetRegistryPermission failed with  " + s.ToString());
                    return false;
                }
                catch (InvalidOperationException io)
                {
                    if (inputParams.DisplayException)
                    {
                        MessageBox.Show(io.ToString());
                    }
                    log.WriteLogError("SetRegistryPermission failed with  " + io.ToString());
                    return false;
                }
                catch (UnauthorizedAccessException ua)
                {
                    if (inputParams.DisplayException)
                    {
                        MessageBox.Show(ua.ToString());
                    }
                    log.WriteLogError("SetRegistryPermission failed with  " + ua.ToString());
                    return false;
                }
                catch (IOException ioex)
                {
                    if (inputParams.DisplayException)
                    {
                        MessageBox.Show(ioex.ToString());
                    }
                    log.WriteLogError("SetRegistryPermission failed with  " + ioex.ToString());
                    return false;
                }
            }
            return true; // Success
        }

        /// <summary>
        /// If the key does not exist or the account is not found, nothing is granted and no error
        /// is raised.
        /// </summary>
        private void GrantRegistryPermission(string registryKey, String userName, Boolean checkForAccount)
        {

            RegistryKey key;

            key = Registry.LocalMachine.OpenSubKey(registryKey, true);
            RegistryRights rightsToApply = RegistryRights.QueryValues | RegistryRights.SetValue | RegistryRights.CreateSubKey | RegistryRights.EnumerateSubKeys | RegistryRights.Notify | RegistryRights.ReadPermissions;
            // When no account check is asked for, the name is taken as valid and passed to the ACL
            // as it stands, with no machine prefix.
            Boolean userNameIsValidAccount = !checkForAccount;

            // The comparison ignores case, so "network service" in any casing also loses write
            // access.
            if (String.Compare(userName, "NETWORK SERVICE", true) == 0)
            {
                // XOR clears SetValue only because it is always set in the line above; if that set
                // of rights changes to exclude SetValue, this line would add it instead of
                // removing it.
                rightsToApply = rightsToApply ^ RegistryRights.SetValue;
            }

            if (checkForAccount)
            {
                // The WinNT provider lists the local machine's accounts, so only local accounts
                // can match here.
                using (DirectoryEntry AD = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer"))
                {
                    if (ContainsUser(AD, userName))
                    {
                        userNameIsValidAccount = true;
                        // A matched name is qualified as MACHINE\name so the rule binds to the
                        // local account and not a domain account of the same name.
                        userName = System.Environment.MachineName + "\\" + userName;
                    }
                }
            }

            // A grant that fails is dropped quietly so the remaining accounts are still tried; the
            // task then still reports success.
            try
            {
                if (userNameIsValidAccount)
                {
                    GrantAccess(key, userName, rightsToApply);
                }
            }
            catch (System.Security.SecurityException s)
            {
                s.Message.ToString(); // Empty on purpose.
            }
            catch (ObjectDisposedException ode)
            {
                ode.Message.ToString(); // Empty on purpose.
            }
            catch (InvalidOperationException io)
            {
                io.Message.ToString(); // Empty on purpose.
            }
            catch (ArgumentException a)
            {
                a.Message.ToString(); // Empty on purpose.
            }
            catch (UnauthorizedAccessException ua)
            {
                ua.Message.ToString(); // Empty on purpose.
            }
            catch (IOException ioex)
            {
                ioex.Message.ToString(); // Empty on purpose.
            }
        }

        private void GrantAccess(RegistryKey key, String username, RegistryRights rights)
        {
            // Get a RegistrySecurity object that represents the
            // current security settings.
            if (key != null)
            {
                // The current ACL is read and the new rule appended to it, so existing entries are
                // kept and running the task again adds rules for the same account once more.
                RegistrySecurity rs = key.GetAccessControl();

                // Add the rule. 
                RegistryAccessRule rule = new RegistryAccessRule(username, rights, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow);

                if (rs != null && rule != null)
                {
                    rs.AddAccessRule(rule);
                    key.SetAccessControl(rs);
                }
            }

            // This line runs even when the key was null and nothing was written.
            Console.WriteLine("Wrote permissions for " + username);
        }

        private bool ContainsUser(DirectoryEntry AD, string username)
        {
            foreach (DirectoryEntry ChildDirectoryEntry in AD.Children)
            {
                if (ChildDirectoryEntry.SchemaClassName.ToLower() == "user" || ChildDirectoryEntry.SchemaClassName.ToLower() == "group")
                {
                    // The name must match exactly, case included, and only entries whose schema
                    // class is "user" or "group" count.
                    if (ChildDirectoryEntry.Name == username)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // Leaving this intact for use on other products.
        private void GrantNetworkServiceComPlusLaunchPrivelege()
        {
            // Get a the reg key.
            RawSecurityDescriptor rsd = new RawSecurityDescriptor((byte[])Registry.GetValue(REG_NETMAN, "LaunchPermission", null), 0);

            // Construct a DACL object from the RawSecurityDescriptor generic object
            RawAcl ra = rsd.DiscretionaryAcl;
            // The two true arguments mark the ACL as a container and directory-object ACL.
            DiscretionaryAcl dacl = new DiscretionaryAcl(true, true, ra);

            // Enumerate the ACEs in the DACL!
            AceEnumerator enumerator = dacl.GetEnumerator();
            // Reset puts the enumerator before the first ACE, so the MoveNext loop below sees
            // every entry.
            enumerator.Reset();

            // Specifies whether the SID exists
            bool foundNetServiceRightsAces = false;

            // Specifies the existing ACE rights value.
            int currentAccessRights = 0;

            // Specifies the index of the SID of NETWORK SERVICE within the DACL array.
            int position = 0;

            // Specifies the position of the NETWORK SERVICE SID within the DACL array.
            int index = -1;

            while (enumerator.MoveNext())
            {
                CommonAce ace = (CommonAce)enumerator.Current;
                // If NETWORK SERVICE has more than one ACE, only the last one's mask and position
                // are kept.
                if (ace.SecurityIdentifier.IsWellKnown(WellKnownSidType.NetworkServiceSid))
                {
                    foundNetServiceRightsAces = true;
                    currentAccessRights = ace.AccessMask;
                    index = position;
                }
                position++;
            }

            Boolean changed = false;

            if (!foundNetServiceRightsAces)
            {
                // and it wasn't there, so we add an ALLOW rule for Network Service
                rsd.DiscretionaryAcl.InsertAce(rsd.DiscretionaryAcl.Count, new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, 11, new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null), false, null));
                changed = true;
            }
            else
            {
                // otherwise, if it was there, is the permissions correct?
                if (currentAccessRights != 11)
                {
                    // no, remove the rule and add back the correct one
                    rsd.DiscretionaryAcl.RemoveAce(index);
                    // The fresh ACE goes at the end, so after a replacement its order among the
                    // ACEs changes.
                    rsd.DiscretionaryAcl.InsertAce(rsd.DiscretionaryAcl.Count, new CommonAce(AceFlags.None, AceQualifier.AccessAllowed, 11, new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null), false, null));
                    changed = true;
                }
            }

            // if we made any changes, convert the raw security object back into a binary object and write it to the registry
            if (changed == true)
            {
                // convert the raw security object to binary form
                byte[] rawSD = new byte[rsd.BinaryLength];
                // The descriptor is written back only when it changed, so running this a second
                // time leaves the registry value as it is.
                rsd.GetBinaryForm(rawSD, 0);

                // write it to the registry
                Registry.SetValue(REG_NETMAN, "LaunchPermission", rawSD, RegistryValueKind.Binary);
            }
        }
    }
}
