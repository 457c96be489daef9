/*
 * Prepares the configuration task edit page. On load it reads the EditType query value and, for a
 * new task, clears the session entry for the unsaved task. It sends the user back to the task list
 * when no new task is allowed. On init it registers client script that decodes encoded input
 * values.
 */
using System;
using System.Web.UI;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using MimeZo.SecurityProvider;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

namespace Obrefen.VELVELIN
{
    public class Devices_ConfigSets_ConfigSetTaskEdit : CWW.CWWBasePage
    {
        protected CWW.MasterPageTitleMainFrameCS MasterPageTitleMainFrame1;
        protected CWW.Devices_ConfigSets_Task_ConfigSetTaskTabCtrl ConfigSetTaskTabCtrl1;

        protected const string SESSIONTASK = "configTask_";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Points the form's postback target at the encoded form of the current URL, so
            // postbacks keep the same query values in encoded form.
            Form.Action = WelriVex.EncodeQueryStringModule.Encrypt(Request.Url.ToString());
            int intEditValue;
            if (Request.QueryString["EditType"] != null)
            {
                if (SecurityCommon.ValidateRequestData(out intEditValue, Request.QueryString["EditType"]))
                {
                    if (intEditValue.Equals((int)CWW.EditType.New))
                    {
                        // A new task is kept under SESSIONTASK plus "-1", the key "configTask_-1",
                        // so starting a new edit discards any state left under that key.
                        Session.Remove(SESSIONTASK + "-1");
                    }
                    if (!ConfigSetTask.IsNewTaskAllowed(GS))
                    {
                        if (intEditValue.Equals((int)CWW.EditType.New))
                        {
                            // The newTask=false query value makes the task list show why a new
                            // task was refused.
                            Response.Redirect("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx?newTask=false&session=false");
                        }
                    }
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            //  Allow the client side to decode encoded values in normal input tags
            System.Text.StringBuilder jscriptCode = new System.Text.StringBuilder();
            jscriptCode.AppendLine("<script language=\"javascript\">");
            jscriptCode.AppendLine(" $(document).ready(decodeInputValues);");
            jscriptCode.AppendLine(" $(\"html\").ajaxStop(decodeInputValues);");
            jscriptCode.AppendLine(" </script>");
            // The final false tells RegisterClientScriptBlock not to add script tags, since the
            // block already contains them.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", jscriptCode.ToString(), false);
        }
    }
}
