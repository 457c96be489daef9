using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.XPath;
using Obrefen.CWW.CWWLib;
using MimeZo.Models;
using Obrefen.Gardetra.WidgetsServerControls;



namespace Obrefen.CWW
{
    public partial class NextDMConfigSetBaseCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Selects the protocol sub-tab named by hidSubTab and sets each of its settings panels to
        /// open or closed. A panel opens when the saved search matched it, or for every panel when
        /// the UnfoldPanel session flag is true. Otherwise it closes. Only the selected sub-tab's
        /// panels are touched.
        /// </summary>
        private void SubtabSelectionForProtocolTab()
        {
            // Convert.ToInt32 returns 0 for a null string, so that case falls to the default
            // branch. An empty or non-numeric value throws a FormatException instead. Any number
            // outside 1 to 6 also takes the default branch.
            switch (Convert.ToInt32(hidSubTab.Value))
            {
                //Supported Models
                case 1:
                    // The tab is marked selected before its panels are set up, and it stays
                    // selected whatever the search holds.
                    TabNavSupportedModels.Selected = true;
                    ((BoundBox)SupportedModelsCtrl1.FindControl("boxSupportedModels")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    // ParentId picks the sub-tab's group in the search results, and 26 is
                    // Supported Models. SubTabGroupId then names a panel inside that group. For
                    // example, an entry with ParentId 26 and SubTabGroupId 1 opens
                    // boxSupportedModels.
                    List<int> lstSupportedModels = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                                                                     .Where(sCol => sCol.ParentId == 26).Select(sCol => sCol.SubTabGroupId).ToList();

                    // The OR means UnfoldPanel overrides the search. When the flag is true, the
                    // panel opens even if the search matched nothing. An empty search list with
                    // the flag false closes every panel.
                    if (lstSupportedModels.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)SupportedModelsCtrl1.FindControl("boxSupportedModels")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)SupportedModelsCtrl1.FindControl("boxSupportedModels")).Type = CollapseType.Close;
                    }
                    // Each case ends in break, because C# does not let control fall through into
                    // the next sub-tab's setup.
                    break;

