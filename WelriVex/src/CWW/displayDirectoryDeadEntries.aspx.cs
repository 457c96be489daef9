using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Displays devices found in ActiveDirectory that have not been found via autodiscovery
    /// </summary>
    public class displayDirectoryDeadEntries : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected StyledLabel lblTopNote;
        protected BoundBox_Head boxHead;
        protected System.Web.UI.WebControls.Table tblPanelRightData2;
        protected TableRow trNoDeadEntries;
        protected StyledLabel lblNoDeadEntries;
        protected TableRow trDeadEntries;
        protected Repeater repDeadEntries;
        protected StyledButton saveButton;

        public displayDirectoryDeadEntries()
        {
            this.Init += new System.EventHandler(this.Page_Init);
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("displayDirectory.aspx?directoryID=" + DirectoryID);
        }

        private void setupPage()
        {
            trNoDeadEntries.Visible = false;
            trDeadEntries.Visible = false;

            int intDirectoryID = Int32.Parse(DirectoryID);
            int intDeadEntries = 0;
            DomainsDB db = new DomainsDB(GS.Dsn);

            // The same flag value goes to both the count and the list queries, so they count and
            // list the same entries.
            intDeadEntries = db.ADEGetDeadEntriesCount(intDirectoryID, 134217728);

            boxHead.Text = getString("SDE_DEAD_ENTRIES");
            // Past 1000 the heading shows the total while the list holds only the first 1000.
            if (intDeadEntries > 1000)
            {
                boxHead.Text += " (" + getString("SDE_FIRST_1000_PCTONLY").Replace("%s", intDeadEntries.ToString()) + ")";
            }
            else
            {
                boxHead.Text += " (" + intDeadEntries.ToString() + ")";
            }

            if (intDeadEntries > 0)
            {
                trDeadEntries.Visible = true;
                using (IDataReader dr = db.ADEGetDeadEntries(intDirectoryID, 134217728))
                {
                    if (dr != null && !dr.IsClosed)
                    {
                        // The reader is bound directly and then disposed; the repeater reads every
                        // row during DataBind, before disposal.
                        repDeadEntries.DataSource = dr;
                        repDeadEntries.DataBind();
                    }
                }
            }
            else
            {
                trNoDeadEntries.Visible = true;
            }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // Dead entries are a Pro feature; other editions are sent to the home page.
            if (!CWWPro)
            {
                Response.Redirect(Page.ResolveUrl("~/home.aspx"));
            }

            if (!Page.IsPostBack)
            {
                MasterPage.Title = getString("SDE_DEAD_ENTRIES") + ": " + Server.HtmlEncode(DirectoryName);

                lblNoDeadEntries.Text = getString("SDE_NO_DEAD_ENTRIES");
                lblTopNote.Text = getString("SDE_LIST_PUBLISHED_QUEUES");

                setupPage();
            }
        }
        
        protected void Page_Init( object sender, EventArgs e )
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
