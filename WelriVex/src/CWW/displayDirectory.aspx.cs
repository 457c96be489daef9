using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    /// Displays all devices found in ActiveDirectory or via autodiscovery
    /// </summary>
    public class displayDirectory : CWWBasePage
    {
        protected MasterPageCollapseTitleMainFrame MasterPage;
        protected System.Web.UI.WebControls.Table tblDirectoryStatus;
        protected StyledLabel label_directory_status;
        protected System.Web.UI.WebControls.Table updateTable;
        protected StyledLabel update_label;
        protected uc_actions_generic uc_actions1;
        protected System.Web.UI.WebControls.Table tblPermissionWarn;
        protected StyledLabel permissionWarn;
        protected Subsection ssComment;
        protected StyledLabel slComment;
        protected System.Web.UI.WebControls.Label selectedPrinterList;
        protected TableControl printerList;

        public displayDirectory()
        {
            this.Init += new System.EventHandler(this.Page_Init);
        }

        /// <summary>
        /// Turns the grid's comma-separated selection into a "+"-joined list and escapes it; for
        /// example "3,7" becomes "3+7" before escaping. Getting it also writes the hidden label.
        /// </summary>
        public string selectedPrinters
        {
            get
            {
                string protectedSelectedPrinters = ""; //default to nothing selected
                if (printerList.SelectedItems != null)
                {
                    string[] selectedPrinters = printerList.SelectedItems.Split(',');
                    for (int i = 0; i < selectedPrinters.Length; i++)
                    {
                        if (protectedSelectedPrinters.Length > 0)
                        {
                            protectedSelectedPrinters += "+" + selectedPrinters[i];
                        }
                        else
                        {
                            protectedSelectedPrinters += selectedPrinters[i];
                        }
                    }
                }

                selectedPrinterList.Text = SecurityCommon.Escape(protectedSelectedPrinters);
                
                return selectedPrinterList.Text;
            }
        }

        private void Setup_PageTitle()
        {
            this.MasterPage.Title = getString("SDE_ACTIVE_DIRECTORY") + ": " + Server.HtmlEncode(DirectoryName);

            permissionWarn.Text = getString("SDE_IF_ALL_PRINTERS") + " " + getString("SDE_WINDOWS_ACTIVE_DIRECTORY");

            if (CWWPro)
            {
                permissionWarn.Text += " " + getString("SDE_CLICK_DEAD_ENTRIES");
            }

            printerList.TableTitle = LangObject.getString(LangID, "SDE_PRINTERS");
            printerList.SortOption = true;
            printerList.CheckBoxOption = true;
            printerList.DetailsOption = true;
            printerList.EditOption = true;
            printerList.WebPageOption = true;
            printerList.RemoteConsoleOption = true;
            printerList.Mode = GridModes.Normal;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Setup_PageTitle();

                MasterPage.MetaContent = GetTableAutoRefreshString();
                MasterPage.SelectedLeftNodeData = "directory" + DirectoryID;

                Page.DataBind();
            }
            else
            {
                // On postback the selection in the grid is passed to the actions control before
                // its events run.
                uc_actions1.SelectedPrinters = printerList.SelectedPrinterIDs;
                uc_actions1.SelectedQueues = printerList.SelectedQueueIDs;
            }

            // The comment section stays hidden unless the directory's owner comment is non-empty.
            slComment.Text = ""; //set it to empty
            if (DirectoryID != null && DirectoryID.Length > 0)
            {
                DomainsDB db = new DomainsDB(GS.Dsn);
                using (IDataReader dr = db.getDirectoryByDirectoryID(Convert.ToInt32(DirectoryID)))
                {
                    if (dr != null && dr.Read())
                    {
                        slComment.Text = Server.HtmlEncode(getDBString(dr, "do_ADOwnerComment"));
                    }
                }
            }
            if (slComment.Text == "")
            {
                ssComment.Visible = false;
            }

            // With no directory, the first directory by name is shown. With no directories, the
            // first server is shown, and with neither the user goes to a page saying so.
            if (DirectoryID == null || DirectoryID == "0")
            {
                int displayID = 0;

                DomainsDB db = new DomainsDB(GS.Dsn);
                displayID = db.getFirstDirectoryIDByOrderedDirectoryName();

                if (displayID == 0)
                {
                    ComputersDB cdb = new ComputersDB(GS.Dsn);
                    displayID = cdb.getFirstServerIDByOrderedServerName();

                    if (displayID == 0)
                    {
                        Response.Redirect("noServersOrDirectories.aspx?" + Request.QueryString.ToString());
                    }
                    else
                    {
                        Response.Redirect("displayServer.aspx?serverID=" + displayID);
                    }
                }
                else
                {
                    DirectoryID = displayID.ToString();
                }
            }


            Domains stat = new Domains(GS);
            // DirectoryID must be numeric by now; a non-numeric query value makes Parse throw.
            stat.DirectoryID = Int32.Parse(DirectoryID);
            if (stat.queueStatusRunning())
            {
                tblDirectoryStatus.Visible = true;
                label_directory_status.Visible = true;
                label_directory_status.Text = genErrorText(LangObject.getString(LangID, "SDE_STATUS_CURRENTLY_BEING1"), IconType.Information);

            }
            else
            {
                tblDirectoryStatus.Visible = false;
                label_directory_status.Visible = false;
            }

            // The page is not cached, so auto-refresh always shows the current polling status.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //

            InitializeComponent();
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
    }
}
