namespace Obrefen.Installer.Platform.Core.Apps.Browsers
{
    /// <summary>
    /// One detected browser and the executable path read from the registry.
    /// </summary>
    public class InstalledBrowser
    {
        public BrowserTypes Type { get; set; }
        public string PathToExe { get; set; }
    }
}
