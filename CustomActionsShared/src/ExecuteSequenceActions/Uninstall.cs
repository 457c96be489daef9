using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using InstallerResources;
using Microsoft.Win32;
using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.InfoLogging;

namespace ExecuteSequenceActions
{
    /// <summary>
    /// The undo steps of the install execute sequence, run by ExecuteSequence on uninstall and on
    /// rollback; each takes away what the matching Install step made.
    /// </summary>
    public class Uninstall : LoggingClass
    {
        /// <summary>Removes the product's managed modules (types from the product's assemblies) from the site.</summary>
        public static void DeleteIISModules(string webSiteName)
        {
            logger.Output("[DeleteIISModules] " + webSiteName);
            string appcmd = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "inetsrv", "appcmd.exe");
            string listing = Path.GetTempFileName();
            CommandLine.RunDOSCommand("cmd.exe", "/C \"\"" + appcmd + "\" list modules /app.name:\"" + webSiteName + "/\" > \"" + listing + "\"\"", "", 60, true);
            foreach (Match m in Regex.Matches(File.ReadAllText(listing), "MODULE \"([^\"]+)\" \\( type:Obrefen[^,]*"))
            {
                CommandLine.RunDOSCommand(appcmd, "delete module \"" + m.Groups[1].Value + "\" /app.name:\"" + webSiteName + "/\"", "", 60, true);
            }
            File.Delete(listing);
        }

        public static void RemoveDotNet48RegistryWorkAround(string upgradeCode)
        {
            logger.Output("[RemoveDotNet48RegistryWorkAround]");
            ProductRegistry.ReadValue("NetFx4Release", upgradeCode, true, true);
        }

        public static void RemoveSystemPathVariable(string installFolder)
        {
            logger.Output("[RemoveSystemPathVariable]");
            MachineMethods.RemoveSystemPath(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment", "Path", Path.Combine(installFolder, "bin"));
        }

        /// <summary>Stops the services that run from the product's folders.</summary>
        public static void StopServices()
        {
            logger.Output("[StopServices]");
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Name, PathName FROM Win32_Service"))
            {
                foreach (ManagementObject service in searcher.Get())
                {
                    string path = Convert.ToString(service["PathName"]);
                    if (path.IndexOf(@"\Obrefen\", StringComparison.OrdinalIgnoreCase) >= 0)
                        Services.StopService(Convert.ToString(service["Name"]), 60);
                }
            }
        }

        public static void UnInstallServices(string installFolder)
        {
            logger.Output("[UnInstallServices]");
            foreach (string exe in Install.ServiceExecutables(installFolder))
            {
                Services.InstallService(exe, "uninstall");
            }
        }

        public static void UnInstallComPlusComponents(string installFolder, string regComPlusExe, string upgradeCode)
        {
            logger.Output("[UnInstallComPlusComponents]");
            CommandLine.RunDOSCommand(regComPlusExe, "/uninstall \"" + Path.Combine(installFolder, "bin") + "\"", installFolder, 300, false);
        }

        /// <summary>siteIDs: the site id(s) kept at install time, comma separated.</summary>
        public static void RemoveVirtualDirectories(string siteIDs)
        {
            logger.Output("[RemoveVirtualDirectories] " + siteIDs);
            foreach (string siteID in SiteIds(siteIDs))
            {
                foreach (KeyValuePair<string, string> app in Install.WebApplications)
                {
                    if (IIS.VirtualDirectory.Exists(app.Key, siteID)) IIS.VirtualDirectory.Remove(siteID, app.Key);
                }
            }
            IIS.ApplicationPool.DeletePool(Install.AppPoolName, false);
        }

        private static IEnumerable<string> SiteIds(string siteIDs)
        {
            return (siteIDs ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim());
        }

        public static void RemoveGroupAcounts()
        {
            logger.Output("[RemoveGroupAcounts]");
            foreach (string group in Install.ProductGroups)
            {
                CommandLine.RunDOSCommand("net", "localgroup \"" + group + "\" /delete", "", 30, false);
            }
        }

        /// <summary>Removes the server certificates the install made (issued by the product's CA).</summary>
        public static void RemoveServerCertificates(string siteIDs)
        {
            logger.Output("[RemoveServerCertificates] sites " + siteIDs);
            X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                foreach (X509Certificate2 cert in store.Certificates.Find(X509FindType.FindByIssuerName, ProductConstants.CERTIFICATE_ISSUER, false))
                {
                    logger.Output("Removing certificate " + cert.Thumbprint);
                    store.Remove(cert);
                }
            }
            finally
            {
                store.Close();
            }
        }

        public static void RemoveEntriesFromRegistry(string upgradeCode)
        {
            logger.Output("[RemoveEntriesFromRegistry]");
            Obrefen.Installer.Platform.Core.Registry.DeleteKey(RegistryHive.LocalMachine, Path.Combine(Obrefen.Installer.Platform.Core.Registry.ObrefenInstallerKeyPath, upgradeCode), true);
        }

        public static void CloseFirewall()
        {
            logger.Output("[CloseFirewall]");
            foreach (int port in new[] { 80, 443 })
            {
                Firewall.RemoveRule(Install.FirewallRuleName + " " + port);
            }
        }

        public static void RemoveRegistryPermissions()
        {
            logger.Output("[RemoveRegistryPermissions]");
            using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Obrefen.Installer.Platform.Core.Registry.ObrefenSoftwareKeyPath, true))
            {
                if (key == null) return;
                RegistrySecurity security = key.GetAccessControl();
                foreach (string group in Install.ProductGroups)
                {
                    security.PurgeAccessRules(new System.Security.Principal.NTAccount(Environment.MachineName, group));
                }
                key.SetAccessControl(security);
            }
        }
    }
}
