using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW;
using Obrefen.DotNetLib.Print;

namespace Obrefen.CWW
{
    /// <summary>
    /// Page that lists the printers and queues on one computer, picked by ComputerID, with an
    /// actions control for the rows the user checks.
    /// </summary>
    public class displayComputer : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected Label selectedPrinterList;
        protected Gardetra.WidgetsServerControls.StyledLabel labelQueueEnumerationStatus;
        protected uc_actions_generic uc_actions_generic1;
        protected Gardetra.WidgetsServerControls.StyledLabel slComment;
        protected Gardetra.WidgetsServerControls.StyledLabel label_server_status;
        protected TableControl JITQueuesAndPrintersList;

        public displayComputer()
        {
            this.Page.Init += new EventHandler(Page_Init);
        }


        //------------------------------
        #region BACK
        protected void btnBack_Click(object sender, EventArgs e)
        {

            // Without a ComputerID there is nowhere to go back to, so the user is sent home.
            // Response.Redirect ends the response by default, so the lines below do not run.
            string idstr = getValueString(Request.QueryString["ComputerID"], "");
            if (idstr.Length == 0)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }
            string destinationUrl = "computerInfo.aspx?ComputerID=" + Server.UrlEncode(idstr);

            string DomainID = getValueString(Microsoft.Security.Application.Encoder.UrlEncode(Request.QueryString["DomainID"]), "");
            string strComputersGroupID = getValueString(Microsoft.Security.Application.Encoder.UrlEncode(Request.QueryString["ComputersGroupID"]), "");
            // Exactly one of DomainID or ComputersGroupID must be present. Both or neither means
            // the list page cannot be rebuilt, so the user goes home.
            if ((DomainID.Length == 0 && strComputersGroupID.Length == 0) || (DomainID.Length != 0 && strComputersGroupID.Length != 0))
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));                           // need to go to home page
            }
            else if (DomainID.Length == 0)
            {
                // Example: ComputerID=5 and ComputersGroupID=2 give
                // "computerInfo.aspx?ComputerID=5&ComputersGroupID=2&returnURL=" followed by the
                // URL-encoded "displayComputers.aspx?ComputersGroupID=2".
                destinationUrl += "&ComputersGroupID=" + strComputersGroupID + "&returnURL=" + Server.UrlEncode("displayComputers.aspx?ComputersGroupID=" + strComputersGroupID);
            }
            else if (strComputersGroupID.Length == 0)
            {
                destinationUrl += "&DomainID=" + DomainID + "&returnURL=" + Server.UrlEncode("displayComputers.aspx?DomainID=" + DomainID);
            }
            Response.Redirect(destinationUrl);
        }


        #endregion

        #region PRINTER_SELECTION_STUFF

        /// <summary>
        /// Turns the comma-separated selection into a "+" separated one, e.g. "3,7,9" becomes
        /// "3+7+9". It is empty when nothing is selected. The escaped value is also written to
        /// selectedPrinterList.
        /// </summary>
        public string selectedPrinters
        {
            get
            {
                string output = "";
                if (JITQueuesAndPrintersList.SelectedItems != null)
                {
                    string[] arrayofitems = JITQueuesAndPrintersList.SelectedItems.Split(',');
                    for (int i = 0; i < arrayofitems.Length; i++)
                    {
                        if (output.Length > 0)
                        {
                            output = output + "+" + arrayofitems[i];
                        }
                        else
                        {
                            output += arrayofitems[i];
                        }
                    }
                }
                selectedPrinterList.Text = MimeZo.SecurityProvider.SecurityCommon.Escape(output);
                return selectedPrinterList.Text;
            }
        }
        #endregion


        #region PAGE_SETUP_CODE

        /// <summary>
        /// Runs only on first load. It checks the computer id and configures the table's mode,
        /// title and row options.
        /// </summary>
        private void Setup_Page()
        {

            if (ComputerID == null || !CWWPro)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }
            int id = 0;
            // Convert.ToInt32 on a string throws FormatException or OverflowException for bad
            // input. Every failure sends the user home.
            try
            {
                id = Convert.ToInt32(ComputerID);
            }
            catch (System.FormatException)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }
            catch (System.OverflowException)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }
            catch (System.InvalidCastException)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }

            PrintErrorType response = new PrintErrorType();
            DriverSigningPolicyType enumPolicy = new Obrefen.CWW.CWWLib.Computers(this.GS).getServerDriverSigningPolicy(id, out response);

            this.MasterPage.Title = LangObject.getString(this.LangID, "SDE_COMPUTER") + ": " + this.ComputerNameWithContext;


            // The table reads this mode to decide which rows and columns it builds, so it must be
            // set before the page data binds.
            JITQueuesAndPrintersList.Mode = GridModes.Queues_Printers_Page;         // Set which state we are in
            JITQueuesAndPrintersList.TableTitle = LangObject.getString(this.LangID, "SDE_PRINTERS");
            JITQueuesAndPrintersList.SortOption = true;
            JITQueuesAndPrintersList.CheckBoxOption = true;
            JITQueuesAndPrintersList.DetailsOption = true;
            JITQueuesAndPrintersList.EditOption = true;
       }
        #endregion


        protected void Page_Load(object sender, EventArgs e)
        {

            // This guard runs on postbacks too, because Setup_Page only runs on the first load.
            if (!CWWPro || ComputerID == null)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));

            }

            if (!Page.IsPostBack)
            {
                Setup_Page();
                MasterPage.MetaContent = GetTableAutoRefreshString();
                this.Page.DataBind();
            }

            // This is refreshed on every request so the actions control sees the checkboxes as
            // they were posted.
            uc_actions_generic1.SelectedPrinters = JITQueuesAndPrintersList.SelectedPrinterIDs;
            uc_actions_generic1.SelectedQueues = JITQueuesAndPrintersList.SelectedQueueIDs;
            this.label_server_status.Visible = false;
            // The notice is hidden first and only shown while a queue status run is active for
            // this computer.
            if (Obrefen.CWW.CWWLib.Queue.queueStatusRunning(ComputerID))
            {
                this.label_server_status.Visible = true;
                this.label_server_status.Text = this.genErrorText(LangObject.getString(this.LangID, "SDE_STATUS_CURRENTLY_BEING"), IconType.Info);
            }
            // turn of page caching
            Response.Cache.SetCacheability(HttpCacheability.NoCache);

        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }
        #region Web Form Designer generated code
        private void InitializeComponent()
        {
            // no design time interesting stuff to add here.
        }
        #endregion
    }
}
