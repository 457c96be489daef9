using System.Windows.Forms;
using System.Drawing;

namespace Obrefen.Installer.Platform.Core.UI.Controls
{
    public class PathLabel : Label
    {
        public PathLabel()
        {
            
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Painting over the whole client area hides the text the base Label drew, so only the
            // TextRenderer output below remains.
            e.Graphics.FillRectangle(new SolidBrush(BackColor), this.ClientRectangle);
            bool right = false;
            // Direction comes from the nearest CoreControl ancestor, else the CoreForm ancestor;
            // with neither, text is drawn left to right.
            var coreParent = WinFormsUtilities.GetCoreControlParent(this);
            if (coreParent == null)
            {
                var parent = WinFormsUtilities.GetCoreFormParent(this);
                if (parent != null)
                {
                    right = parent.RightToLeft == System.Windows.Forms.RightToLeft.Yes;
                }
            }
            else right = coreParent.RightToLeft == System.Windows.Forms.RightToLeft.Yes;
            if (right)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, this.ClientRectangle, ForeColor, TextFormatFlags.Right | TextFormatFlags.RightToLeft | TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak);
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, this.ClientRectangle, ForeColor, TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak);
            }
        }
    }
}
