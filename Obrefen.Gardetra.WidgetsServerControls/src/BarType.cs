using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    /// <summary>
    /// Valid values for BarType property.
    /// </summary>
    public enum BarType
    {
        /// <summary>
        /// Bar is 0 and is what an unassigned BarType holds.
        /// </summary>
        Bar            = 0,
        Line           = 1,
        NoBarOrLine    = 2
    }
}
