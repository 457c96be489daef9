/*
 * Runs the fourth step of the clone wizard, where the user ticks up to 25 destination printers and
 * enters credentials for writing to them. Page_Load requires groupID, action and a source, which
 * is either a source printer with its group or a source file. It loads the clone settings from
 * that source and limits the printer table to devices whose sysObjectID starts with the source's,
 * leaving out the source printer itself. btnFinish_Click rejects unsuitable destinations and keeps
 * the write credentials in session. It then redirects to cloneResults with the source, the
 * destination group and a plus-joined list of destination printer IDs.
 */
namespace Obrefen.CWW
{
	#region Using directives

	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.IO;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using Obrefen.CWW.CWWLib;
	using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.Net.Utilities;
    using MimeZo.SecurityProvider;

	#endregion

	/// <summary>
	///		Summary description for clone4.
	/// </summary>
	public class clone4: CWWBasePage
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
        /// Page_Init is attached here so that InitializeComponent runs during Init on every
        /// request.
        /// </summary>
        public clone4()
		{
            Page.Init += new System.EventHandler(Page_Init);
		}

        protected void btnFinish_Click(object sender, EventArgs e)
        {
            // Get the selected printer IDs
            String selectedPrinterIDs = printerList.SelectedPrinterIDs;
            String[] printerIDString = null;
            if (selectedPrinterIDs != null && selectedPrinterIDs.Length > 0)
                printerIDString = selectedPrinterIDs.Split(',');
            // A selection of 1 to 25 printers goes on. An empty selection and one of 26 or more
            // each get their own message in the else branch.
            if (printerIDString != null && printerIDString.Length > 0 && printerIDString.Length <= 25)
            {
                // Build destination string
                String destinationstring = "cloneResults.aspx?";
                // When sourceGroupID is present, sourcePrinterID is read with it, since isValid
                // admits a printer source only when both are set. Otherwise the source is the file
                // named by sourceFile.
                if (Request.QueryString["sourceGroupID"] != null)
                {
                    destinationstring += "sourceGroupID=" + Request.QueryString["sourceGroupID"].ToString();
                    destinationstring += "&sourcePrinterID=" + Request.QueryString["sourcePrinterID"].ToString();
                }
                else
                {
                    destinationstring += "&sourceFile=" + Request.QueryString["sourceFile"].ToString();
                }
                destinationstring += "&destinationGroupID=" + Request.QueryString["groupID"].ToString();
                destinationstring += "&destinationPrinterID=";

                // Validate destination printers
                String printerDestinationString = "";
                DeviceDB db = new DeviceDB(GS.Dsn);
                // Each ID is checked against its device row, and the loop stops at the first
                // rejected printer. An ID with no row is not checked and still joins the list.
                for (int i = 0; i < printerIDString.Length; i++)
                {
                    using (IDataReader reader = db.getDeviceByPrinterID(Convert.ToInt32(printerIDString[i])))
                    {
                        if (reader.Read())
                        {
                            int p_type = getDBInt32(reader, "p_type");
                            if (p_type == (int)PrinterType.BothPrinterAndScanner)
                            {
                                this.noSelectedPrinter.ErrorMessage = genErrorText(getString("SDE_FEATURE_CANNOT_BE1"), IconType.None);
                                this.noSelectedPrinter.IsValid = false;
                                break;
                            }
                            else if (p_type == (int)PrinterType.XCS)
                            {
                                this.noSelectedPrinter.ErrorMessage = genErrorText(getString("SDE_FEATURE_CANNOT_BE3"), IconType.None);
                                this.noSelectedPrinter.IsValid = false;
                                break;
                            }
                            else if (p_type == (int)PrinterType.SCANNER)
                            {
                                this.noSelectedPrinter.ErrorMessage = genErrorText(getString("SDE_FEATURE_CANNOT_BE"), IconType.None);
                                this.noSelectedPrinter.IsValid = false;
                                break;
                            }
                            else if (getDBString(reader, "p_ipAddress").Length <= 0)
                            {
                                this.noSelectedPrinter.ErrorMessage = genErrorText(getString("SDE_FEATURE_CANNOT_BE2"), IconType.None);
                                this.noSelectedPrinter.IsValid = false;
                                break;
                            }
                        }
                    }
                    // Build destinationstring
                    if (i == printerIDString.Length - 1)
                        printerDestinationString += printerIDString[i];
                    else
                        printerDestinationString = printerDestinationString + printerIDString[i] + "+";

                }

                // The redirect happens only when no destination was rejected. Otherwise the page
                // is drawn again with the validator message.
                if (Page.IsValid)
                {
                    destinationstring += printerDestinationString;
                    String savedUser = uc_userPass.User;
                    // This is the same credential handling as the read step, but under the write
                    // keys that cloneResults uses for the destination printers.
                    if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(savedUser, DM.SecurityProvider.SecurityCommon.ObjectDataType.HttpContent))
                    {
                        Session["cloneWriteCredentialsUser"] = CWWLib.SecurityCommon.SaveToSessionContainer(savedUser);
                    }
                    Session["cloneWriteCredentialsPass"] = CWWLib.SecurityCommon.SaveToSessionContainer(uc_userPass.Pass);
                    // The relative URL resolves against the folder of this page.
                    Response.Redirect(destinationstring);
                }
            }
            else
            {
                this.noSelectedPrinter.IsValid = false;
                if (printerIDString == null || printerIDString.Length == 0)
                {
                    this.noSelectedPrinter.ErrorMessage = genErrorText(getString("SDE_NO_PRINTERS_WERE3"), IconType.None);
                }
                else
                {
                    this.noSelectedPrinter.ErrorMessage = genErrorText(getString("SDE_CANNOT_CLONE_MORE"), IconType.None);
                }
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Wizards/wizards.aspx");
        }

