// AssetConfigSetSystemService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    /// <summary>
    /// The device's MIB-II system group (sysName, sysContact, sysLocation) as AssetManager.PrinterInfoUpdateDevice stages
    /// it: a value left null is not part of the request. Apply writes the staged values over SNMP through the device
    /// info reader (its Set* requests, with the device's SET community) and reads them back; CheckCompliance only reads
    /// and compares. One result per staged value. The communities are the device's, from the communication system the
    /// caller hands over (the reader's defaults where it holds none).
    /// </summary>
    public class AssetConfigSetSystemService
    {
        private readonly string _address;

        private readonly CommunicationSystem _comm;

        public AssetConfigSetSystemService() : this(null, null) { }

        /// <summary>The service for the device at the given address, reached with the communication system's communities (AssetService's).</summary>
        public AssetConfigSetSystemService(string address, CommunicationSystem comm)
        {
            _address = address;
            _comm = comm;
            DeviceInfo = new CTalriraDeviceInfo();
        }

        /// <summary>The SNMP reader the values go through (its port, timeout and retries).</summary>
        public CTalriraDeviceInfo DeviceInfo { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            ArrayList request = Request();
            if (SystemName != null)
            {
                SetSysName ssn = new SetSysName();
                ssn.sysName = SystemName;
                request.Add(ssn);
            }
            if (SystemContact != null)
            {
                SetSysContact ssc = new SetSysContact();
                ssc.sysContact = SystemContact;
                request.Add(ssc);
            }
            if (MachineLocation != null)
            {
                SetSysLocation ssl = new SetSysLocation();
                ssl.sysLocation = MachineLocation;
                request.Add(ssl);
            }
            // The system group is read before the sets, so it holds the old values; read again, it shows what took.
            SysDescriptionTable before = Query(request);
            SysDescriptionTable after = before == null ? null : Query(Request());
            return Results(before, after, true);
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            SysDescriptionTable now = Query(Request());
            return Results(now, now, false);
        }

        public string MachineLocation { get; set; }

        public bool MachineLocationIsReadOnly { get; set; }

        public string SystemContact { get; set; }

        public bool SystemContactIsReadOnly { get; set; }

        public string SystemName { get; set; }

        public bool SystemNameIsReadOnly { get; set; }

        private ArrayList Request()
        {
            DiscoveryInfo di = new DiscoveryInfo();
            di.IPAddress = _address;
            if (_comm != null)
            {
                di.GET_CommStr = _comm.GET_CommStr;
                di.SET_CommStr = _comm.SET_CommStr;
            }
            ArrayList list = new ArrayList();
            list.Add(di);
            return list;
        }

        /// <summary>Runs the request; the device's system group as read, or null when it did not answer.</summary>
        private SysDescriptionTable Query(ArrayList request)
        {
            Hashtable ht = new Hashtable();
            ht.Add(0, request);
            DeviceInfo.GetDeviceInfo(ref ht, 0);
            DeviceInfo.Cleanup();
            foreach (object item in (ArrayList)ht[0])
                if (item is SysDescriptionTable)
                    return (SysDescriptionTable)item;
            return null;
        }

        private ConfigSetResults Results(SysDescriptionTable before, SysDescriptionTable after, bool apply)
        {
            ConfigSetResults res = new ConfigSetResults();
            res.ConfigurationResult = apply ? ConfigurationResult.Successful : ConfigurationResult.Matches;
            Add(res, DeviceProperty.SystemName, SystemName, before == null ? null : before.sysName, after == null ? null : after.sysName, after != null, apply);
            Add(res, DeviceProperty.SystemContact, SystemContact, before == null ? null : before.sysContact, after == null ? null : after.sysContact, after != null, apply);
            Add(res, DeviceProperty.MachineLocation, MachineLocation, before == null ? null : before.sysLocation, after == null ? null : after.sysLocation, after != null, apply);
            return res;
        }

        private static void Add(ConfigSetResults res, DeviceProperty property, string wanted, string old, string now, bool answered, bool apply)
        {
            if (wanted == null)
                return;
            bool match = now == wanted;
            ConfigurationResult result = match ? (apply ? ConfigurationResult.Successful : ConfigurationResult.Matches)
                : (apply ? ConfigurationResult.Failed : ConfigurationResult.NotCompliant);
            CommunicationResponse response = !answered ? CommunicationResponse.NoResponse
                : match ? CommunicationResponse.Success : (apply ? CommunicationResponse.SnmpSetFailure : CommunicationResponse.CompConfigNotMatched);
            res.Add(new ConfigSetResult(property, result, old, wanted, DateTime.Now, response,
                answered ? SnmpResponse.NoError : SnmpResponse.NoSnmpResponse));
            if (!match)
                res.ConfigurationResult = result;
        }
    }
}
