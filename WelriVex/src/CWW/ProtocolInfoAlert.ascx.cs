using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_ProtocolInfoAlert : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// The alert has no per-request logic; its content comes only from the markup.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
