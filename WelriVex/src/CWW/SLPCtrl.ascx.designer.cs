namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_IPNetwork_SLPCtrl
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxSLP;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;

        protected global::System.Web.UI.WebControls.Table SLPTable;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdSLPEnabled;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDirectoryAgent;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtSLPPort;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtScope1;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtScope2;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtScope3;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdMulticastEnabled;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtMulticastRadius;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtMulticaskMTU;
    }
}
