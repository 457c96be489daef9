using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.CWW.Controls
{
    // The content container is a simple naming container that's constrained to contain
    // controls.
    public class ContentContainer : WebControl, INamingContainer
    {
        public ContentContainer()
        {
        }
    }
}
