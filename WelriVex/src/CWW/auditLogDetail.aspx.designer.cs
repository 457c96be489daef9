namespace Obrefen.CWW
{
    public partial class Administration_Advanced_AuditLog_auditLogDetail
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _Header;
        protected global::Obrefen.CWW.Administration_Advanced_AuditLog_AuditLogDetailCtrl AuditLogDetailCtrl1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnBack;
    }
}
