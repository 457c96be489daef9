namespace Obrefen.CWW
{
    public partial class Administration_Advanced_data_auditLog
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _Header;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::Obrefen.CWW.Controls.CWWGridview _AuditLog;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnBack;
    }
}
