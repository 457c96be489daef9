using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using MimeZo.Services.API.Client;
using MimeZo.Services.API.Client.DotNetServiced;
using MimeZo.Services.API.Client.SecurityProvider;
using Xunit;

namespace MimeZo.Services.WebAPI.Controllers.Shared.Tests
{
    public class ServiceApiTests : IClassFixture<ServiceHost>
    {
        private readonly ServiceHost host;

        public ServiceApiTests(ServiceHost host) { this.host = host; }

        [Fact]
        public void Client_validates_through_the_security_controllers()
        {
            Assert.True(SecurityCommonClient.ValidateRequestData("http://127.0.0.1/devices", SecurityCommonClient.ObjectDataType.URLString));
            Assert.False(SecurityCommonClient.ValidateRequestData("<script>alert(1)</script>", SecurityCommonClient.ObjectDataType.String));
            Assert.True(SecurityCommonClient.IsUrlEncoded("a%20b"));
            Assert.False(SecurityCommonClient.IsUrlEncoded("plain"));
            Assert.True(SecurityCommonDbClient.ValidateTable("printer"));
            Assert.False(SecurityCommonDbClient.ValidateTable("printer; drop table printer"));
        }

        [Fact]
        public void Client_pings_an_open_and_a_closed_port()
        {
            Assert.Equal(3600, PingClient.pingPort("127.0.0.1", 2000, host.Port));
            Assert.Equal(3640, PingClient.pingPort("127.0.0.1", 2000, ServiceHost.FreePort()));
        }

        [Fact]
        public void Client_writes_reads_and_deletes_registry_values_on_the_service_machine()
        {
            const string subKey = @"Software\Obrefen\CentreWare Web\ApiTest";
            Assert.Equal("none", UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, subKey, false, "Port", "none"));
            Assert.True(UtilsServiceClient.SetRegistryKeyValue(Registry.LocalMachine, subKey, true, "Port", "8085"));
            UtilsServiceClient.CreateSubKey(Registry.LocalMachine, subKey + @"\Child", "Name", "value one");

            Assert.Equal("8085", UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, subKey, false, "Port", "none"));
            Assert.Equal("value one", UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, subKey + @"\Child", false, "Name", "none"));
            var values = UtilsServiceClient.GetRegistryKeyValuesAsync(Registry.LocalMachine, subKey, false);
            Assert.Equal("Port=8085", string.Join(";", values.Cast<System.Collections.Generic.KeyValuePair<string, object>>().Select(v => v.Key + "=" + v.Value)));

            UtilsServiceClient.DeleteSubKey(Registry.LocalMachine, subKey, "Port");
            Assert.Equal("none", UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, subKey, false, "Port", "none"));
        }

        [Fact]
        public void Client_copies_a_file_whose_path_holds_an_ampersand_and_a_hash()
        {
            string source = Path.Combine(host.Folder, "a&b #1.txt");
            string destination = Path.Combine(host.Folder, "copy of a&b #1.txt");
            File.WriteAllText(source, "queue list");

            Assert.True(CWWUtilClient.CopyFile(source, destination));
            Assert.Equal("queue list", File.ReadAllText(destination));
        }

        [Fact]
        public void Client_log_message_lands_in_the_text_log()
        {
            LoggingServiceClient.LogMessageAsync("Error", "Obrefen CentreWare Web", "disk full on spooler", 0, "", "text");

            string file = Directory.GetFiles(host.Folder, "api*.log").Single();
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains("[ERR] disk full on spooler", reader.ReadToEnd());
        }
    }
}
