namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_IPNetwork_WifiDirectCtrl
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox Wifi;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected global::System.Web.UI.WebControls.Table UPnPTable;
        protected global::System.Web.UI.WebControls.TableRow RowEnabled;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdWifiDirectEnabled;
        protected global::System.Web.UI.WebControls.TableRow RowMessage;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdWifiEnabledMessage;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtSubnetAddressPrefix;
        protected global::System.Web.UI.WebControls.TableRow DisplayPswdRowEnabled;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDisplayWiFiDirectPassword;
        protected global::System.Web.UI.WebControls.TableRow DisplayPswdRowMessage;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdWifiDisplayPswdMessage;
    }
}
