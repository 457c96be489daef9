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
    /// Represents a StyledButton_MenuItem.
    /// </summary>
    [DefaultProperty("Text"), ParseChildren(false), ToolboxData("<{0}:StyledButton_MenuItem runat=server></{0}:StyledButton_MenuItem>")]
    [ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.StyledButton_MenuItem.bmp")]
    public class StyledButton_MenuItem : GTopNavBar_MenuItem
    {
        /// <summary>
        /// The page parser and designer need this public parameterless constructor to create the
        /// control from markup such as the ToolboxData tag.
        /// </summary>
        public StyledButton_MenuItem()
        {
        }

        public StyledButton_MenuItem(String text)
            : base(text)
        {
        }

        public StyledButton_MenuItem(String text, String navigateUrl)
            : base(text, navigateUrl)
        {
        }

        /// <summary>
        /// Each overload passes its arguments unchanged to the matching base constructor; handling
        /// of null or empty values is left to the base.
        /// </summary>
        public StyledButton_MenuItem(String text, String navigateUrl, String target)
            : base(text, navigateUrl, target)
        {
        }
    }
}
