using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PriteNia
{
    public class UICommon
    {
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );

        [DllImport("Gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Stores the negated click position less the border and caption sizes, so adding it to the
        /// screen cursor yields the form's new top-left for dragging.
        /// </summary>
        public void MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                int yOffset = -e.Y - SystemInformation.CaptionHeight
                    - SystemInformation.FrameBorderSize.Height;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }

        /// <summary>
        /// Returns the cursor in screen coordinates, shifted by the stored offset only while the
        /// left button is held.
        /// </summary>
        public Point MouseMove(object sender, MouseEventArgs e)
        {
            Point mousePos = Control.MousePosition;
            if (isMouseDown)
            {
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
            }
            return mousePos;
        }

        public void MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        /// <summary>
        /// Rounded region with 5-pixel corners, inset from the left, top, right and bottom edges.
        /// </summary>
        public Region GetRegion(int width, int height)
        {
            IntPtr ptr = CreateRoundRectRgn(2, 3, width - 1, height - 1, 5, 5);
            Region region = Region.FromHrgn(ptr);
            DeleteObject(ptr);
            return region;
        }

        private Point mouseOffset;
        public bool isMouseDown = false;
    }
}
