using System;
using System.Text;
using Obrefen.CWW.Discovery.WebProxyService;
using Obrefen.EIP;
using Obrefen.EIP.Security;
using Xunit;

namespace Obrefen.EIP.Tests
{
    public class SecurityServiceJobTests
    {
        private const string Ns = "http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1";

        /// <summary>
        /// Job: the security service helper the factory sets up for a device reads the device's
        /// certificates over SOAP 1.2 from http://device/webservices/XConfig-Security/1/ (a
        /// loopback stand-in device here).
        /// </summary>
        [Fact]
        public void CertificatesAreReadFromTheDeviceSecurityService()
        {
            using (SoapDevice device = new SoapDevice())
            {
                byte[] first = Encoding.ASCII.GetBytes("certificate one");
                byte[] second = Encoding.ASCII.GetBytes("certificate two");
                device.ResponseBody = "<GetCertificateResponse xmlns=\"" + Ns + "\">"
                    + "<Bytes>" + Convert.ToBase64String(first) + "</Bytes>"
                    + "<Bytes>" + Convert.ToBase64String(second) + "</Bytes>"
                    + "</GetCertificateResponse>";

                SecurityServiceHelper helper = EIPWebProxyFactory.GetSecurityServiceHelper("127.0.0.1:" + device.Port, "admin", "secret", false);
                byte[][] certificates = helper.GetCertificate(new CertificateInfoRequestType());

                Assert.Equal("http://127.0.0.1:" + device.Port + "/webservices/XConfig-Security/1/", helper.Url);
                Assert.Equal("/webservices/XConfig-Security/1/", device.LastPath);
                Assert.Contains("application/soap+xml", device.LastContentType);
                Assert.Contains("XConfig-Security/1/GetCertificate", device.LastContentType);
                Assert.Contains("GetCertificateRequest", device.LastRequest);
                Assert.Equal(2, certificates.Length);
                Assert.Equal(first, certificates[0]);
                Assert.Equal(second, certificates[1]);
            }
        }

        /// <summary>
        /// A device fault whose detail is FailedAuthentication comes back as an EipSoapException
        /// carrying the fault's subcode; a fault with any other detail element is passed on as the
        /// SoapException it is.
        /// </summary>
        [Theory]
        [InlineData("FailedAuthentication", true)]
        [InlineData("ServiceDisabled", false)]
        public void DeviceFaultsAreMappedByTheirDetail(string detailElement, bool mappedToEip)
        {
            using (SoapDevice device = new SoapDevice())
            {
                device.AnswerAsFault = true;
                device.ResponseBody = "<soap:Fault xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\">"
                    + "<soap:Code><soap:Value>soap:Sender</soap:Value><soap:Subcode><soap:Value xmlns:x=\"" + Ns + "\">x:AuthenticationFailed</soap:Value></soap:Subcode></soap:Code>"
                    + "<soap:Reason><soap:Text xml:lang=\"en\">user authentication failed</soap:Text></soap:Reason>"
                    + "<soap:Detail><" + detailElement + " xmlns=\"" + Ns + "\"/></soap:Detail>"
                    + "</soap:Fault>";

                SecurityServiceHelper helper = EIPWebProxyFactory.GetSecurityServiceHelper("127.0.0.1:" + device.Port, "admin", "wrong", false);
                Exception thrown = Record.Exception(() => helper.GetFIPSMode());

                Assert.NotNull(thrown);
                if (mappedToEip)
                {
                    EipSoapException eip = Assert.IsType<EipSoapException>(thrown);
                    Assert.Equal("AuthenticationFailed", eip.SubCode);
                    Assert.Contains("user authentication failed", eip.Message);
                }
                else
                {
                    Assert.IsType<System.Web.Services.Protocols.SoapException>(thrown);
                }
            }
        }

        /// <summary>
        /// A device fault while a certificate is fetched passes through the same mapping as every
        /// other call: FailedAuthentication comes back as an EipSoapException.
        /// </summary>
        [Fact]
        public void CertificateFetchFaultIsMappedLikeEveryOtherCall()
        {
            using (SoapDevice device = new SoapDevice())
            {
                device.AnswerAsFault = true;
                device.ResponseBody = "<soap:Fault xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\">"
                    + "<soap:Code><soap:Value>soap:Sender</soap:Value><soap:Subcode><soap:Value xmlns:x=\"" + Ns + "\">x:AuthenticationFailed</soap:Value></soap:Subcode></soap:Code>"
                    + "<soap:Reason><soap:Text xml:lang=\"en\">user authentication failed</soap:Text></soap:Reason>"
                    + "<soap:Detail><FailedAuthentication xmlns=\"" + Ns + "\"/></soap:Detail>"
                    + "</soap:Fault>";

                SecurityServiceHelper helper = EIPWebProxyFactory.GetSecurityServiceHelper("127.0.0.1:" + device.Port, "admin", "wrong", false);
                Exception thrown = Record.Exception(() => helper.GetCertificate(new CertificateInfoRequestType()));

                EipSoapException eip = Assert.IsType<EipSoapException>(thrown);
                Assert.Equal("AuthenticationFailed", eip.SubCode);
            }
        }
    }
}
