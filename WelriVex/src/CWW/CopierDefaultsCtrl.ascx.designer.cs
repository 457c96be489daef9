namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_Other_HPDefaults_CopierDefaultsCtrl
	{
		public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxCopierDefaults;

		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;

		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;

		protected global::System.Web.UI.WebControls.Table tableCopierDefaults;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdCopyJobAutoInterrupt;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdCopyJobScanAhead;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _NtxtDefaultCopierCopies;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDefaultCopyCollation;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDefaultCopyOutputMediaSize;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDefaultEdgeToEdgeSetting;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDefaultNumberOfSides;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDefaultOriginalContent;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdHoldOffPrintJobsDuringCopy;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _NtxtHoldOffTime;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdInterruptCopyJobs;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _NtxtResetCopySendTimeout;

		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _NtxtResetCopyTimeout;
	}
}
