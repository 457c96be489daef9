using System.Collections.Generic;
using HttpDevicePage;
using MimeZo.Discovery.CommunicationProtocol.Entities;
using MimeZo.Discovery.CommunicationProtocol.Http;
using Xunit;

namespace MimeZo.Discovery.CommunicationProtocol.Tests
{
    public class HttpDiscoveryTests
    {
        private static DevicePropertyHTTPProtocolMap Map(int id, HTMLParsingType parsing, string info1, string info2, string info3)
        {
            return new DevicePropertyHTTPProtocolMap
            {
                DevicePropertyID = id,
                HTTPProtocolMap = new HTTPProtocol
                {
                    HTTPProtocolProperties = new HTTPProperties
                    {
                        GetURL = DevicePageServer.ConfigurationPage,
                        ParsingType = parsing,
                        ParserInfo1 = info1,
                        ParserInfo2 = info2,
                        ParserInfo3 = info3
                    }
                }
            };
        }

        [Fact]
        public void Device_properties_are_read_from_its_web_page()
        {
            using (var device = new DevicePageServer(0, new Dictionary<string, string>
            {
                { "sysName", "printer-01" }, { "model", "Office Laser 9000" }, { "snmpEnabled", "true" }
            }))
            {
                device.Start();
                var system = new HTTPCommunicationSystem("127.0.0.1")
                {
                    HttpPort = device.Port,
                    UserName = "admin",
                    CodeWord = "",
                    RetryCount = 1,
                    TimeOutSeconds = 10,
                    CommunicationMode = HTTPAccessMode.WebClient,
                    DeviceAuthInfo = new HTTPAuthInfo(),
                    ProtocolMap = new List<DevicePropertyHTTPProtocolMap>
                    {
                        Map(1, HTMLParsingType.ELEMENT_PARSING, "Text", "id", "sysName"),
                        Map(2, HTMLParsingType.REGEX_PARSING, @"<td>model:</td><td>(?<Value>[^<]*)</td>", null, null),
                        Map(3, HTMLParsingType.ELEMENT_PARSING, "CheckBox", "name", "snmpEnabled")
                    }
                };

                HttpProtocolManager.GetValuesFromDevice(system);

                Assert.Equal("printer-01", system.ProtocolMap[0].DefaultValue);
                Assert.Equal("Office Laser 9000", system.ProtocolMap[1].DefaultValue);
                Assert.Equal("true", system.ProtocolMap[2].DefaultValue);
            }
        }

        [Fact]
        public void A_control_missing_from_the_page_reads_empty_and_the_others_are_still_read()
        {
            using (var device = new DevicePageServer(0, new Dictionary<string, string> { { "sysName", "printer-01" } }))
            {
                device.Start();
                var system = new HTTPCommunicationSystem("127.0.0.1")
                {
                    HttpPort = device.Port,
                    UserName = "admin",
                    CodeWord = "",
                    RetryCount = 1,
                    TimeOutSeconds = 10,
                    CommunicationMode = HTTPAccessMode.WebClient,
                    DeviceAuthInfo = new HTTPAuthInfo(),
                    ProtocolMap = new List<DevicePropertyHTTPProtocolMap>
                    {
                        Map(1, HTMLParsingType.ELEMENT_PARSING, "Text", "id", "location"),
                        Map(2, HTMLParsingType.ELEMENT_PARSING, "Text", "id", "sysName")
                    }
                };

                HttpProtocolManager.GetValuesFromDevice(system);

                Assert.Equal("", system.ProtocolMap[0].DefaultValue);
                Assert.Equal("printer-01", system.ProtocolMap[1].DefaultValue);
            }
        }
    }
}
