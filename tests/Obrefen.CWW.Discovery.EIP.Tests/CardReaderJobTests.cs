using Obrefen.CWW.Discovery.WebProxyService;
using Obrefen.EIP.CardReader;
using Xunit;

namespace Obrefen.EIP.Tests
{
    public class CardReaderJobTests
    {
        private const string Ns = "http://xml.namespaces.obrefen.com/enterprise/CardReader/1";

        /// <summary>
        /// Job: the card reader service the factory sets up for a device reads the device's
        /// hardware peripheral information over WCF/SOAP 1.2 from
        /// http://device/webservices/CardReader/1 (a loopback stand-in device here).
        /// </summary>
        [Fact]
        public void PeripheralInfoIsReadFromTheDeviceCardReaderService()
        {
            using (SoapDevice device = new SoapDevice())
            {
                string hwInfo = "<peripheralsInfo><peripheral><name>Card Reader</name></peripheral></peripheralsInfo>";
                // Mono's WCF reads and writes the unwrapped body part unqualified, the fields of its
                // type in the service namespace.
                device.ResponseBody = "<GetPeripheralsInfoResponseArgs><hwInfo xmlns=\"" + Ns + "\">"
                    + System.Security.SecurityElement.Escape(hwInfo) + "</hwInfo></GetPeripheralsInfoResponseArgs>";

                CardReaderServiceHelper helper = EIPWebProxyFactory.GetCardReaderConfigurationService("127.0.0.1:" + device.Port, false);
                GetPeripheralsInfoResponseType info = helper.GetHardwarePeripheralInfo();

                Assert.Equal("/webservices/CardReader/1", device.LastPath);
                Assert.Contains("GetPeripheralsInfoRequestArgs", device.LastRequest);
                Assert.Equal(hwInfo, info.hwInfo);
            }
        }
    }
}
