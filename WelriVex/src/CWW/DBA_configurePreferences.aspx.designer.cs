namespace Obrefen.CWW
{
    public partial class AdminJobTrackingDbaConfigurePreferences
    {
        protected MasterPageAdmin MasterPage;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMain;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head head;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton retrieveNowButton;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dataRetrievalNoteSection;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel dataRetrievalInProgressNote;
        protected global::System.Web.UI.WebControls.Table Table3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
        protected global::System.Web.UI.WebControls.Image imgFetchStatus;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblDateLastFetchAttempt;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblDateNextFetchAttempt;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;
        protected uc_SchedulerEvent dataRetrievalSched;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected global::System.Web.UI.WebControls.RadioButton serverAddrUseDNS;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected global::System.Web.UI.WebControls.RadioButton serverAddrUseIP;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected global::System.Web.UI.WebControls.RadioButton commPolicyAccess;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
        protected global::System.Web.UI.WebControls.RadioButton commPolicyNoAccess;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::System.Web.UI.WebControls.RadioButton authScopeWalkupOnly;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::System.Web.UI.WebControls.RadioButton authScopeBoth;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
    }
}
