// CTalriraDeviceInfo: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using Obrefen.Infra;
using Obrefen.Infra.Snmp;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Reads devices over SNMP for status polling, history, the device facade and TestDDI. The table maps a printer ID to
    /// a list whose first item is the request (a DiscoveryInfo with the address and community); GetDeviceInfo sets its
    /// Status and SysObjID/MACAddr, appends a SysDescriptionTable and SysUpTime for a device that answered, what the ops
    /// bits ask for (2 BasicStatus, 8 BasicVolumeAndUsage, read by Obrefen.CWW.Discovery.Meters' BasicStatusAndVolume), and carries out the
    /// Set* requests in the list. The SNMP port is the SnmpPort setting (161 as on a device).
    /// </summary>
    public class CTalriraDeviceInfo
    {
        /// <summary>The ops bits (MimeZo.Models.CTalriraDeviceInfo's values).</summary>
        public const long GET_BASICSTATUS = 2, GET_BASICVOLUMEANDUSAGE = 8;

        private const string sysDescr = "1.3.6.1.2.1.1.1.0", sysObjectID = "1.3.6.1.2.1.1.2.0", sysUpTime = "1.3.6.1.2.1.1.3.0",
            sysContact = "1.3.6.1.2.1.1.4.0", sysName = "1.3.6.1.2.1.1.5.0", sysLocation = "1.3.6.1.2.1.1.6.0", sysServices = "1.3.6.1.2.1.1.7.0";
        private const string ifPhysAddress = "1.3.6.1.2.1.2.2.1.6";
        private const string prtGeneralCurrentLocalization = "1.3.6.1.2.1.43.5.1.1.2.1", prtGeneralReset = "1.3.6.1.2.1.43.5.1.1.3.1",
            prtConsoleLocalization = "1.3.6.1.2.1.43.5.1.1.10.1";

        private ISocketCommunication m_snmp;

        public CTalriraDeviceInfo()
        {
            int port;
            SnmpPort = int.TryParse(ConfigurationManager.AppSettings["SnmpPort"], out port) ? port : 161;
            Timeout = 3;
            Retries = 1;
        }

        public int SnmpPort { get; set; }

        /// <summary>Seconds to wait for an answer (the SNMP layer's unit).</summary>
        public int Timeout { get; set; }

        public int Retries { get; set; }

        /// <summary>The model capabilities the custom meters of a volume read are looked up in (read once, on first use).</summary>
        private IModelCapabilities m_modelCapabilities;

        /// <summary>Set: a device without a GET community is not tried with the default "public".</summary>
        public bool SkipCommunityNameGuessing { get; set; }

        public void Cleanup()
        {
            if (m_snmp != null)
            {
                m_snmp.Cleanup();
                m_snmp = null;
            }
        }

        public void GetDeviceInfo(ref Hashtable ht, long ops)
        {
            // address -> printer ID, the keying DevStatusCommunicator reads the results with
            Hashtable revLookup = new Hashtable();
            m_snmp = NewSocket();
            foreach (DictionaryEntry entry in ht)
            {
                ArrayList list = entry.Value as ArrayList;
                DiscoveryInfo di = list != null && list.Count > 0 ? list[0] as DiscoveryInfo : null;
                if (di == null)
                    continue;
                di.Status = CTalriraDevStatus.DEVICE_NO_RESPONSE;
                string community = string.IsNullOrEmpty(di.GET_CommStr) && !SkipCommunityNameGuessing ? "public" : di.GET_CommStr;
                if (string.IsNullOrEmpty(di.IPAddress) || (community == null && !IsV3(di)) || revLookup.Contains(di.IPAddress))
                    continue;
                revLookup[di.IPAddress] = entry.Key;
                m_snmp.InputDevCollection.Add(di.IPAddress, ForDevice(di, Request(PDUTYPE.SnmpGet, community,
                    sysDescr, sysObjectID, sysUpTime, sysContact, sysName, sysLocation, sysServices)));
            }
            if (revLookup.Count == 0)
                return;
            m_snmp.SnmpGet();

            // Devices that answered the system group: filled in, and asked again for the MAC address.
            ISocketCommunication answered = NewSocket();
            foreach (DictionaryEntry address in revLookup)
            {
                IOidCollection answer = Answer(m_snmp, (string)address.Key);
                if (answer == null || answer.SnmpErrorStatOrNonRepeaters != 0)
                    continue;
                ArrayList list = (ArrayList)ht[address.Value];
                DiscoveryInfo di = (DiscoveryInfo)list[0];
                SysDescriptionTable sdt = new SysDescriptionTable();
                sdt.sysDescr = Text(answer, sysDescr);
                sdt.sysObjectID = Text(answer, sysObjectID);
                sdt.sysContact = Text(answer, sysContact);
                sdt.sysName = Text(answer, sysName);
                sdt.sysLocation = Text(answer, sysLocation);
                sdt.sysServices = Text(answer, sysServices);
                sdt.sysUpTime = Text(answer, sysUpTime) == null ? 0 : Convert.ToInt64(Text(answer, sysUpTime));
                SysUpTime sut = new SysUpTime();
                sut.formattedSysUpTime = TimeSpan.FromMilliseconds(sdt.sysUpTime * 10).ToString();
                di.Status = CTalriraDevStatus.Stat_OkResponse;
                di.SysObjID = sdt.sysObjectID;
                if (string.IsNullOrEmpty(di.GET_CommStr))
                    di.GET_CommStr = answer.CommunityName;
                list.Add(sdt);
                list.Add(sut);
                IOidCollection next = ForDevice(di, Request(PDUTYPE.SnmpGetNext, di.GET_CommStr, ifPhysAddress));
                answered.InputDevCollection.Add((string)address.Key, next);
            }
            if (answered.InputDevCollection.Count == 0)
                return;
            answered.SnmpGet();
            foreach (DictionaryEntry address in revLookup)
            {
                IOidCollection answer = Answer(answered, (string)address.Key);
                if (answer == null || answer.Count == 0 || !answer.get_Key(0).StartsWith(ifPhysAddress + "."))
                    continue;
                int hex = (int)SNMPVALUE.hexifiedString;
                string mac = answer.GetItem(answer.get_Key(0), ref hex) as string;
                if (!string.IsNullOrEmpty(mac))
                    ((DiscoveryInfo)((ArrayList)ht[address.Value])[0]).MACAddr = mac.Replace('-', ':');
            }

            // Status and volume through the meters library, which asks only the devices whose status is OK.
            answered.InputDevCollection.Clear();
            foreach (DictionaryEntry address in revLookup)
            {
                DiscoveryInfo di = (DiscoveryInfo)((ArrayList)ht[address.Value])[0];
                if (di.Status == CTalriraDevStatus.Stat_OkResponse)
                    answered.InputDevCollection.Add((string)address.Key, ForDevice(di, Request(PDUTYPE.SnmpGet, di.GET_CommStr)));
            }
            DevStatusCommunicator comm = new DevStatusCommunicator(answered, null);
            comm.ResultHashTable = ht;
            comm.ReverseLookUpHashTable = revLookup;
            // The volume read ends with the custom meters, which look up each model's capabilities.
            BasicStatusAndVolume basic = new BasicStatusAndVolume(comm, new DeviceStatusCommon(),
                m_modelCapabilities ?? (m_modelCapabilities = new ModelCapabilities()));
            if ((ops & GET_BASICSTATUS) != 0)
                basic.Get_BasicStatus();
            if ((ops & GET_BASICVOLUMEANDUSAGE) != 0)
                basic.Get_BasicVolumeAndUsage();
            answered.Cleanup();

            foreach (DictionaryEntry address in revLookup)
                DoSets((string)address.Key, (ArrayList)ht[address.Value]);
        }

        /// <summary>
        /// The addresses of the devices that answer a GET of sysObjectID with the community sent to the broadcast
        /// address (the SNMP layer's broadcast mode takes every answer that comes within the timeout).
        /// </summary>
        public List<string> Broadcast(string broadcastAddress, string community)
        {
            ISocketCommunication snmp = NewSocket();
            snmp.CommunicationType = COMMUNICATIONTYPE.broadCast;
            snmp.InputDevCollection.Add(broadcastAddress, Request(PDUTYPE.SnmpGet, community, sysObjectID));
            snmp.SnmpGet();
            List<string> answered = new List<string>();
            for (int i = 0; i < snmp.OutputDevCollection.Count; i++)
                answered.Add(snmp.OutputDevCollection.get_Key(i));
            snmp.Cleanup();
            return answered;
        }

        /// <summary>
        /// Writes the values of the Set* requests in a device's list with its SET community. The status tells the
        /// outcome: kIdle when all were written, Stat_SetFailed when the device refused one, Stat_RequestNotSupported
        /// when a request names a setting the reader knows no object for (the asset tag numbers: no MIB object of
        /// the library holds them); a device that did not answer keeps its no-response status.
        /// </summary>
        private void DoSets(string address, ArrayList list)
        {
            DiscoveryInfo di = (DiscoveryInfo)list[0];
            if (di.Status != CTalriraDevStatus.Stat_OkResponse && di.Status != CTalriraDevStatus.eSuccess)
                return;
            bool any = false, ok = true, unsupported = false;
            foreach (object item in list)
            {
                if (item is SetSysName)
                    ok &= Set(address, di, sysName, SNMPVALUE.OctateString, ((SetSysName)item).sysName);
                else if (item is SetSysLocation)
                    ok &= Set(address, di, sysLocation, SNMPVALUE.OctateString, ((SetSysLocation)item).sysLocation);
                else if (item is SetSysContact)
                    ok &= Set(address, di, sysContact, SNMPVALUE.OctateString, ((SetSysContact)item).sysContact);
                else if (item is SetPrtGeneralReset)
                    ok &= Set(address, di, prtGeneralReset, SNMPVALUE.integer, ((SetPrtGeneralReset)item).prtGeneralReset);
                else if (item is SetPrinterLanguage)
                {
                    SetPrinterLanguage spl = (SetPrinterLanguage)item;
                    spl.consoleLangStatus = Set(address, di, prtConsoleLocalization, SNMPVALUE.integer, spl.ConsoleLanguage);
                    spl.mibLangStatus = Set(address, di, prtGeneralCurrentLocalization, SNMPVALUE.integer, spl.MIBLanguage);
                    ok &= spl.consoleLangStatus && spl.mibLangStatus;
                }
                else if (item is SetObrefenAssetTagNumber)
                    unsupported |= ((SetObrefenAssetTagNumber)item).obrefenAssetTag != null;
                else if (item is SetCustomerAssetTagNumber)
                    unsupported |= ((SetCustomerAssetTagNumber)item).customerAssetTagNumber != null;
                else
                    continue;
                any = true;
            }
            if (any)
                di.Status = !ok ? CTalriraDevStatus.Stat_SetFailed : unsupported ? CTalriraDevStatus.Stat_RequestNotSupported : CTalriraDevStatus.kIdle;
        }

        private bool Set(string address, DiscoveryInfo di, string oid, SNMPVALUE type, object value)
        {
            if (value == null)
                return true;
            IOidCollection set = OidCollection.OidCollectionFactory();
            set.RequestType = PDUTYPE.SnmpSet;
            set.SetCommunityName = string.IsNullOrEmpty(di.SET_CommStr) ? "private" : di.SET_CommStr;
            set.Add(oid, (int)type, value);
            ISocketCommunication snmp = NewSocket();
            snmp.InputDevCollection.Add(address, set);
            snmp.SnmpGet();
            IOidCollection answer = Answer(snmp, address);
            snmp.Cleanup();
            return answer != null && answer.SnmpErrorStatOrNonRepeaters == 0;
        }

        private ISocketCommunication NewSocket()
        {
            ISocketCommunication snmp = SocketCommunication.SocketCommunicationFactory();
            snmp.SocketPort = SnmpPort;
            snmp.timeOut = Timeout;
            snmp.retries = Retries;
            snmp.CommunicationType = COMMUNICATIONTYPE.uniCast;
            snmp.AddressType = ADDRESSTYPE.ipv4;
            snmp.InputDevCollection = DeviceCollection.DeviceCollectionFactory();
            snmp.OutputDevCollection = DeviceCollection.DeviceCollectionFactory();
            return snmp;
        }

        private static IOidCollection Request(PDUTYPE type, string community, params string[] oids)
        {
            IOidCollection request = OidCollection.OidCollectionFactory();
            request.RequestType = type;
            request.CommunityName = community;
            foreach (string oid in oids)
                request.Add(oid, (int)SNMPVALUE.snmpNull, null);
            return request;
        }

        /// <summary>A device whose OID collection carries SNMP v3 settings is read over v3 with them.</summary>
        private static bool IsV3(DiscoveryInfo di)
        {
            return di.oidColl != null && di.oidColl.SnmpV3Settings != null;
        }

        private static IOidCollection ForDevice(DiscoveryInfo di, IOidCollection request)
        {
            if (IsV3(di))
            {
                request.SnmpVersion = SNMPVERSION.snmpV3;
                request.SnmpV3Settings = new SnmpV3(di.oidColl.SnmpV3Settings);
            }
            return request;
        }

        private static IOidCollection Answer(ISocketCommunication snmp, string address)
        {
            return snmp.OutputDevCollection.Find(address) ? (IOidCollection)snmp.OutputDevCollection[address] : null;
        }

        private static string Text(IOidCollection answer, string oid)
        {
            int type = 0;
            object value = answer.GetItem(oid, ref type);
            return value == null ? null : value.ToString();
        }
    }
}
