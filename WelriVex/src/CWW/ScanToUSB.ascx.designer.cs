namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_ScanService_ScanToUSB_ScanToUSBCtrl
	{
		protected Devices_ConfigSets_ScanService_ApplicableSettingsCtrl ApplicableSettings;

		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxScanToUSB;

		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;

		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;

		protected System.Web.UI.WebControls.Table tableSettings;

		protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnabled;
	}
}
