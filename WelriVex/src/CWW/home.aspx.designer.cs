namespace Obrefen.CWW
{

    public partial class homeold
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink shlSiteName;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slSiteNameTitle;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slSiteName;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slCompany;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slVersion;

        protected global::System.Web.UI.WebControls.TableRow trExpires;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelExpires;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slServerName;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slDNSName;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slIPXAddress;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slServerOS;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink shlAdminName;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink shlAdminEmail;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slAdminLocation;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slAdminPhone;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slAdminComment;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox XgsBoundBox;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel XGSquestion;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink StyledHyperLink2;

        protected global::System.Web.UI.WebControls.Table NoteTable;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Note;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slRegisterNote;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink shlRegisterLink;

        protected StyledDescLink sdlDevices;

        protected StyledDescLink sdlWizards;

        protected StyledDescLink sdlReports;

        protected StyledDescLink sdlAdmin;
    }
}
