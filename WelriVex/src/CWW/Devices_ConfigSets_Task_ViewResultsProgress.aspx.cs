namespace Obrefen.CWW
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Text;
    using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
    using Obrefen.Gardetra.WidgetsServerControls;

    /// <summary>
    /// Summary description for Devices_ConfigSets_Task_ViewResultsProgress.
    /// </summary>
    public partial class Devices_ConfigSets_Task_ViewResultsProgress : CWWBasePage
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            //This script call is added to decode the values entered in 
            //sduiConfigsetTaskNameTextbox so that the the text entered is 
            //displayed as such in heading of the page.
            StringBuilder scpt = new StringBuilder();
            // jQuery runs decodeInputValues once the DOM is ready, so the task name typed into the
            // textbox shows in the heading as entered.
            scpt.AppendLine("<script language=\"javascript\">");
            scpt.AppendLine(" $(document).ready(decodeInputValues);");
            scpt.AppendLine(" </script>");
            // The fixed key means the block is added only once per page even if OnInit registers
            // it again.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", scpt.ToString(), false);

        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
        }

    }
}
