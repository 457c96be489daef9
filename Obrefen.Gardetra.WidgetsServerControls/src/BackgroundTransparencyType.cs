using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    public enum BackgroundTransparencyType
    {
        /// <summary>
        /// Auto is 0, so an unassigned value means Auto.
        /// </summary>
        Auto        = 0,
        Transparent = 1
    }
}
