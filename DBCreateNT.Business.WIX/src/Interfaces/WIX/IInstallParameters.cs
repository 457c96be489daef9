using System.Collections.Generic;
using Obrefen.Installer.Platform.InfoLogging;
using static Obrefen.Installer.Platform.Core.Parameters;

namespace DBCreateNT.Interfaces.WIX
{
    /// <summary>
    /// The installer's values a database-creation run works from (read from the saved installer
    /// parameters), with the log it writes to.
    /// </summary>
    public interface IInstallParameters
    {
        string DatabaseName { get; set; }
        bool CreateNewDB { get; set; }
        bool UseSqlAuthentication { get; set; }
        string SqlServerName { get; set; }
        string SqlServerVersion { get; set; }
        string ProductName { get; set; }
        string SqlUser { get; set; }
        string SqlCodeWord { get; set; }
        string LogFileName { get; set; }
        string InstallDir { get; set; }
        string DBDeltaScriptFile { get; set; }
        string DBDeltaVersion { get; set; }
        string ProductLanguage { get; set; }
        string ProductVersion { get; set; }
        bool IsAndroidEnabled { get; set; }
        bool SqlOnAzure { get; set; }
        string CertMgt { get; set; }
        List<IDBCreateNT.NameValue> NameValueList { get; set; }
        HTMLLogger Logger { get; set; }
        bool AllowAutoUpgrade { get; set; }
    }
}
