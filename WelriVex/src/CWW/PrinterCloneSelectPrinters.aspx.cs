/*
 * Third step of the clone wizard: lists the printers in the chosen group that match the clone
 * file's model and lets the user select several. Continue stores the selection in the session and
 * moves on to task creation with fileId, groupId and tab. Cancel returns to returnUrl only when
 * IsLocalUrl accepts it.
 */
using System;
using Obrefen.CWW.CWWLib;
using System.Web;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    ///    This class is WelriVex.Wizards.PrinterClone.PrinterCloneSelectPrinters.
    /// </summary>
    public class PrinterCloneSelectPrinters : Obrefen.CWW.CWWBasePage
    {
        // ---- Protected Controls ---- //
        protected MasterPageTitleMainFrame MasterPage;

        // ---- Private Declarations ---- //
        protected StyledLabel lbl_directions;

        protected TableControl ScheduleCloneEnabledPrinterList;
        protected StyledButton btn_Continue;
        protected StyledButton btn_Cancel;
        protected System.Web.UI.WebControls.CustomValidator noSelection;

        private string tabName = "";

        /// <summary>
        ///    Page constructor.
        /// </summary>
        public PrinterCloneSelectPrinters()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        /// <summary>
        ///		Page load.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            GroupDB g = new GroupDB(Dsn);

            tabName = Request.Params["tab"];
            string fileId = Request.Params["fileId"];

            if (this.GetFromSession<string>("ClonePrinterIDList", false) != null)
            {
                string clonePrinterIDList = this.GetFromSession<string>("ClonePrinterIDList", false);
            }


            // groupId is parsed without a check, so a missing or non-numeric value throws here.
            MasterPage.Title = LangObject.getString(LangID, "SDE_CLONE_PRINTERS_FMTSTR").Replace("{0}", getGroupName(int.Parse(Request.Params["groupId"]), true));
            MasterPage.SelectedTopButton = "Wizards";
            MasterPage.SelectedLeftItem = "cloneprinters";

            int cloneFileId;
            // A non-numeric fileId leaves cloneFileId at 0; only the parsed integer is placed into
            // the SQL text.
            int.TryParse(fileId, out cloneFileId);
            // Keeps printers whose sysObjectID starts with the sysObjectID of the model linked to
            // the clone file, using LIKE with a trailing %.
            ScheduleCloneEnabledPrinterList.AdditionalSql = "  p_sysObjectID LIKE ( SELECT top 1 pcm_sysObjectID from printerCloneModel inner join printerCloneFile on pcf_pcmID = pcm_id where pcf_id = " + cloneFileId + " ) + '%'";

            // The table's return link points back to this page with the same fileId and the base
            // page's GroupID, URL-encoded.
            ScheduleCloneEnabledPrinterList.ReturnURL = Server.UrlEncode(Page.ResolveUrl("~/Wizards/PrinterClone/PrinterCloneSelectPrinters.aspx?fileId=" + fileId + "&groupId=" + GroupID));
            ScheduleCloneEnabledPrinterList.SubPageURLQueryString = "Tab=wizards";

            // General /////
            // Turn Page Auto-Refresh Off/On
            MasterPage.MetaContent = GetTableAutoRefreshString();
        }

        protected void btnAddDelete_Click(object sender, System.EventArgs e)
        {
            // Goes to the upgrade wizard's add/delete page and passes the current tab through.
            Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnURL=~/Wizards/Upgrade/xupgradeSelectFile.aspx&tab=" + Request.Params["tab"]);
        }

        protected void btnContinue_Click(object sender, System.EventArgs e)
        {
            // At least one printer must be selected; the selected ids are stored under
            // ClonePrinterIDList before the redirect.
            if (ScheduleCloneEnabledPrinterList.SelectedItems.Length != 0)
            {
                SaveToSession("ClonePrinterIDList", ScheduleCloneEnabledPrinterList.SelectedItems);
                Response.Redirect("~/Wizards/PrinterClone/PrinterCloneAddTask.aspx?fileId=" + Request.Params["fileId"] + "&groupId=" + Request.Params["groupId"] + "&tab=" + Request.Params["tab"]);

            }
            else
            {
                noSelection.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_DEVICE_SELECTED"), IconType.Error);
                noSelection.IsValid = false;
            }
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            string tab = Request.Params["tab"];
            string returnUrl = Request.Params["returnUrl"];

            // Only a missing tab is defaulted here, unlike the delete page, which defaults only an
            // empty one.
            if (tab == null)
                tab = "wizards";

            // Any returnUrl that IsLocalUrl rejects falls back to the start page.
            if (returnUrl == null || !IsLocalUrl(returnUrl))
                returnUrl = "~/Wizards/PrinterClone/PrinterCloneStart.aspx";

            // The devices tab also gets the base page's GroupID in the query.
            if (tab == "devices")
            {
                Response.Redirect(returnUrl + "?groupId=" + GroupID + "&tab=" + tab);
            }
            else
            {
                Response.Redirect(returnUrl + "?tab=" + tab);
            }
        }

        /// <summary>
        /// Page init
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;

            string path = url.StartsWith("~/") ? url.Substring(1) : url;
            if (!path.StartsWith("/"))
                return false;

            // The second character may not be / or \, since a leading // or /\ would point the
            // path at another host.
            return path.Length == 1 || (path[1] != '/' && path[1] != '\\');
        }

        private void InitializeComponent()
        {

        }
    }
}
