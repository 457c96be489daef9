using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace PriteNia
{
    /// <summary>
    /// Button that draws its own focus frame inside the visual-style content area when flat-styled.
    /// </summary>
    public class ButtonCustFocus : Button
    {
        private VisualStyleRenderer renderer;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Frame drawn only for a focused flat button under visual styles; otherwise only the
            // base painting shows.
            if (this.Focused && Application.RenderWithVisualStyles &&
                this.FlatStyle == FlatStyle.Flat)
            {
                // Renderer is created once on first need and reused on later paints.
                if (renderer == null)
                {
                    VisualStyleElement element =
                        VisualStyleElement.Button.PushButton.Normal;
                    renderer =
                        new VisualStyleRenderer(element.ClassName,
                            element.Part, 1);
                }

                Rectangle focusRect = renderer.GetBackgroundContentRectangle(
                    e.Graphics, new Rectangle(0, 0, this.Width, this.Height));
                ControlPaint.DrawFocusRectangle(e.Graphics, focusRect);
            }
        }

        /// <summary>
        /// Returning false suppresses the standard focus cues so only the custom frame is drawn.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        public ButtonCustFocus()
        {
        }
    }
}
