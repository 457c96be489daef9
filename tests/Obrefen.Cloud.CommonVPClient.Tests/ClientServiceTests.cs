using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using CloudPrintServices;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Obrefen.Cloud.CommonVPClient.Tests
{
    /// <summary>
    /// One run as the README starts it: the stand-in cloud service, the client service hosting
    /// ClientExec, and the client, whose tasks sync the user's devices and content classification
    /// settings, send the client information, download the printers and update the driver
    /// configuration; each test checks one of those jobs.
    /// </summary>
    public sealed class ClientServiceRun : IDisposable
    {
        public const string DriverConfiguration = "<DriverConfigurations><Model name=\"Floor 2\">Duplex</Model></DriverConfigurations>";

        public readonly string Root = Path.Combine(Path.GetTempPath(), "vpservice-" + Guid.NewGuid().ToString("N"));
        public readonly Guid DeviceId = Guid.NewGuid();
        public readonly CloudPrintServiceHost Service;
        public readonly string Log;

        public ClientServiceRun()
        {
            ClientStartTests.CacheClientCode(Root);
            // The README's values for Mono's registry, set with Mono's C# shell in this run's registry.
            string script = Path.Combine(Root, "registry.cs");
            File.WriteAllText(script, "var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\"); k.SetValue(\"Release\", 528040); k.Close();\n" +
                "k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\"); k.SetValue(\"ProductName\", System.Environment.OSVersion.VersionString); k.Close();\n");
            using (Process shell = ClientStartTests.Start(Root, "csharp", "\"" + script + "\"", null))
            {
                shell.StandardInput.Close();
                Assert.True(shell.WaitForExit(120000), "csharp did not end.");
                Assert.Equal(0, shell.ExitCode);
            }

            Service = new CloudPrintServiceHost(JobSubmissionTests.FreePort());
            Service.AddDevice(DeviceId, "Floor 2", "127.0.0.3");
            Guid accountId = Guid.NewGuid();
            string token = Service.IssueToken("ana@example.com", accountId, TimeSpan.FromHours(1));
            Service.SetContentClassification(accountId, true, "CONFIDENTIAL");
            Service.SetDriverConfiguration(accountId, Encoding.UTF8.GetBytes(DriverConfiguration));
            Service.Start();

            string address = "net.tcp://127.0.0.1:" + JobSubmissionTests.FreePort() + "/ClientExec";
            string host = Path.Combine(Root, "host");
            XDocument config = ClientStartTests.CopyBuild(Path.Combine("Obrefen.Cloud.CommonVPClient", "ClientExecHost"), host, "Obrefen.Cloud.CommonVPClient.ClientService.exe");
            config.Descendants("endpoint").Single().SetAttributeValue("address", address);
            config.Save(Path.Combine(host, "Obrefen.Cloud.CommonVPClient.ClientService.exe.config"));
            var listening = new ManualResetEventSlim();
            using (Process service = ClientStartTests.Start(Root, "mono", "\"" + Path.Combine(host, "Obrefen.Cloud.CommonVPClient.ClientService.exe") + "\"", line => { if (line != null && line.Contains("listening")) listening.Set(); }))
            {
                try
                {
                    Assert.True(listening.Wait(TimeSpan.FromSeconds(90)), "The client service did not start.");
                    Log = ClientStartTests.RunClient(Root, Service.BaseUrl, token,
                        (console, log) => new[] { "UserSyncTask", "ContentClassificationSettingsSyncTask", "ClientInfoUpdateTask", "PrinterDownloadTask", "DriverConfigurationUpdateTask" }
                            .All(task => log.Contains("task_CompletedEvent Task [" + task)),
                        client => client.Descendants("endpoint").Single().SetAttributeValue("address", address)).log;
                    service.StandardInput.WriteLine();
                    service.WaitForExit(30000);
                }
                finally
                {
                    if (!service.HasExited) service.Kill();
                }
            }
        }

        public string UserFile(string name)
        {
            return File.ReadAllText(Path.Combine(Root, "config", "Obrefen", "XMPC", "VirtualPrint", name));
        }

        public void Dispose()
        {
            Service.Dispose();
            Directory.Delete(Root, true);
            // Where the client service keeps the driver configuration (CommonApplicationData).
            string stored = PathUtils.GetDriverConfigurationFilePath();
            if (Directory.Exists(stored)) Directory.Delete(stored, true);
        }
    }

    public class ClientServiceTests : IClassFixture<ClientServiceRun>
    {
        private readonly ClientServiceRun _run;

        public ClientServiceTests(ClientServiceRun run)
        {
            _run = run;
        }

        [Fact]
        public void ThePrinterDownload_AsksTheHostedClientExecForTheInstalledPrinters_AndStopsAtTheSpooler()
        {
            Assert.Contains("Getting the current installed printers...", _run.Log);
            Assert.Contains("failed to download device. winspool.drv", _run.Log);
        }

        [Fact]
        public void TheDriverConfigurationUpdate_IsStoredByTheHostedClientExec_ForThePrintDriver()
        {
            string folder = PathUtils.GetDriverConfigurationFilePath();
            Assert.Equal(ClientServiceRun.DriverConfiguration, File.ReadAllText(Path.Combine(folder, "DriverConfiguration.xml")));
            Assert.Equal(HashGenerator.GetHashSha512(Encoding.UTF8.GetBytes(ClientServiceRun.DriverConfiguration)), File.ReadAllText(Path.Combine(folder, "DriverConfiguration.sha512")).Trim());
            string registry = Directory.GetFiles(Path.Combine(_run.Root, "registry"), "values.xml", SearchOption.AllDirectories).Single(f => f.Contains("driverconfiguration"));
            Assert.Contains(">" + folder + "<", File.ReadAllText(registry));
        }

        [Fact]
        public void TheUserDeviceSync_KeepsTheUsersDevicesFromTheService()
        {
            JObject devices = JObject.Parse(_run.UserFile("userDevices.json"));
            JToken device = Assert.Single(devices["DevicesForPrint"]);
            Assert.Equal(_run.DeviceId, (Guid)device["DeviceId"]);
            Assert.Equal("Floor 2", (string)device["Name"]);
        }

        [Fact]
        public void TheContentClassificationSettings_AreKeptFromTheService()
        {
            JObject settings = JObject.Parse(_run.UserFile("ContentClassificationSettings.json"));
            Assert.True((bool)settings["IsEnabled"]);
            Assert.Equal("CONFIDENTIAL", (string)Assert.Single(Assert.Single(settings["Profiles"])["StringsToFind"]));
        }

        [Fact]
        public void TheClientInformation_IsSentToTheService()
        {
            JObject info = Assert.Single(_run.Service.ClientInfos);
            Assert.Equal("ana@example.com", (string)info["UserEmail"]);
            Assert.Equal("4.8 or later", (string)info["DotNetVersion"]);
            Assert.Equal("528040", (string)info["DotNetVersionKey"]);
            Assert.False(string.IsNullOrEmpty((string)info["ClientId"]));
        }
    }
}
