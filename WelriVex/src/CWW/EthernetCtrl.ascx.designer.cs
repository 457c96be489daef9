namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_IPNetwork_EthernetCtrl
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxEthernet;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected global::System.Web.UI.WebControls.Table WirelessTable;
        protected global::System.Web.UI.WebControls.TableRow RowEnabled;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdRatedSpeed;
    }
}
