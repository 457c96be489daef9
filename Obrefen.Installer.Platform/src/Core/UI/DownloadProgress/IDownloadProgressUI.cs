using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.UI.DownloadProgress
{
    public interface IDownloadProgressUI : IUIInterface
    {
        bool isCanceled { get; }

        bool isPaused { get; }
     
        /// <summary>
        /// Parent is the owner window for the progress UI; the bool results report whether each
        /// step succeeded.
        /// </summary>
        bool StartUI(IWin32Window Parent);
        bool UpdateUI(DownloadStatus status);
        bool FinishUI();
        bool ShowError(string ErrorMessage);
    }
}
