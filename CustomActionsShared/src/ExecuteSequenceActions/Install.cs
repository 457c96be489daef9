using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Xml;
using CustomActionsShared;
using InstallerResources;
using Microsoft.Win32;
using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.Core.ConfigFiles;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Parameters;
using Obrefen.Installer.Platform.Parameters.SerializableTypes;

namespace ExecuteSequenceActions
{
    /// <summary>
    /// The steps of the product's install execute sequence (run by ExecuteSequence in this order).
    /// Each step logs what it does; a step that cannot be done throws, which fails the custom
    /// action so Windows Installer rolls the install back.
    /// </summary>
    public class Install : LoggingClass
    {
        /// <summary>Local groups the product's file, registry and COM+ permissions are given to.</summary>
        public static readonly string[] ProductGroups = { "CWW Administrators", "CWW Power Users" };

        /// <summary>Web applications under the web site: virtual directory name and folder under INSTALLDIR.</summary>
        public static readonly KeyValuePair<string, string>[] WebApplications =
        {
            new KeyValuePair<string, string>(ProductConstants.IWS_WWW_VDIRNAME, "Web"),
            new KeyValuePair<string, string>("ObrefenDeviceManagerServices", "API")
        };

        public const string AppPoolName = "Obrefen Device Manager Application Pool";
        public const string FirewallRuleName = "Obrefen Device Manager";
        public const string EventSourceName = "Obrefen Device Manager";
        private const string NetFx4Key = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";

        /// <summary>
        /// Keeps the .NET Framework 4.8 release this install ran on under the product's key, so the
        /// upgrade and the uninstall see the same framework the product was set up for.
        /// </summary>
        public static void DotNet48RegistryWorkAround(string upgradeCode)
        {
            logger.Output("[DotNet48RegistryWorkAround]");
            object release = Obrefen.Installer.Platform.Core.Registry.ReadValue(RegistryHive.LocalMachine, NetFx4Key, "Release", false);
            logger.Output("NetFx4 Release: " + (release ?? "none"));
            if (release != null)
                ProductRegistry.WriteValue("NetFx4Release", release.ToString(), upgradeCode, true);
        }

        public static void CreateGroupAcounts()
        {
            logger.Output("[CreateGroupAcounts]");
            foreach (string group in ProductGroups)
            {
                // "net localgroup NAME /add" fails (exit 2) when the group exists; that is fine.
                CommandLine.RunDOSCommand("net", "localgroup \"" + group + "\" /add", "", 30, false);
            }
        }

