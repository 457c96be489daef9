namespace Obrefen.CWW.CWWLib.AutoUpgrade;

/// <summary>
/// Numbered from 1, so 0 stands for no step.
/// </summary>
public enum UpgradeProcessID
{
	Registration = 1,
	CheckIn,
	PreInstallVerification,
	DatabaseBackup,
	PayloadDownload,
	InstallerPrerequisitecheck,
	CheckCOMCredential,
	UnInstall,
	Install,
	DownloadUpgradeManager
}
