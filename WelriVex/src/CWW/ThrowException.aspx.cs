using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Obrefen.CWW
{
    /// <summary>
    /// ThrowException Class for UI test
    /// </summary>
    public class Devices_Printers_ThrowException : System.Web.UI.Page
    {
        /// <summary>
        /// Every request to this page fails, so error handling can be tested from the UI.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            throw new Exception("This is a test Exception");
        }
    }
}
