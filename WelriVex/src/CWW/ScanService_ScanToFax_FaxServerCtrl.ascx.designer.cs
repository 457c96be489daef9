namespace Obrefen.CWW
{

	public partial class Devices_ConfigSets_ScanService_ScanToFax_FaxServerCtrl
	{
		public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxFaxServer;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
		protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_FileShareCtrl _FaxServer;
	}
}
