/*
 * Runs the second step of the clone wizard, where the user picks one source printer from a group
 * and enters credentials for reading it. Page_Load requires a groupID query value and sets up a
 * single-choice printer table on the first load. On every load it gives that table a return URL
 * back to this step. btnContinue_Click checks the chosen printer in turn: it must exist with a
 * model, must not be a scanner, combined or XCS device, must have an IP address, must answer a
 * ping, and must hand its settings to Clone.getDataFromPrinter. Only then are the credentials kept
 * in session and the user sent on to pick the destination group.
 */
namespace Obrefen.CWW
{
	#region Using directives

	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using Obrefen.CWW.CWWLib;
	using Obrefen.Gardetra.WidgetsServerControls;
	using Obrefen.DotNetLib.Net;
	using MimeZo.SecurityProvider;
	using Common = Obrefen.CWW.CWWLib.Common;
	using ICMPPing = Obrefen.CWW.CWWLib.ICMPPing;

	#endregion

	/// <summary>
	///		Summary description for clone2.
	/// </summary>
	public class clone2: CWWBasePage
	{
        #region Variable Declarations
        protected MasterPageTitleMainFrame MasterPage;
        protected Gardetra.WidgetsServerControls.StyledLabel pageInfo;
        protected uc_userPass uc_userPass;
        protected TableControl printerList;
        protected Gardetra.WidgetsServerControls.StyledButton continueButton;
        protected CustomValidator noSelectedPrinter;
        #endregion

        /// <summary>
        /// Page_Init is attached in the constructor so that InitializeComponent runs in the Init
        /// phase of every request.
        /// </summary>
        public clone2()
		{
            Page.Init += new System.EventHandler(Page_Init);
		}

        protected void btnContinue_Click(object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;

            // SelectedPrinterID is a comma-separated list. "5" splits to one ID and goes on, while
            // "5,8" gives two IDs and falls to the no-printer-selected message, as does a null or
            // empty value.
            String selectedPrinterIDs = printerList.SelectedPrinterID;
            String[] printerIDString = null;
            if (selectedPrinterIDs != null && selectedPrinterIDs.Length > 0)
                printerIDString = selectedPrinterIDs.Split(',');
            if (printerIDString != null && printerIDString.Length == 1)
            {
                DeviceDB db = new DeviceDB(GS.Dsn);
                int printerID = Convert.ToInt32(printerIDString[0]);
                using (IDataReader reader = db.getDeviceByPrinterID(printerID))
                {
                    // The row must exist and carry a non-empty p_model. A missing printer, or one
                    // without a model, gets the source-does-not-exist message instead.
                    if (reader.Read() && !reader.IsDBNull(reader.GetOrdinal("p_model")) && reader.GetString(reader.GetOrdinal("p_model")).Length > 0)
                    {
                        int p_type = getDBInt32(reader, "p_type");
                        // Each rejection marks the validator invalid, which makes the Page.IsValid
                        // test below false and skips the ping and the settings read.
                        if (p_type == (int)PrinterType.BothPrinterAndScanner)
                        {
                            this.noSelectedPrinter.ErrorMessage = genErrorText(getString("SDE_FEATURE_CANNOT_BE1"), IconType.None);
                            this.noSelectedPrinter.IsValid = false;
                        }
                        else if (p_type == (int)PrinterType.XCS)
                        {
                            this.noSelectedPrinter.ErrorMessage = genErrorText(getString("SDE_FEATURE_CANNOT_BE3"), IconType.None);
                            this.noSelectedPrinter.IsValid = false;
                        }
                        else if (p_type == (int)PrinterType.SCANNER)
                        {
                            this.noSelectedPrinter.ErrorMessage = "<img Src=\"" + Page.ResolveUrl("~/images/error.gif") + "\">&nbsp;&nbsp;";
                            this.noSelectedPrinter.ErrorMessage += getString("SDE_FEATURE_CANNOT_BE");
                            this.noSelectedPrinter.IsValid = false;
                        }
                        else if (getDBString(reader, "p_ipAddress").Length <= 0)
                        {
                            this.noSelectedPrinter.ErrorMessage = genErrorText(getString("SDE_FEATURE_CANNOT_BE2"), IconType.None);
                            this.noSelectedPrinter.IsValid = false;
                        }

                        if (Page.IsValid)
                        {
                            Object iPAddress = Common.getDBString(reader, "p_ipAddress");
                            ICMPPing ping = new ICMPPing();
                            // A printer that does not answer gets a message built from
                            // ping.StatusEnum, and no settings are read from it.
                            if (ping.Send(iPAddress.ToString(), 1000))
                            {
                                Clone clone = new Clone(GS);
                                clone.LangID = LangID;
                                // An empty string from getDataFromPrinter means the read worked.
                                // Any other text is the failure message shown through the
                                // validator.
                                String results = clone.getDataFromPrinter(printerID, uc_userPass.User, uc_userPass.Pass);
                                if (results.Length == 0)
                                {
                                    String savedUser = uc_userPass.User;

                                    // The user name is stored only if ValidateRequestData accepts
                                    // it, while the password is always stored. cloneResults reads
                                    // these read keys back when it reads the source printer again.
                                    if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(savedUser, DM.SecurityProvider.SecurityCommon.ObjectDataType.HttpContent))
                                    {
                                        Session["cloneReadCredentialsUser"] = CWWLib.SecurityCommon.SaveToSessionContainer(savedUser);
                                    }
                                    Session["cloneReadCredentialsPass"] = CWWLib.SecurityCommon.SaveToSessionContainer(uc_userPass.Pass);

                                    // groupID travels on as sourceGroupID. Together with
                                    // sourcePrinterID it is what cloneResults takes as a printer
                                    // source.
                                    String url = "~/Wizards/selectGroup.aspx?tab=wizards&action=cloneDestination&sourceGroupID=" + Request.QueryString["groupID"].ToString();
                                    url += "&sourcePrinterID=" + printerID;
                                    // The reader is closed before Response.Redirect ends the
                                    // request.
                                    reader.Close();
                                    Response.Redirect(Page.ResolveUrl(url));
                                }
                                else
                                {
                                    this.noSelectedPrinter.IsValid = false;
                                    this.noSelectedPrinter.ErrorMessage = genErrorText(results, IconType.None);
                                }
                            }
                            else
                            {
                                this.noSelectedPrinter.IsValid = false;
                                this.noSelectedPrinter.ErrorMessage = "<img Src=\"" + Page.ResolveUrl("~/images/error.gif") + "\">&nbsp;&nbsp;";
                                this.noSelectedPrinter.ErrorMessage += getString("SDE_CANNOT_COMMUNICATE_SOURCE");
                                this.noSelectedPrinter.ErrorMessage += " " + getString("SDE_ERROR_TYPE1");
                                this.noSelectedPrinter.ErrorMessage += " " + getString(ping.StatusEnum);
                            }
                        }
                    }
                    else
                    {
                        this.noSelectedPrinter.IsValid = false;
                        this.noSelectedPrinter.ErrorMessage = "<img Src=\"" + Page.ResolveUrl("~/images/error.gif") + "\">&nbsp;&nbsp;";
                        this.noSelectedPrinter.ErrorMessage += getString("SDE_SOURCE_PRINTER_DOES1");
                    }
                }
            }
            else
            {
                this.noSelectedPrinter.IsValid = false;
                this.noSelectedPrinter.ErrorMessage = "<img Src=\"" + Page.ResolveUrl("~/images/error.gif") + "\">&nbsp;&nbsp;";
                this.noSelectedPrinter.ErrorMessage += getString("SDE_NO_PRINTER_SELECTED");
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect(Page.ResolveUrl("~/Wizards/wizards.aspx"));
        }

