using System.IO;
using System.Xml;
using SnmpAgent;
using TestDDI;
using Xunit;

namespace TestDDI.Tests
{
    public class DeviceGetJobTests
    {
        /// <summary>
        /// Job: TestDDI's get run queries its device list in batches through the core's device info (SNMP against
        /// the stand-in agent on 127.0.0.1) and writes the collected results as XML: the request, the system group
        /// and the basic status the bitmask asks for.
        /// </summary>
        [Fact]
        public void GetRunWritesTheDeviceResultsAsXml()
        {
            using (Agent agent = new Agent(0, "public", "private"))
            {
                agent.Start();
                DDIStuff ddi = new DDIStuff();
                ddi.myDevInfo.SnmpPort = agent.Port;
                ddi.m_BulkSize = 1;
                ddi.m_OperationsBitmask = 2;    // basic status
                DBItem device = new DBItem();
                device.PrtID = 1;
                device.IPAddress = "127.0.0.1";
                ddi.m_DevList.Add(device);
                int progress = 0;
                ddi.AmtComplete += delegate(object sender, AmtCompleteArg e) { progress = e.m_CurrCount; };

                ddi.GetStuff();
                string file = Path.GetTempFileName();
                try
                {
                    ddi.ProcessResultsToXML(file);
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file);
                    XmlElement results = (XmlElement)doc.SelectSingleNode("/Body/DeviceResults/Addr_127_0_0_1_Results");
                    Assert.NotNull(results);
                    Assert.Equal("public", ((XmlElement)results.SelectSingleNode("DiscoveryInfo")).GetAttribute("GETCommStr"));
                    XmlElement sys = (XmlElement)results.SelectSingleNode("SysDescriptionTable");
                    Assert.Equal("standin-printer", sys.GetAttribute("sysName"));
                    Assert.Equal("Lab", sys.GetAttribute("sysLoc"));
                    Assert.Equal("3", ((XmlElement)results.SelectSingleNode("BasicStatus")).GetAttribute("hrPrinterStatus"));
                    Assert.Equal(1, progress);
                    Assert.Empty(ddi.m_DevList);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }
    }
}
