using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public class ConfigSetNextDM : CWWBasePage
    {
        protected HtmlForm form;
        protected PageLayout ctrlLayout;
        protected CustomValidator messageValidator;
        protected NextDMConfigSetBaseCtrl ConfigSetTabCtrl1;
        protected HtmlInputHidden hdnPlsWait;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Decode the input values once the document is ready (uses jQuery).
            StringBuilder csbuilder = new StringBuilder();
            csbuilder.AppendLine("<script language=\"javascript\">");            
            // decodeInputValues must be defined by a script already on the page, and jQuery must
            // load before this block runs.
            csbuilder.AppendLine(" $(document).ready(decodeInputValues);");
            csbuilder.AppendLine(" </script>");

            // The script is registered under a fixed key, so repeated registration on the same
            // page adds it only once.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", csbuilder.ToString(), false);          


        }

        public bool IsPrinter
        {
            get
            {
                // Any positive PrinterID counts as a printer; zero or negative means it is not.
                return (this.PrinterID > 0);
            }
        }

    }
}
