using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.UI.Controls
{
    /// <summary>
    /// Double buffering reduces flicker while the panel lays out and repaints its children.
    /// </summary>
    public class DoubleBufferedFlowLayoutPanel : FlowLayoutPanel
    {
        public DoubleBufferedFlowLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }
}
