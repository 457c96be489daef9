using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// The page that hosts the IP network sub-controls and reports the apply result for the IP
    /// network settings.
    /// </summary>
    public class Devices_ConfigSets_Protocol_IPNetworkCtrl : CWWConfigSetBaseCtrl
    {
        #region Private variables

        #endregion

        #region Public variables

        #endregion

        #region Protected variables

        protected Table _IPNetworkTable;
        protected Controls.ConfigSetItemCtrl _IPNetworkError;
        protected Devices_ConfigSets_Protocol_IPNetwork_TcpIpCtrl TcpIpCtrl1;
        protected Devices_ConfigSets_Protocol_IPNetwork_DNSCtrl DNSCtrl1;
        protected Obrefen.VELVELIN.Devices_ConfigSets_Protocol_IPNetwork_ZeroConfCtrl ZeroConfCtrl;
        protected Devices_ConfigSets_Protocol_IPNetwork_EthernetCtrl EthernetCtrl;
        protected Obrefen.VELVELIN.Devices_ConfigSets_Protocol_IPNetwork_IPv6Ctrl IPv6Ctrl1;
        protected Devices_ConfigSets_Protocol_IPNetwork_HttpCtrl HttpCtrl1;
        protected Devices_ConfigSets_Protocol_IPNetwork_SLPCtrl SLPCtrl1;
        protected Obrefen.VELVELIN.Devices_ConfigSets_Protocol_IPNetwork_UPnPCtrl UPnPCtrl1;
        protected Devices_ConfigSets_Protocol_IPNetwork_WifiDirectCtrl WiFiDirectCtrl1;
        protected Devices_ConfigSets_Protocol_OtherNetwork_TelnetCtrl TelnetCtrl1;
        protected Devices_ConfigSets_Protocol_IPNetwork_WirelessCtrl WirelessCtrl1;


        #endregion

        #region Constructors

        #endregion

        #region Public properties

        #endregion

        #region Private properties

        #endregion

        #region Protected properties

        #endregion

        #region Event Handlers

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Template editing has no single printer, so the per-device lookup is skipped.
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)//for config set edit mode, permission will be check by base ctrl
            {
                Printer pDev = new Printer(PrinterID);
                // Telnet is shown only for printers whose maker ID is 11.
                TelnetCtrl1.Visible = ((pDev.p_manufacturerID == 11));
                // Passes the DNS controls that depend on the IP source to the TCP/IP control, but
                // only when both controls exist on the page.
                if (TcpIpCtrl1 != null && DNSCtrl1 != null)
                    TcpIpCtrl1.IPSourceDependentDNSControlsList = DNSCtrl1.IPSourceDependentControls;
            }
        }
        public override bool HasErrors()
        {
            base.SetResults(SmartConfigSet.SmartProtocol.IPNetwork.ConfigSetApplyResult);
            return base.HasErrors();
        }
        #endregion

        #region Public methods

        #endregion

        #region Private methods

        #endregion

        #region Protected methods

        #endregion
    }
}
