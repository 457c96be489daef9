using System;
using System.Data.OleDb;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Page that lists computers, either for a computer group (ComputersGroupID) or for a domain
	/// (DomainID).
	/// </summary>
	public class displayComputers : CWWBasePage
	{
        protected MasterPageCollapseTitleMainFrame MasterPage;
        protected uc_actions_generic uc_actions1;
        protected Gardetra.WidgetsServerControls.Spacer Spacer1;
        protected Gardetra.WidgetsServerControls.Subsection sectionComment;
        protected Gardetra.WidgetsServerControls.StyledLabel slComment;
        protected Gardetra.WidgetsServerControls.StyledLabel permissionWarn;
        protected TableControl computersList;

        public string SelectedItems
        {
            get
            {
                return computersList.SelectedItems;
            }
        }


        public displayComputers()
        {
            this.Page.Init += new EventHandler(Page_Init);
        }

        /// <summary>
        /// The table mode and the title follow from which id is given. Computer groups use
        /// Computers_DB_Page and domains use Computers_For_Page.
        /// </summary>
        private void Setup_Page()
        {

            if (DomainID == null && ComputersGroupID == null)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }

            // Determine which state we are in
            if (DomainID == null)
            {
                this.MasterPage.Title = LangObject.getString(this.LangID, "SDE_COMPUTERS") + ": " + ComputersGroupName;
                computersList.Mode = GridModes.Computers_DB_Page;
            }
            else if (ComputersGroupID == null)
            {
                this.MasterPage.Title = LangObject.getString(this.LangID, "SDE_DOMAIN") + ": " + DomainName;
                // The domain view has no group comment or permission warning, so both sections are
                // hidden.
                this.sectionComment.Visible = false;
                this.permissionWarn.Visible = false;
                computersList.Mode = GridModes.Computers_For_Page;
            }


            computersList.TableTitle = LangObject.getString(this.LangID, "SDE_COMPUTERS");
            computersList.SortOption = true;
            computersList.CheckBoxOption = true;
            computersList.DetailsOption = true;
            computersList.EditOption = false;


        }

        /// <summary>
        /// Builds the text shown under the title. Group ids 0 to 7 each have their own text and any
        /// other id goes home. int.Parse throws on a non-numeric id.
        /// </summary>
        private void Setup_Comment()
        {
            if (DomainID == null && ComputersGroupID == null)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }
            string comment = "";
            if (DomainID == null)
            {
                int count = 0;
                int id = int.Parse(ComputersGroupID);

                switch (id)
                {
                    case 0:
                        // get number of computers
                        count = new Obrefen.CWW.CWWLib.ComputersDB(this.GS.Dsn).getComputerCount("");
                        // "%s2" is replaced before "%s". Replacing "%s" first would also match the
                        // start of "%s2" and break the discovery link.
                        comment = string.Format("{0} {1}", LangObject.getString(this.LangID, "SDE_COMPUTERS_DATABASE_PCTIF"),
                            LangObject.getString(this.LangID, "SDE_ALL_MANAGED_PRINT")).Replace("%s2", this.Page.ResolveUrl("~/Administration/Discovery/discoveryAdv.aspx") + "?returnUrl=" + MimeZo.SecurityProvider.SecurityCommon.Escape((this.Page.ResolveUrl("~/Devices/Computers/displayComputers.aspx") + "?ComputersGroupID=" + this.ComputersGroupID))).Replace("%s", count.ToString());
                        break;

                    case 1:
                        comment = LangObject.getString(LangID, "SDE_ALL_COMPUTERS_HAVE");
                        break;
                    case 2:
                        comment = LangObject.getString(LangID, "SDE_ALL_COMPUTERS_HAVE1");
                        break;
                    case 3:
                        comment = LangObject.getString(LangID, "SDE_ALL_COMPUTERS_DO");
                        break;
                    case 4:
                        comment = LangObject.getString(LangID, "SDE_ALL_COMPUTERS_DO1");
                        break;
                    case 5:
                        comment = LangObject.getString(LangID, "SDE_ALL_COMPUTERS_WHICH");
                        break;
                    case 6:
                        comment = LangObject.getString(LangID, "SDE_ALL_COMPUTERS_NOT");
                        break;
                    case 7:
                        comment = LangObject.getString(LangID, "SDE_ALL_COMPUTERS_HAVING");
                        break;
                    default:
                        Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
                        break;
                }
            }

            // A domain view always uses the single domain text.
            if (ComputersGroupID == null)
            {
                comment = LangObject.getString(LangID, "SDE_ALL_COMPUTERS_SPECIFIED");
            }

            // The text is HTML-decoded before display so the markup in the group 0 text, such as
            // the discovery link, renders.
            slComment.Text = MimeZo.SecurityProvider.SecurityCommon.DecodeHTML(comment);
        }
        #region PAGE_LOAD_INIT

        protected void Page_Load(object sender, EventArgs e)
		{
  
            if (!CWWPro) {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }

            if(!Page.IsPostBack) {
                Setup_Page();
                MasterPage.MetaContent = GetTableAutoRefreshString();
            }


            // Selects the matching tree node, e.g. "computer3" for group 3 or "domain12" for
            // domain 12.
            if (ComputersGroupID != null)
            {
                MasterPage.SelectedLeftNodeData = "computer" + ComputersGroupID;
            }
            else if (DomainID != null)
            {
                MasterPage.SelectedLeftNodeData = "domain" + DomainID;
            }


            // This runs on every request, not only the first load, so the action selection and the
            // comment stay current after postbacks.
            uc_actions1.SelectedItems = computersList.SelectedItems;
            // Set up the Comment
            Setup_Comment();
            // turn off page caching
            Response.Cache.SetCacheability(HttpCacheability.NoCache);

        }

      

		protected void Page_Init(object sender, EventArgs e)
		{
			InitializeComponent();
		}

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        #region Web Form Designer generated code
        private void InitializeComponent()
        {
        // no design time interesting stuff to add here.
      }
    }
        #endregion
}
#endregion
