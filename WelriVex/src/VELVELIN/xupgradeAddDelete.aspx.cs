using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;

namespace Obrefen.VELVELIN
{
    public class xupgradeAddDelete : CWW.CWWBasePage
    {
        protected CWW.MasterPageTitleMainFrame MasterPage;
        protected CWW.uc_actions_generic addDeleteActions;
        protected TableControl fileList;
        protected StyledButton btn_Back;

        public xupgradeAddDelete()
        {
            this.Page.Init += new EventHandler(Page_Init);
        }

        protected void Page_Load(object _sender, System.EventArgs e)
        {
            // Passes the table's selected rows to the actions control on every load.
            addDeleteActions.SelectedItems = fileList.SelectedItems;
            fileList.TableTitle = "SDE_SOFTWARE_FILE";
            fileList.PreferencesButtonVisible = false;
        }

        protected void btnBack_Click(object _sender, System.EventArgs e)
        {
            string tabName = Request.Params["tab"];
            string returnURL = Request.Params["returnUrl"];
            string printerIds = Request.Params["printerIds"];
            // The query string value is stored only when the session holds no list, so a list
            // already in the session is kept over printerIds.
            if (SecurityCommon.GetFromSessionContainer<string>(Session["PrinterIDList"]) == null && printerIds != null)
            {
                if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(printerIds, DM.SecurityProvider.SecurityCommon.ObjectDataType.String))
                {
                    // PrinterIDList will not be null if it comes from Firmware Update
                    Session["PrinterIDList"] = SecurityCommon.SaveToSessionContainer(printerIds);
                }
                else
                {
                    // Data that fails validation stops the request with an exception.
                    throw new System.Exception(string.Format("Attempt to input untrusted data - {0}", printerIds));
                }
            }

            /* determine if we have back at a specify location */
            if (tabName == null)
                tabName = "wizards";

            // Defaults to "wizards" when no tab is given. The devices tab keeps a return URL,
            // defaulting to the printers group page, and passes it on to file selection.
            if (tabName == "devices")
            {
                if (returnURL == null)
                    returnURL = "~/Devices/Printers/displayGroup.aspx";

                // returnURL and tabName go into the query string without encoding, so a returnURL
                // containing "&" would split into extra parameters.
                Response.Redirect(this.Page.ResolveUrl("~/Wizards/Upgrade/xupgradeSelectFile.aspx?returnUrl=" + returnURL + "&tab=" + tabName));
                return;
            }
            else if (tabName == "nextdm")
            {
                // For nextdm the client script performs the navigation, so no server redirect
                // follows.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(string), "RedirectToNextDMFWPolicy", "RedirectToNextDMFWPolicy();", true);
                return;
            }

            Response.Redirect(this.Page.ResolveUrl("~/Wizards/Upgrade/xupgradeSelectFile.aspx?tab=" + tabName));

        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {

        }
    }
}
