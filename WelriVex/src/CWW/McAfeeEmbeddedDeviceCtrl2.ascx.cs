using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib;
using System.Net;
namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Security_McAfeeEmbeddedDeviceCtrl2 : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Device address read once in OnInit and reused when the page renders; it is passed to the
        /// security query as the device key.
        /// </summary>
        string printersIP = "";
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            printersIP = SmartConfigSet.SmartProtocol.DiscoveryInfo.IPAddress;
        }
        protected override void OnPreRender(EventArgs e)
        {
            string eposerver = "";
            EmbedSecurityServiceConfig layer = EmbedSecurityServiceConfig.SDE_UNKNOWN;
            bool enabled = false;
            EPOServerStatus epoStatus = EPOServerStatus.SDE_UNKNOWN;
            // Queries the device for its security layer, policy server status, enabled flag and
            // server URL; when this returns false the values shown are still the defaults set
            // above.
            bool ACSretrieved = SecurityAlert.GetEmbeddedSecurityConfiguration(printersIP, ref layer, ref epoStatus, ref enabled, ref eposerver);
            // Keeps only the host part of the URL, so the local-host check and the label get a
            // bare name.
            eposerver = ExtractDomainNameFromURL(eposerver);
            if (eposerver == "")
            {
                eposerver = getString("SDE_NOT_REGISTERED");
            }
            else
            {
                if (IsLocalHostnameOrIpAddress(eposerver))
                {
                    // Shows, for example, "srv01 (This server)" when the policy server resolves to
                    // the machine running this site.
                    eposerver = eposerver + " (" + getString("SDE_THIS_SERVER") + ")";
                }
            }
            // A failed query overrides the server text from above and shows the warning row
            // instead.
            if (!ACSretrieved)
            {
                mWarningRow.Visible = true;
                eposerver = getString("SDE_NA");
            }

            _lblEnabledEPO.Text = getString(epoStatus.ToString());
            _lblEnabled.Text = enabled ? getString("SDE_YES") : getString("SDE_NO");
            _LblAuditLogOnMachine.Text = SmartConfigSet.SmartSecurity.McAfee.AuditLogOnValue ? getString("SDE_YES") : getString("SDE_NO");
            _LblSecurityLevel.Text = getString(layer.ToString());
            _lblServer.Text = string.IsNullOrEmpty(eposerver) ? getString("SDE_NA") : eposerver;
            _lblEnabledEPO.Visible = true;
            _lblEnabled.Visible = true;
            _LblSecurityLevel.Visible = true;
            _lblServer.Visible = true;
            base.OnPreRender(e);
        }

        public static string ExtractDomainNameFromURL(string Url)
        {
            if (Url.Contains("://"))
            {
                Url = Url.Split(new[] { "://" }, 2, StringSplitOptions.None)[1];
            }
            return Url.Split(new[] { '/' })[0];
        }

        /// <summary>
        /// True when the host resolves to a loopback address or to any address of this machine.
        /// Lookup errors are logged and count as not local; two DNS lookups run on every render.
        /// </summary>
        public static bool IsLocalHostnameOrIpAddress(string hostOrIp)
        {
            try
            {
                IPAddress[] iPAddresses = Dns.GetHostEntry(hostOrIp).AddressList;
                IPAddress[] iPAddresses2 = Dns.GetHostEntry(Environment.GetEnvironmentVariable("COMPUTERNAME")).AddressList;


                foreach (IPAddress ipAddress in iPAddresses)
                {
                    // Loopback is checked first, so "localhost" matches without comparing against
                    // this machine's address list.
                    if (IPAddress.IsLoopback(ipAddress))
                    {
                        return true;
                    }

                    foreach (IPAddress ia in iPAddresses2)
                    {
                        if (ipAddress.Equals(ia))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (ArgumentNullException exc)
            {
                ErrorLog.getInstance().logInfo(exc.Message);
            }
            catch (System.Net.Sockets.SocketException exc)
            {
                ErrorLog.getInstance().logInfo(exc.Message);
            }
            catch (FormatException exc)
            {
                ErrorLog.getInstance().logInfo(exc.Message);
            }

            return false;
        }

    }
}
