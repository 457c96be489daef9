using System;

namespace Obrefen.Installer.Platform.Core.Apps.Browsers
{
    /// <summary>
    /// Holds the result of one registry lookup; a null InstalledBrowser, not an empty one, means
    /// the browser was not found.
    /// </summary>
    public class InstalledBrowser
    {
        public BrowserTypes Type { get; set; }
        public string PathToExe { get; set; }
    }
}
