using System;
using System.IO;
using MSIConfig;
using Xunit;

namespace SupportTests
{
    /// <summary>
    /// An installer package's Property table read through MSIConfig, from a package in the Windows
    /// Installer stand-in's form (tables as "==> Name.idt" followed by the IDT text).
    /// </summary>
    public class ModifyMSITests : IDisposable
    {
        private readonly string msi = Path.Combine(Path.GetTempPath(), "pkg-" + Guid.NewGuid().ToString("N") + ".msi");

        [Fact]
        public void GetMSIProperty_ReadsTheValueFromThePackagesPropertyTable()
        {
            File.WriteAllText(msi, "==> Property.idt\r\nProperty\tValue\r\ns72\tl0\r\nProperty\tProperty\r\n"
                + "ProductName\tPrint Agent\r\nURL\thttp://127.0.0.1:24080/agent\r\n");

            Assert.Equal("http://127.0.0.1:24080/agent", new ModifyMSI().GetMSIProperty(msi, "URL"));
        }

        [Fact]
        public void ModifyJTMSI_SavesNothingWhenALaterPropertyIsMissing()
        {
            File.WriteAllText(msi, "==> Property.idt\r\nProperty\tValue\r\ns72\tl0\r\nProperty\tProperty\r\n"
                + "URL\thttp://127.0.0.1:24080/agent\r\n");
            string error;

            Assert.ThrowsAny<Exception>(() => new ModifyMSI().ModifyJTMSI(msi, new JtaInstallProperties { URL = "http://other/agent" }, out error));
            Assert.Equal("http://127.0.0.1:24080/agent", new ModifyMSI().GetMSIProperty(msi, "URL"));
        }

        public void Dispose()
        {
            if (File.Exists(msi)) File.Delete(msi);
        }
    }
}
