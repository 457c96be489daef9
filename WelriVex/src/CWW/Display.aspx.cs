using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW
{
    /// <summary>
    ///		Summary description for Display.
    /// </summary>
    public class dev_ConfigSets_Display : CWWBasePage
    {
        protected MasterPageDevices MasterPage;
        protected System.Web.UI.WebControls.Label selectedPrinterList;
        protected uc_actions_generic uc_actions1;
        protected StyledLabel slComment;
        protected TableControl tblctrl_ConfigSets;
    
        public string SelectedItems { get { return tblctrl_ConfigSets.SelectedItems; } }

        /// <summary>
        /// Page_Init is attached in the constructor so the handler is in place before the Init
        /// event fires.
        /// </summary>
        public dev_ConfigSets_Display()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }
        #region Setup_Page
        private void Setup_Page()
        {
            // Delete old incomplete config sets
            new ConfigSetDB(Dsn).DeleteIncompleteSets();

            MasterPage.Title = getString("SDE_CONFIGURATION_SETS") + ": " + getString("SDE_ALL");
            tblctrl_ConfigSets.TableTitle = getString("SDE_CONFIGURATION_SETS");
            tblctrl_ConfigSets.SortOption = true;
            tblctrl_ConfigSets.CheckBoxOption = true;
            tblctrl_ConfigSets.DetailsOption = true;
            tblctrl_ConfigSets.EditOption = true;
            tblctrl_ConfigSets.Mode = GridModes.CONFIG_SET;
        }
        #endregion
        /// <summary>
        /// On load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Setup the page...
            if(!Page.IsPostBack)
            {
                Setup_Page();
                Page.DataBind();
            }
            // Common stuff...
            slComment.Text = getString("SDE_ALL_CONFIGURATION_SETS");
            // No caching, so returning to this page shows the list after edits and cleanup rather
            // than a stale copy.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
			// The selection is passed to the action bar on every load, postbacks included, so
			// actions use the rows checked now.
			uc_actions1.SelectedItems = SelectedItems;
		}

        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        { 
        }
    }
}
