namespace Obrefen.Installer.Platform.Core.Apps.Browsers
{
  /// <summary>
  /// Browser kinds that IWebBrowserDetector can look for.
  /// </summary>
  public enum BrowserTypes
  {
    Chrome,
    Edge,
    Firefox,
    InternetExplorer
  }

}
