namespace Obrefen.CWW
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Collections.Specialized;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.CWWLib.ConfigurationSet.Task;

    /// <summary>
    ///		Summary description for Devices_ConfigSets_Task_ViewResultsProgressCtrl.
    /// </summary>
    public partial class Devices_ConfigSets_Task_ViewResultsProgressCtrl : CWWConfigSetTaskBaseCtrl
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
                        
            _ConfigSetTitle.Text = getString("SDE_CONFIGURATION_TASK");
                                   
            // Retreiving selected task

            ConfigSetTaskBase seltask = new ConfigSetTaskBase();
            // The title gets the task name only when a task is stored in the session; otherwise
            // just the base title shows.
            if (Session["selectedTask"] != null)
                seltask = (ConfigSetTaskBase)Session["selectedTask"];
            if (seltask != null)
            {
                _ConfigSetTitle.Text += ": " + seltask.cst_name;
            }
            _BtnOK.Click += new EventHandler(_BtnOK_Click);
            _BtnStop.Click += new EventHandler(_BtnStop_Click);
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
        }

        protected void _BtnOK_Click(object sender, System.EventArgs e)
        {
            // Removing the task object from session
            Session.Remove("selectedTask");
            // The override URL is used only when it passes the local check; the fixed suffix
            // assumes it already has a query string, since it begins with '&'.
            if (Request.QueryString["OverrideOkURL"] != null && IsLocalRedirectUrl(Request.QueryString["OverrideOkURL"]))
            {                
                string sUrlString = Request.QueryString["OverrideOkURL"].ToString() + "&comingFrom=ViewResults" +
                    "&ExpressionsEditType=" + (int)PageSharedMethods.ExpressionsEditType.Preexisting_Selected_ConfigSet;
                Response.Redirect(sUrlString);
            }
            else
            {
                Response.Redirect("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx");
            }
        }

        /// <summary>
        /// Accepts only relative URLs: control characters, a leading space or backslash, and "//"
        /// or "/\" starts are refused because browsers can read them as another host.
        /// </summary>
        private static bool IsLocalRedirectUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            if (char.IsWhiteSpace(url[0]) || url[0] == '\\')
                return false;
            if (url.Length > 1 && url[0] == '/' && (url[1] == '/' || url[1] == '\\'))
                return false;
            Uri parsed;
            return Uri.TryCreate(url, UriKind.Relative, out parsed);
        }

        /// <summary>
        /// Passes the session task id to the stop confirmation page; with no task in session the
        /// list goes empty.
        /// </summary>
        protected void _BtnStop_Click(object sender, System.EventArgs e)
        {            
            StringCollection taskIDList = new StringCollection();
            ConfigSetTaskBase seltask = new ConfigSetTaskBase();
            try
            {
                if (Session["selectedTask"] != null)
                    seltask = (ConfigSetTaskBase)Session["selectedTask"];

                if (seltask != null)
                {
                    taskIDList.Add(seltask.cst_id.ToString());
                }
            }
            catch
            {
                // Response.Redirect ends the request here, so the session write and the redirect
                // below do not run after a failed cast.
                Response.Redirect("~/AccessControl/DeviceEdit/ViewResultsProgress.aspx");
            }
            Session.Add("SelectedConfigSetTasks", taskIDList);
            Response.Redirect("~/AccessControl/DeviceEdit/ActionsConfigSetTask.aspx" 
                            + "?TaskMode=" + (int)ConfigSetTaskPageMode.Stop 
                            + "&OverrideCancelURL=~/AccessControl/DeviceEdit/ViewResultsProgress.aspx"
                            + "&OverrideConfirmURL=~/AccessControl/DeviceEdit/ConfigSetTasks.aspx" );
        }
}
}