        /// <summary>INSTALLDIR\bin goes on the machine PATH so the product's tools run from anywhere.</summary>
        public static void SetSystemPathVariable(string installFolder)
        {
            logger.Output("[SetSystemPathVariable]");
            MachineMethods.AddSystemPath(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment", "Path", Path.Combine(installFolder, "bin"));
        }

        /// <summary>
        /// Points the web.config rewrite rule for the API at ruleUrl (the site-relative address
        /// the web application answers on).
        /// </summary>
        public static void ModifyRewriteRule(string ruleUrl, string webConfigPath, int lcid, bool silentInstall)
        {
            logger.Output("[ModifyRewriteRule] " + ruleUrl + " in " + webConfigPath);
            XmlDocument doc = new XmlDocument();
            doc.Load(webConfigPath);
            XmlNodeList actions = doc.SelectNodes("/configuration/system.webServer/rewrite/rules/rule/action[@type='Rewrite']");
            if (actions.Count == 0) throw new InvalidOperationException("No rewrite rule in " + webConfigPath);
            foreach (XmlElement action in actions)
            {
                action.SetAttribute("url", ruleUrl + "/{R:1}");
            }
            doc.Save(webConfigPath);
        }

        /// <summary>Registers the product's COM+ components with XRegComPlusNT.exe under the run-as account.</summary>
        public static void InstallComPlusComponents(string installFolder, string comUsername, string encryptedComPassword, string regComPlusExe, string createNewUser, string upgradeCode)
        {
            logger.Output("[InstallComPlusComponents] user: " + comUsername + ", new user: " + createNewUser);
            string password = Crypt2.decryptString(encryptedComPassword);
            string args = string.Format("/install \"{0}\" /user \"{1}\" /password \"{2}\" /newuser {3}", Path.Combine(installFolder, "bin"), comUsername, password, createNewUser);
            if (CommandLine.RunDOSCommand(regComPlusExe, args, installFolder, 300, true) != 0)
                throw new InvalidOperationException("COM+ registration failed");
            ProductRegistry.WriteValue("ComUsername", comUsername, upgradeCode, true);
        }

        /// <summary>Without COM+, the web applications call the components in process.</summary>
        public static void BypassComInConfigs(string installFolder)
        {
            logger.Output("[BypassComInConfigs]");
            foreach (KeyValuePair<string, string> app in WebApplications)
            {
                string config = Path.Combine(installFolder, app.Value, "Web.config");
                if (!File.Exists(config)) continue;
                XmlConfigFileHelper.LoadConfigFile(config);
                XmlConfigFileHelper.AddOrUpdateAppSetting("BypassComPlus", "true");
                XmlConfigFileHelper.SaveConfigFile(config);
            }
        }

        /// <summary>Keeps the database connection (the product's DSN) under the product's key.</summary>
        public static void DSNToRegistry(string databaseName, string sqlServer, string upgradeCode, bool ntAuthentication, string sqlUser, string encryptedSqlPassword, bool sqlOnAzure)
        {
            logger.Output("[DSNToRegistry] " + sqlServer + "/" + databaseName);
            ProductRegistry.WriteValue("DatabaseName", databaseName, upgradeCode, true);
            ProductRegistry.WriteValue("SqlServer", sqlServer, upgradeCode, true);
            ProductRegistry.WriteValue("NTAuthentication", ntAuthentication.ToString(), upgradeCode, true);
            ProductRegistry.WriteValue("SqlOnAzure", sqlOnAzure.ToString(), upgradeCode, true);
            if (!ntAuthentication)
            {
                ProductRegistry.WriteValue("SqlUser", sqlUser, upgradeCode, true);
                ProductRegistry.WriteValue("SqlPassword", encryptedSqlPassword, upgradeCode, true);
            }
        }

        /// <summary>
        /// Creates the product's web applications on the site, in their own application pool, and
        /// keeps the site id (IWS_WWWNAME) for the uninstall.
        /// </summary>
        public static void CreateVirtualDirectories(string installFolder, string siteID, string webSiteName, string upgradeCode)
        {
            logger.Output("[CreateVirtualDirectories] site " + webSiteName + " (" + siteID + ")");
            foreach (KeyValuePair<string, string> app in WebApplications)
            {
                IIS.WebApplication.Create("default.aspx", Path.Combine(installFolder, app.Value), siteID, app.Key, AppPoolName,
                    IIS.ApplicationPool.ManagedPipelineMode.Integrated, IIS.ApplicationPool.Identity.NetworkService,
                    true, false, true, false);
            }
            ProductRegistry.WriteValue("IWS_WWWNAME", siteID, upgradeCode, true);
        }

        public static void UnlockIpSecurityOnWebSite(string webSiteName)
        {
            logger.Output("[UnlockIpSecurityOnWebSite] " + webSiteName);
            RunAppCmd("unlock config \"" + webSiteName + "\" -section:system.webServer/security/ipSecurity");
        }

        public static void AllowOverrideForWebAppOnWebsite(string webSiteName, string webApplication)
        {
            logger.Output("[AllowOverrideForWebAppOnWebsite] " + webSiteName + "/" + webApplication);
            RunAppCmd("unlock config \"" + webSiteName + "/" + webApplication + "\" -section:system.webServer/handlers");
            RunAppCmd("unlock config \"" + webSiteName + "/" + webApplication + "\" -section:system.webServer/modules");
        }

        private static void RunAppCmd(string args)
        {
            string appcmd = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "inetsrv", "appcmd.exe");
            CommandLine.RunDOSCommand(appcmd, args, "", 60, true);
        }

