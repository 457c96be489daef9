// CxrxDiscovery: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class CxrxDiscovery : Obrefen.CWW.Discovery.IDiscovery
    {
        public static Obrefen.CWW.Discovery.IDiscovery GetCxrxDiscovery(bool p0)
        {
            throw new NotImplementedException();
        }

        public void AddComputerAsync(bool p0, string p1, string p2)
        {
            throw new NotImplementedException();
        }

        public void AddComputerAsync(bool p0, string p1, string p2, string p3, object p4)
        {
            throw new NotImplementedException();
        }

        public void AddDeviceSnmpV3(Obrefen.CWW.Discovery.IXrxAddress p0, object p1, string p2, string p3, string p4, string p5, bool p6, string p7, string p8, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p9, out Obrefen.CWW.Discovery.E_AddDeviceStatus p10)
        {
            throw new NotImplementedException();
        }

        public bool AddDeviceSyncViaSnmpV1V2(Obrefen.CWW.Discovery.IXrxAddress p0, string p1, string p2, Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p3, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p4, out Obrefen.CWW.Discovery.E_AddDeviceStatus p5, out int p6)
        {
            throw new NotImplementedException();
        }

        public bool AddDeviceSyncViaSnmpV1V2(string p0, string p1, string p2, Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p3, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p4, out Obrefen.CWW.Discovery.E_AddDeviceStatus p5, out int p6)
        {
            throw new NotImplementedException();
        }

        public void AddDeviceViaIPP(Obrefen.CWW.Discovery.IXrxAddress p0, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p1, out Obrefen.CWW.Discovery.E_AddDeviceStatus p2)
        {
            throw new NotImplementedException();
        }

        public void AddDevices(System.Collections.ArrayList p0, System.Collections.ArrayList p1, object p2, bool p3, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p4)
        {
            throw new NotImplementedException();
        }

        public void ChangeMethodComment(int p0, string p1)
        {
            throw new NotImplementedException();
        }

        public void ChangeMethodName(int p0, string p1)
        {
            throw new NotImplementedException();
        }

        public void ClearDatabase()
        {
            throw new NotImplementedException();
        }

        public int CreateMethod(string p0, object p1)
        {
            throw new NotImplementedException();
        }

        public void DeleteDevice(string p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.E_TRISTATE CanContactDomain(string p0)
        {
            throw new NotImplementedException();
        }

        public void DeleteDiscoveryMethod(int p0)
        {
            throw new NotImplementedException();
        }

        public void DeleteDiscoveryMethod(string p0)
        {
            throw new NotImplementedException();
        }

        public void DeleteDevice(string p0, string p1, bool p2, out Obrefen.CWW.Discovery.DEVICESTATUS p3, out Obrefen.CWW.Discovery.E_TRISTATE p4)
        {
            throw new NotImplementedException();
        }

        public void DiscoverNow(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0)
        {
            throw new NotImplementedException();
        }

        public void DiscoverNow(string p0, string p1)
        {
            throw new NotImplementedException();
        }

        public void DiscoverNow(string p0, string p1, bool p2)
        {
            throw new NotImplementedException();
        }

        public void DiscoverNow(string p0)
        {
            throw new NotImplementedException();
        }

        public void DiscoverNow(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0, string p1, bool p2 = false)
        {
            throw new NotImplementedException();
        }

        public void FindSNMPv3SettingsByIPAddress(string p0, out bool p1, out string p2, out string p3, out string p4, out string p5, out string p6, out string p7, out bool p8)
        {
            throw new NotImplementedException();
        }

        public void FindSNMPv3SettingsByIpxAddress(string p0, string p1, out bool p2, out string p3, out string p4, out string p5, out string p6, out string p7, out string p8, out bool p9)
        {
            throw new NotImplementedException();
        }

        public bool FindSNMPv3SettingsByMacAddress(string p0, out bool p1, out string p2, out string p3, out string p4, out string p5, out string p6, out string p7, out bool p8)
        {
            throw new NotImplementedException();
        }

        public void GetAllLocalNetProperties(out bool p0, out string p1, out string p2, out string p3, out string p4, out string[] p5, out string[] p6, out bool p7, out string p8, out string p9, out string p10, out string[] p11, out string p12)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Specialized.StringCollection GetAllVisibleDiscoveryMethodNames(object p0)
        {
            throw new NotImplementedException();
        }

        public int[] GetAllVisibleDiscoveryMethodPks()
        {
            throw new NotImplementedException();
        }

        public int[] GetAllVisibleDiscoveryMethodPks(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0)
        {
            throw new NotImplementedException();
        }

        public bool GetAutoImportBit(int p0)
        {
            throw new NotImplementedException();
        }

        public void GetBroadcastProperties(int p0, out Obrefen.Net.Address.IAddressList p1, out System.Collections.ArrayList p2)
        {
            throw new NotImplementedException();
        }

        public void GetCompDiscProperties(out Obrefen.CWW.Discovery.ComputerDiscovery.CompDomainsCollection p0, out bool p1)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ComputerDiscovery.ComputerEx GetComputerExObject(string p0, string p1, bool p2)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ComputerDiscovery.Computer GetComputersDomainSync(string p0)
        {
            throw new NotImplementedException();
        }

        public int GetDefaultSimpleMethodPk()
        {
            throw new NotImplementedException();
        }

        public bool GetDetailedComputerProperties(int p0)
        {
            throw new NotImplementedException();
        }

        public int GetDiscoveryPort()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.DiscoveryExclusionList GetExclusionListObject()
        {
            throw new NotImplementedException();
        }

        public Obrefen.Net.Address.IAddressList GetExclusionsAddressList()
        {
            throw new NotImplementedException();
        }

        public int GetHopCount(int p0)
        {
            throw new NotImplementedException();
        }

        public void GetIPXAddressProperties(string p0, out System.Collections.ArrayList p1, out System.Collections.ArrayList p2)
        {
            throw new NotImplementedException();
        }

        public void GetIPXServerProperties(string p0, out System.Collections.ArrayList p1, out System.Collections.ArrayList p2)
        {
            throw new NotImplementedException();
        }

        public string GetImportUNC(int p0)
        {
            throw new NotImplementedException();
        }

        public void AddComputerSync(bool p0, string p1, string p2)
        {
            throw new NotImplementedException();
        }

        public void DeleteComputerSync(string p0)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Specialized.StringCollection GetAllComputerNamesInThisDomainFromDbOnly(string p0)
        {
            throw new NotImplementedException();
        }

        public void GetComputerNamesInThisDomainFromDbAndTheNetwork(string p0)
        {
            throw new NotImplementedException();
        }

        public bool IsRunning(int p0)
        {
            throw new NotImplementedException();
        }

        public void GetSweepProperties(string p0, out System.Collections.ArrayList p1, out System.Collections.ArrayList p2, out System.Collections.ArrayList p3)
        {
            throw new NotImplementedException();
        }

        public void GetSweepProperties(string p0, out System.Collections.ArrayList p1, out System.Collections.ArrayList p2, out System.Collections.ArrayList p3, out System.Collections.ArrayList p4)
        {
            throw new NotImplementedException();
        }

        public void ExportDiscoverSettingToFile(string p0, Obrefen.CWW.Discovery.E_IMPORT_EXPORT_DISCOVERY_SETTING p1, string p2, string[] p3)
        {
            throw new NotImplementedException();
        }

        public void GetTimeOutRetry(string p0, out int p1, out int p2)
        {
            throw new NotImplementedException();
        }

        public void SetTimeOutRetry(string p0, int p1, int p2)
        {
            throw new NotImplementedException();
        }

        public void GetApplicability(string p0, out Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY p1)
        {
            throw new NotImplementedException();
        }

        public void SetApplicability(string p0, Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY p1)
        {
            throw new NotImplementedException();
        }

        public bool GetDetailedComputerProperties(string p0)
        {
            throw new NotImplementedException();
        }

        public void SetDetailedComputerProperties(string p0, bool p1)
        {
            throw new NotImplementedException();
        }

        public bool GetIcmpDependency(string p0)
        {
            throw new NotImplementedException();
        }

        public void SetIcmpDependency(string p0, bool p1)
        {
            throw new NotImplementedException();
        }

        public bool GetSnmpDependency(string p0)
        {
            throw new NotImplementedException();
        }

        public void SetSnmpDependency(string p0, bool p1)
        {
            throw new NotImplementedException();
        }

        public bool GetAutoImportBit(string p0)
        {
            throw new NotImplementedException();
        }

        public void SetAutoImportBit(string p0, bool p1)
        {
            throw new NotImplementedException();
        }

        public string GetImportUNC(string p0)
        {
            throw new NotImplementedException();
        }

        public void SetImportUNC(string p0, string p1)
        {
            throw new NotImplementedException();
        }

        public void SetSweepProperties(string p0, System.Collections.ArrayList p1, System.Collections.ArrayList p2)
        {
            throw new NotImplementedException();
        }

        public void SetSweepProperties(string p0, System.Collections.ArrayList p1, System.Collections.ArrayList p2, System.Collections.ArrayList p3)
        {
            throw new NotImplementedException();
        }

        public int GetHopCount(string p0)
        {
            throw new NotImplementedException();
        }

        public void SetHopCount(string p0, int p1)
        {
            throw new NotImplementedException();
        }

        public void SetCompDiscProperties(string p0, Obrefen.CWW.Discovery.ComputerDiscovery.CompDomainsCollection p1)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Specialized.StringCollection GetAllVisibleDiscoveryMethodNames()
        {
            throw new NotImplementedException();
        }

        public System.Collections.ArrayList DiscoveryTypesAvailableForCreation()
        {
            throw new NotImplementedException();
        }

        public void GetBroadcastProperties(string p0, out Obrefen.Net.Address.IAddressList p1, out System.Collections.ArrayList p2)
        {
            throw new NotImplementedException();
        }

        public void SetBroadcastProperties(string p0, Obrefen.Net.Address.IAddressList p1)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.S_IMPORT_FILE_ERROR[] ImportDiscoverySettingsFromFile(string p0, Obrefen.CWW.Discovery.E_IMPORT_EXPORT_DISCOVERY_SETTING p1, string p2, bool p3)
        {
            throw new NotImplementedException();
        }

        public void ImportDiscoverySettingsFromFile(string p0, Obrefen.CWW.Discovery.E_IMPORT_EXPORT_DISCOVERY_SETTING p1, string p2, bool p3, out Obrefen.CWW.Discovery.S_IMPORT_FILE_ERROR[] p4, out System.Collections.Generic.List<Obrefen.CWW.Discovery.ImportExportSettings.GroupFile> p5, out bool p6)
        {
            throw new NotImplementedException();
        }

        public void GetIPXNetworkProperties(out System.Collections.ArrayList p0, out System.Collections.ArrayList p1)
        {
            throw new NotImplementedException();
        }

        public void AutoRetrieveNow(int p0)
        {
            throw new NotImplementedException();
        }

        public void GetImportStats(int p0, out System.DateTime p1, out int p2, out int p3, out string p4)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.List<Obrefen.CWW.XrxDiscoveryConst.IpSubnet> GetIPSubnetList()
        {
            throw new NotImplementedException();
        }

        public void SetDnsCheckingDefaultSetting(bool p0)
        {
            throw new NotImplementedException();
        }

        public bool IsDiscRunning()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType GetMethodType(int p0)
        {
            throw new NotImplementedException();
        }

        public void StopDiscovery(string p0)
        {
            throw new NotImplementedException();
        }

        public void SetIntelligentTrapReceptionDelay(bool p0)
        {
            throw new NotImplementedException();
        }

        public bool GetIntelligentTrapReceptionDelay()
        {
            throw new NotImplementedException();
        }

        public void GetLocalIPXAddress(out string p0, out string p1)
        {
            throw new NotImplementedException();
        }

        public void GetLocalNetProperties(out bool p0, out string p1, out string p2)
        {
            throw new NotImplementedException();
        }

        public string GetMethodAssociationID(int p0)
        {
            throw new NotImplementedException();
        }

        public string GetMethodName(int p0)
        {
            throw new NotImplementedException();
        }

        public int GetMethodPKByAssociationID(string p0)
        {
            throw new NotImplementedException();
        }

        public int GetMethodPk(string p0)
        {
            throw new NotImplementedException();
        }

        public void GetMethodSettings(int p0, ref Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p1, out string p2, out int p3, out int p4, out int p5, out Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY p6, out bool p7, out bool p8, out bool p9, out bool p10, out bool p11)
        {
            throw new NotImplementedException();
        }

        public bool GetPrinterDiscoveryProtocol(string p0, string p1, string p2, string p3, out Obrefen.Net.Address.E_DiscoveryProtocol p4)
        {
            throw new NotImplementedException();
        }

        public bool GetSnmpDependency(int p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics> GetStatistics(int p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics> GetStatistics(string p0)
        {
            throw new NotImplementedException();
        }

        public void GetSubnetProperties(out System.Collections.ArrayList p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.Net.Address.IAddressList GetSweepAddressList(int p0)
        {
            throw new NotImplementedException();
        }

        public bool GetSystemDefaultObrefenPrintersOnly()
        {
            throw new NotImplementedException();
        }

        public void GetSystemDefaultTimeOutRetry(out int p0, out int p1)
        {
            throw new NotImplementedException();
        }

        public void GetTimeOutRetry(int p0, out int p1, out int p2)
        {
            throw new NotImplementedException();
        }

        public void GetTrapParameters(out string p0, out int p1)
        {
            throw new NotImplementedException();
        }

        public bool IsReadOnly(int p0)
        {
            throw new NotImplementedException();
        }

        public bool IsServiceRunning()
        {
            throw new NotImplementedException();
        }

        public void ReadCommunityNameStrings(Obrefen.CWW.XrxDiscoveryConst.E_CommunityName p0, out System.Collections.ArrayList p1)
        {
            throw new NotImplementedException();
        }

        public void SetApplicability(int p0, Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY p1)
        {
            throw new NotImplementedException();
        }

        public void SetAutoImportBit(int p0, bool p1)
        {
            throw new NotImplementedException();
        }

        public void SetBroadcastProperties(int p0, Obrefen.Net.Address.IAddressList p1)
        {
            throw new NotImplementedException();
        }

        public void SetCompDiscProperties(int p0, Obrefen.CWW.Discovery.ComputerDiscovery.CompDomainsCollection p1)
        {
            throw new NotImplementedException();
        }

        public void SetComputerDomainToAddAllComputers(int p0, bool p1)
        {
            throw new NotImplementedException();
        }

        public void SetComputerDomainToQueryAllComputerAddresses(int p0, bool p1)
        {
            throw new NotImplementedException();
        }

        public void SetDetailedComputerProperties(int p0, bool p1)
        {
            throw new NotImplementedException();
        }

        public void SetExclusionsAddressList(Obrefen.Net.Address.IAddressList p0)
        {
            throw new NotImplementedException();
        }

        public void SetHopCount(int p0, int p1)
        {
            throw new NotImplementedException();
        }

        public void SetIPXAddressProperties(string p0, System.Collections.ArrayList p1)
        {
            throw new NotImplementedException();
        }

        public void SetIPXServerProperties(string p0, System.Collections.ArrayList p1)
        {
            throw new NotImplementedException();
        }

        public void SetIcmpDependency(int p0, bool p1)
        {
            throw new NotImplementedException();
        }

        public void SetImportUNC(int p0, string p1)
        {
            throw new NotImplementedException();
        }

        public void SetMethodAssociationID(int p0, string p1)
        {
            throw new NotImplementedException();
        }

        public void SetReadOnly(int p0, bool p1)
        {
            throw new NotImplementedException();
        }

        public void SetSnmpDependency(int p0, bool p1)
        {
            throw new NotImplementedException();
        }

        public void SetSweepProperties(int p0, Obrefen.Net.Address.IAddressList p1, bool p2)
        {
            throw new NotImplementedException();
        }

        public void SetSweepProperties(int p0, System.Collections.ArrayList p1, System.Collections.ArrayList p2, System.Collections.ArrayList p3, bool p4)
        {
            throw new NotImplementedException();
        }

        public void SetSystemDefaultObrefenPrintersOnly(bool p0)
        {
            throw new NotImplementedException();
        }

        public void SetSystemDefaultOptimizedDiscovery(bool p0)
        {
            throw new NotImplementedException();
        }

        public void SetSystemDefaultTimeOutRetry(int p0, int p1)
        {
            throw new NotImplementedException();
        }

        public void SetTimeOutRetry(int p0, int p1, int p2)
        {
            throw new NotImplementedException();
        }

        public void SetTrapParameters(string p0, int p1)
        {
            throw new NotImplementedException();
        }

        public void StopDiscovery(int[] p0)
        {
            throw new NotImplementedException();
        }

        public void TrapRegistration(bool p0, bool p1, System.Collections.ArrayList p2)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.DEVICESTATUS TrapRegistrationSyncSingleDevice(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0, string p1, System.Collections.ArrayList p2, out Obrefen.CWW.Discovery.E_TRISTATE p3)
        {
            throw new NotImplementedException();
        }

        public void WriteCommunityNameStrings(Obrefen.CWW.XrxDiscoveryConst.E_CommunityName p0, System.Collections.ArrayList p1)
        {
            throw new NotImplementedException();
        }
    }
}
