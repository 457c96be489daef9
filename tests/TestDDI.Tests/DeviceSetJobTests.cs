using System.IO;
using System.Xml;
using SnmpAgent;
using TestDDI;
using Xunit;

namespace TestDDI.Tests
{
    public class DeviceSetJobTests
    {
        private const string sysName = "1.3.6.1.2.1.1.5.0";

        /// <summary>TestDDI's set run for one device with the given bitmask; the device's status as the XML shows it.</summary>
        private static string SetRun(Agent agent, long bitmask)
        {
            DDIStuff ddi = new DDIStuff();
            ddi.myDevInfo.SnmpPort = agent.Port;
            ddi.myDevInfo.Timeout = 1;
            ddi.myDevInfo.Retries = 0;
            ddi.m_BulkSize = 1;
            ddi.m_OperationsBitmask = bitmask;
            ddi.ssn.sysName = "renamed-by-ddi";
            ddi.sTalriraTagNum.obrefenAssetTag = "OA-77";
            DBItem device = new DBItem();
            device.PrtID = 1;
            device.IPAddress = "127.0.0.1";
            ddi.m_DevList.Add(device);

            ddi.SetStuff();
            string file = Path.GetTempFileName();
            try
            {
                ddi.ProcessResultsToXML(file);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(file);
                return ((XmlElement)doc.SelectSingleNode("/Body/DeviceResults/Addr_127_0_0_1_Results/DiscoveryInfo")).GetAttribute("Status");
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Job: TestDDI's set run writes the sysName it is given on the device (the stand-in agent) and shows the
        /// device's status as idle (it used to show the cast number "21").
        /// </summary>
        [Fact]
        public void SetRunWritesTheValueOnTheDevice()
        {
            using (Agent agent = new Agent(0, "public", "private"))
            {
                agent.Start();

                string status = SetRun(agent, 32768L);

                Assert.Equal("renamed-by-ddi", agent.Read(sysName));
                Assert.Equal("kIdle", status);
            }
        }

        /// <summary>
        /// A set the device refuses (its write community is another) shows as failed, not as "DEVICE_NO_LICENSE"; an
        /// asset-tag set, which the device reader knows no MIB object for, shows as not supported rather than done.
        /// </summary>
        [Theory]
        [InlineData("other", 32768L, "Stat_SetFailed")]
        [InlineData("private", 8589934592L, "Stat_RequestNotSupported")]
        public void SetThatIsNotDoneIsReported(string writeCommunity, long bitmask, string expected)
        {
            using (Agent agent = new Agent(0, "public", writeCommunity))
            {
                agent.Start();

                string status = SetRun(agent, bitmask);

                Assert.Equal("standin-printer", agent.Read(sysName));
                Assert.Equal(expected, status);
            }
        }
    }
}
