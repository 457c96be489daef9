using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;


namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for disable.
    /// </summary>
    public partial class MeteringDisable : CWWBasePage
    {
        #region HTML controls and controls

        protected MasterPageAdmin MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer5;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Boundbox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
        protected System.Web.UI.WebControls.Table Table13;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Literal LiteralDisableMessage;
        protected System.Web.UI.WebControls.Image Image6;
        #endregion

        #region fields
        protected uc_UIDataRepeater uc_UIDataRepeater1;
        #endregion
        /// <summary>
        /// Page_Init is wired in the constructor, so InitializeComponent runs during the page Init
        /// phase before Page_Load.
        /// </summary>
        public MeteringDisable()
        {
            base.Page.Init += new System.EventHandler(Page_Init);
        }

        #region event handlers

        /// <summary>
        /// Turns off automatic meter reading by deregistering the proxy and its devices on the
        /// remote server first; local state changes only after that call reports success.
        /// </summary>
        protected void Confirm_Click(object sender, EventArgs e)
        {
            AMRTransaction tr = new Metering(this.GS).DeRegisterProxyAndDevices(this.getRemoteUserAddress(), this.getRemoteUserID());

            // A null transaction is treated the same as success, so manual mode is set even when
            // no transaction object comes back.
            if (tr == null || tr.Success == true)
            {
                // Manual mode is stored only after deregistration succeeds, so a failed server
                // call leaves the automatic setting in place.
                GS.gs_automaticMeteringMode = (int)enumAMRMode.Disabled;
                ActionLog.addActionLog(GS,
                        "SDE_ADMINISTRATION", // Area
                        "SDE_AUTOMATIC_METER_READING", // Action
                        "SDE_AUTOMATIC_METER_READING3", // text
                        getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress()); // who/when/what
                // Response.Redirect ends the request here, so the error branch below never runs
                // after a success.
                this.Response.Redirect("~/Administration/toolAdmin.aspx");
            }
            else
            {
                string sMessage = this.LangObject.getString(this.LangID, "SDE_AUTOMATIC_METER_READING1");
                sMessage += "<br><br>";
                sMessage += this.LangObject.getString(this.LangID, "SDE_PLEASE_TRY_AGAIN");

                // The error is shown only when the master page and its validator are present;
                // otherwise the failure is not shown to the user.
                if(MasterPage != null && this.MasterPage.SaveValidator != null)
                {
                    this.MasterPage.SaveValidator.ErrorMessage = this.genErrorText(sMessage, Obrefen.CWW.CWWLib.IconType.Error);
                    this.MasterPage.SaveValidator.IsValid = false;
                }
            }
        }

        protected void Cancel_Click(Object sender, System.EventArgs e)
        {
            this.Response.Redirect("metering.aspx");
        }
        #endregion

        #region internal subs

        protected void Setup_Page()
        {
            this.LiteralDisableMessage.Text = this.LangObject.getString(this.LangID, "SDE_CONFIRM_DISABLE_AUTOMATIC");
            this.uc_UIDataRepeater1.Mode = uc_UIDataRepeater.ControlMode.Dlg1084_EdgeVELVELINDereg;
        }
        #endregion

        #region page events

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Without ADR the user is redirected away, and that redirect ends the request before
            // any setup or event wiring.
            if (this.GS.ADR == false)
            {
                this.Response.Redirect("home.aspx");
            }

            if (!this.Page.IsPostBack)
            {
                this.Setup_Page();
                this.Page.DataBind();
            }

            // Handlers are attached on every request, postbacks included, because the master page
            // buttons raise their events after Page_Load.
            this.MasterPage.CancelClick += new EventHandler(this.Cancel_Click);
            this.MasterPage.SaveClick += new EventHandler(this.Confirm_Click);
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
