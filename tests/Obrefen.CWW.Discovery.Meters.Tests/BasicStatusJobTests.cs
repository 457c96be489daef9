using System.Collections;
using Obrefen.CWW.Discovery;
using Obrefen.Infra;
using Obrefen.Infra.Snmp;
using SnmpAgent;
using Xunit;

namespace Obrefen.CWW.Discovery.Tests
{
    public class BasicStatusJobTests
    {
        /// <summary>
        /// Job: the basic status of a printer that answered discovery is read over SNMP (GetNext
        /// of hrDeviceStatus, hrPrinterStatus, hrPrinterDetectedErrorState, prtGeneralReset from
        /// the stand-in agent on 127.0.0.1) and appended to that device's result list behind its
        /// DiscoveryInfo, whose status becomes eSuccess.
        /// </summary>
        [Fact]
        public void BasicStatusIsReadOverSnmpIntoTheDeviceResults()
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
                request.CommunityName = "public";
                snmp.InputDevCollection.Add("127.0.0.1", request);

                DiscoveryInfo info = new DiscoveryInfo();
                info.IPAddress = "127.0.0.1";
                info.Status = CTalriraDevStatus.Stat_OkResponse;
                ArrayList results = new ArrayList();
                results.Add(info);

                DevStatusCommunicator comm = new DevStatusCommunicator(snmp, null);
                comm.ResultHashTable = new Hashtable();
                comm.ResultHashTable[0] = results;
                comm.ReverseLookUpHashTable = new Hashtable();
                comm.ReverseLookUpHashTable["127.0.0.1"] = 0;

                new BasicStatusAndVolume(comm, new DeviceStatusCommon(), null).Get_BasicStatus();

                Assert.Equal(2, results.Count);
                Assert.Equal(CTalriraDevStatus.eSuccess, ((DiscoveryInfo)results[0]).Status);
                BasicStatus status = (BasicStatus)results[1];
                Assert.Equal(2, status.hrDeviceStatus);   // running
                Assert.Equal(3, status.hrPrinterStatus);  // idle
                Assert.Equal(3, status.prtGeneralReset);  // notResetting
                Assert.Equal(0, status.hrPrinterDetectedErrorState);
            }
        }
    }
}
