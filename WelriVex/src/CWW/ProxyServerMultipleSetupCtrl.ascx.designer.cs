namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_ExternalServer_ProxyServerMultipleSetupCtrl
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMultipleProxies;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected global::System.Web.UI.WebControls.Table _tblLdapServers;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_ProxyServerCtrl _ProxyServerCtrl1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _boxPrimaryServer;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head _boxPrimaryServerHeader;
        protected global::Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_ProxyServerCtrl _ProxyServerCtrlWIFIInfra;
    }
}