        /// <summary>
        /// Only the presence of groupID is checked, not its value.
        /// </summary>
        private bool isValid()
        {
            if (Request.QueryString["groupID"] == null)
            {
                return false;
            }
            return true;
        }

        private void Setup_PageTitle()
        {
            MasterPage.SelectedLeftItem = "clone";
            MasterPage.SelectedTopButton = "Wizards";
            MasterPage.Title = getString("SDE_CLONE") + " " + getString("SDE_STEP_2_OF");

            this.pageInfo.Text = getString("SDE_SELECT_PRINTER_BE");

            // The group name is HTML-encoded before it joins the table title.
            this.printerList.TableTitle = getString("SDE_SELECT_SOURCE_PRINTER") + " " + Server.HtmlEncode(CompleteGroupName);
            this.printerList.SortOption = true;
            // Radio buttons allow a single selection, which matches the one-printer check in
            // btnContinue_Click.
            this.printerList.RadioButtonOption = true;
            this.printerList.DetailsOption = true;
            this.printerList.EditOption = true;
            this.printerList.WebPageOption = true;
            this.printerList.RemoteConsoleOption = true;

            printerList.Mode = GridModes.SELECT;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            String groupID = "";
            String action = "";

            if (!Page.IsPostBack)
            {
                if (isValid())
                {
                    Setup_PageTitle();
                    MasterPage.MetaContent = GetTableAutoRefreshString();
                }
                else
                    Response.Redirect(Page.ResolveUrl("~/Wizards/wizards.aspx"));
            }

            groupID = Request.QueryString["groupID"];
            action = Request.QueryString["action"];
            // The return URL is rebuilt on every request, postbacks included, and encoded as a
            // whole so it travels as one value. For example, groupID 3 and action clone give
            // ".../Wizards/Clone/clone2.aspx?&groupID=3&action=clone" before encoding.
            this.printerList.ReturnURL = Server.UrlEncode(Page.ResolveUrl("~/Wizards/Clone/clone2.aspx?&groupID=" + groupID + "&action=" + action));
            this.printerList.SubPageURLQueryString = "Tab=wizards&action=clone";
        }

        #region Web Form Designer generated code
        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
