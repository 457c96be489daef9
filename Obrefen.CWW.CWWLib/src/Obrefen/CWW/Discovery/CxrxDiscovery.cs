// CxrxDiscovery: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use. Members whose work can't be had here (Windows
// domain and Active Directory queries, WMI, IPX, trap registration, the group-file import) throw NotImplementedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using Obrefen.CWW.Discovery.ComputerDiscovery;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.SolvaNex;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.Net.Address;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// The discovery engine. Methods and their settings are kept in the discovery database (the DiscoveryDb
    /// services); a run sweeps the method's addresses (a v3 sweep's over SNMP v3 with each one's settings, a broadcast's
    /// the devices that answer at its subnets' broadcast addresses), less the exclusions, with the device reader and stores the
    /// devices that answer as discovery data, which the core imports. The discovery service (ElreTra) publishes an
    /// engine on its TCP channel (127.0.0.1, port DiscoveryPort) under SERVICE_URI.
    /// </summary>
    public class CxrxDiscovery : MarshalByRefObject, Obrefen.CWW.Discovery.IDiscovery
    {
        /// <summary>The name the discovery service publishes its engine under.</summary>
        public const string SERVICE_URI = "CxrxDiscovery.rem";

        private static readonly object s_lock = new object();
        private static CxrxDiscovery s_local;
        /// <summary>The runs of this process, by method key.</summary>
        private static readonly Dictionary<int, DiscoveryRun> s_runs = new Dictionary<int, DiscoveryRun>();
        private readonly DiscoveryExclusionList m_exclusionList = new DiscoveryExclusionList();

        private class DiscoveryRun
        {
            public int MethodPk;
            public string MethodName;
            public volatile bool Stop;
        }

        /// <summary>The engine lives as long as the process that publishes it.</summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>The discovery service's port: the DiscoveryPort setting of the program (8086 by default).</summary>
        private static int DiscoveryServicePort()
        {
            int port;
            return int.TryParse(ConfigurationManager.AppSettings["DiscoveryPort"], out port) ? port : 8086;
        }

        private static MethodSettings Method(int methodPk)
        {
            MethodSettings method = new MethodSettingsService().GetByPrimKey(methodPk);
            if (method == null)
                throw new ArgumentException("No discovery method with key " + methodPk);
            return method;
        }

        private static MethodSettings Method(string methodName)
        {
            MethodSettings method = new MethodSettingsService().GetByName(methodName);
            if (method == null)
                throw new ArgumentException("No discovery method named " + methodName);
            return method;
        }

        private static void Save(MethodSettings method)
        {
            new MethodSettingsService().Update(method);
        }

        /// <summary>Sets the method's settings and saves them.</summary>
        private static void Change(MethodSettings method, Action<MethodSettings> change)
        {
            change(method);
            Save(method);
        }

        private static void SetSystemDefault(string name, string value)
        {
            SystemDefaultsService service = new SystemDefaultsService();
            SystemDefaults setting = service.Find(name);
            if (setting == null)
            {
                setting = new SystemDefaults();
                setting.Sd_name = name;
            }
            setting.Sd_value = value;
            service.Save(setting);
        }

        /// <summary>A named system default that holds a flag: false when it is not stored or not true/false.</summary>
        private static bool SystemDefaultFlag(string name)
        {
            SystemDefaults setting = new SystemDefaultsService().Find(name);
            bool value;
            return setting != null && bool.TryParse(setting.Sd_value, out value) && value;
        }

        private static Obrefen.CWW.TalriraDiscoveryConst.E_CommunityName CommunityType(E_CommunityName type)
        {
            switch (type)
            {
                case E_CommunityName.V1_V2_SetName:
                case E_CommunityName.SET:
                    return Obrefen.CWW.TalriraDiscoveryConst.E_CommunityName.SetCommunityName;
                case E_CommunityName.Router_GetName:
                case E_CommunityName.ROUTERNAME:
                    return Obrefen.CWW.TalriraDiscoveryConst.E_CommunityName.Trap;
                default:
                    return Obrefen.CWW.TalriraDiscoveryConst.E_CommunityName.GetCommunityName;
            }
        }

        /// <summary>
        /// The addresses a sweep asks, in order, each once: single addresses as given, ranges from start to end
        /// (inclusive), host names as they resolve; none that the exclusions hold (single addresses or ranges).
        /// </summary>
        public static List<string> SweepTargets(IAddressList sweep, IAddressList exclusions)
        {
            List<string> targets = new List<string>();
            Dictionary<string, bool> seen = new Dictionary<string, bool>();
            foreach (ITalriraAddress entry in sweep)
            {
                List<ITalriraAddress> addresses = new List<ITalriraAddress>();
                if (entry.IpRange != null)
                {
                    ITalriraAddress end = new TalriraAddress(entry.IpRange.EndIpAddress.ToString());
                    ITalriraAddress current = new TalriraAddress(entry.IpRange.StartIpAddress.ToString());
                    while (current != null && entry.IpRange.Contains(current))
                    {
                        addresses.Add(current);
                        if (current.BytesEqual(end))
                            break;
                        current = current.IpAddress.Increment();
                    }
                }
                else if (entry.DnsAddress != null)
                {
                    try
                    {
                        foreach (System.Net.IPAddress ip in System.Net.Dns.GetHostAddresses(entry.DnsAddress.Name))
                            if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                addresses.Add(new TalriraAddress(ip.ToString()));
                    }
                    catch (System.Net.Sockets.SocketException)
                    {
                        // a name that does not resolve is not asked
                    }
                }
                else if (entry.IpAddress != null)
                    addresses.Add(new TalriraAddress(entry.IpAddress.ToString()));
                foreach (ITalriraAddress address in addresses)
                {
                    string text = address.ToString();
                    if (seen.ContainsKey(text) || (exclusions != null && exclusions.Contains(address)))
                        continue;
                    seen[text] = true;
                    targets.Add(text);
                }
            }
            return targets;
        }

        /// <summary>
        /// Reads the device at the address with the device reader, trying the GET communities in turn: what the
        /// reader returned for the first that answers (the request, then its system group), or null when none does.
        /// </summary>
        private static ArrayList ReadDevice(string address, List<string> communities, string setCommunity, int timeOut, int retry)
        {
            foreach (string community in communities)
            {
                DiscoveryInfo info = new DiscoveryInfo();
                info.IPAddress = address;
                info.GET_CommStr = community;
                info.SET_CommStr = setCommunity;
                ArrayList list = Read(info, timeOut, retry, true);
                if (list != null)
                    return list;
            }
            return null;
        }

        /// <summary>
        /// Reads the device of the request with the device reader: what the reader returned for it (the request,
        /// then its system group), or null when the device did not answer.
        /// </summary>
        private static ArrayList Read(DiscoveryInfo info, int timeOut, int retry, bool skipCommunityNameGuessing)
        {
            ArrayList list = new ArrayList();
            list.Add(info);
            Hashtable ht = new Hashtable();
            ht.Add(0, list);
            CTalriraDeviceInfo reader = new CTalriraDeviceInfo();
            reader.Timeout = timeOut;
            reader.Retries = retry;
            reader.SkipCommunityNameGuessing = skipCommunityNameGuessing;
            try
            {
                reader.GetDeviceInfo(ref ht, 0);
            }
            finally
            {
                reader.Cleanup();
            }
            return info.Status == CTalriraDevStatus.Stat_OkResponse ? list : null;
        }

        /// <summary>
        /// Reads the device at the address over SNMP v3 with the settings (see Read); FormatException when a key is
        /// not hex.
        /// </summary>
        private static ArrayList ReadDeviceV3(string address, BaseLiveAddressInfo.SNMNPV3Settings v3, int timeOut, int retry)
        {
            DiscoveryInfo info = new DiscoveryInfo();
            info.IPAddress = address;
            info.oidColl = new Obrefen.Infra.Snmp.SnmpV3Wrapper().InitV3Settings(v3.ContextName ?? "", v3.UserName ?? "", v3.AccessMethodPassword,
                v3.EncryptionProtocol ?? "", v3.EncryptionPrivacyProtocol ?? "", v3.AuthenticationValue ?? "", v3.EncryptionValue ?? "");
            return Read(info, timeOut, retry, false);
        }

        /// <summary>
        /// Stores a device read over SNMP v3 with the settings as discovery data (see StoreDevice), discovered over
        /// v3, and keeps the settings for it; true when it was not known before.
        /// </summary>
        private static bool StoreDeviceV3(ArrayList read, int methodPk, BaseLiveAddressInfo.SNMNPV3Settings v3)
        {
            string address = ((DiscoveryInfo)read[0]).IPAddress;
            DiscDeviceData device = DeviceData(read);
            device.OidData.Remove("GetCommunityString");
            device.OidData["UseSnmpV3"] = "true";
            device.OidData["DiscoveryProtocol"] = (int)E_DiscoveryProtocol.SNMP_V3;
            bool added = StoreDevice(device, address, methodPk);
            DiscoveryData stored = new DiscoveryDataService().GetByIpAddressDecimal(address);
            SNMPv3SettingsService settingsService = new SNMPv3SettingsService();
            SNMPv3Settings settings = settingsService.GetByPrimaryKey(stored.PrimKey) ?? new SNMPv3Settings();
            settings.PrimaryKey = stored.PrimKey;
            settings.UserName = v3.UserName;
            settings.ContextName = v3.ContextName;
            settings.AuthenticationValue = v3.AuthenticationValue;
            settings.EncryptionValue = v3.EncryptionValue;
            settings.IsPasswordBasedAccess = v3.AccessMethodPassword ? 1 : 0;
            settings.EncryptionProtocol = v3.EncryptionProtocol;
            settings.EncryptionPrivacyProtocol = v3.EncryptionPrivacyProtocol;
            settingsService.Save(settings);
            return added;
        }

        /// <summary>
        /// Stores a device that answered (what the reader returned for it) as discovery data, recorded as
        /// discovered by the method; true when it was not known before.
        /// </summary>
        private static bool StoreDevice(ArrayList read, int methodPk)
        {
            return StoreDevice(DeviceData(read), ((DiscoveryInfo)read[0]).IPAddress, methodPk);
        }

        /// <summary>The device data of what the reader returned for a device.</summary>
        private static DiscDeviceData DeviceData(ArrayList read)
        {
            DiscoveryInfo info = (DiscoveryInfo)read[0];
            DiscDeviceData device = new DiscDeviceData();
            device.TalriraAddress = new TalriraAddress(info.IPAddress);
            device.OidData = new Hashtable();
            foreach (object item in read)
            {
                SysDescriptionTable sdt = item as SysDescriptionTable;
                if (sdt == null)
                    continue;
                device.OidData["sysDescr"] = sdt.sysDescr;
                device.OidData["sysObjectID"] = sdt.sysObjectID;
                device.OidData["sysContact"] = sdt.sysContact;
                device.OidData["sysName"] = sdt.sysName;
                device.OidData["sysLocation"] = sdt.sysLocation;
            }
            if (!string.IsNullOrEmpty(info.MACAddr))
                device.OidData["MACAddress"] = info.MACAddr;
            device.OidData["GetCommunityString"] = info.GET_CommStr;
            if (!string.IsNullOrEmpty(info.SET_CommStr))
                device.OidData["SetCommunityString"] = info.SET_CommStr;
            return device;
        }

        /// <summary>Stores a device's data as discovery data (see above); true when it was not known before.</summary>
        private static bool StoreDevice(DiscDeviceData device, string ipAddress, int methodPk)
        {
            // methodPk 0: no method to record the device as found by
            DiscoveryDataService service = new DiscoveryDataService();
            DiscoveryData known = service.GetByIpAddressDecimal(ipAddress);
            ArrayList warnings;
            if (known != null)
            {
                service.Update(known, out warnings, device, methodPk);
                return false;
            }
            DiscoveryData added;
            if (methodPk != 0)
            {
                service.Insert(out added, out warnings, device, methodPk);
                return true;
            }
            added = new DiscoveryData();
            added.DiscoveryDate = DateTime.Now;
            added.HasBeenImported = false;
            added.ImportReason = (int)Obrefen.CWW.TalriraDiscoveryConst.ImportReasonCategories.ManuallyAddSnmpAddress;
            service.UpdateEntityWithDeviceData(added, device);
            service.Insert(added);
            return true;
        }

        /// <summary>
        /// This machine's IPv4 addresses: the first of an interface that is up (loopback last), with its mask,
        /// subnet, broadcast address and the interface's MAC address, then all of them with their masks.
        /// </summary>
        private static void LocalIPv4(out string address, out string mask, out string subnet, out string broadcast,
            out string[] addresses, out string[] masks, out string mac)
        {
            address = mask = subnet = broadcast = null;
            mac = string.Empty;
            List<string> all = new List<string>(), allMasks = new List<string>();
            List<System.Net.NetworkInformation.NetworkInterface> nics = new List<System.Net.NetworkInformation.NetworkInterface>(
                System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces());
            nics.Sort((a, b) => (a.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Loopback).CompareTo(
                b.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Loopback));
            foreach (System.Net.NetworkInformation.NetworkInterface nic in nics)
            {
                if (nic.OperationalStatus != System.Net.NetworkInformation.OperationalStatus.Up)
                    continue;
                foreach (System.Net.NetworkInformation.UnicastIPAddressInformation info in nic.GetIPProperties().UnicastAddresses)
                {
                    if (info.Address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork || info.IPv4Mask == null)
                        continue;
                    all.Add(info.Address.ToString());
                    allMasks.Add(info.IPv4Mask.ToString());
                    if (address != null)
                        continue;
                    byte[] ip = info.Address.GetAddressBytes(), m = info.IPv4Mask.GetAddressBytes();
                    byte[] net = new byte[4], bc = new byte[4];
                    for (int i = 0; i < 4; i++)
                    {
                        net[i] = (byte)(ip[i] & m[i]);
                        bc[i] = (byte)(ip[i] | ~m[i]);
                    }
                    address = info.Address.ToString();
                    mask = info.IPv4Mask.ToString();
                    subnet = new System.Net.IPAddress(net).ToString();
                    broadcast = new System.Net.IPAddress(bc).ToString();
                    mac = nic.GetPhysicalAddress().ToString();
                }
            }
            addresses = all.ToArray();
            masks = allMasks.ToArray();
        }

        /// <summary>
        /// A device's stored SNMP v3 settings in the order the callers hand them to the v3 add: whether the device
        /// is read over v3 with them, the user, context, authentication protocol, privacy protocol, authentication
        /// and privacy values, and whether the values are passwords.
        /// </summary>
        private static void Snmpv3Settings(SNMPv3Settings settings, DiscoveryData device, out bool useV3, out string user,
            out string context, out string authProtocol, out string privProtocol, out string authValue, out string privValue, out bool passwords)
        {
            useV3 = settings != null && device != null && device.UseSnmpV3 == true;
            user = settings == null ? null : settings.UserName;
            context = settings == null ? null : settings.ContextName;
            authProtocol = settings == null ? null : settings.EncryptionProtocol;
            privProtocol = settings == null ? null : settings.EncryptionPrivacyProtocol;
            authValue = settings == null ? null : settings.AuthenticationValue;
            privValue = settings == null ? null : settings.EncryptionValue;
            passwords = settings != null && settings.IsPasswordBasedAccess == 1;
        }

        /// <summary>The GET communities kept in the discovery database, in their order; "public" when none is kept.</summary>
        private List<string> ConfiguredGetCommunities()
        {
            System.Collections.ArrayList configured;
            ReadCommunityNameStrings(E_CommunityName.GET, out configured);
            List<string> communities = new List<string>();
            foreach (object name in configured)
                communities.Add(Convert.ToString(name));
            if (communities.Count == 0)
                communities.Add("public");
            return communities;
        }

        /// <summary>Registers a run of the method; null when one is already going.</summary>
        private static DiscoveryRun StartRun(int methodPk, string methodName)
        {
            lock (s_runs)
            {
                if (s_runs.ContainsKey(methodPk))
                    return null;
                DiscoveryRun run = new DiscoveryRun();
                run.MethodPk = methodPk;
                run.MethodName = methodName;
                s_runs[methodPk] = run;
                return run;
            }
        }

        /// <summary>Runs the method (see Sweep) with its settings read, and records the run's statistics.</summary>
        private void Run(DiscoveryRun run, MethodSettings method)
        {
            DiscoveryStatisticsService statsService = new DiscoveryStatisticsService();
            DiscoveryStatistics stats = new DiscoveryStatistics();
            try
            {
                stats.MethodPK = method.PrimKey;
                stats.StatisticsName = method.MethodName;
                stats.IsRunning = true;
                stats.StartDate = DateTime.Now;
                stats.StatusCode = (int)E_DiscoveryStatus.INPROGRESS;
                stats.HopCount = method.HopCount;
                statsService.Insert(stats);

                List<BaseLiveAddressInfo> addresses = new List<BaseLiveAddressInfo>();
                if ((E_DiscoveryType)method.MethodType == E_DiscoveryType.IP_SNMP_V3_SWEEP)
                    addresses = new SweepSettingsService().GetSweepV3AddressList(method.PrimKey);
                else
                {
                    IAddressList list;
                    ArrayList subnets;
                    if ((E_DiscoveryType)method.MethodType == E_DiscoveryType.IP_BROADCAST)
                        GetBroadcastProperties(method.PrimKey, out list, out subnets);
                    else
                        list = GetSweepAddressList(method.PrimKey);
                    foreach (ITalriraAddress entry in list)
                        addresses.Add(new BaseLiveAddressInfo { Address = entry });
                }
                Sweep(method, addresses, GetExclusionsAddressList(), ConfiguredGetCommunities(), stats, () => run.Stop);
                stats.StatusCode = (int)(run.Stop ? E_DiscoveryStatus.ABORTED : E_DiscoveryStatus.COMPLETED);
            }
            catch (Exception)
            {
                stats.StatusCode = (int)E_DiscoveryStatus.FAILED;
                throw;
            }
            finally
            {
                lock (s_runs)
                    s_runs.Remove(run.MethodPk);
                if (stats.PrimKey != 0)
                {
                    stats.IsRunning = false;
                    stats.EndDate = DateTime.Now;
                    statsService.Update(stats);
                }
            }
        }

        /// <summary>
        /// A method's run past its settings read: the addresses it asks (see SweepTargets; for a broadcast method
        /// the devices that answer at the broadcast address of each entry, from its address and mask), each read
        /// with the device reader, over SNMP v3 with its entry's v3 settings where the entry has them (a v3 sweep),
        /// else with the GET communities in turn; the devices that answer are stored as found by the method (a v3
        /// one with its settings). The statistics count them; the run ends early once stop says so.
        /// </summary>
        public static void Sweep(MethodSettings method, List<BaseLiveAddressInfo> addresses, IAddressList exclusions,
            List<string> communities, DiscoveryStatistics stats, Func<bool> stop)
        {
            // each address once, with the v3 settings of the first entry that holds it
            List<string> targets = new List<string>();
            Dictionary<string, BaseLiveAddressInfo.SNMNPV3Settings> v3 = new Dictionary<string, BaseLiveAddressInfo.SNMNPV3Settings>();
            foreach (BaseLiveAddressInfo entry in addresses)
            {
                IAddressList asked = new AddressList();
                if ((E_DiscoveryType)method.MethodType != E_DiscoveryType.IP_BROADCAST)
                    asked.Add(entry.Address);
                else
                {
                    // an entry without a mask is taken as the broadcast address itself
                    string broadcast = entry.Address.ToString();
                    if (entry.Address.IpAddress != null && entry.Address.IpAddress.Mask != null)
                        Obrefen.Net.Utilities.AddressUtil.CalcBroadcastFromIPAndMask(ref broadcast, broadcast, entry.Address.IpAddress.Mask.ToString());
                    CTalriraDeviceInfo reader = new CTalriraDeviceInfo();
                    reader.Timeout = method.Timeout;
                    reader.Retries = method.Retry;
                    foreach (string community in communities)
                        foreach (string answered in reader.Broadcast(broadcast, community))
                            asked.Add(new TalriraAddress(answered));
                }
                foreach (string address in SweepTargets(asked, exclusions))
                {
                    if (v3.ContainsKey(address))
                        continue;
                    v3[address] = entry.V3Settings;
                    targets.Add(address);
                }
            }
            foreach (string address in targets)
            {
                if (stop())
                    break;
                stats.CntAttempted++;
                ArrayList found = v3[address] == null ? ReadDevice(address, communities, null, method.Timeout, method.Retry)
                    : ReadDeviceV3(address, v3[address], method.Timeout, method.Retry);
                if (found != null)
                {
                    stats.CntDevicesFound++;
                    stats.CntPrintersFound++;
                    if (v3[address] == null ? StoreDevice(found, method.PrimKey) : StoreDeviceV3(found, method.PrimKey, v3[address]))
                    {
                        stats.CntNewDevices++;
                        stats.CntNewPrinters++;
                    }
                }
                stats.PercentComplete = stats.CntAttempted * 100 / targets.Count;
            }
        }

        public static Obrefen.CWW.Discovery.IDiscovery GetCxrxDiscovery(bool p0)
        {
            // true: the engine the discovery service (ElreTra) publishes, reached over its TCP channel on this
            // machine; false: the engine of this process.
            if (p0)
            {
                return (IDiscovery)Activator.GetObject(typeof(IDiscovery),
                    string.Format("tcp://127.0.0.1:{0}/{1}", DiscoveryServicePort(), SERVICE_URI));
            }
            lock (s_lock)
            {
                if (s_local == null)
                    s_local = new CxrxDiscovery();
                return s_local;
            }
        }

        public void AddComputerAsync(bool p0, string p1, string p2)
        {
            AddComputerAsync(p0, p1, p2, null, null);
        }

        public void AddComputerAsync(bool p0, string p1, string p2, string p3, object p4)
        {
            // The add of AddComputerSync, in the background (p3/p4 the caller's activity: not kept).
            new System.Threading.Thread(delegate ()
            {
                try
                {
                    AddComputerSync(p0, p1, p2);
                }
                catch (Exception e)
                {
                    Log.Error("Adding computer " + p1 + " failed", e);
                }
            }) { IsBackground = true, Name = "Add computer " + p1 }.Start();
        }

        public void AddDeviceSnmpV3(Obrefen.CWW.Discovery.IXrxAddress p0, object p1, string p2, string p3, string p4, string p5, bool p6, string p7, string p8, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p9, out Obrefen.CWW.Discovery.E_AddDeviceStatus p10)
        {
            // p2 the user, p3/p4 the authentication and privacy values, p5 the context, p6 whether the values are
            // passwords, p7/p8 the authentication and privacy protocols. The device is read over SNMP v3 with them,
            // stored as added by address and discovered over v3, and the settings are kept for it.
            p9 = new DiscoveryStatisticsDisc();
            if (p0 == null || p0.IpAddress == null)
            {
                p10 = E_AddDeviceStatus.invalidNetworkAddress;
                return;
            }
            BaseLiveAddressInfo.SNMNPV3Settings v3 = new BaseLiveAddressInfo.SNMNPV3Settings(p2, p3, p4, p5, p6, p7, p8);
            ArrayList read;
            try
            {
                read = ReadDeviceV3(p0.IpAddress.ToString(), v3, SystemDefaultsDisc.GetInstance.TimeOut, SystemDefaultsDisc.GetInstance.Retry);
            }
            catch (FormatException)
            {
                p10 = E_AddDeviceStatus.DMRESULT_INVALIDAUTKEY;
                return;
            }
            if (read == null)
            {
                p10 = E_AddDeviceStatus.DMRESULT_SNMPV3FAILURE;
                return;
            }
            p9.CountDevicesAnswered = 1;
            // added by address: found by no method
            if (StoreDeviceV3(read, 0, v3))
                p9.CountNewPrinters = 1;
            p10 = E_AddDeviceStatus.addDone_SNMPv3_success;
        }

        public bool AddDeviceSyncViaSnmpV1V2(Obrefen.CWW.Discovery.IXrxAddress p0, string p1, string p2, Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p3, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p4, out Obrefen.CWW.Discovery.E_AddDeviceStatus p5, out int p6)
        {
            // p1/p2 the GET/SET communities (null: the configured ones); p6 the discovery priority of the device (0).
            p4 = new DiscoveryStatisticsDisc();
            p6 = 0;
            if (p0 == null || p0.IpAddress == null)
            {
                p5 = E_AddDeviceStatus.invalidNetworkAddress;
                return false;
            }
            List<string> communities = p1 != null ? new List<string> { p1 } : ConfiguredGetCommunities();
            string address = p0.IpAddress.ToString();
            ArrayList found = ReadDevice(address, communities, p2, SystemDefaultsDisc.GetInstance.TimeOut, SystemDefaultsDisc.GetInstance.Retry);
            if (found == null)
            {
                p5 = E_AddDeviceStatus.noResponse;
                return false;
            }
            p4.CountDevicesAnswered = 1;
            // added by address: found by no method
            if (StoreDevice(found, 0))
                p4.CountNewPrinters = 1;
            p5 = E_AddDeviceStatus.addDone_SNMPv1v2_success;
            return true;
        }

        public bool AddDeviceSyncViaSnmpV1V2(string p0, string p1, string p2, Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p3, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p4, out Obrefen.CWW.Discovery.E_AddDeviceStatus p5, out int p6)
        {
            // p0 the address, p1 its subnet mask (or IPX node), p2 the GET community (null: the configured ones).
            XrxAddress address = string.IsNullOrEmpty(p1) ? new XrxAddress(p0) : new XrxAddress(p0, p1);
            return AddDeviceSyncViaSnmpV1V2(address, p2, null, p3, out p4, out p5, out p6);
        }

        /// <summary>
        /// Asks the printer at the address for its attributes over IPP (Get-Printer-Attributes, at the IppPort
        /// setting, 631 by default): the request with its answer read, or null when nothing answers.
        /// </summary>
        private static Obrefen.MobilePrint.IPPLib.IPP.GetPrinterAttributes ReadIpp(string address, int timeOut)
        {
            int port;
            if (!int.TryParse(ConfigurationManager.AppSettings["IppPort"], out port))
                port = 631;
            Obrefen.MobilePrint.IPPLib.IPP.GetPrinterAttributes request = new Obrefen.MobilePrint.IPPLib.IPP.GetPrinterAttributes(
                "http://" + address + ":" + port + "/ipp", Guid.NewGuid().ToString());
            byte[] answer = null;
            using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(Math.Max(1, timeOut));
                try
                {
                    new Obrefen.MobilePrint.IPPLib.IPP.ProtectedApiCallHelper(client).PostWebApiAndProcessResult(
                        request.PrinterUrl, "", request.Build(), response => answer = response, response => { }, "application/ipp");
                }
                catch (AggregateException)
                {
                    return null; // refused or timed out
                }
                catch (System.Net.Http.HttpRequestException)
                {
                    return null;
                }
            }
            // an answer is an IPP message with a successful status (0x00xx)
            if (answer == null || answer.Length < 9 || answer[2] != 0)
                return null;
            request.DeserializeResponse(answer);
            return request;
        }

        public void AddDeviceViaIPP(Obrefen.CWW.Discovery.IXrxAddress p0, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p1, out Obrefen.CWW.Discovery.E_AddDeviceStatus p2)
        {
            // A printer that does not answer SNMP: its attributes are read over IPP and it is stored as added by
            // address, discovered over IPP. DeviceBLL imports it on the v1/v2 success status only.
            p1 = new DiscoveryStatisticsDisc();
            if (p0 == null || p0.IpAddress == null)
            {
                p2 = E_AddDeviceStatus.invalidNetworkAddress;
                return;
            }
            string address = p0.IpAddress.ToString();
            Obrefen.MobilePrint.IPPLib.IPP.GetPrinterAttributes read = ReadIpp(address, SystemDefaultsDisc.GetInstance.TimeOut);
            if (read == null)
            {
                p2 = E_AddDeviceStatus.noResponse;
                return;
            }
            if (read.PrinterMakeAndModelAttribute == null && read.PrinterStateAttribute == null)
            {
                p2 = E_AddDeviceStatus.NoAttributes;
                return;
            }
            DiscDeviceData device = new DiscDeviceData();
            device.TalriraAddress = new TalriraAddress(address);
            device.OidData = new Hashtable();
            device.OidData["DiscoveryProtocol"] = (int)E_DiscoveryProtocol.IPP;
            if (read.PrinterMakeAndModelAttribute != null && read.PrinterMakeAndModelAttribute.Value != null)
                device.OidData["Model"] = read.PrinterMakeAndModelAttribute.Value.ToString();
            if (read.PrinterInfoAttribute != null && read.PrinterInfoAttribute.Value != null)
                device.OidData["sysDescr"] = read.PrinterInfoAttribute.Value.ToString();
            p1.CountDevicesAnswered = 1;
            if (StoreDevice(device, address, 0))
                p1.CountNewPrinters = 1;
            p2 = E_AddDeviceStatus.addDone_SNMPv1v2_success;
        }

        public void AddDevices(System.Collections.ArrayList p0, System.Collections.ArrayList p1, object p2, bool p3, out Obrefen.CWW.Discovery.DiscoveryStatisticsDisc p4)
        {
            // p0 the addresses, p1 their subnet masks by position.
            p4 = new DiscoveryStatisticsDisc();
            for (int i = 0; i < p0.Count; i++)
            {
                DiscoveryStatisticsDisc one;
                E_AddDeviceStatus status;
                int priority;
                string mask = p1 != null && i < p1.Count ? Convert.ToString(p1[i]) : null;
                AddDeviceSyncViaSnmpV1V2(Convert.ToString(p0[i]), mask, null, E_DiscoveryType.XDT_MANUALLY, out one, out status, out priority);
                p4.CountDevicesAnswered += one.CountDevicesAnswered;
                p4.CountNewPrinters += one.CountNewPrinters;
            }
        }

        public void ChangeMethodComment(int p0, string p1)
        {
            Change(Method(p0), method => method.Comment = p1);
        }

        public void ChangeMethodName(int p0, string p1)
        {
            Change(Method(p0), method => method.MethodName = p1);
        }

        public void ClearDatabase()
        {
            // Every device of the discovery data.
            DiscoveryDataService service = new DiscoveryDataService();
            service.Delete(service.GetAll());
        }

        public int CreateMethod(string p0, object p1)
        {
            MethodSettings method = new MethodSettings();
            method.MethodName = p0;
            method.MethodType = (int)(E_DiscoveryType)p1;
            int timeOut, retry;
            GetSystemDefaultTimeOutRetry(out timeOut, out retry);
            method.Timeout = timeOut;
            method.Retry = retry;
            method.Comment = string.Empty;
            method.ImportUNC = string.Empty;
            method.ImportErrorString = string.Empty;
            method.AssociationID = string.Empty;
            new MethodSettingsService().Insert(method);
            return method.PrimKey;
        }

        public void DeleteDevice(string p0)
        {
            // p0 the device's MAC address.
            DiscoveryDataService service = new DiscoveryDataService();
            DiscoveryData device = service.GetByMACAddress(p0);
            if (device != null)
                service.Delete(device);
        }

        public Obrefen.CWW.Discovery.E_TRISTATE CanContactDomain(string p0)
        {
            throw new NotImplementedException();
        }

        public void DeleteDiscoveryMethod(int p0)
        {
            new SweepSettingsService().DeleteByMethodPk(p0);
            new MethodSettingsService().Delete(p0);
        }

        public void DeleteDiscoveryMethod(string p0)
        {
            DeleteDiscoveryMethod(Method(p0).PrimKey);
        }

        public void DeleteDevice(string p0, string p1, bool p2, out Obrefen.CWW.Discovery.DEVICESTATUS p3, out Obrefen.CWW.Discovery.E_TRISTATE p4)
        {
            // p0 the MAC address, p1 the IP address; p4 tells whether the address is this machine's.
            DiscoveryDataService service = new DiscoveryDataService();
            DiscoveryData device = string.IsNullOrEmpty(p0) ? null : service.GetByMACAddress(p0);
            if (device == null && !string.IsNullOrEmpty(p1))
                device = service.GetByIpAddressDecimal(p1);
            p4 = E_TRISTATE.FALSE;
            if (!string.IsNullOrEmpty(p1))
            {
                System.Net.IPAddress ip;
                if (System.Net.IPAddress.TryParse(p1, out ip) && System.Net.IPAddress.IsLoopback(ip))
                    p4 = E_TRISTATE.TRUE;
            }
            p3 = device != null && service.Delete(device) ? DEVICESTATUS.OK : DEVICESTATUS.FAILED;
        }

        public void DiscoverNow(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0)
        {
            DiscoverNow(p0, null, false);
        }

        public void DiscoverNow(string p0, string p1)
        {
            DiscoverNow(p0, p1, false);
        }

        public void DiscoverNow(string p0, string p1, bool p2)
        {
            // p1: the retrieval properties of the run; p2: run to the end before returning (the scheduler's task),
            // else the run goes on in the background.
            MethodSettings method = Method(p0);
            DiscoveryRun run = StartRun(method.PrimKey, method.MethodName);
            if (run == null)
                return;
            if (p2)
                Run(run, method);
            else
                new System.Threading.Thread(delegate ()
                {
                    try
                    {
                        Run(run, method);
                    }
                    catch (Exception e)
                    {
                        Log.Error("Discovery of " + p0 + " failed", e);
                    }
                }) { IsBackground = true, Name = "Discovery " + p0 }.Start();
        }

        public void DiscoverNow(string p0)
        {
            DiscoverNow(p0, null, false);
        }

        public void DiscoverNow(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0, string p1, bool p2 = false)
        {
            // Every visible method of the type.
            foreach (int pk in GetAllVisibleDiscoveryMethodPks(p0))
                DiscoverNow(GetMethodName(pk), p1, p2);
        }

        public void FindSNMPv3SettingsByIPAddress(string p0, out bool p1, out string p2, out string p3, out string p4, out string p5, out string p6, out string p7, out bool p8)
        {
            DiscoveryData device;
            SNMPv3Settings settings = new SNMPv3SettingsService().FindByIPAddress(p0, out device);
            Snmpv3Settings(settings, device, out p1, out p2, out p3, out p4, out p5, out p6, out p7, out p8);
        }

        public void FindSNMPv3SettingsByIpxAddress(string p0, string p1, out bool p2, out string p3, out string p4, out string p5, out string p6, out string p7, out string p8, out bool p9)
        {
            DiscoveryData device;
            SNMPv3Settings settings = new SNMPv3SettingsService().FindByIpxAddress(p0, p1, out device);
            Snmpv3Settings(settings, device, out p2, out p3, out p4, out p5, out p6, out p7, out p8, out p9);
        }

        public bool FindSNMPv3SettingsByMacAddress(string p0, out bool p1, out string p2, out string p3, out string p4, out string p5, out string p6, out string p7, out bool p8)
        {
            DiscoveryData device;
            SNMPv3Settings settings = new SNMPv3SettingsService().FindByMACAddress(p0, out device);
            Snmpv3Settings(settings, device, out p1, out p2, out p3, out p4, out p5, out p6, out p7, out p8);
            return settings != null;
        }

        public void GetAllLocalNetProperties(out bool p0, out string p1, out string p2, out string p3, out string p4, out string[] p5, out string[] p6, out bool p7, out string p8, out string p9, out string p10, out string[] p11, out string p12)
        {
            // p0 IP enabled, p1/p2 the best IPv4 address and mask, p3 its subnet (x.x.x.0 form), p4 its broadcast
            // address (x.x.x.255 form), p5/p6 all addresses and masks, p7..p11 IPX (none here), p12 the MAC address
            // without delimiters.
            LocalIPv4(out p1, out p2, out p3, out p4, out p5, out p6, out p12);
            p0 = p1 != null;
            p7 = false;
            p8 = string.Empty;
            p9 = string.Empty;
            p10 = string.Empty;
            p11 = new string[0];
        }

        public System.Collections.Specialized.StringCollection GetAllVisibleDiscoveryMethodNames(object p0)
        {
            System.Collections.Specialized.StringCollection names = new System.Collections.Specialized.StringCollection();
            foreach (MethodSettings method in new MethodSettingsService().GetAllVisibleMethods())
                if (method.MethodType == (int)(E_DiscoveryType)p0)
                    names.Add(method.MethodName);
            return names;
        }

        public int[] GetAllVisibleDiscoveryMethodPks()
        {
            return new MethodSettingsDisc().GetAllVisibleDiscoveryMethodPks();
        }

        public int[] GetAllVisibleDiscoveryMethodPks(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0)
        {
            List<int> pks = new List<int>();
            foreach (MethodSettings method in new MethodSettingsService().GetAllVisibleMethods())
                if (method.MethodType == (int)p0)
                    pks.Add(method.PrimKey);
            return pks.ToArray();
        }

        public bool GetAutoImportBit(int p0)
        {
            return Method(p0).AutoImport;
        }

        public void GetBroadcastProperties(int p0, out Obrefen.Net.Address.IAddressList p1, out System.Collections.ArrayList p2)
        {
            new BroadcastSettingsService().GetByMethodPK(p0, out p1);
            GetSubnetProperties(out p2);
        }

        private static CompDomain.TRISTATE TriState(bool? value)
        {
            return value == null ? CompDomain.TRISTATE.UNKNOWN : value.Value ? CompDomain.TRISTATE.TRUE : CompDomain.TRISTATE.FALSE;
        }

        public void GetCompDiscProperties(out Obrefen.CWW.Discovery.ComputerDiscovery.CompDomainsCollection p0, out bool p1)
        {
            // p0 the domains kept in the discovery database, p1 whether their discovery is over (no run going).
            p0 = new CompDomainsCollection();
            foreach (ComputerDomains row in new ComputerDomainsService().GetAllValid())
            {
                CompDomain domain = new CompDomain(row.Do_DomName);
                domain.FQDNSDomName = row.Do_FQDNSDomName;
                domain.ManagedDomain = TriState(row.Do_ManagedDom);
                domain.ActiveDirectoryEnabled = TriState(row.Do_ActiveDirectory);
                p0.Add(domain);
            }
            p1 = !IsDiscRunning();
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
            // The first IP easy discovery method.
            int[] pks = GetAllVisibleDiscoveryMethodPks(E_DiscoveryType.IP_EASY_DISCOVERY);
            return pks.Length > 0 ? pks[0] : -1;
        }

        public bool GetDetailedComputerProperties(int p0)
        {
            return Method(p0).DetailedCompProp;
        }

        public int GetDiscoveryPort()
        {
            return DiscoveryServicePort();
        }

        public Obrefen.CWW.Discovery.DiscoveryExclusionList GetExclusionListObject()
        {
            return m_exclusionList;
        }

        public Obrefen.Net.Address.IAddressList GetExclusionsAddressList()
        {
            IAddressList exclusions = new AddressList();
            foreach (ExclusionSettings row in new ExclusionSettingsService().GetAll())
            {
                if (row.ExcludeType == (int)ClassFamily.Range)
                    exclusions.Add(new TalriraAddress(row.StartAddr + "-" + row.EndAddr));
                else if (row.ExcludeType == (int)ClassFamily.DNS)
                    exclusions.Add(new TalriraAddress(row.DnsName));
                else
                    exclusions.Add(string.IsNullOrEmpty(row.Mask) ? new TalriraAddress(row.StartAddr) : new TalriraAddress(row.StartAddr, row.Mask));
                exclusions[exclusions.Count - 1].Comment = row.Comment;
            }
            return exclusions;
        }

        public int GetHopCount(int p0)
        {
            return Method(p0).HopCount;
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
            return Method(p0).ImportUNC;
        }

        /// <summary>The DNS suffix of a host's full name (what follows its first label), or empty.</summary>
        public static string DnsSuffix(string fqdn)
        {
            if (string.IsNullOrEmpty(fqdn))
                return string.Empty;
            int dot = fqdn.IndexOf('.');
            return dot < 0 || dot == fqdn.Length - 1 ? string.Empty : fqdn.Substring(dot + 1).ToLowerInvariant();
        }

        public void AddComputerSync(bool p0, string p1, string p2)
        {
            // p1 the computer's name, p2 its full DNS name (may be empty). The computer is kept in the discovery
            // database under the domain of its DNS suffix (added, as not managed, when not known); one already kept
            // there is left as it is. p0 asks for its detailed properties, which are read over WMI by the domain
            // discovery that is not here.
            string name = p1.ToLowerInvariant();
            string suffix = DnsSuffix(p2);
            ComputerDomainsService domains = new ComputerDomainsService();
            ComputerDomains domain = null;
            foreach (ComputerDomains known in domains.GetAllValid())
                if (string.Equals(known.Do_FQDNSDomName, suffix, StringComparison.OrdinalIgnoreCase))
                {
                    domain = known;
                    break;
                }
            if (domain == null)
            {
                domain = new ComputerDomains();
                domain.Do_DomName = suffix;
                domain.Do_FQDNSDomName = suffix;
                domains.Insert(domain);
            }
            DiscoveryComputersService computers = new DiscoveryComputersService();
            if (computers.GetByCo_DomNameCurrentCo_CompNameCurrent(domain.Do_DomRowID, name) != null)
                return;
            DiscoveryComputers computer = new DiscoveryComputers();
            computer.Co_CompUID = Guid.NewGuid().ToString();
            computer.Co_DomNameCurrent = domain.Do_DomRowID;
            computer.Co_CompNameCurrent = name;
            computer.Co_NameDNS = string.IsNullOrEmpty(p2) ? null : p2.ToLowerInvariant();
            computer.Co_HasBeenImported = false;
            computer.Co_DiscoveryDate = DateTime.Now;
            computers.Insert(computer);
        }

        public void DeleteComputerSync(string p0)
        {
            // p0 the computer's name or DNS name: every computer kept under it.
            DiscoveryComputersService service = new DiscoveryComputersService();
            TList<DiscoveryComputers> gone = new TList<DiscoveryComputers>();
            foreach (DiscoveryComputers computer in service.GetAll())
                if (string.Equals(computer.Co_CompNameCurrent, p0, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(computer.Co_NameDNS, p0, StringComparison.OrdinalIgnoreCase))
                    gone.Add(computer);
            service.Delete(gone);
        }

        public System.Collections.Specialized.StringCollection GetAllComputerNamesInThisDomainFromDbOnly(string p0)
        {
            // The domain's computers kept in the discovery database, then the names listed for it.
            return new ComputerNamesInDomainService().GetComputerNamesFromComputersAndComputerNamesInDomain(p0);
        }

        public void GetComputerNamesInThisDomainFromDbAndTheNetwork(string p0)
        {
            throw new NotImplementedException();
        }

        public bool IsRunning(int p0)
        {
            lock (s_runs)
                return s_runs.ContainsKey(p0);
        }

        public void GetSweepProperties(string p0, out System.Collections.ArrayList p1, out System.Collections.ArrayList p2, out System.Collections.ArrayList p3)
        {
            new SweepSettingsService().GetSweepAddresses(Method(p0).PrimKey, out p1, out p2, out p3);
        }

        public void GetSweepProperties(string p0, out System.Collections.ArrayList p1, out System.Collections.ArrayList p2, out System.Collections.ArrayList p3, out System.Collections.ArrayList p4)
        {
            // p1/p2 the single addresses and their masks, p3/p4 the ranges' starts and ends.
            p1 = new System.Collections.ArrayList();
            p2 = new System.Collections.ArrayList();
            p3 = new System.Collections.ArrayList();
            p4 = new System.Collections.ArrayList();
            foreach (ITalriraAddress address in GetSweepAddressList(Method(p0).PrimKey))
            {
                if (address.IpRange != null)
                {
                    p3.Add(address.IpRange.StartIpAddress.ToString());
                    p4.Add(address.IpRange.EndIpAddress.ToString());
                }
                else
                {
                    p1.Add(address.ToString());
                    p2.Add(address.IpAddress != null && address.IpAddress.Mask != null ? address.IpAddress.Mask.ToString() : string.Empty);
                }
            }
        }

        public void ExportDiscoverSettingToFile(string p0, Obrefen.CWW.Discovery.E_IMPORT_EXPORT_DISCOVERY_SETTING p1, string p2, string[] p3)
        {
            // p0 the file, p1 which settings, p2 the method, p3 the column titles then "data" (the addresses follow
            // the titles) or "template" (the titles alone). The group files are not written.
            if (p1 >= E_IMPORT_EXPORT_DISCOVERY_SETTING.GROUP_ASSIGN_RULES)
                throw new NotImplementedException();
            WriteSettingsFile(p0, p3, p3[p3.Length - 1] == "data" ? SettingsAddresses(p1, p2) : new AddressList(),
                p1 == E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPv3_IPSweep_Config);
        }

        /// <summary>
        /// A settings file: the titles (the export page's columns, less its last, the data flag), then a line for
        /// each address in ReadSettingsFile's columns; v3, the 14 columns, with the address's v3 settings.
        /// </summary>
        public static void WriteSettingsFile(string path, string[] titles, IAddressList addresses, bool v3)
        {
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(path, false, System.Text.Encoding.UTF8))
            {
                file.WriteLine(string.Join(",", titles, 0, titles.Length - 1));
                foreach (ITalriraAddress address in addresses)
                {
                    string dns = string.Empty, ip = string.Empty, start = string.Empty, end = string.Empty, mask = string.Empty, prefix = string.Empty;
                    if (address.IpRange != null)
                    {
                        start = address.IpRange.StartIpAddress.ToString();
                        end = address.IpRange.EndIpAddress.ToString();
                        if (address.IpRange.Mask != null)
                            mask = address.IpRange.Mask.ToString();
                    }
                    else if (address.DnsAddress != null)
                        dns = address.DnsAddress.Name;
                    else if (address.IpAddress != null)
                    {
                        ip = address.IpAddress.ToString();
                        if (address.IpAddress.Mask != null)
                            mask = address.IpAddress.Mask.ToString();
                        else if (address.IpAddress.Prefix != -1)
                            prefix = address.IpAddress.Prefix.ToString();
                    }
                    string[] cells = { dns, ip, start, end, mask, address.Comment, prefix };
                    if (v3)
                        cells = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(cells, V3Cells(address.MethodSettingsSecurity)));
                    file.WriteLine(string.Join(",", Array.ConvertAll(cells, CsvField)));
                }
            }
        }

        public void GetTimeOutRetry(string p0, out int p1, out int p2)
        {
            MethodSettings method = Method(p0);
            p1 = method.Timeout;
            p2 = method.Retry;
        }

        public void SetTimeOutRetry(string p0, int p1, int p2)
        {
            Change(Method(p0), method => { method.Timeout = p1; method.Retry = p2; });
        }

        public void GetApplicability(string p0, out Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY p1)
        {
            p1 = (E_DISCOVERY_APPLICABILITY)Method(p0).PrintersAndComputers;
        }

        public void SetApplicability(string p0, Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY p1)
        {
            Change(Method(p0), method => method.PrintersAndComputers = (int)p1);
        }

        public bool GetDetailedComputerProperties(string p0)
        {
            return Method(p0).DetailedCompProp;
        }

        public void SetDetailedComputerProperties(string p0, bool p1)
        {
            Change(Method(p0), method => method.DetailedCompProp = p1);
        }

        public bool GetIcmpDependency(string p0)
        {
            return Method(p0).RelyOnIcmpOnly;
        }

        public void SetIcmpDependency(string p0, bool p1)
        {
            Change(Method(p0), method => method.RelyOnIcmpOnly = p1);
        }

        public bool GetSnmpDependency(string p0)
        {
            return Method(p0).RelyOnSnmpV1Only;
        }

        public void SetSnmpDependency(string p0, bool p1)
        {
            Change(Method(p0), method => method.RelyOnSnmpV1Only = p1);
        }

        public bool GetAutoImportBit(string p0)
        {
            return Method(p0).AutoImport;
        }

        public void SetAutoImportBit(string p0, bool p1)
        {
            Change(Method(p0), method => method.AutoImport = p1);
        }

        public string GetImportUNC(string p0)
        {
            return Method(p0).ImportUNC;
        }

        public void SetImportUNC(string p0, string p1)
        {
            Change(Method(p0), method => method.ImportUNC = p1);
        }

        public void SetSweepProperties(string p0, System.Collections.ArrayList p1, System.Collections.ArrayList p2)
        {
            // the single addresses and ranges; the method's host names stay
            int methodPk = Method(p0).PrimKey;
            SweepSettingsService service = new SweepSettingsService();
            System.Collections.ArrayList individuals, ranges, dnsNames;
            service.GetSweepAddresses(methodPk, out individuals, out ranges, out dnsNames);
            service.SetSweepSettings(methodPk, p1, p2, dnsNames, false);
        }

        public void SetSweepProperties(string p0, System.Collections.ArrayList p1, System.Collections.ArrayList p2, System.Collections.ArrayList p3)
        {
            new SweepSettingsService().SetSweepSettings(Method(p0).PrimKey, p1, p2, p3, false);
        }

        public int GetHopCount(string p0)
        {
            return Method(p0).HopCount;
        }

        public void SetHopCount(string p0, int p1)
        {
            Change(Method(p0), method => method.HopCount = p1);
        }

        public void SetCompDiscProperties(string p0, Obrefen.CWW.Discovery.ComputerDiscovery.CompDomainsCollection p1)
        {
            SetCompDiscProperties(Method(p0).PrimKey, p1);
        }

        public System.Collections.Specialized.StringCollection GetAllVisibleDiscoveryMethodNames()
        {
            System.Collections.Specialized.StringCollection names = new System.Collections.Specialized.StringCollection();
            foreach (MethodSettings method in new MethodSettingsService().GetAllVisibleMethods())
                names.Add(method.MethodName);
            return names;
        }

        public System.Collections.ArrayList DiscoveryTypesAvailableForCreation()
        {
            // The method types this engine runs: a sweep of the method's addresses, over SNMP v3 with each one's
            // settings, and a broadcast to its subnets.
            System.Collections.ArrayList types = new System.Collections.ArrayList();
            types.Add(E_DiscoveryType.IP_SWEEP);
            types.Add(E_DiscoveryType.IP_SNMP_V3_SWEEP);
            types.Add(E_DiscoveryType.IP_BROADCAST);
            return types;
        }

        public void GetBroadcastProperties(string p0, out Obrefen.Net.Address.IAddressList p1, out System.Collections.ArrayList p2)
        {
            GetBroadcastProperties(Method(p0).PrimKey, out p1, out p2);
        }

        public void SetBroadcastProperties(string p0, Obrefen.Net.Address.IAddressList p1)
        {
            SetBroadcastProperties(Method(p0).PrimKey, p1);
        }

        /// <summary>
        /// The address list of a settings file (the export page's columns: DNS name, IP address, start and end of
        /// a range, subnet mask, comment, IPv6 prefix; the first line their titles), with the lines refused and why.
        /// v3, the SNMP v3 sweep's file: seven more columns give each address its v3 settings (V3Settings).
        /// </summary>
        public static IAddressList ReadSettingsFile(string path, List<S_IMPORT_FILE_ERROR> errors, bool v3 = false)
        {
            IAddressList list = new AddressList();
            string[] lines = System.IO.File.ReadAllLines(path);
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                string[] f = ImportExportSettings.Import.ParseCsvLine(lines[i], ',');
                Array.Resize(ref f, Math.Max(f.Length, v3 ? 14 : 7));
                for (int j = 0; j < f.Length; j++)
                    f[j] = (f[j] ?? string.Empty).Trim();
                string dns = f[0], ip = f[1], start = f[2], end = f[3], mask = f[4], comment = f[5], prefix = f[6];
                string maskOrPrefix = mask.Length > 0 ? mask : prefix;
                E_IMPORT_DISC_SETTINGS_ERROR? error = null;
                ITalriraAddress address = null;
                if (ip.Length > 0 || (start.Length == 0 && end.Length == 0 && dns.Length == 0))
                {
                    if (!Obrefen.Net.Utilities.AddressUtil.IsIpAddressValid(ip))
                        error = ip.Length == 0 ? E_IMPORT_DISC_SETTINGS_ERROR.BAD_ENTRY : E_IMPORT_DISC_SETTINGS_ERROR.ILLEGAL_IP;
                    else if (prefix.Length > 0 && !Obrefen.Net.Utilities.AddressUtil.IsIPv6Address(ip))
                        error = E_IMPORT_DISC_SETTINGS_ERROR.IPV6_PREFIX_SPECIFIED;
                    else if (mask.Length > 0 && !Obrefen.Net.Utilities.AddressUtil.IsSubnetMaskValid(mask))
                        error = E_IMPORT_DISC_SETTINGS_ERROR.ILLEGAL_SUBNET;
                    else
                        address = maskOrPrefix.Length > 0 ? new TalriraAddress(ip, maskOrPrefix) : new TalriraAddress(ip);
                }
                else if (start.Length > 0 || end.Length > 0)
                {
                    if (start.Length == 0)
                        error = E_IMPORT_DISC_SETTINGS_ERROR.NO_STARTING_IP;
                    else if (!Obrefen.Net.Utilities.AddressUtil.IsIpAddressValid(start) || !Obrefen.Net.Utilities.AddressUtil.IsIpAddressValid(end))
                        error = E_IMPORT_DISC_SETTINGS_ERROR.ILLEGAL_IP;
                    else if (mask.Length > 0 && !Obrefen.Net.Utilities.AddressUtil.IsSubnetMaskValid(mask))
                        error = E_IMPORT_DISC_SETTINGS_ERROR.ILLEGAL_SUBNET;
                    else
                        address = new TalriraAddress(start, end, mask.Length > 0 ? mask : null, comment);
                }
                else
                    address = new TalriraAddress(dns);
                if (error != null)
                {
                    S_IMPORT_FILE_ERROR refused = new S_IMPORT_FILE_ERROR();
                    refused.LineNumber = i + 1;
                    refused.Error = error.Value;
                    errors.Add(refused);
                    continue;
                }
                address.Comment = comment;
                if (v3)
                    address.MethodSettingsSecurity = V3Settings(f);
                list.Add(address);
            }
            return list;
        }

        public Obrefen.CWW.Discovery.S_IMPORT_FILE_ERROR[] ImportDiscoverySettingsFromFile(string p0, Obrefen.CWW.Discovery.E_IMPORT_EXPORT_DISCOVERY_SETTING p1, string p2, bool p3)
        {
            // p0 the file, p1 which settings, p2 the method (sweep and broadcast), p3 add to the list kept instead of
            // replacing it. The lines refused are returned; the others are kept. The group files are not read here.
            if (p1 >= E_IMPORT_EXPORT_DISCOVERY_SETTING.GROUP_ASSIGN_RULES)
                throw new NotImplementedException();
            List<S_IMPORT_FILE_ERROR> errors = new List<S_IMPORT_FILE_ERROR>();
            IAddressList read = ReadSettingsFile(p0, errors, p1 == E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPv3_IPSweep_Config);
            // the sweep settings (v1/v2 and v3) merge themselves
            if (p3 && p1 != E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_SWEEP && p1 != E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPv3_IPSweep_Config)
            {
                IAddressList kept = SettingsAddresses(p1, p2);
                foreach (ITalriraAddress address in read)
                    kept.Add(address);
                read = kept;
            }
            switch (p1)
            {
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_SWEEP:
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPv3_IPSweep_Config:
                    SetSweepProperties(Method(p2).PrimKey, read, p3);
                    break;
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.BROADCAST_IP:
                    SetBroadcastProperties(p2, read);
                    break;
                default:
                    SetExclusionsAddressList(read);
                    break;
            }
            return errors.ToArray();
        }

        /// <summary>The addresses kept for the settings: the method's sweep (with their v3 settings) or broadcast addresses, or the exclusions.</summary>
        private IAddressList SettingsAddresses(E_IMPORT_EXPORT_DISCOVERY_SETTING setting, string methodName)
        {
            switch (setting)
            {
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_SWEEP:
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPv3_IPSweep_Config:
                    return GetSweepAddressList(Method(methodName).PrimKey);
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.BROADCAST_IP:
                    IAddressList broadcast;
                    new BroadcastSettingsService().GetByMethodPK(Method(methodName).PrimKey, out broadcast);
                    return broadcast;
                default:
                    return GetExclusionsAddressList();
            }
        }

        private static string CsvField(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// The v3 columns of a settings file line (f[7] to f[13]: user name, context name, authentication mode,
        /// authentication type, authentication key or password, privacy key or password, encryption) read as the v3
        /// page reads its entries (IPAddresses.GetV3IPAddressEntries); none when they are all empty. Encryption 3 is
        /// AES256, as the stored settings are read (SweepSettingsService.GetSweepV3AddressList), not none.
        /// </summary>
        private static MethodSettingsSecurity V3Settings(string[] f)
        {
            if (string.Join(string.Empty, f, 7, 7).Length == 0)
                return null;
            MethodSettingsSecurity settings = new MethodSettingsSecurity { UserName = f[7], ContextName = f[8] };
            if (f[9].Length > 0)
                settings.AuthMode = f[9].ToLower() == "md5" ? 0 : 1;
            if (f[10].ToLower() == "key")
            {
                settings.AccessMethod = 0;
                settings.AuthKey = f[11];
                settings.PrivacyKey = f[12];
            }
            else if (f[10].ToLower() == "password")
            {
                settings.AccessMethod = 1;
                settings.AuthPW = f[11];
                settings.PrivacyPW = f[12];
            }
            if (f[13].Length > 0)
                settings.Encryption = f[13].ToLower() == "des" ? 1 : f[13].ToLower() == "aes128" ? 2 : 3;
            return settings;
        }

        /// <summary>The v3 columns written for an address's v3 settings, as V3Settings reads them back.</summary>
        private static string[] V3Cells(MethodSettingsSecurity s)
        {
            if (s == null)
                return new string[7];
            bool keys = s.AccessMethod == 0;
            return new[] { s.UserName, s.ContextName, s.AuthMode == null ? null : s.AuthMode == 0 ? "MD5" : "SHA",
                s.AccessMethod == null ? null : keys ? "Key" : "Password", keys ? s.AuthKey : s.AuthPW, keys ? s.PrivacyKey : s.PrivacyPW,
                s.Encryption == null ? null : s.Encryption == 2 ? "AES128" : s.Encryption == 3 ? "AES256" : "DES" };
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
            // The method's address file (ImportUNC, the sweep settings file's columns; a v3 sweep's, with its v3
            // settings) becomes its sweep addresses;
            // the import statistics record the date, the lines read and the first refused line's error (-1: none)
            // with its line number, or the file when it can't be read.
            MethodSettings method = Method(p0);
            List<S_IMPORT_FILE_ERROR> errors = new List<S_IMPORT_FILE_ERROR>();
            try
            {
                IAddressList read = ReadSettingsFile(method.ImportUNC, errors, method.MethodType == (int)E_DiscoveryType.IP_SNMP_V3_SWEEP);
                SetSweepProperties(p0, read, false);
                method.ImportLinesRead = read.Count + errors.Count;
                method.ImportErrorCode = errors.Count == 0 ? -1 : (int)errors[0].Error;
                method.ImportErrorString = errors.Count == 0 ? string.Empty : errors[0].LineNumber.ToString();
            }
            catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                method.ImportLinesRead = 0;
                method.ImportErrorCode = (int)E_IMPORT_DISC_SETTINGS_ERROR.READING_FILE_ERROR;
                method.ImportErrorString = method.ImportUNC;
            }
            method.ImportDate = DateTime.Now;
            Save(method);
        }

        public void GetImportStats(int p0, out System.DateTime p1, out int p2, out int p3, out string p4)
        {
            // The last import of the method's address file: its date (MinValue: never), lines read and error.
            MethodSettings method = Method(p0);
            p1 = method.ImportDate ?? DateTime.MinValue;
            p2 = method.ImportLinesRead;
            p3 = method.ImportErrorCode;
            p4 = method.ImportErrorString;
        }

        public System.Collections.Generic.List<Obrefen.CWW.XrxDiscoveryConst.IpSubnet> GetIPSubnetList()
        {
            List<XrxDiscoveryConst.IpSubnet> subnets = new List<XrxDiscoveryConst.IpSubnet>();
            foreach (IPSubnets row in new IPSubnetsService().GetAll())
                subnets.Add(new XrxDiscoveryConst.IpSubnet { subNetIP = row.Address, subNetMask = row.Mask, subNetHopCnt = row.Hopcount });
            return subnets;
        }

        public void SetDnsCheckingDefaultSetting(bool p0)
        {
            SetSystemDefault("DnsChecking", p0.ToString());
        }

        public bool IsDiscRunning()
        {
            lock (s_runs)
                return s_runs.Count > 0;
        }

        public Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType GetMethodType(int p0)
        {
            return (E_DiscoveryType)Method(p0).MethodType;
        }

        public void StopDiscovery(string p0)
        {
            lock (s_runs)
                foreach (DiscoveryRun run in s_runs.Values)
                    if (run.MethodName == p0)
                        run.Stop = true;
        }

        public void SetIntelligentTrapReceptionDelay(bool p0)
        {
            SetSystemDefault("IntelligentTrapReceptionDelay", p0.ToString());
        }

        public bool GetIntelligentTrapReceptionDelay()
        {
            return SystemDefaultFlag("IntelligentTrapReceptionDelay");
        }

        public void GetLocalIPXAddress(out string p0, out string p1)
        {
            throw new NotImplementedException();
        }

        public void GetLocalNetProperties(out bool p0, out string p1, out string p2)
        {
            // p0 IPX enabled (no IPX here), p1/p2 this machine's IPv4 address and mask.
            string subnet, broadcast, mac;
            string[] addresses, masks;
            LocalIPv4(out p1, out p2, out subnet, out broadcast, out addresses, out masks, out mac);
            p0 = false;
        }

        public string GetMethodAssociationID(int p0)
        {
            return Method(p0).AssociationID;
        }

        public string GetMethodName(int p0)
        {
            MethodSettings method = new MethodSettingsService().GetByPrimKey(p0);
            return method == null ? null : method.MethodName;
        }

        public int GetMethodPKByAssociationID(string p0)
        {
            foreach (MethodSettings method in new MethodSettingsService().GetAll())
                if (method.AssociationID == p0)
                    return method.PrimKey;
            return -1;
        }

        public int GetMethodPk(string p0)
        {
            MethodSettings method = new MethodSettingsService().GetByName(p0);
            return method == null ? -1 : method.PrimKey;
        }

        public void GetMethodSettings(int p0, ref Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p1, out string p2, out int p3, out int p4, out int p5, out Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY p6, out bool p7, out bool p8, out bool p9, out bool p10, out bool p11)
        {
            MethodSettings method = Method(p0);
            p1 = (E_DiscoveryType)method.MethodType;
            p2 = method.Comment;
            p3 = method.Timeout;
            p4 = method.Retry;
            p5 = method.HopCount;
            p6 = (E_DISCOVERY_APPLICABILITY)method.PrintersAndComputers;
            p7 = false;
            p8 = method.RelyOnSnmpV1Only;
            p9 = method.RelyOnIcmpOnly;
            p10 = method.QueryAllComputerAddr;
            p11 = method.AddAllComputers;
        }

        public bool GetPrinterDiscoveryProtocol(string p0, string p1, string p2, string p3, out Obrefen.Net.Address.E_DiscoveryProtocol p4)
        {
            // The protocol the device was discovered with, the device found by its MAC, IP or IPX address
            // (p0..p2; p3 the IPX network); false when no device or no protocol is stored.
            DiscoveryDataService service = new DiscoveryDataService();
            DiscoveryData device = string.IsNullOrEmpty(p0) ? null : service.GetByMACAddress(p0);
            if (device == null && !string.IsNullOrEmpty(p1))
                device = service.GetByIpAddressDecimal(p1);
            if (device == null && !string.IsNullOrEmpty(p2))
                device = service.GetByIpxMacAddress(p2);
            p4 = device == null || device.DiscoveryProtocol == null ? E_DiscoveryProtocol.UNKNOWN : (E_DiscoveryProtocol)device.DiscoveryProtocol.Value;
            return device != null && device.DiscoveryProtocol != null;
        }

        public bool GetSnmpDependency(int p0)
        {
            return Method(p0).RelyOnSnmpV1Only;
        }

        public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics> GetStatistics(int p0)
        {
            return new DiscoveryStatisticsService().GetStatistics(p0);
        }

        public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics> GetStatistics(string p0)
        {
            return new DiscoveryStatisticsService().GetByStatisticsName(p0);
        }

        public void GetSubnetProperties(out System.Collections.ArrayList p0)
        {
            p0 = new System.Collections.ArrayList(GetIPSubnetList());
        }

        public Obrefen.Net.Address.IAddressList GetSweepAddressList(int p0)
        {
            return new SweepSettingsService().GetSweepAddressList(p0);
        }

        public bool GetSystemDefaultObrefenPrintersOnly()
        {
            return SystemDefaultFlag("ObrefenPrintersOnly");
        }

        public void GetSystemDefaultTimeOutRetry(out int p0, out int p1)
        {
            new SystemDefaultsService().GetDefaultTimeoutRetry(out p0, out p1);
        }

        public void GetTimeOutRetry(int p0, out int p1, out int p2)
        {
            MethodSettings method = Method(p0);
            p1 = method.Timeout;
            p2 = method.Retry;
        }

        public void GetTrapParameters(out string p0, out int p1)
        {
            SystemDefaultsService defaults = new SystemDefaultsService();
            SystemDefaults community = defaults.Find("TrapCommunity");
            SystemDefaults port = defaults.Find("TrapPort");
            p0 = community == null ? "public" : community.Sd_value;
            if (port == null || !int.TryParse(port.Sd_value, out p1))
                p1 = 162;
        }

        public bool IsReadOnly(int p0)
        {
            return Method(p0).IsDiscoveryReadOnly;
        }

        public bool IsServiceRunning()
        {
            // The discovery service answers on its channel.
            try
            {
                GetCxrxDiscovery(true).IsDiscRunning();
                return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                return false;
            }
        }

        public void ReadCommunityNameStrings(Obrefen.CWW.XrxDiscoveryConst.E_CommunityName p0, out System.Collections.ArrayList p1)
        {
            p1 = new System.Collections.ArrayList();
            new CommunityStringsService().GetCommunityNames(CommunityType(p0), ref p1);
        }

        public void SetApplicability(int p0, Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY p1)
        {
            Change(Method(p0), method => method.PrintersAndComputers = (int)p1);
        }

        public void SetAutoImportBit(int p0, bool p1)
        {
            Change(Method(p0), method => method.AutoImport = p1);
        }

        public void SetBroadcastProperties(int p0, Obrefen.Net.Address.IAddressList p1)
        {
            new BroadcastSettingsService().SetBroadcastAddresses(p0, p1);
        }

        public void SetCompDiscProperties(int p0, Obrefen.CWW.Discovery.ComputerDiscovery.CompDomainsCollection p1)
        {
            // The domains the method manages, kept in the discovery database with their names and flags (the
            // database holds one domain list; p0 the method).
            Method(p0);
            ComputerDomainsService service = new ComputerDomainsService();
            foreach (CompDomain domain in p1)
            {
                ComputerDomains row = service.GetByDo_DomName(domain.DomainName);
                if (row == null)
                {
                    row = new ComputerDomains();
                    row.Do_DomName = domain.DomainName;
                }
                if (domain.FQDNSDomName != null)
                    row.Do_FQDNSDomName = domain.FQDNSDomName;
                if (domain.ManagedDomain == CompDomain.TRISTATE.TRUE || domain.ManagedDomain == CompDomain.TRISTATE.FALSE)
                    row.Do_ManagedDom = domain.ManagedDomain == CompDomain.TRISTATE.TRUE;
                if (domain.ActiveDirectoryEnabled == CompDomain.TRISTATE.TRUE || domain.ActiveDirectoryEnabled == CompDomain.TRISTATE.FALSE)
                    row.Do_ActiveDirectory = domain.ActiveDirectoryEnabled == CompDomain.TRISTATE.TRUE;
                service.Save(row);
            }
        }

        public void SetComputerDomainToAddAllComputers(int p0, bool p1)
        {
            Change(Method(p0), method => method.AddAllComputers = p1);
        }

        public void SetComputerDomainToQueryAllComputerAddresses(int p0, bool p1)
        {
            Change(Method(p0), method => method.QueryAllComputerAddr = p1);
        }

        public void SetDetailedComputerProperties(int p0, bool p1)
        {
            Change(Method(p0), method => method.DetailedCompProp = p1);
        }

        public void SetExclusionsAddressList(Obrefen.Net.Address.IAddressList p0)
        {
            ExclusionSettingsService service = new ExclusionSettingsService();
            service.Delete(service.GetAll());
            TList<ExclusionSettings> rows = new TList<ExclusionSettings>();
            foreach (ITalriraAddress address in p0)
            {
                ExclusionSettings row = new ExclusionSettings();
                row.ExcludeType = (int)address.ClassFamily;
                row.Comment = address.Comment;
                if (address.IpRange != null)
                {
                    row.StartAddr = address.IpRange.StartIpAddress.ToString();
                    row.EndAddr = address.IpRange.EndIpAddress.ToString();
                }
                else if (address.DnsAddress != null)
                    row.DnsName = address.DnsAddress.Name;
                else
                {
                    row.StartAddr = address.ToString();
                    row.EndAddr = row.StartAddr;
                    if (address.IpAddress != null && address.IpAddress.Mask != null)
                        row.Mask = address.IpAddress.Mask.ToString();
                }
                rows.Add(row);
            }
            service.Insert(rows);
        }

        public void SetHopCount(int p0, int p1)
        {
            Change(Method(p0), method => method.HopCount = p1);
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
            Change(Method(p0), method => method.RelyOnIcmpOnly = p1);
        }

        public void SetImportUNC(int p0, string p1)
        {
            Change(Method(p0), method => method.ImportUNC = p1);
        }

        public void SetMethodAssociationID(int p0, string p1)
        {
            Change(Method(p0), method => method.AssociationID = p1);
        }

        public void SetReadOnly(int p0, bool p1)
        {
            Change(Method(p0), method => method.IsDiscoveryReadOnly = p1);
        }

        public void SetSnmpDependency(int p0, bool p1)
        {
            Change(Method(p0), method => method.RelyOnSnmpV1Only = p1);
        }

        public void SetSweepProperties(int p0, Obrefen.Net.Address.IAddressList p1, bool p2)
        {
            new SweepSettingsService().SetSweepSettings(p0, p1, p2);
        }

        public void SetSweepProperties(int p0, System.Collections.ArrayList p1, System.Collections.ArrayList p2, System.Collections.ArrayList p3, bool p4)
        {
            new SweepSettingsService().SetSweepSettings(p0, p1, p2, p3, p4);
        }

        public void SetSystemDefaultObrefenPrintersOnly(bool p0)
        {
            SetSystemDefault("ObrefenPrintersOnly", p0.ToString());
        }

        public void SetSystemDefaultOptimizedDiscovery(bool p0)
        {
            SetSystemDefault("OptimizedDiscovery", p0.ToString());
        }

        public void SetSystemDefaultTimeOutRetry(int p0, int p1)
        {
            SetSystemDefault("TimeOut", p0.ToString());
            SetSystemDefault("Retry", p1.ToString());
            SystemDefaultsDisc.GetInstance.TimeOut = p0;
            SystemDefaultsDisc.GetInstance.Retry = p1;
        }

        public void SetTimeOutRetry(int p0, int p1, int p2)
        {
            Change(Method(p0), method => { method.Timeout = p1; method.Retry = p2; });
        }

        public void SetTrapParameters(string p0, int p1)
        {
            SetSystemDefault("TrapCommunity", p0);
            SetSystemDefault("TrapPort", p1.ToString());
        }

        public void StopDiscovery(int[] p0)
        {
            lock (s_runs)
                foreach (int pk in p0)
                    if (s_runs.ContainsKey(pk))
                        s_runs[pk].Stop = true;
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
            new CommunityStringsService().SetCommunityNames(CommunityType(p0), ref p1);
        }
    }
}
