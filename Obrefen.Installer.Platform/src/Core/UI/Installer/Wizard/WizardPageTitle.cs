using System.Drawing;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Templates;

namespace Obrefen.Installer.Platform.Core.UI.Installer.Wizard
{
    /// <summary>
    /// Banner at the top of the wizard: the active page's title and subtitle, set by the wizard.
    /// </summary>
    public class WizardPageTitle : CoreControl
    {
        public Label titleLabel;
        public Label subtitleLabel;

        public WizardPageTitle()
        {
            titleLabel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 30, Font = new Font(Font.FontFamily, 11f, FontStyle.Bold), Padding = new Padding(10, 8, 0, 0) };
            subtitleLabel = new Label { Dock = DockStyle.Fill, AutoSize = false, Padding = new Padding(20, 4, 0, 0) };
            Controls.Add(subtitleLabel);
            Controls.Add(titleLabel);
        }
    }
}
