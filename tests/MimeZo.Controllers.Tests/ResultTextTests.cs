using System.Data;
using System.Runtime.Serialization;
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

        // A certificate task's percentages of 0 or 100 are shorter than five characters; the row
        // still maps (the mapper needs no database, so the constructor is skipped).
        [Fact]
        public void ShortCertificatePercentagesMap()
        {
            var table = new DataTable();
            foreach (string name in new[] { "Total", "notsupported", "AttentionNeeded", "Secured", "notsupportedPercentage", "AttentionNeededPercentage", "SecuredPercentage", "LastRun", "TaskName", "TaskId" })
                table.Columns.Add(name);
            table.Rows.Add(3, 0, 1, 2, 0, 33.333333, 100, null, "Task", 7);
            var repository = (DeviceHealthDB)FormatterServices.GetUninitializedObject(typeof(DeviceHealthDB));
            using (IDataReader reader = table.CreateDataReader())
            {
                reader.Read();
                CertificatePolicyStatistics model = repository.MapToPolicybyStatusModel(reader);

                Assert.Equal(0, model.notsupportedPercentage);
                Assert.Equal(33.33, model.AttentionNeededPercentage);
                Assert.Equal(100, model.SecuredPercentage);
            }
        }
    }
}
