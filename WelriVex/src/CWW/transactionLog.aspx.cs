using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.Adapters;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

using CaldaNex.ConstantsLib;
using CaldaNex.Utilities;



namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for transactionLog.
    /// </summary>
    public partial class transactionLog : CWWBasePage
    {
        #region HTML controls and controls

        protected MasterPageAdmin MasterPage;
        protected uc_actions_generic uc_actions_generic1;
        protected TableControl tcAMRTrxLog;
        #endregion

        public transactionLog()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        #region event handlers

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("metering.aspx");
        }
        #endregion

        #region internal subs
        protected void Setup_Page()
        {
            this.tcAMRTrxLog.Mode = GridModes.GRID_TRX_LOG;
            this.tcAMRTrxLog.TableTitle = this.LangObject.getString(this.LangID, "SDE_TRANSACTION_LOG");
            this.tcAMRTrxLog.SortOption = true;
            this.tcAMRTrxLog.CheckBoxOption = false;
            this.tcAMRTrxLog.DetailsOption = false;
            this.tcAMRTrxLog.EditOption = false;
            this.tcAMRTrxLog.SearchOption = false;
            this.tcAMRTrxLog.PreferencesButtonVisible = false;
        }
        #endregion

        #region page events

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Users without ADR are redirected, which ends the request before the grid is set up.
            if (!this.GS.ADR)
            {
                this.Response.Redirect(Page.ResolveUrl("~/home.aspx"));
            }

            if (!this.Page.IsPostBack)
            {
                this.Setup_Page();
                this.Page.DataBind();
            }

            // No-cache is set on every request so that the log is never shown from a stale cached
            // copy.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
        #endregion
    }
}
