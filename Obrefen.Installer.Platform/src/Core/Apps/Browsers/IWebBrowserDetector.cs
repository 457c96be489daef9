using System.Collections.Generic;

namespace Obrefen.Installer.Platform.Core.Apps.Browsers
{
  /// <summary>
  /// Finds browsers installed on the machine, either all of them or one kind at a time.
  /// </summary>
  public interface IWebBrowserDetector
  {
    IEnumerable<InstalledBrowser> GetAll();
    InstalledBrowser Get(BrowserTypes browserType);
  }
}
