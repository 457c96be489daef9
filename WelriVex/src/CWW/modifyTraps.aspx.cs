using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Collections.Generic;

namespace Obrefen.CWW
{
    public partial class modifyTraps : Obrefen.CWW.CWWBasePage
    {
        protected string nextStep;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Setup_PageTitle();
                //Set default mode to monitor
                radRegister.Checked = true;
            }

            this.Page.DataBind();
            // The return URL is read on every request so the cancel handler has it after a
            // postback.
            nextStep = Request.QueryString["doneCancelUrl"];
        }

        private void Setup_PageTitle()
        {
            this.MasterPage.Title = LangObject.getString(LangID, "SDE_MODIFY_TRAPS");
        }

        protected void cancel_button_click(object sender, EventArgs e)
        {
            Response.Redirect(this.Page.ResolveUrl(IsLocalUrl(nextStep) ? nextStep : "~/"));
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            if (char.IsWhiteSpace(url[0]) || url[0] == '\\' || url.StartsWith("//") || url.StartsWith("/\\"))
                return false;
            Uri relative;
            return Uri.TryCreate(url, UriKind.Relative, out relative);
        }

        protected void confirm_button_click(object sender, EventArgs e)
        {
            ArrayList printerIDList;
            // A single printer in the query string takes priority over the session list.
            if (PrinterID > 0)
            {
                printerIDList = new ArrayList();
                printerIDList.Add(PrinterID);
            }
            else
            {
                if (SecurityCommon.GetFromSessionContainer<ArrayList>(Session["PrinterIDList"]) != null)
                {
                    printerIDList = SecurityCommon.GetFromSessionContainer<ArrayList>(Session["PrinterIDList"]);
                }
                else
                {
                    printerIDList = new ArrayList();
                }
            }
            // The session list is removed once read, so a repeated confirm without a new selection
            // creates a task with no printers.
            Session.Contents.Remove("PrinterIDList");

            //Set next page
            string nextStep = "~/Devices/Printers/modifyTrapsResults.aspx?" + Request.QueryString.ToString();

            // Update is the default and corresponds to the Register radio button checked on first
            // load.
            Traps.ModifyTrapsOperation operation = Traps.ModifyTrapsOperation.Update;
            if (radClear.Checked)
                operation = Traps.ModifyTrapsOperation.Clear;
            else if (radClearAll.Checked)
                operation = Traps.ModifyTrapsOperation.ClearAll;

            ModifyTrapsTaskDB modifyTrapsDb = new ModifyTrapsTaskDB(this.Dsn);

            List<int> ints = new List<int>();
            if (printerIDList != null) {
                foreach (int id in printerIDList) {
                    ints.Add(id);
                }
            }
            // The task row is inserted before the scheduler runs, so the run can find it, and its
            // ID is used to track progress on the results page.
            int taskID = modifyTrapsDb.Insert((int)operation, 0, ints, (int)Traps.TrapConfigState.InProgress);

            //Hook into scheduler
            Traps traps = new Traps(this.GS);
            // The scheduled Traps entry is created only the first time, then reused by later
            // requests.
            if (!traps.Exists)
            {
                traps.ClassName = "Traps";
                traps.IncludeInSummary = false;
                traps.Save();
            }

            //Set the new task into motion
            traps.RunOnce();

            //Go to next page
            Response.Redirect(this.Page.ResolveUrl(nextStep + "&taskID=" + taskID.ToString()));
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///	Required method for Designer support - do not modify
        ///	the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