                //IP Network
                case 2:
                    // Every panel in this tab is switched to the two-level collapsible style
                    // first, then given its open or closed state below.
                    TabNavIPNetwork.Selected = true;
                    ((BoundBox)IPNetworkCtrl1.FindControl("TcpIpCtrl1").FindControl("boxTCPIP")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)IPNetworkCtrl1.FindControl("DNSCtrl1").FindControl("boxDNS")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)IPNetworkCtrl1.FindControl("DNSCtrl1").FindControl("boxDHCPDDNS")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)IPNetworkCtrl1.FindControl("ZeroConfCtrl").FindControl("boxIPv6")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)IPNetworkCtrl1.FindControl("IPv6Ctrl1").FindControl("boxIPv6TCPIP")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)IPNetworkCtrl1.FindControl("IPv6Ctrl1").FindControl("boxIPV6DNS")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)IPNetworkCtrl1.FindControl("IPv6Ctrl1").FindControl("boxDHCPSearchDomains")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)IPNetworkCtrl1.FindControl("HttpCtrl1").FindControl("boxHTTP")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)IPNetworkCtrl1.FindControl("SLPCtrl1").FindControl("boxSLP")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)IPNetworkCtrl1.FindControl("UPnPCtrl1").FindControl("boxUPnP")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)IPNetworkCtrl1.FindControl("WiFiDirectCtrl1").FindControl("Wifi")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)IPNetworkCtrl1.FindControl("TelnetCtrl1").FindControl("boxTelnet")).BoxType = BoxSurroundType.TwoLevelCollapsible;

                    // ParentId 27 is the IP Network group. Each SubTabGroupId below maps to one
                    // panel, and the numbers skip 7. An entry with group 7 therefore opens nothing
                    // here.
                    List<int> lstIPNetwork = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                                             .Where(sCol => sCol.ParentId == 27).Select(sCol => sCol.SubTabGroupId).ToList();

                    // The same open-or-close rule repeats for each IP Network panel below. Each
                    // block tests its own SubTabGroupId against the list built once above.
                    if (lstIPNetwork.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("TcpIpCtrl1").FindControl("boxTCPIP")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("TcpIpCtrl1").FindControl("boxTCPIP")).Type = CollapseType.Close;
                    }

                    if (lstIPNetwork.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("DNSCtrl1").FindControl("boxDNS")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("DNSCtrl1").FindControl("boxDNS")).Type = CollapseType.Close;
                    }

                    if (lstIPNetwork.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("DNSCtrl1").FindControl("boxDHCPDDNS")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("DNSCtrl1").FindControl("boxDHCPDDNS")).Type = CollapseType.Close;
                    }

                    // Id 4 maps to the box named boxIPv6 inside ZeroConfCtrl. This is a different
                    // box from the ones inside IPv6Ctrl1.
                    if (lstIPNetwork.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("ZeroConfCtrl").FindControl("boxIPv6")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("ZeroConfCtrl").FindControl("boxIPv6")).Type = CollapseType.Close; ;
                    }

                    // Ids 5, 6 and 8 all map to panels inside IPv6Ctrl1.
                    if (lstIPNetwork.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("IPv6Ctrl1").FindControl("boxIPv6TCPIP")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("IPv6Ctrl1").FindControl("boxIPv6TCPIP")).Type = CollapseType.Close;
                    }

                    if (lstIPNetwork.Exists(p => p.Equals(6)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("IPv6Ctrl1").FindControl("boxIPV6DNS")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("IPv6Ctrl1").FindControl("boxIPV6DNS")).Type = CollapseType.Close;
                    }

                    if (lstIPNetwork.Exists(p => p.Equals(8)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("IPv6Ctrl1").FindControl("boxDHCPSearchDomains")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("IPv6Ctrl1").FindControl("boxDHCPSearchDomains")).Type = CollapseType.Close;
                    }

                    // Ids 9 to 13 map in order to HTTP, SLP, UPnP, Wi-Fi Direct and Telnet.
                    if (lstIPNetwork.Exists(p => p.Equals(9)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("HttpCtrl1").FindControl("boxHTTP")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("HttpCtrl1").FindControl("boxHTTP")).Type = CollapseType.Close;
                    }

                    if (lstIPNetwork.Exists(p => p.Equals(10)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("SLPCtrl1").FindControl("boxSLP")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("SLPCtrl1").FindControl("boxSLP")).Type = CollapseType.Close;
                    }

                    if (lstIPNetwork.Exists(p => p.Equals(11)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("UPnPCtrl1").FindControl("boxUPnP")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("UPnPCtrl1").FindControl("boxUPnP")).Type = CollapseType.Close;
                    }

                    if (lstIPNetwork.Exists(p => p.Equals(12)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("WiFiDirectCtrl1").FindControl("Wifi")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("WiFiDirectCtrl1").FindControl("Wifi")).Type = CollapseType.Close;
                    }

                    if (lstIPNetwork.Exists(p => p.Equals(13)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("TelnetCtrl1").FindControl("boxTelnet")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("TelnetCtrl1").FindControl("boxTelnet")).Type = CollapseType.Close; ;
                    }

                    // The wireless and Ethernet panels get an open or closed state here, but the
                    // BoxType block above does not list them.
                    if (lstIPNetwork.Exists(p => p.Equals(14)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("WirelessCtrl1").FindControl("boxWireless")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("WirelessCtrl1").FindControl("boxWireless")).Type = CollapseType.Close;
                    }
                    
                    if (lstIPNetwork.Exists(p => p.Equals(15)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)IPNetworkCtrl1.FindControl("EthernetCtrl").FindControl("boxEthernet")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)IPNetworkCtrl1.FindControl("EthernetCtrl").FindControl("boxEthernet")).Type = CollapseType.Close;
                    }

                    break;

                //Other Network
                case 3:
                    // Most panels here sit inside a child user control and are found in two steps.
                    // boxNFC sits directly on OtherNetworkCtrl1, so it takes one step.
                    TabNavOtherNetwork.Selected = true;
                    ((BoundBox)OtherNetworkCtrl1.FindControl("boxNFC")).BoxType = BoxSurroundType.TwoLevelCollapsible;

                    ((BoundBox)OtherNetworkCtrl1.FindControl("AppleTalkCtrl1").FindControl("boxAppleTalk")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)OtherNetworkCtrl1.FindControl("GoogleCloudPrint").FindControl("boxGoogleCloudPrint")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)OtherNetworkCtrl1.FindControl("MSNetworkingCtrl1").FindControl("boxMSNetworking")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)OtherNetworkCtrl1.FindControl("WINSCtrl1").FindControl("boxWINS")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)OtherNetworkCtrl1.FindControl("NetwareCtrl1").FindControl("boxNetware")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)OtherNetworkCtrl1.FindControl("SMBCtrl").FindControl("boxSMBFiling")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)OtherNetworkCtrl1.FindControl("MopriaAirprintCtrl1").FindControl("boxMopriaAirprint")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)OtherNetworkCtrl1.FindControl("AirprintIBeaconCtrl1").FindControl("boxAirprintIBeacon")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)OtherNetworkCtrl1.FindControl("CloudBrowsingCtrl").FindControl("boxCloudBrowsing")).BoxType = BoxSurroundType.TwoLevelCollapsible;

                    // ParentId 28 is the Other Network group. The numbers follow the order of the
                    // if blocks below, not the order of the BoxType lines above. For example, 6
                    // maps to boxNFC, although NFC is set up first.
                    List<int> lstOtherNetwork = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                                               .Where(sCol => sCol.ParentId == 28).Select(sCol => sCol.SubTabGroupId).ToList();

                    // Ids 1 to 5 map in order to AppleTalk, the cloud print service, MS
                    // networking, WINS and Netware.
                    if (lstOtherNetwork.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("AppleTalkCtrl1").FindControl("boxAppleTalk")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("AppleTalkCtrl1").FindControl("boxAppleTalk")).Type = CollapseType.Close;
                    }

                    if (lstOtherNetwork.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("GoogleCloudPrint").FindControl("boxGoogleCloudPrint")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("GoogleCloudPrint").FindControl("boxGoogleCloudPrint")).Type = CollapseType.Close;
                    }

                    if (lstOtherNetwork.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("MSNetworkingCtrl1").FindControl("boxMSNetworking")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("MSNetworkingCtrl1").FindControl("boxMSNetworking")).Type = CollapseType.Close;
                    }

                    if (lstOtherNetwork.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("WINSCtrl1").FindControl("boxWINS")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("WINSCtrl1").FindControl("boxWINS")).Type = CollapseType.Close;
                    }

                    if (lstOtherNetwork.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("NetwareCtrl1").FindControl("boxNetware")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("NetwareCtrl1").FindControl("boxNetware")).Type = CollapseType.Close;
                    }

                    if (lstOtherNetwork.Exists(p => p.Equals(6)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)OtherNetworkCtrl1.FindControl("boxNFC")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("boxNFC")).Type = CollapseType.Close;
                    }

                    if (lstOtherNetwork.Exists(p => p.Equals(7)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)OtherNetworkCtrl1.FindControl("SMBCtrl").FindControl("boxSMBFiling")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("SMBCtrl").FindControl("boxSMBFiling")).Type = CollapseType.Close;
                    }
                    // Ids 8 to 10 map to the Mopria and AirPrint box, the AirPrint iBeacon box and
                    // cloud browsing.
                    if (lstOtherNetwork.Exists(p => p.Equals(8)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)OtherNetworkCtrl1.FindControl("MopriaAirprintCtrl1").FindControl("boxMopriaAirprint")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("MopriaAirprintCtrl1").FindControl("boxMopriaAirprint")).Type = CollapseType.Close;
                    }

                    if (lstOtherNetwork.Exists(p => p.Equals(9)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)OtherNetworkCtrl1.FindControl("AirprintIBeaconCtrl1").FindControl("boxAirprintIBeacon")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("AirprintIBeaconCtrl1").FindControl("boxAirprintIBeacon")).Type = CollapseType.Close;
                    }
                    if (lstOtherNetwork.Exists(p => p.Equals(10)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)OtherNetworkCtrl1.FindControl("CloudBrowsingCtrl").FindControl("boxCloudBrowsing")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)OtherNetworkCtrl1.FindControl("CloudBrowsingCtrl").FindControl("boxCloudBrowsing")).Type = CollapseType.Close;
                    }
                    break;

                //Print Network
                case 4:
                    // LPR, IP direct, IPP and print-from-USB boxes sit directly on PrintCtrl1.
                    // FTP, SFTP and WSD sit inside child controls.
                    TabNavPrint.Selected = true;
                    ((BoundBox)PrintCtrl1.FindControl("boxLPR")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)PrintCtrl1.FindControl("boxIPDirect")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)PrintCtrl1.FindControl("boxIPP")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)PrintCtrl1.FindControl("boxPrintFromUSB")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)PrintCtrl1.FindControl("FtpCtrl1").FindControl("boxFtp")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)PrintCtrl1.FindControl("SFTPCtrl2").FindControl("boxFtp")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)PrintCtrl1.FindControl("WSDCtrl1").FindControl("boxWSD")).BoxType = BoxSurroundType.TwoLevelCollapsible;

                    // ParentId 29 is the Print group. Number 7 maps to boxPrintFromUSB, which
                    // comes fourth in the BoxType list above, so the ids do not follow control
                    // order.
                    List<int> lstPrintNetwork = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                                               .Where(sCol => sCol.ParentId == 29).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (lstPrintNetwork.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)PrintCtrl1.FindControl("boxLPR")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)PrintCtrl1.FindControl("boxLPR")).Type = CollapseType.Close;
                    }
                    if (lstPrintNetwork.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)PrintCtrl1.FindControl("boxIPDirect")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)PrintCtrl1.FindControl("boxIPDirect")).Type = CollapseType.Close;
                    }

                    if (lstPrintNetwork.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)PrintCtrl1.FindControl("boxIPP")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)PrintCtrl1.FindControl("boxIPP")).Type = CollapseType.Close;
                    }

                    if (lstPrintNetwork.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)PrintCtrl1.FindControl("FtpCtrl1").FindControl("boxFtp")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)PrintCtrl1.FindControl("FtpCtrl1").FindControl("boxFtp")).Type = CollapseType.Close;
                    }

                    // FtpCtrl1 and SFTPCtrl2 both hold a box named boxFtp. The parent control is
                    // what tells the two panels apart, and ids 4 and 5 choose between them.
                    if (lstPrintNetwork.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)PrintCtrl1.FindControl("SFTPCtrl2").FindControl("boxFtp")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)PrintCtrl1.FindControl("SFTPCtrl2").FindControl("boxFtp")).Type = CollapseType.Close;
                    }

                    if (lstPrintNetwork.Exists(p => p.Equals(6)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)PrintCtrl1.FindControl("WSDCtrl1").FindControl("boxWSD")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)PrintCtrl1.FindControl("WSDCtrl1").FindControl("boxWSD")).Type = CollapseType.Close;
                    }

                    if (lstPrintNetwork.Exists(p => p.Equals(7)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)PrintCtrl1.FindControl("boxPrintFromUSB")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)PrintCtrl1.FindControl("boxPrintFromUSB")).Type = CollapseType.Close;
                    }

                    break;

                //Misc. Network
                case 5:
                    // The LDAP and compression boxes have ids that start with an underscore. The
                    // FindControl lookups must use those exact ids.
                    TabNavEmailExternalServers.Selected = true;
                    ((BoundBox)ExternalServerCtrl1.FindControl("SmtpCtrl1").FindControl("boxSMTP")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)ExternalServerCtrl1.FindControl("Pop3Ctrl1").FindControl("boxPop3")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)ExternalServerCtrl1.FindControl("ProxyServerMultipleSetupCtrl1").FindControl("boxMultipleProxies")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)ExternalServerCtrl1.FindControl("LdapCtrl").FindControl("_boxLdap")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)ExternalServerCtrl1.FindControl("CompressionCtrl1").FindControl("_boxCompression")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)ExternalServerCtrl1.FindControl("AddressBookCtrl").FindControl("boxAddressbookPolicy")).BoxType = BoxSurroundType.TwoLevelCollapsible;


                    // ParentId 30 is the e-mail and external servers group, which the case label
                    // calls Misc. Network.
                    List<int> lstMisNetwork = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                                           .Where(sCol => sCol.ParentId == 30).Select(sCol => sCol.SubTabGroupId).ToList();
                    // Ids 1 to 6 map in order to SMTP, POP3, proxies, LDAP, compression and
                    // address book policy.
                    if (lstMisNetwork.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)ExternalServerCtrl1.FindControl("SmtpCtrl1").FindControl("boxSMTP")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)ExternalServerCtrl1.FindControl("SmtpCtrl1").FindControl("boxSMTP")).Type = CollapseType.Close;
                    }
                    if (lstMisNetwork.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)ExternalServerCtrl1.FindControl("Pop3Ctrl1").FindControl("boxPop3")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)ExternalServerCtrl1.FindControl("Pop3Ctrl1").FindControl("boxPop3")).Type = CollapseType.Close;
                    }
                    if (lstMisNetwork.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)ExternalServerCtrl1.FindControl("ProxyServerMultipleSetupCtrl1").FindControl("boxMultipleProxies")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)ExternalServerCtrl1.FindControl("ProxyServerMultipleSetupCtrl1").FindControl("boxMultipleProxies")).Type = CollapseType.Close;
                    }
                    if (lstMisNetwork.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)ExternalServerCtrl1.FindControl("LdapCtrl").FindControl("_boxLdap")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)ExternalServerCtrl1.FindControl("LdapCtrl").FindControl("_boxLdap")).Type = CollapseType.Close;
                    }
                    if (lstMisNetwork.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)ExternalServerCtrl1.FindControl("CompressionCtrl1").FindControl("_boxCompression")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)ExternalServerCtrl1.FindControl("CompressionCtrl1").FindControl("_boxCompression")).Type = CollapseType.Close;
                    }
                    if (lstMisNetwork.Exists(p => p.Equals(6)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {

                        ((BoundBox)ExternalServerCtrl1.FindControl("AddressBookCtrl").FindControl("boxAddressbookPolicy")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)ExternalServerCtrl1.FindControl("AddressBookCtrl").FindControl("boxAddressbookPolicy")).Type = CollapseType.Close;
                    }
                    break;

                //Traps Network
                case 6:
                    // Both trap panels sit directly on TrapCtrl1, so each needs only one
                    // FindControl step.
                    TabNavTraps.Selected = true;
                    ((BoundBox)TrapCtrl1.FindControl("boxTrap")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    ((BoundBox)TrapCtrl1.FindControl("_TrapList")).BoxType = BoxSurroundType.TwoLevelCollapsible;

                    // ParentId 31 is the Traps group. Id 1 maps to the trap settings box and id 2
                    // to the trap list.
                    List<int> lstTrapNetwork = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                                          .Where(sCol => sCol.ParentId == 31).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (lstTrapNetwork.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)TrapCtrl1.FindControl("boxTrap")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)TrapCtrl1.FindControl("boxTrap")).Type = CollapseType.Close;
                    }
                    if (lstTrapNetwork.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)TrapCtrl1.FindControl("_TrapList")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)TrapCtrl1.FindControl("_TrapList")).Type = CollapseType.Close;
                    }
                    break;

                //Supported Models
                default:
                    TabNavSupportedModels.Selected = true;
                    ((BoundBox)SupportedModelsCtrl1.FindControl("boxSupportedModels")).BoxType = BoxSurroundType.TwoLevelCollapsible;
                    // The same search lookup as case 1, held in its own variable because switch
                    // sections share one scope.
                    List<int> lstSupportedModels1 = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                                                                     .Where(sCol => sCol.ParentId == 26).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (lstSupportedModels1.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)SupportedModelsCtrl1.FindControl("boxSupportedModels")).Type = CollapseType.Open;
                    }
                    else
                    {
                        ((BoundBox)SupportedModelsCtrl1.FindControl("boxSupportedModels")).Type = CollapseType.Close;
                    }
                    break;
            }

        }
    }
}
