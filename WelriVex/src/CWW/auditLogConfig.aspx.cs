namespace Obrefen.CWW
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Obrefen.CWW.CWWLib;
    using MimeZo.SecurityProvider;
    using Obrefen.Gardetra.WidgetsServerControls;
    
    public class AuditLogConfig : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;

        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected System.Web.UI.WebControls.TextBox mDeviceAuditLogDaysToKeep;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton1;
        protected System.Web.UI.WebControls.CustomValidator genericValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton2;

        protected override void OnPreRender(EventArgs e)
        {
            // Runs on every render, after the click handlers, so the box always shows the saved
            // value, even after a rejected entry.
            mDeviceAuditLogDaysToKeep.Text = GS.gs_AuditLogDaysToKeep.ToString();
            base.OnPreRender(e);
        }

        #region Master Page Handlers

        #region MasterPageAdmin.SaveClick
        public void MasterPageAdmin_SaveClick(object sender, EventArgs e)
        {
            // Stays -1 if validation throws, so unparsable input fails the range check below.
            int daysToKeepAuditLogsInt = -1;
            try
            {
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out daysToKeepAuditLogsInt, this.mDeviceAuditLogDaysToKeep.Text);
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }

            // Days to keep must lie from 1 to 999; anything outside is rejected with a validator
            // message and nothing is saved.
            if ((daysToKeepAuditLogsInt < 1) ||
                (daysToKeepAuditLogsInt > 999))
            {
                this.genericValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DAYS_KEEP_FILES1"), IconType.Error);
                this.genericValidator.IsValid = false;
                return;
            }

            GS.gs_AuditLogDaysToKeep = daysToKeepAuditLogsInt;
            string url = "../toolAdmin.aspx";
            Response.Redirect(url);
        }
        #endregion
        #region MasterPageAdmin.BackClick
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("../toolAdmin.aspx");
        }
        #endregion

        #endregion
    }
}
