/*
 * Lists staged drivers and passes the current selection to an actions control. On every load,
 * construct_selectedDrivers reads the selected rows from the driver table and joins them with '+'
 * into a label. The selectedDrivers property then hands that text to uc_actions1.SelectedItems.
 * The response is marked not cacheable, so each visit fetches the page fresh.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class driverstaging : CWWBasePage
    {
        #region controls

        protected MasterPageAdmin MasterPage;
        protected System.Web.UI.WebControls.Label selectedDriverList;
        protected uc_actions_generic uc_actions1;

        protected networkdrivertable driverList;

        #endregion
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public driverstaging()
        {
            // Attaches Page_Init to this page's own Init event. OnInit below also calls
            // InitializeComponent, which has an empty body.
            this.Page.Init += new System.EventHandler(Page_Init);
        }
        #endregion

        #region private routines

        /// <summary>
        /// Returns the text built by construct_selectedDrivers, so it is empty until that method
        /// has run.
        /// </summary>
        public String selectedDrivers
        {
            get
            {
                return selectedDriverList.Text;
            }
        }

        private void construct_selectedDrivers()
        {
            string selectedRows = "";
            String[] tempList = driverList.getSelectedRows();
            // Joins the rows with '+' and adds no separator before the first item. Rows d1, d2 and
            // d3 give d1+d2+d3, and no selection gives an empty string.
            for (int p = 0; p < tempList.Length; p++)
            {
                if (selectedRows.Length > 0)
                    selectedRows = selectedRows + "+" + tempList[p];
                else
                    selectedRows = selectedRows + tempList[p];
            }
            selectedDriverList.Text = selectedRows;

        }

        private void Setup_PageTitle()
        {

        }
        #endregion

        #region event handlers

        /// <summary>
        /// Initial page layout
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event program
        /// </param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Page-level data binding runs only on the first request.
            if (!Page.IsPostBack)
            {
                Setup_PageTitle();
                Page.DataBind();
            }

            // Rebuilt on every request, postbacks included, so the actions control receives the
            // selection as it stands after the post.
            construct_selectedDrivers();
            uc_actions1.SelectedItems = selectedDrivers;

            // NoCache stops browsers and proxies from reusing an earlier copy of this page with an
            // old list.
            Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);


        }

        /// <summary>
        /// Return back to AutoDriver Download Page with no operation
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event program
        /// </param>
        protected void OnClick_Back(object sender, System.EventArgs e)
        {
            // Leaves without acting on the selection.
            Response.Redirect("autodriver.aspx");
        }

        /// <summary>
        /// Initial page layout
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event program
        /// </param>
        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }
        #endregion

        #region public routines
        /// <summary>
        /// Refresh Drivers List Page
        /// </summary>
        public void refresh()
        {
            // Delegates to the driver table's own refresh.
            driverList.refresh();
        }
        #endregion

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            base.OnInit(e);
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
