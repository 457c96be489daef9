using System;
using Obrefen.DeviceManagement.Data;
using Obrefen.DeviceManagement.Data.ExternalServices;
using Obrefen.DeviceManagement.Data.GlobalSettings;
using Obrefen.DeviceManagement.Data.LogEntry;
using Xunit;
using DataType = Obrefen.DeviceManagement.Data.SecurityCommonDMData.ObjectDataType;

namespace DeviceManagementServices.Tests
{
    /// <summary>
    /// The device management data layer's records and its input check, without a database.
    /// </summary>
    public class DeviceManagementDataTests
    {
        [Fact]
        public void StringPropertiesTakeNull()
        {
            ExternalService service = new ExternalService { Name = null, Description = null };
            LogEntryDetailChangeNewValue newValue = new LogEntryDetailChangeNewValue { FormatString = null };
            LogEntryDetailChangeNewValuePart part = new LogEntryDetailChangeNewValuePart { Value = null };
            LogEntryDetailChangeOldValue oldValue = new LogEntryDetailChangeOldValue { FormatString = null };
            GlobalSetting setting = new GlobalSetting { gs_value = null };

            Assert.Null(service.Name);
            Assert.Null(service.Description);
            Assert.Null(newValue.FormatString);
            Assert.Null(part.Value);
            Assert.Null(oldValue.FormatString);
            Assert.Null(setting.gs_value);
        }

        [Theory]
        [InlineData("John.Smith@Example.COM", DataType.EmailString)]
        [InlineData("DOMAIN\\user", DataType.UserString)]
        [InlineData("192.168.1.20", DataType.IPAddressOrDNS)]
        [InlineData("localhost", DataType.IPAddressOrDNS)]
        public void ValidInputIsAccepted(string data, DataType type)
        {
            Assert.True(SecurityCommonDMData.ValidateRequestDMData(data, type));
        }

        [Theory]
        [InlineData("DOMAIN\\user\\more", DataType.UserString)]
        [InlineData("12345", DataType.IPAddressOrDNS)]
        [InlineData("300.1.1.1", DataType.IPAddressOrDNS)]
        public void InvalidInputIsRejected(string data, DataType type)
        {
            Assert.Throws<ArgumentException>(() => SecurityCommonDMData.ValidateRequestDMData(data, type));
        }
    }
}
