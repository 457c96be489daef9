using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;

namespace Obrefen.CWW
{
    /// <summary>
    /// Wizard page. Its only logic is registering the script that decodes form input values.
    /// </summary>
    public class Devices_ConfigSets_Task_ConfigSetTaskWizard : CWWBasePage
    {
        protected MasterPageTitleMainFrameCS MasterPage;
        protected Devices_ConfigSets_Task_ConfigSetTaskWizardCtrl ConfigSetTaskWizardCtrl1;
        
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script language=\"javascript\">");
            // decodeInputValues runs on first load and again after each round of jQuery AJAX
            // finishes. Partial updates replace inputs, which then have to be decoded again.
            sb.AppendLine(" $(document).ready(decodeInputValues);");
            sb.AppendLine(" $(\"html\").ajaxStop(decodeInputValues);");
            sb.AppendLine(" </script>");

            // Registered by key, so a second call during the same request does not add the block
            // twice.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", sb.ToString(), false);
        }
    }
}
