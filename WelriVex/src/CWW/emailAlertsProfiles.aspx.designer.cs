namespace Obrefen.CWW
{
    public partial class emailAlertsProfiles
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected global::System.Web.UI.WebControls.Table disabledAlertsWarning;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_DisabledWarning;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head RemoteDeviceID;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnNewProfile;
        protected global::System.Web.UI.WebControls.TableRow noProfileRow;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblNoProfile;
        protected global::System.Web.UI.WebControls.Repeater profileRepeater;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteEmailAlert;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnBack;
    }
}