        /// <summary>Restarts IIS so it loads the new applications; tries again up to retries times.</summary>
        public static void ResetIIS(string webSiteName, int retries)
        {
            logger.Output("[ResetIIS] " + webSiteName);
            for (int attempt = 1; ; attempt++)
            {
                if (CommandLine.RunDOSCommand("iisreset", "/restart", "", 120, false) == 0) return;
                logger.OutputWarning("iisreset failed, attempt " + attempt);
                if (attempt >= retries) throw new InvalidOperationException("IIS could not be restarted");
            }
        }

        /// <summary>Registers ASP.NET 4 with IIS (aspnet_regiis -iru).</summary>
        public static void UpdateASPNETConfig()
        {
            logger.Output("[UpdateASPNETConfig]");
            string regiis = Path.Combine(System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory(), "aspnet_regiis.exe");
            CommandLine.RunDOSCommand(regiis, "-iru", "", 300, false);
        }

        /// <summary>
        /// Leaves the database values for DBCreateNT ("xdmdatabase") and runs it; its exit code is
        /// the database step's result.
        /// </summary>
        public static void CreateDatabase(XmlParametersDictionary paramDictionary)
        {
            logger.Output("[CreateDatabase]");
            string installFolder = paramDictionary["INSTALLDIR"].ToString();
            var dbParams = new Parameters.IDBCreateNT
            {
                SQLServerName = paramDictionary["SqlServer"].ToString(),
                DatabaseName = paramDictionary["DatabaseName"].ToString(),
                CreateDB = Convert.ToBoolean(paramDictionary["CreateNewDB"]),
                DBDeltaVersion = Convert.ToString(paramDictionary["DBDELTA"]),
                ProductLanguage = Convert.ToString(paramDictionary["LCID"]),
                ProductVersion = Convert.ToString(paramDictionary["ProductVersion"]),
                InstallDir = installFolder
            };
            dbParams.NameValueList.Add(new Parameters.IDBCreateNT.NameValue("LOG", Convert.ToString(paramDictionary["LOG"])));
            dbParams.NameValueList.Add(new Parameters.IDBCreateNT.NameValue("ProductName", Convert.ToString(paramDictionary["ProductName"])));
            dbParams.NameValueList.Add(new Parameters.IDBCreateNT.NameValue("UseSqlAuthentication", Convert.ToString(paramDictionary["UseSQLAuthentication"]).ToLower()));
            dbParams.NameValueList.Add(new Parameters.IDBCreateNT.NameValue("UID", Convert.ToString(paramDictionary["SqlUser"])));
            dbParams.NameValueList.Add(new Parameters.IDBCreateNT.NameValue("UIDPassword", Crypt2.decryptString(Convert.ToString(paramDictionary["SqlPassword"]))));
            dbParams.NameValueList.Add(new Parameters.IDBCreateNT.NameValue("SQLONAZURE", Convert.ToString(paramDictionary["SqlOnAzure"]).ToLower()));
            dbParams.NameValueList.Add(new Parameters.IDBCreateNT.NameValue("CertMgt", Convert.ToString(paramDictionary["CertMgt"])));
            dbParams.Write("", "xdmdatabase");

            string exe = Path.Combine(installFolder, "InstallerSupport", "database", "DBCreateNT.UI.WIX.exe");
            int exitCode = CommandLine.RunDOSCommand(exe, "", Path.GetDirectoryName(exe), 3600, false);
            logger.Output("DBCreateNT exit code: " + exitCode);
            if (exitCode != 0) throw new InvalidOperationException("Database creation failed with code " + exitCode);
        }

