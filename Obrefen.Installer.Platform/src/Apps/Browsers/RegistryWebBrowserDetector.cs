using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrefen.Installer.Platform.Core.Apps.Browsers
{
    /// <summary>
    /// RegistryWebBrowserDetector
    /// 
    /// Concrete implementation of an IWebBrowserDetector that finds all installed browsers (Chrome, Firefox, Edge, IE) by searching the registry
    /// </summary>
    public class RegistryWebBrowserDetector : IWebBrowserDetector
    {
        // The registry key path to where chrome.exe can be found. used as an App Path hence the need for an extra drill down from the exe's root folder
        private String chromeRegKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe";
        // The registry key path to where Edge (msedge.exe) can be found. used as an App Path hence the need for an extra drill down from the exe's root folder
        private String edgeKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\msedge.exe";
        // The registry key path to where firefox.exe can be found. used as an App Path hence the need for an extra drill down from the exe's root folder
        private String firefoxKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\firefox.exe";
        // The registry key path to where iexplore.exe can be found. used as an App Path hence the need for an extra drill down from the exe's root folder
        private String ieKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\IEXPLORE.EXE";

        /// <summary>
        /// RegistryWebBrowserDetector
        /// 
        /// Java-like constructor for initializing the class.
        /// </summary>
        public RegistryWebBrowserDetector()
        {
        }

        /// <summary>
        /// GetAll
        /// 
        /// Answers a collection of installed browsers on the local machine based on their App Paths registry keys
        /// </summary>
        /// <returns>an collection of information representing the installed browsers on the local machine</returns>
        public virtual IEnumerable<InstalledBrowser> GetAll()
        {
            // The list is always returned, never null; it stays empty when no browser is found.
            List<InstalledBrowser> browsers = new List<InstalledBrowser>();

            // The results follow this fixed order: Chrome, Firefox, Edge, then Internet Explorer.
            InstalledBrowser chromeBrowser = this.Get(BrowserTypes.Chrome);
            if (chromeBrowser != null)
            {
                browsers.Add(chromeBrowser);
            }

            InstalledBrowser firefoxBrowser = this.Get(BrowserTypes.Firefox);
            if (firefoxBrowser != null)
            {
                browsers.Add(firefoxBrowser);
            }

            InstalledBrowser edgeBrowser = this.Get(BrowserTypes.Edge);
            if (edgeBrowser != null)
            {
                browsers.Add(edgeBrowser);
            }

            InstalledBrowser ieBrowser = this.Get(BrowserTypes.InternetExplorer);
            if (ieBrowser != null)
            {
                browsers.Add(ieBrowser);
            }

            return browsers;
        }

        /// <summary>
        /// Get
        /// 
        /// Answers a summary type indicating whether a browser was found on the local machine and, if so, includes the discovered
        /// browser type and the path to its executable as registered under HKEY_LOCAL_MACHINE.
        /// </summary>
        /// <param name="browserType">the browser type for which to perform the search</param>
        /// <returns>a summary object of information related to the requested installed browser</returns>
        public virtual InstalledBrowser Get(BrowserTypes browserType)
        {
            // Any browser type without a case here returns null, just like a browser that is not
            // installed.
            switch (browserType)
            {
                case BrowserTypes.Chrome:
                    String chromeValue = GetExePathFromRegistry(this.chromeRegKeyPath);
                    // A key whose default value is missing or blank counts as not installed.
                    if (!String.IsNullOrWhiteSpace(chromeValue))
                    {
                        return new InstalledBrowser()
                        {
                            Type = BrowserTypes.Chrome,
                            PathToExe = chromeValue
                        };
                    }
                    return null;
                case BrowserTypes.Edge:
                    String edgeValue = GetExePathFromRegistry(this.edgeKeyPath);
                    if (!String.IsNullOrWhiteSpace(edgeValue))
                    {
                        return new InstalledBrowser()
                        {
                            Type = BrowserTypes.Edge,
                            PathToExe = edgeValue
                        };
                    }
                    return null;
                case BrowserTypes.Firefox:
                    String firefoxValue = GetExePathFromRegistry(this.firefoxKeyPath);
                    if (!String.IsNullOrWhiteSpace(firefoxValue))
                    {
                        return new InstalledBrowser()
                        {
                            Type = BrowserTypes.Firefox,
                            PathToExe = firefoxValue
                        };
                    }
                    return null;
                case BrowserTypes.InternetExplorer:
                    String ieValue = GetExePathFromRegistry(this.ieKeyPath);
                    if (!String.IsNullOrWhiteSpace(ieValue))
                    {
                        return new InstalledBrowser()
                        {
                            Type = BrowserTypes.InternetExplorer,
                            PathToExe = ieValue
                        };
                    }
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// GetExePathFromRegistry
        /// 
        /// Answers the value of a HKEY_LOCAL_MACHINE registry key.
        /// 
        /// This is a helper method that abstracts away the difference ways to resolve 32- vs. 64-bit registry
        /// value lookups
        /// </summary>
        /// <param name="keyPath">the HKEY_LOCAL_MACHINE key path within which to read the registry value</param>
        /// <returns>the value of the key</returns>
        private String GetExePathFromRegistry(String keyPath)
        {
            String value = null;

            // try to find the exe by only looking at registering in the key path
            // as given - this is version safe in that in does not assume architecture
            // of the operating system
            try
            {
                // The key's default (unnamed) value holds the full path to the executable, which
                // is why "" is read below.
                using (Microsoft.Win32.RegistryKey key = Obrefen.Installer.Platform.Core.OperatingSystem.Registry.GetKey(Microsoft.Win32.RegistryHive.LocalMachine, keyPath, false, false, false))
                {
                    value = key?.GetValue("")?.ToString();
                }
            }
            catch { }

            // if the value if not found assume this was a 32-bit app on 64-bit machine and
            // look for exe path key there
            if (String.IsNullOrWhiteSpace(value))
            {
                try
                {
                    // The only difference from the first lookup is the first flag set to true,
                    // which is the second registry view described in the comment above.
                    using (Microsoft.Win32.RegistryKey key = Obrefen.Installer.Platform.Core.OperatingSystem.Registry.GetKey(Microsoft.Win32.RegistryHive.LocalMachine, keyPath, true, false, false))
                    {
                        value = key?.GetValue("")?.ToString();
                    }
                }
                catch { }
            }

            // if value still not found, return null
            if (String.IsNullOrWhiteSpace(value))
            {
                // Blank results are returned as null, so callers only need to check for null.
                return null;
            }

            return value;
        }
    }
}
