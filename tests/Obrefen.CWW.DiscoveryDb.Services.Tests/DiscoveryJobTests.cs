using System.Collections;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.SolvaNex;
using Obrefen.Infra;
using Obrefen.Infra.Snmp;
using Obrefen.Net.Address;
using SnmpAgent;
using Xunit;

namespace Obrefen.CWW.DiscoveryDb.Services.Tests
{
    public class DiscoveryJobTests
    {
        private static readonly string[,] SystemGroup =
        {
            { "1.3.6.1.2.1.1.1.0", "sysDescr" },
            { "1.3.6.1.2.1.1.2.0", "sysObjectID" },
            { "1.3.6.1.2.1.1.4.0", "sysContact" },
            { "1.3.6.1.2.1.1.5.0", "sysName" },
            { "1.3.6.1.2.1.1.6.0", "sysLocation" },
        };

        /// <summary>An octet string comes back hexified ("41-42"); anything else as its text.</summary>
        private static string Text(int type, object value)
        {
            if (type == (int)SNMPVALUE.hexifiedString && value is string)
            {
                string[] hex = ((string)value).Split('-');
                byte[] bytes = new byte[hex.Length];
                for (int i = 0; i < hex.Length; i++)
                    bytes[i] = System.Convert.ToByte(hex[i], 16);
                return System.Text.Encoding.ASCII.GetString(bytes);
            }
            return value == null ? null : value.ToString();
        }

        /// <summary>
        /// Job: a printer is found by an SNMP get of its system group (against the stand-in agent
        /// on 127.0.0.1), and the device data is handed to the discovery data service, which
        /// fills the DiscoveryData record that is then valid to save.
        /// </summary>
        [Fact]
        public void DeviceFoundBySnmpIsHandedToTheDataLayer()
        {
            using (Agent agent = new Agent(0, "public", "private"))
            {
                agent.Start();

                ISocketCommunication snmp = SocketCommunication.SocketCommunicationFactory();
                snmp.SocketPort = agent.Port;
                snmp.timeOut = 2000;
                snmp.retries = 1;
                snmp.CommunicationType = COMMUNICATIONTYPE.uniCast;
                snmp.AddressType = ADDRESSTYPE.ipv4;
                snmp.InputDevCollection = DeviceCollection.DeviceCollectionFactory();
                snmp.OutputDevCollection = DeviceCollection.DeviceCollectionFactory();
                IOidCollection request = OidCollection.OidCollectionFactory();
                request.SnmpVersion = SNMPVERSION.snmpV1;
                request.CommunityName = "public";
                request.RequestType = PDUTYPE.SnmpGet;
                for (int i = 0; i < SystemGroup.GetLength(0); i++)
                    request.Add(SystemGroup[i, 0], (int)SNMPVALUE.snmpNull, null);
                snmp.InputDevCollection.Add("127.0.0.1", request);

                snmp.SnmpGet();

                Assert.True(snmp.OutputDevCollection.Find("127.0.0.1"));
                IOidCollection response = snmp.OutputDevCollection["127.0.0.1"];
                DiscDeviceData device = new DiscDeviceData();
                device.TalriraAddress = new TalriraAddress("127.0.0.1");
                device.OidData = new Hashtable();
                for (int i = 0; i < response.Count; i++)
                {
                    int type = (int)SNMPVALUE.hexifiedString;
                    object value = response.GetItem(i, ref type);
                    string oid = response.get_Key(i);
                    for (int j = 0; j < SystemGroup.GetLength(0); j++)
                    {
                        if (oid == SystemGroup[j, 0])
                            device.OidData[SystemGroup[j, 1]] = Text(type, value);
                    }
                }

                DiscoveryData entity = new DiscoveryData();
                ArrayList warnings = new DiscoveryDataService().UpdateEntityWithDeviceData(entity, device);

                Assert.Empty(warnings);
                Assert.Equal("Stand-in network printer, SNMP agent for tests", entity.SysDescr);
                Assert.Equal("standin-printer", entity.SysName);
                Assert.Equal("Lab", entity.SysLocation);
                Assert.Equal("1.3.6.1.4.1.99999.1.1", entity.SysObjectID);
                Assert.Equal("127.0.0.1", entity.IpAddressDecimal);
                Assert.True(entity.IsValid, entity.Error);
            }
        }
    }
}