        /// <summary>Gives the product groups access to the product's registry key.</summary>
        public static void SetRegistryPermissions()
        {
            logger.Output("[SetRegistryPermissions]");
            using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Obrefen.Installer.Platform.Core.Registry.ObrefenSoftwareKeyPath))
            {
                RegistrySecurity security = key.GetAccessControl();
                foreach (string group in ProductGroups)
                {
                    security.AddAccessRule(new RegistryAccessRule(Environment.MachineName + "\\" + group,
                        RegistryRights.ReadKey | RegistryRights.SetValue | RegistryRights.CreateSubKey,
                        InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                }
                key.SetAccessControl(security);
            }
        }

        public static void SetNTFSSecurity(string installFolder)
        {
            logger.Output("[SetNTFSSecurity]");
            new XDMSecurity(installFolder).SetNTFSSecurity(installFolder);
        }

        /// <summary>Installs every service executable in INSTALLDIR\bin (those carrying an installer) and starts it.</summary>
        public static void InstallServices(string installFolder)
        {
            logger.Output("[InstallServices]");
            foreach (string exe in ServiceExecutables(installFolder))
            {
                if (!Services.InstallService(exe, "install"))
                    throw new InvalidOperationException("Service installation failed: " + exe);
            }
        }

        internal static IEnumerable<string> ServiceExecutables(string installFolder)
        {
            string bin = Path.Combine(installFolder, "bin");
            if (!Directory.Exists(bin)) return Enumerable.Empty<string>();
            return Directory.GetFiles(bin, "*.exe").Where(HasServiceInstaller).ToList();
        }

        private static bool HasServiceInstaller(string exe)
        {
            try
            {
                return Assembly.ReflectionOnlyLoadFrom(exe).GetTypes().Any(t =>
                    t.GetCustomAttributesData().Any(a => a.AttributeType.FullName == "System.ComponentModel.RunInstallerAttribute"
                        && a.ConstructorArguments.Count == 1 && true.Equals(a.ConstructorArguments[0].Value)));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>A desktop link to the web application on the site's port.</summary>
        public static void WriteShortCuts(string installFolder, string siteID, string webAppPort)
        {
            logger.Output("[WriteShortCuts]");
            Uri link = new Uri("http://localhost:" + webAppPort + "/" + ProductConstants.IWS_WWW_VDIRNAME + "/");
            Shortcut.CreateForUrl(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory),
                "Obrefen Device Manager", link, Path.Combine(installFolder, "Web", "favicon.ico"));
        }

        /// <summary>
        /// Makes the server certificate with the bundled OpenSSL and binds it to the site's
        /// https binding.
        /// </summary>
        public static void CreateServerCertificate(string outputDir, string installFolder, string webSiteName, string siteID, string manifestedOsVersion)
        {
            logger.Output("[CreateServerCertificate] site " + webSiteName);
            string sslExeDir = Path.Combine(installFolder, "InstallerSupport", "openssl");
            XDMCerts.CreateDirectoryStructure(sslExeDir, outputDir, true);
            string serverCert = string.Empty;
            string chainCert = string.Empty;
            XDMCerts.Create(sslExeDir, outputDir, ref serverCert, ref chainCert, Guid.NewGuid().ToString("N"), manifestedOsVersion);
            XDMCerts.DistributeAppCert(chainCert, installFolder);
            XDMCerts.RebindCertToExistingSSL(webSiteName, StoreName.My, StoreLocation.LocalMachine, ProductConstants.CERTIFICATE_ISSUER);
        }

        /// <summary>Registers the product's event-log source.</summary>
        public static void UpdateEventSourceRegEntries()
        {
            logger.Output("[UpdateEventSourceRegEntries]");
            if (!EventLog.SourceExists(EventSourceName))
                EventLog.CreateEventSource(EventSourceName, "Application");
        }

        /// <summary>
        /// Leaves AlveLin's parameters ("xdminstall") under the upgrade code and runs the
        /// post-install tasks; a non-zero exit code fails the install.
        /// </summary>
        public static void RunAlveLin(string installFolder, string log, string sqlServer, string productVersion, bool createNewDB, string webAppPort, string upgradeCode)
        {
            logger.Output("[RunAlveLin]");
            var parameters = new XmlParametersDictionary();
            parameters.SetParameter("XDM", "true");
            parameters.SetParameter("SQLSERVER", sqlServer);
            parameters.SetParameter("INSTALLDIR", installFolder);
            parameters.SetParameter("ProductVersion", productVersion);
            parameters.SetParameter("LOG", log);
            parameters.SetParameter("PortNumber", webAppPort);
            parameters.SetParameter("ThrowException", "false");
            parameters.SetParameter("DisplayException", "false");
            parameters.SetParameter("OperationType", createNewDB ? "Install" : "Upgrade");
            if (!InstallRegistry.SetXmlParametersDictionary(upgradeCode, "xdminstall", parameters))
                throw new InvalidOperationException("AlveLin parameters could not be written");

            string exe = Path.Combine(installFolder, "bin", "AlveLin.exe");
            int exitCode = CommandLine.RunDOSCommand(exe, "", Path.GetDirectoryName(exe), 600, false);
            logger.Output("AlveLin exit code: " + exitCode);
            if (exitCode != 0) throw new InvalidOperationException("Post-install tasks failed; rolling back");
        }

        /// <summary>Turns on strong cryptography (TLS 1.2) for the .NET 4 runtime, 64- and 32-bit.</summary>
        public static void EnableTLS()
        {
            logger.Output("[EnableTLS]");
            foreach (bool x86 in new[] { false, true })
            {
                Obrefen.Installer.Platform.Core.Registry.WriteValue(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\.NETFramework\v4.0.30319", "SchUseStrongCrypto", 1, x86);
                Obrefen.Installer.Platform.Core.Registry.WriteValue(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\.NETFramework\v4.0.30319", "SystemDefaultTlsVersions", 1, x86);
            }
        }

        /// <summary>Opens the web site's ports (http and https) inbound.</summary>
        public static void OpenFirewall(int lcid)
        {
            logger.Output("[OpenFirewall] lcid " + lcid);
            foreach (int port in new[] { 80, 443 })
            {
                Firewall.AddRule(FirewallRuleName + " " + port, Port.Protocols.TCP, port, Firewall.NET_FW_ACTIONS.NET_FW_ACTION_ALLOW, true,
                    Firewall.PROFILES.All, Firewall.DIRECTION.NET_FW_RULE_DIR_IN);
            }
        }

        public static void CleanUpCerts(string outputDir)
        {
            logger.Output("[CleanUpCerts] " + outputDir);
            if (Directory.Exists(outputDir)) Directory.Delete(outputDir, true);
        }

        /// <summary>Writes the site's address into the web client's settings (Web\assets\config.json).</summary>
        public static void UpdateJsonFile(string installFolder, int siteID)
        {
            logger.Output("[UpdateJsonFile] site " + siteID);
            string json = Path.Combine(installFolder, "Web", "assets", "config.json");
            if (!File.Exists(json)) return;
            bool secure = false;
            string port = IIS.GetBestPort(siteID.ToString(), true, ref secure);
            string url = (secure ? "https" : "http") + "://" + Environment.MachineName + ":" + port + "/" + ProductConstants.IWS_WWW_VDIRNAME + "/";
            string text = File.ReadAllText(json);
            text = Regex.Replace(text, "(\"apiBaseUrl\"\\s*:\\s*\")[^\"]*(\")", "${1}" + url.Replace("$", "$$") + "api/${2}");
            File.WriteAllText(json, text);
        }
    }
}
