using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public class ThrowException : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The exception is thrown on every load so that error handling can be tested.
            throw new Exception("This is a test Exception");
        }
    }
}
