namespace Obrefen.Installer.Platform.Core.UI.Installer.FilesInUse
{
    /// <summary>
    /// The files-in-use dialog shown when the installer's Restart Manager reports the blocking
    /// applications; it lists them like FilesInUseDialog.
    /// </summary>
    public partial class RMFilesInUseDialog : FilesInUseDialog
    {
    }
}
