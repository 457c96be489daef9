using Microsoft.Win32;
using System.Collections.Generic;

namespace Obrefen.Installer.Platform.Core.Apps.Browsers
{
    public class RegistryWebBrowserDetector : IWebBrowserDetector
    {
        private string chromeRegKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe";
        private string edgeKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\msedge.exe";
        private string firefoxKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\firefox.exe";
        private string ieKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\IEXPLORE.EXE";

        /// <summary>
        /// The list follows this fixed order and leaves out browsers that are not found.
        /// </summary>
        public virtual IEnumerable<InstalledBrowser> GetAll()
        {
            var browsers = new List<InstalledBrowser>();

            var chrome = this.Get(BrowserTypes.Chrome);
            if (chrome != null)
            {
                browsers.Add(chrome);
            }

            var firefox = this.Get(BrowserTypes.Firefox);
            if (firefox != null)
            {
                browsers.Add(firefox);
            }

            var edge = this.Get(BrowserTypes.Edge);
            if (edge != null)
            {
                browsers.Add(edge);
            }

            var ie = this.Get(BrowserTypes.InternetExplorer);
            if (ie != null)
            {
                browsers.Add(ie);
            }

            return browsers;
        }

        public virtual InstalledBrowser Get(BrowserTypes browserType)
        {
            switch (browserType)
            {
                case BrowserTypes.Chrome:
                    var chromeExe = GetExePathFromRegistry(chromeRegKeyPath);
                    if (!string.IsNullOrWhiteSpace(chromeExe))
                    {
                        return new InstalledBrowser
                        {
                            Type = BrowserTypes.Chrome,
                            PathToExe = chromeExe
                        };
                    }

                    break;
                case BrowserTypes.Edge:
                    var edgeExe = GetExePathFromRegistry(edgeKeyPath);
                    if (!string.IsNullOrWhiteSpace(edgeExe))
                    {
                        return new InstalledBrowser
                        {
                            Type = BrowserTypes.Edge,
                            PathToExe = edgeExe
                        };
                    }

                    break;
                case BrowserTypes.Firefox:
                    var firefoxExe = GetExePathFromRegistry(firefoxKeyPath);
                    if (!string.IsNullOrWhiteSpace(firefoxExe))
                    {
                        return new InstalledBrowser
                        {
                            Type = BrowserTypes.Firefox,
                            PathToExe = firefoxExe
                        };
                    }

                    break;
                case BrowserTypes.InternetExplorer:
                    var ieExe = GetExePathFromRegistry(ieKeyPath);
                    if (!string.IsNullOrWhiteSpace(ieExe))
                    {
                        return new InstalledBrowser
                        {
                            Type = BrowserTypes.InternetExplorer,
                            PathToExe = ieExe
                        };
                    }

                    break;
            }

            // Unknown browser types and browsers that are not installed both give null.
            return null;
        }

        private string GetExePathFromRegistry(string keyPath)
        {
            string path = null;
            try
            {
                // The first lookup passes false in the first flag and the fallback passes true, so
                // two registry views of the same App Paths key are tried.
                using (var regKey = Registry.GetKey(RegistryHive.LocalMachine, keyPath, false, false, false))
                {
                    // The key's default value holds the path to the executable. A missing key or
                    // value gives null.
                    path = regKey?.GetValue("")?.ToString();
                }
            }
            catch
            {
                // Ignore
            }

            if (!string.IsNullOrWhiteSpace(path))
            {
                return path;
            }

            try
            {
                using (var regKey = Registry.GetKey(RegistryHive.LocalMachine, keyPath, true, false, false))
                {
                    path = regKey?.GetValue("")?.ToString();
                }
            }
            catch
            {
                // Ignore
            }

            // Blank values become null, so callers need only check for null.
            return string.IsNullOrWhiteSpace(path) ? null : path;
        }
    }
}
