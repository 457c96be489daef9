// GENERATED-SKELETON
// ProtocolService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ProtocolService
    {
        public ProtocolService() { }

        public ProtocolService(object p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            throw new NotImplementedException();
        }

        public object AddressBookService { get; set; }

        public object AirprintIBeaconService { get; set; }

        public object AirprintMopriaService { get; set; }

        public object AppleTalkService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationTypeService AuthenticationTypeService { get; set; }

        public object CloudBrowsingServices { get; set; }

        public object CompressService { get; set; }

        public object EthernetService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FTPService FTPService { get; set; }

        public object GoogleCloudPrintService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.HttpProxyService HttpEthernetProxyService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.HttpProxyService HttpProxyService { get; set; }

        public object HttpService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.HttpProxyService HttpWifiInfraProxyService { get; set; }

        public object HttpsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IPPService IPPService { get; set; }

        public string IpAddress { get; set; }

        public object IpSuiteService { get; set; }

        public object IpV6SuiteService { get; set; }

        public object LdapDirectoryServices { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LprService LprService { get; set; }

        public object NFCService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NetBiosApplicationService NetBiosApplicationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NetBiosService NetBiosService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NetwareApplicationService NetwareApplicationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NetwareService NetwareService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PDLBannerPageService PDLBannerPageService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PDLSwitchingService PDLSwitchingService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PlaceTemporaryHoldonWhichJobsService PlaceTemporaryHoldonWhichJobsService { get; set; }

        public object Pop3Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.Port9100Service Port9100Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrintFromUSBService PrintFromUSBService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrintToUSBService PrintToUSBService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RequireAuthenticationService RequireAuthenticationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SFTPFillingService SFTPFillingService { get; set; }

        public object SMBFilingService { get; set; }

        public object SlpService { get; set; }

        public object SmtpServerService { get; set; }

        public object TelnetService { get; set; }

        public object TrapsService { get; set; }

        public object UpnpService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.UsbProtocolService UsbProtocolService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ValidationLocationService ValidationLocationService { get; set; }

        public object WSDPrintService { get; set; }

        public object WSDService { get; set; }

        public object WifiService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.WinsService WinsService { get; set; }

        public object WirelessService { get; set; }
    }
}
