// IDiscovery: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public interface IDiscovery
    {
        void AddComputerAsync(bool p0, string p1, string p2);
        void AddComputerAsync(bool p0, string p1, string p2, string p3, object p4);
        void AddDeviceSnmpV3(Obrefen.CWW.Discovery.IXrxAddress p0, object p1, string p2, string p3, string p4, string p5, bool p6, string p7, string p8, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p9, out Obrefen.CWW.Discovery.E_AddDeviceStatus p10);
        bool AddDeviceSyncViaSnmpV1V2(Obrefen.CWW.Discovery.IXrxAddress p0, string p1, string p2, Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p3, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p4, out Obrefen.CWW.Discovery.E_AddDeviceStatus p5, out int p6);
        bool AddDeviceSyncViaSnmpV1V2(string p0, string p1, string p2, Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p3, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p4, out Obrefen.CWW.Discovery.E_AddDeviceStatus p5, out int p6);
        void AddDeviceViaIPP(Obrefen.CWW.Discovery.IXrxAddress p0, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p1, out Obrefen.CWW.Discovery.E_AddDeviceStatus p2);
        void AddDevices(System.Collections.ArrayList p0, System.Collections.ArrayList p1, object p2, bool p3, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p4);
        void ChangeMethodComment(int p0, string p1);
        void ChangeMethodName(int p0, string p1);
        void ClearDatabase();
        int CreateMethod(string p0, object p1);
        void DeleteDevice(string p0);
        void DeleteDevice(string p0, string p1, bool p2, out Obrefen.CWW.Discovery.DEVICESTATUS p3, out Obrefen.CWW.Discovery.E_TRISTATE p4);
        void DiscoverNow(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0);
        void DiscoverNow(string p0, string p1);
        void DiscoverNow(string p0, string p1, bool p2);
        void DiscoverNow(string p0);
        void DiscoverNow(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0, string p1, bool p2 = false);
        void FindSNMPv3SettingsByIPAddress(string p0, out bool p1, out string p2, out string p3, out string p4, out string p5, out string p6, out string p7, out bool p8);
        void FindSNMPv3SettingsByIpxAddress(string p0, string p1, out bool p2, out string p3, out string p4, out string p5, out string p6, out string p7, out string p8, out bool p9);
        bool FindSNMPv3SettingsByMacAddress(string p0, out bool p1, out string p2, out string p3, out string p4, out string p5, out string p6, out string p7, out bool p8);
        void GetAllLocalNetProperties(out bool p0, out string p1, out string p2, out string p3, out string p4, out string[] p5, out string[] p6, out bool p7, out string p8, out string p9, out string p10, out string[] p11, out string p12);
        System.Collections.Specialized.StringCollection GetAllVisibleDiscoveryMethodNames(object p0);
        int[] GetAllVisibleDiscoveryMethodPks();
        int[] GetAllVisibleDiscoveryMethodPks(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0);
        bool GetAutoImportBit(int p0);
        void GetBroadcastProperties(int p0, out Obrefen.Net.Address.IAddressList p1, out System.Collections.ArrayList p2);
        void GetCompDiscProperties(out Obrefen.CWW.Discovery.ComputerDiscovery.CompDomainsCollection p0, out bool p1);
        Obrefen.CWW.Discovery.ComputerDiscovery.ComputerEx GetComputerExObject(string p0, string p1, bool p2);
        Obrefen.CWW.Discovery.ComputerDiscovery.Computer GetComputersDomainSync(string p0);
        int GetDefaultSimpleMethodPk();
        bool GetDetailedComputerProperties(int p0);
        int GetDiscoveryPort();
        Obrefen.CWW.Discovery.DiscoveryExclusionList GetExclusionListObject();
        Obrefen.Net.Address.IAddressList GetExclusionsAddressList();
        int GetHopCount(int p0);
        void GetIPXAddressProperties(string p0, out System.Collections.ArrayList p1, out System.Collections.ArrayList p2);
        void GetIPXServerProperties(string p0, out System.Collections.ArrayList p1, out System.Collections.ArrayList p2);
        string GetImportUNC(int p0);
        bool GetIntelligentTrapReceptionDelay();
        void GetLocalIPXAddress(out string p0, out string p1);
        void GetLocalNetProperties(out bool p0, out string p1, out string p2);
        string GetMethodAssociationID(int p0);
        string GetMethodName(int p0);
        int GetMethodPKByAssociationID(string p0);
        int GetMethodPk(string p0);
        void GetMethodSettings(int p0, ref Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p1, out string p2, out int p3, out int p4, out int p5, out Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY p6, out bool p7, out bool p8, out bool p9, out bool p10, out bool p11);
        bool GetPrinterDiscoveryProtocol(string p0, string p1, string p2, string p3, out Obrefen.Net.Address.E_DiscoveryProtocol p4);
        bool GetSnmpDependency(int p0);
        Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics> GetStatistics(int p0);
        Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics> GetStatistics(string p0);
        void GetSubnetProperties(out System.Collections.ArrayList p0);
        Obrefen.Net.Address.IAddressList GetSweepAddressList(int p0);
        bool GetSystemDefaultObrefenPrintersOnly();
        void GetSystemDefaultTimeOutRetry(out int p0, out int p1);
        void GetTimeOutRetry(int p0, out int p1, out int p2);
        void GetTrapParameters(out string p0, out int p1);
        bool IsReadOnly(int p0);
        bool IsServiceRunning();
        void ReadCommunityNameStrings(Obrefen.CWW.XrxDiscoveryConst.E_CommunityName p0, out System.Collections.ArrayList p1);
        void SetApplicability(int p0, Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY p1);
        void SetAutoImportBit(int p0, bool p1);
        void SetBroadcastProperties(int p0, Obrefen.Net.Address.IAddressList p1);
        void SetCompDiscProperties(int p0, Obrefen.CWW.Discovery.ComputerDiscovery.CompDomainsCollection p1);
        void SetComputerDomainToAddAllComputers(int p0, bool p1);
        void SetComputerDomainToQueryAllComputerAddresses(int p0, bool p1);
        void SetDetailedComputerProperties(int p0, bool p1);
        void SetExclusionsAddressList(Obrefen.Net.Address.IAddressList p0);
        void SetHopCount(int p0, int p1);
        void SetIPXAddressProperties(string p0, System.Collections.ArrayList p1);
        void SetIPXServerProperties(string p0, System.Collections.ArrayList p1);
        void SetIcmpDependency(int p0, bool p1);
        void SetImportUNC(int p0, string p1);
        void SetMethodAssociationID(int p0, string p1);
        void SetReadOnly(int p0, bool p1);
        void SetSnmpDependency(int p0, bool p1);
        void SetSweepProperties(int p0, Obrefen.Net.Address.IAddressList p1, bool p2);
        void SetSweepProperties(int p0, System.Collections.ArrayList p1, System.Collections.ArrayList p2, System.Collections.ArrayList p3, bool p4);
        void SetSystemDefaultObrefenPrintersOnly(bool p0);
        void SetSystemDefaultOptimizedDiscovery(bool p0);
        void SetSystemDefaultTimeOutRetry(int p0, int p1);
        void SetTimeOutRetry(int p0, int p1, int p2);
        void SetTrapParameters(string p0, int p1);
        void StopDiscovery(int[] p0);
        void TrapRegistration(bool p0, bool p1, System.Collections.ArrayList p2);
        Obrefen.CWW.Discovery.DEVICESTATUS TrapRegistrationSyncSingleDevice(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0, string p1, System.Collections.ArrayList p2, out Obrefen.CWW.Discovery.E_TRISTATE p3);
        void WriteCommunityNameStrings(Obrefen.CWW.XrxDiscoveryConst.E_CommunityName p0, System.Collections.ArrayList p1);
    }
}
