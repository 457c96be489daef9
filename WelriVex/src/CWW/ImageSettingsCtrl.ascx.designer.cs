namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_ScanService_ScanToFile_ImageSettingsCtrl
	{
		public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxImage;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
		protected global::System.Web.UI.WebControls.Table ImageTable;
		protected global::System.Web.UI.WebControls.Panel Panel1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
		protected global::System.Web.UI.WebControls.Table table1;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdLightenDarken;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdSharpness;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdSaturation;
		protected global::System.Web.UI.WebControls.Panel ImagePanel;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _DefaultRepo;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
		protected global::System.Web.UI.WebControls.Table table2;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdBgImageSupress;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdContrast;
		protected global::System.Web.UI.WebControls.Panel ImagePanel1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdQuality;
		protected global::System.Web.UI.WebControls.Panel Panel2;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head4;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body4;
		protected global::System.Web.UI.WebControls.Table table3;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdConfirmationSheet;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdSaveJobRepository;
	}
}
