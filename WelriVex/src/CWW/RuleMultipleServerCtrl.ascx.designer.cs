namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_ScanService_EmbeddedFax_RuleMultipleServerCtrl
	{
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
		protected global::System.Web.UI.WebControls.Table table2;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdForwardingRule1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head4;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body4;
		protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl _Rule1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox7;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head8;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body6;
		protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl _Rule2;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox5;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head6;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body7;
		protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl _Rule3;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox6;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head7;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body8;
		protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl _Rule4;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox8;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head9;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body9;
		protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl _Rule5;
	}
}
