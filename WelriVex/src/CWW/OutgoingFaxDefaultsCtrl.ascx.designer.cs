namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_ScanService_EmbeddedFax_OutgoingFaxDefaultsCtrl
	{
		public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
		protected global::System.Web.UI.WebControls.Table table1;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtAutomaticRedialAttempts;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdSendHeaderTextEnable;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtSendHeaderText;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdBatchSendEnable;
	}
}
