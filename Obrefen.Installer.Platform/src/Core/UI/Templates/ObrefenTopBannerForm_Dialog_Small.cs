using System.Drawing;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.Core.UI.Templaes;

namespace Obrefen.Installer.Platform.Core.UI.Templates
{
    public partial class ObrefenTopBannerForm_Dialog_Small : ObrefenTopBannerForm
    {
        #region Constructor
        public ObrefenTopBannerForm_Dialog_Small()
        {
            InitializeComponent();

            this.buttonPanel.Paint += new PaintEventHandler(ButtonPanel_Paint);
        }

        /// <summary>
        /// Draws a 1-pixel divider along the top edge on every paint. It spans the panel's current
        /// width, so it follows resizing.
        /// </summary>
        void ButtonPanel_Paint(object sender, PaintEventArgs e)
        {
            //draw divider line
            e.Graphics.DrawLine(
               new Pen(UIConstants.DividerColor, 1),
               new Point(0, 0),
               new Point(((Control)(sender)).Width, 0)
            );
        }
        #endregion
    }
}
