// ProtocolService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ProtocolService
    {
        private readonly Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem _ctorArg2_1;

        private readonly object _ctorArg2_0;

        public ProtocolService() { }

        public ProtocolService(object p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            _ctorArg2_0 = p0;
            _ctorArg2_1 = p1;
        }

        public Obrefen.CWW.Discovery.ConfigSet.AddressBookService AddressBookService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AirprintIBeaconService AirprintIBeaconService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AirprintMopriaService AirprintMopriaService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AppleTalkService AppleTalkService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationTypeService AuthenticationTypeService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.CloudBrowsingServices CloudBrowsingServices { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.CompressService CompressService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EthernetService EthernetService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FTPService FTPService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.GoogleCloudPrintService GoogleCloudPrintService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.HttpProxyService HttpEthernetProxyService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.HttpProxyService HttpProxyService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.HttpService HttpService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.HttpProxyService HttpWifiInfraProxyService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.HttpsService HttpsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IPPService IPPService { get; set; }

        public string IpAddress { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IpSuiteService IpSuiteService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IpV6SuiteService IpV6SuiteService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LdapDirectoryServices LdapDirectoryServices { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LprService LprService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NFCService NFCService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NetBiosApplicationService NetBiosApplicationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NetBiosService NetBiosService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NetwareApplicationService NetwareApplicationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NetwareService NetwareService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PDLBannerPageService PDLBannerPageService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PDLSwitchingService PDLSwitchingService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PlaceTemporaryHoldonWhichJobsService PlaceTemporaryHoldonWhichJobsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.Pop3Service Pop3Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.Port9100Service Port9100Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrintFromUSBService PrintFromUSBService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrintToUSBService PrintToUSBService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RequireAuthenticationService RequireAuthenticationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SFTPFillingService SFTPFillingService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SMBFilingService SMBFilingService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SlpService SlpService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SmtpServerService SmtpServerService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TelnetService TelnetService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TrapsService TrapsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.UpnpService UpnpService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.UsbProtocolService UsbProtocolService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ValidationLocationService ValidationLocationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.WSDPrintService WSDPrintService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.WSDService WSDService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.WifiService WifiService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.WinsService WinsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.WirelessService WirelessService { get; set; }
    }
}
