namespace Obrefen.VELVELIN
{
    public partial class Devices_ConfigSets_ScanService_ScanTemplate_DistribDestinationCtrl
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _DistributionList;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnNewClick;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;

        protected global::System.Web.UI.WebControls.GridView _DistribDestinationGridview;

        protected global::System.Web.UI.WebControls.CustomValidator _CustomValidator;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _DistributionEdit;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;

        protected global::System.Web.UI.WebControls.Table EditDistribTable;

        protected global::Obrefen.VELVELIN.Devices_ConfigSets_ScanService_FileShareCtrl FileShareCtrl1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _DistributionDelete;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LbDeleteConfirm;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnSave;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
    }
}
