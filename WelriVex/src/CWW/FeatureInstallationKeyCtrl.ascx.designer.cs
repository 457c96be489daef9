namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Default_FeatureInstallationKeyCtrl
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMultinational;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body4;
        protected global::System.Web.UI.WebControls.Table FeatureInstallationTable;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _allowprintfileupdate;
        protected global::System.Web.UI.WebControls.Table _tblallowprintfileupdateValues;
        protected global::System.Web.UI.WebControls.RadioButton _rdoEnabled;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblEnabled;
        protected global::System.Web.UI.WebControls.RadioButton _rdoDisabled;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblDisabled;
        protected global::System.Web.UI.WebControls.Table _tblallowprintfileupdateView;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblValue;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
    }
}
