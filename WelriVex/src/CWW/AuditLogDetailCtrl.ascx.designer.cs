namespace Obrefen.CWW
{
    public partial class Administration_Advanced_AuditLog_AuditLogDetailCtrl
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox EntryBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblTotalCount;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnPrev;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnNext;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected global::System.Web.UI.WebControls.HiddenField _HidPage;
        protected global::System.Web.UI.WebControls.GridView _EntryList;
    }
}
