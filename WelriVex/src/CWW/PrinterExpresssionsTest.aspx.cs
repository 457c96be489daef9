 /******************************************************************************
Printer Expressions Test Page. 
  
Notes:
	This page provides the user with a subset of the devices view page.
	The purpose of the page is to allow the user to "Test" printer expression group
	definitions before accepting them.
******************************************************************************/
using System;
using System.Web;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    public class Devices_ConfigSets_Task_PrinterExpresssionsTest : CWWBasePage
    {

        protected MasterPageCollapseTitleMainFrame m;
        protected System.Web.UI.WebControls.Table tblError;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel pageTittle;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelMessage;
        protected Obrefen.Gardetra.WidgetsServerControls.Subsection ssComment;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slComment;
        protected System.Web.UI.WebControls.Table _printerExpressionsTestTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel resultsWarningMessage;
        protected Label selectedPrinterList;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _tbtnBack;
        protected TableControl resultsPrinterList;

        /// <summary>
        /// Class constructor
        /// </summary>
        public Devices_ConfigSets_Task_PrinterExpresssionsTest()
        {
            // Page_Init is hooked up in the constructor so it runs during the Init stage of each
            // request.
            this.Page.Init += new EventHandler(this.Page_Init);
        }


        /// <summary>
        /// The selected printer IDs joined with '+'.
        /// </summary>
        public string selectedPrinters
        {
            get
            {
                string returnValue = "";
                if (resultsPrinterList.SelectedPrinterIDs != null)
                {
                    // The comma-separated IDs are rejoined with '+'. For example, "3,7,9" becomes
                    // "3+7+9", and an empty string stays empty.
                    String[] ids = resultsPrinterList.SelectedPrinterIDs.Split(',');
                    for (int i = 0; i < ids.Length; i++)
                    {
                        if (returnValue.Length > 0)
                        {
                            returnValue += "+" + ids[i];
                        }
                        else
                        {
                            returnValue += ids[i];
                        }
                    }
                }
                // The getter also writes the sanitized value into selectedPrinterList, so each
                // read changes that label.
                selectedPrinterList.Text = SanitizerCenter.GetSafeHtmlFragment(returnValue);
                return selectedPrinterList.Text;
            }
        }
        /// <summary>
        /// determines whether to display the info message layer for 
        /// copy to group, add to group, device registration
        /// and server communication operations in progress.
        /// </summary>
        private void DetermineDisplayMessage()
        {
            string displayMessage = "";

            bool copyToGroupFromAddToGroupNoADRRunning = GS.asyncWorkerObject.instanceAlreadyRunning("CopyToGroupsNoADR");

            bool copyToGroupFromAddToGroupIncADRRunning = GS.asyncWorkerObject.instanceAlreadyRunning("CopyToGroupsInclADR");

            bool copyToGropsRunning = (copyToGroupFromAddToGroupNoADRRunning | copyToGroupFromAddToGroupIncADRRunning);

            bool addToGroupNoADRRunning = GS.asyncWorkerObject.instanceAlreadyRunning("AddToGroupADR");

            bool ObrefenServerReportRunning = GS.asyncWorkerObject.instanceAlreadyRunning("BillSvrPoll");

            bool DeviceRegistrationRunning = GS.asyncWorkerObject.instanceAlreadyRunning("AMRManualDeviceReg");

            if (copyToGropsRunning || addToGroupNoADRRunning || DeviceRegistrationRunning || ObrefenServerReportRunning)
            {
                if (copyToGropsRunning)
                {
                    displayMessage += genErrorText(LangObject.getString(LangID, "SDE_COPY_GROUPS_PROGRESS"), IconType.Info);
                }
                if (addToGroupNoADRRunning)
                {
                    displayMessage += genErrorText(LangObject.getString(LangID, "SDE_ADD_GROUP_PROGRESS"), IconType.Info);
                }
                // The registration, server-poll and automatic-meter notices show only when ADR is
                // on and asset mode is off. The copy and add notices do not depend on this.
                if (GS.ADR && GS.gs_automaticMeteringMode != (int)CWWConstants.AMR_DeviceAutomaticMeteringModes.AssetModeOn)
                {
                    if (DeviceRegistrationRunning)
                    {
                        displayMessage += genErrorText(LangObject.getString(LangID, "SDE_PRINTER_REGISTRATION_PROGRESS"), IconType.Info);
                    }
                    if (ObrefenServerReportRunning)
                    {
                        displayMessage += genErrorText(LangObject.getString(LangID, "SDE_OBREFEN_SERVER_COMMUNICATION1"), IconType.Info);
                    }
                    // The extra automatic-meter line is added only when a copy or add job is
                    // running inside ADR mode with asset mode off.
                    if (copyToGropsRunning | addToGroupNoADRRunning)
                    {
                        displayMessage += "<table><tr><td width=\"22\" valign=\"top\" align=left cellspacing=0 cellpadding=0 border=0>&nbsp;</td><td valign=top align=left class=\"data\"><b>" + LangObject.getString(LangID, "SDE_COPYINGADDING_AUTOMATIC_METER") + "</b></td></tr></table>" + "<br>";
                    }
                }
                // The message table is shown only when at least one of the checked jobs is
                // running. Otherwise tblError keeps its previous visibility.
                tblError.Visible = true;
                labelMessage.Text = displayMessage;
            }//end 
        }

        /// <summary>
        /// Setup page title
        /// </summary>
        private void Setup_PageTitle()
        {

            m.Title = LangObject.getString(LangID, "SDE_TEST_EXPRESSIONS");
            resultsPrinterList.TableTitle = LangObject.getString(LangID, "SDE_PRINTERS");
            resultsPrinterList.SortOption = true;
            resultsPrinterList.WebPageOption = true;
            resultsPrinterList.RemoteConsoleOption = true;
            resultsPrinterList.Mode = GridModes.Display;
            DetermineDisplayMessage();
        }//end setup_PageTitle

        /// <summary>
        /// Page load handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            pageTittle.Visible = true;
            pageTittle.Text = "SDE_TEST_EXPRESSIONS";

            // A missing GroupExpressionID or ConfigSetTaskID parameter makes ToString throw here,
            // before any validation happens.
            string groupIDString = Request.QueryString["GroupExpressionID"].ToString();
            string configSetTaskID = Request.QueryString["ConfigSetTaskID"].ToString();
            // Both values are URL-encoded so the preferences page returns to this same page with
            // the same task and group.
            resultsPrinterList.PrefsRedir = "~/AccessControl/ConfigSet/PrinterExpresssionsTest.aspx?ConfigSetTaskID=" + HttpUtility.UrlEncode(configSetTaskID) + "&GroupExpressionID=" + HttpUtility.UrlEncode(groupIDString);
            // GroupIDToDisplay is set only when the raw query value passes the numeric check. If
            // it fails, the list keeps its default and the range checks below still run.
            if (SecurityCommon.ValidateRequestData(groupIDString, SecurityCommon.ObjectDataType.numeric))
            {
                resultsPrinterList.GroupIDToDisplay = groupIDString;
            }
            resultsPrinterList.HiperLinkEnabled = false;
            resultsWarningMessage.Text = genErrorText(LangObject.getString(LangID, "SDE_RESULTS_LISTED_BELOW"), IconType.Warning);
            int groupID;
			try
			{
				groupID = Convert.ToInt32(groupIDString);
			}
			catch
			{
				groupID = -1;
			}
            // Reconfirm groupID is valid before proceeding. 
            if (-1 == groupID)
            {
                Response.Redirect(Page.ResolveUrl("~/home.aspx"));
            }
			// Unprogrammed is rejected when ADR is off, and also when ADR is on with asset mode
			// on. It passes only when ADR is on and asset mode is off. && binds tighter than ||,
			// so each side of the || is one whole case.
			if (!(GS.ADR) && groupID == (int)GroupIDType.Unprogrammed ||
				(GS.ADR) && groupID == (int)GroupIDType.Unprogrammed &&
			(GS.gs_automaticMeteringMode == (int)CWWConstants.AMR_DeviceAutomaticMeteringModes.AssetModeOn))
			{
				// NOPE !
				// We can not allow the user to "test" their printer expressions if they are for ADR (Agents).
				Response.Redirect(Page.ResolveUrl("~/home.aspx"));
			}
			if (CWWPro)
			{   
				// Allow all CWW Groups including our two "system default" groups
				if ((groupID  < 1 || groupID  > 24) && (groupID  < 100))
				{
					Response.Redirect(Page.ResolveUrl("~/home.aspx"));
				}

			}
			else
			{
				// Allow at least one user group from CWW SE
				if ((groupID < 1 || groupID > 4) && (groupID < 100) && groupID != (int)GroupIDType.Unprogrammed)
				{
					// NOPE!
					Response.Redirect(Page.ResolveUrl("~/home.aspx"));
				}
			}
			// The query flag only has to be present; its value is never read.
			if (Request.QueryString["DisplayManagesStatusMessage"] != null)
			{
				tblError.Visible = true;
				labelMessage.Text = genErrorText(getString("SDE_SELECTED_DEVICES_STATUS"), IconType.Info);
			}
            // The title, the auto-refresh meta content and the selected tree node are set on the
            // first request only, and postbacks keep them.
            if (!IsPostBack)
            {
                Setup_PageTitle();
                m.MetaContent = GetTableAutoRefreshString();
                m.SelectedLeftNodeData = "group" + groupIDString;
            }
			else
			{
				// On a postback with no printer selected, an earlier status message is cleared.
				if ((resultsPrinterList.SelectedPrinterIDs == "") && (labelMessage.Text != ""))
				{
					labelMessage.Text = "";
				}
			}
            slComment.Text = "";
            // NoGroup has no database row, so its comment comes from a language string and the
            // group table is not read.
            if ((Convert.ToInt32(groupIDString)) == ((int)GroupIDType.NoGroup))
            {
                slComment.Text = LangObject.getString(LangID, "SDE_NONE1");
            }
            else
            {
                GroupDB myGroupDB = new GroupDB(GS.Dsn);
				using (System.Data.IDataReader result = myGroupDB.getGroupByGroupID(Convert.ToInt32(groupIDString)))
				{
					if (result.Read())
					{
						// The comment is HTML-encoded before CRLF is swapped for <BR>, so only
						// those inserted breaks show as markup. A lone "\n" stays as it is.
						slComment.Text = HttpUtility.HtmlEncode(getDBString(result, "g_comment")).Replace("\r\n", "<BR>");
					}
				}
            }
            // If there is no text, either because the row is missing or the comment is empty, the
            // comment section is hidden.
            if (slComment.Text == "")
            {
                ssComment.Visible = false;
            }
 		    // No-cache keeps the browser from showing an old copy of the matching-printer list and
 		    // job notices.
 		    Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
        }//end page load
 
        /// <summary>
        /// Sets the focus to the text input box for
        /// the device list so that the user can type in
        /// a selection immediately.
        /// </summary>
        public void SetFocusJS()
        {
            // The "OperationNotification" key registers this block once per page. The script
            // expects a form named frmDeviceList with a printerList_search_findTextBox field.
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "OperationNotification", @"
				<script language='javascript'>
					window.onload = function()
					{
						document.frmDeviceList.printerList_search_findTextBox.focus();
					}
				</script>
				");
        }


        /// <summary>
        /// Event is triggered when the Back button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void tbtnBack_Click(object sender, System.EventArgs e)
        {
            string configSetTaskID = Request.QueryString["ConfigSetTaskID"].ToString();
            Response.Redirect("~/AccessControl/ConfigSet/ConfigSetTaskEdit.aspx?ConfigSetTaskID=" + HttpUtility.UrlEncode(configSetTaskID) + "&ExpressionsEditType=" + ((int)PageSharedMethods.ExpressionsEditType.PrinterExpressionsTest).ToString());
        }

        /// <summary>
        /// Page init handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