        private bool isValid()
        {
            // groupID and action are required, plus either the source printer and group or a source file
            if (Request.QueryString["groupID"] == null || Request.QueryString["action"] == null)
                return false;
            if ((Request.QueryString["sourcePrinterID"] == null || Request.QueryString["sourceGroupID"] == null) && Request.QueryString["sourceFile"] == null)
                return false;
            return true;
        }

        private void Setup_PageTitle()
        {
            MasterPage.SelectedLeftItem = "clone";
            MasterPage.Title = getString("SDE_CLONE") + " " + getString("SDE_STEP_4_OF");

            this.pageInfo.Text = getString("SDE_SELECT_PRINTERS_BE1");

            this.printerList.TableTitle = getString("SDE_SELECT_DESTINATION_PRINTERS") + " " + Server.HtmlEncode(CompleteGroupName);
            this.printerList.SortOption = true;
            this.printerList.CheckBoxOption = true;
            this.printerList.DetailsOption = true;
            this.printerList.EditOption = true;
            this.printerList.WebPageOption = true;
            this.printerList.RemoteConsoleOption = true;

            printerList.Mode = GridModes.SELECT;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (isValid())
                {
                    Setup_PageTitle();
                    MasterPage.MetaContent = GetTableAutoRefreshString();
                }
                else
                    Response.Redirect("~/Wizards/wizards.aspx");
            }
            // The full current query string is kept, so coming back from a sub-page restores the
            // same source and group.
            printerList.ReturnURL = "clone4.aspx?" + Request.QueryString.ToString();
            printerList.SubPageURLQueryString = "Tab=wizards&action=clone";

            // -1 marks that no source printer ID was given.
            int sourcePrinterID = -1;
            if (Request.QueryString["sourcePrinterID"] != null)
                sourcePrinterID = Convert.ToInt32(Request.QueryString["sourcePrinterID"]);
            String fileName = "";
            // A sourceFile that resolves outside the data folder is treated as absent.
            if (Request.QueryString["sourceFile"] != null && isDataFile(Request.QueryString["sourceFile"]))
                fileName = Request.QueryString["sourceFile"];
            // Redirect ends the request here, so the code below always has either a printer ID or
            // a file name.
            if (sourcePrinterID == -1 && fileName == "")
                Response.Redirect(ResolveUrl("~/Wizards/wizards.aspx"));

            Clone clone = new Clone(GS);
            // The printer source wins when both a printer and a file are given.
            if (sourcePrinterID != -1)
                clone.InitializeCloneSettings(sourcePrinterID);
            else if (fileName != "")
                clone.InitializeCloneSettings(fileName);

            String sysOID = clone.sysObjectID;
            // A null sysObjectID becomes an empty string, so the filter becomes LIKE '%' and
            // matches every non-null value. Single quotes are doubled so the value stays inside
            // the SQL literal; for example O'X becomes 'O''X%'.
            String addSql = " printer.p_sysObjectID LIKE '" + (sysOID ?? "").Replace("'", "''") + "%'";
            // The source printer is excluded so it cannot be chosen as its own destination.
            if (sourcePrinterID != -1)
                addSql += " and printer.p_printerID <> " + sourcePrinterID.ToString();
            this.printerList.AdditionalSql = addSql;
        }

        /// <summary>
        /// Resolves fileName against the data folder and accepts it only when the full path stays
        /// inside that folder, compared without regard to case. "report.dat" passes, while
        /// "..\web.config" resolves above the folder and fails. Any exception from a malformed name
        /// also gives false.
        /// </summary>
        private bool isDataFile(String fileName)
        {
            try
            {
                String dataFolder = Path.GetFullPath(Server.MapPath("~/data"));
                // The trailing separator makes the prefix test exact. Without it, a sibling folder
                // such as "data2" would also start with the data folder path.
                if (!dataFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    dataFolder += Path.DirectorySeparatorChar;
                String fullPath = Path.GetFullPath(Path.Combine(dataFolder, fileName));
                return fullPath.StartsWith(dataFolder, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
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
