using MimeZo.Models;
using MimeZo.Repository;
using Xunit;

namespace MimeZo.Controllers.Tests
{
    public class ResultTextTests
    {
        // A policy's per-setting result shows the device's SNMP error as language keys; the codes
        // the device reports by number carry that number in the compound text.
        [Theory]
        [InlineData(SnmpResponse.NO_ERROR, "")]
        [InlineData(SnmpResponse.NotWritable, "SDE_NOT_WRITABLE|SDE_ONE_MORE_ATTRIBUTES")]
        [InlineData(SnmpResponse.XERRORCodeNoAgentAccessControlMatch, "SDE_AUTHENTICATION_ERROR1")]
        [InlineData(SnmpResponse.NoAccess, "SDE_NO_ACCESS")]
        public void SnmpErrorGivesItsLanguageKeys(SnmpResponse error, string expected)
        {
            Assert.Equal(expected, PolicyDB.GetSNMPErrorString(error));
        }

        [Fact]
        public void NumberedSnmpErrorCarriesItsCode()
        {
            string text = PolicyDB.GetSNMPErrorString(SnmpResponse.WrongValue);

            Assert.Equal("WrongValue(10):|SDE_PRINTER_DOES_NOT5|SDE_SNMP_ERROR_FMTSTR", text);
        }

        // Device communication results: OK shows nothing, the web-service failures their key.
        [Theory]
        [InlineData(CommunicationResponse.OK, "")]
        [InlineData(CommunicationResponse.SOAP_ERROR_NO_RESPONSE_FROM_DEVICE, "SDE_NO_RESPONSE")]
        [InlineData(CommunicationResponse.SZM_ACCOUNT_IS_LOCKED_OUT, "SDE_DEVICE_LOCKED_OUT")]
        [InlineData(CommunicationResponse.PASSWORD_LENGTH_MUST_BE_4_12, "SDE_PASSWORD_LENGTH_MUST4")]
        public void CommunicationResultGivesItsLanguageKey(CommunicationResponse response, string expected)
        {
            Assert.Equal(expected, PolicyDB.GetResponseStatusLangString(response));
        }
    }
}
