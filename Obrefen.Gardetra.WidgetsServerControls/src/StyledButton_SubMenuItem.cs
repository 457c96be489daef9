using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    /// <summary>
    /// Represents a StyledButton_SubMenuItem.
    /// </summary>
    [DefaultProperty("Text"), ParseChildren(false), ToolboxData("<{0}:StyledButton_SubMenuItem runat=server></{0}:StyledButton_SubMenuItem>")]
    [ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.StyledButton_SubMenuItem.bmp")]
    public class StyledButton_SubMenuItem : GTopNavBar_SubMenuItem
    {
        /// <summary>
        /// Needed for markup such as the ToolboxData tag; the explicit base() call behaves the same
        /// as leaving it out.
        /// </summary>
        public StyledButton_SubMenuItem() : base()
        {
        }

        public StyledButton_SubMenuItem(String text)
            : base(text)
        {
        }


        public StyledButton_SubMenuItem(String text, String navigateUrl)
            : base(text, navigateUrl)
        {
        }

        /// <summary>
        /// The overloads add nothing of their own: arguments go unchanged to the matching
        /// GTopNavBar_SubMenuItem constructor, which decides how null or empty values are treated.
        /// </summary>
        public StyledButton_SubMenuItem(String text, String navigateUrl, String target)
            : base(text, navigateUrl, target)
        {
        }
    }
}
